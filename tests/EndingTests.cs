/*
 * Checks the ending scene's best-time table after a run of 600 seconds. The new time must take row
 * 1 with the new marker, and the two older records must move down a row. The system save file must
 * then hold all three times in order: 600 s shows as 0h:10m:0s, 1200 s as 0h:20m:0s and 12000 s as
 * 3h:20m:0s.
 */
using sufferingshot.DataBase;
using Xunit;

namespace Tests
{
    public class EndingTests
    {
        [Fact]
        public void BestTimeTakesRow1WithNewMarkerAndShiftsRecords()
        {
            Game.Boot();
            TemporaryDataList.GamePlayTime = 600;
            Game.Load(38);
            var screen = Game.Screen;
            Assert.Contains("newText at (0.00, -100.00): ", screen);
            Assert.Contains("best1TimeText at (0.00, -100.00): 0h:10m:0s", screen);
            Assert.Contains("best2TimeText at (0.00, -200.00): 0h:20m:0s", screen);
            Assert.Contains("best3TimeText at (0.00, -300.00): 3h:20m:0s", screen);
            // The records are read back from the system file that Game.Boot wrote, so this checks
            // what was saved as well as what was drawn.
            var records = ES3.Load<SaveDataList>("system", new ES3Settings { directory = ES3.Directory.DataPath, path = "save/system.json" });
            Assert.Equal(new[] { 600f, 1200f, 12000f }, new[] { records.FirstRecordPlayTime, records.SecondRecordPlayTime, records.ThirdRecordPlayTime });
        }
    }
}
