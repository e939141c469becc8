/*
 * Checks two data rules with no menu input. First, a SaveDataList written and read back through
 * Easy Save keeps every public property. Second, MomentChangeTempData sets only the clear flags
 * and mission array of the world and stage it is given.
 */
using System.IO;
using System.Reflection;
using sufferingshot.DataBase;
using sufferingshot.SystemControll;
using Xunit;

namespace Tests
{
    /// <summary>Rules the save and stage jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void SaveDataListComesBackEqualThroughItsOwnEasySaveType()
        {
            Game.Boot();
            var saved = new DataBaseChangeData().MasChangeSaveList();
            // n counts the properties, so each one gets a different value and a swapped or dropped
            // property shows up as an unequal pair.
            int n = 0;
            foreach (var p in typeof(SaveDataList).GetProperties())
            {
                n++;
                if (p.PropertyType == typeof(bool)) { p.SetValue(saved, true); }
                else if (p.PropertyType == typeof(bool[])) { p.SetValue(saved, new[] { n % 2 == 0, true, false }); }
                else if (p.PropertyType == typeof(int)) { p.SetValue(saved, n); }
                else if (p.PropertyType == typeof(float)) { p.SetValue(saved, n + 0.5f); }
                else if (p.PropertyType == typeof(string)) { p.SetValue(saved, "text" + n); }
            }
            var settings = new ES3Settings { directory = ES3.Directory.DataPath, path = "save/round.json" };
            ES3.Save("slot", saved, settings);
            var loaded = ES3.Load<SaveDataList>("slot", settings);

            foreach (var p in typeof(SaveDataList).GetProperties())
            {
                Assert.Equal(p.GetValue(saved), p.GetValue(loaded));
            }
            var file = File.ReadAllText(Path.Combine(Game.DataPath, "save/round.json"));
            // ClearWorld6 is stored under its auto-property backing field name while ClearWorld1
            // uses its plain name, and both key forms must appear in the file.
            Assert.Contains("\"<ClearWorld6>k__BackingField\": true", file);
            Assert.Contains("\"ClearWorld1\": true", file);
            // Loading a key that was never saved throws instead of returning a default.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => ES3.Load<SaveDataList>("missing", settings));
        }

        [Fact]
        public void AClearIsRecordedOnItsOwnStageAndTheSixthStageClearsTheWorld()
        {
            // All 36 world and stage pairs are tried, each after a fresh boot, so flags set by one
            // pair cannot leak into the next.
            for (int w = 1; w <= 6; w++)
            {
                for (int s = 1; s <= 6; s++)
                {
                    Game.Boot();
                    var missions = new[] { true, false, true };
                    new DataBaseChangeData().MomentChangeTempData(new MomentDataList { StageClearCheck = true, StageMissionClearCheck = missions }, w, s);
                    foreach (var f in typeof(TemporaryDataList).GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        var value = f.GetValue(null);
                        // mine is true only for this pair's stage flag and, when s is 6, also for
                        // its world flag; every other Clear flag must stay false.
                        bool mine = f.Name == "ClearStaga" + w + "_" + s || (s == 6 && f.Name == "ClearWorld" + w);
                        if (f.FieldType == typeof(bool) && f.Name.StartsWith("Clear")) { Assert.Equal(mine, value); }
                        // This is a reference comparison: only the matching mission field may hold
                        // the very array that was passed in.
                        if (f.FieldType == typeof(bool[])) { Assert.Equal(f.Name == "ClearMission" + w + "_" + s, value == missions); }
                    }
                }
            }
        }
    }
}
