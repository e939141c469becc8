/*
 * Drives the home scene, build index 1. Each test seeds TemporaryDataList statics or a save slot,
 * loads the scene and presses menu actions through Play. It then checks both the static data and
 * the text dump from Game.Screen. Every test boots a fresh data folder first, so slot files and
 * statics do not carry over from one test to the next.
 */
using Example;
using sufferingshot.DataBase;
using Xunit;

namespace Tests
{
    public class HomeTests
    {
        /// <summary>
        /// These settings point at the file that holds the save slots; the tests below read its
        /// keys save0 and save2.
        /// </summary>
        static readonly ES3Settings saves = new ES3Settings { directory = ES3.Directory.DataPath, path = "save/save.json" };

        static void Keys(params string[] actions)
        {
            foreach (var action in actions) { Play.Press(action); }
        }

        [Fact]
        public void StatusPageShowsTemporaryData()
        {
            Game.Boot();
            TemporaryDataList.MaxHp = 1234;
            TemporaryDataList.Atk = 777;
            TemporaryDataList.Point = 4242;
            TemporaryDataList.SpeedLevel = 2;
            Game.Load(1);
            var screen = Game.Screen;
            Assert.Contains("statusText[0]: 1234", screen);
            Assert.Contains("statusText[2]: 777", screen);
            Assert.Contains("statusText[8]: 4242", screen);
            Assert.Contains("speedImage[2]: red", screen);
        }

        /// <summary>
        /// Each row is starting points, starting AtkLevel, Right presses, expected points and
        /// expected Atk. In row one, 25000 points at level 0 with one Right leave 15000 points and
        /// Atk 600, so a raise costs 10000 and adds 100. In row two, 5000 points cannot pay, so
        /// nothing changes. In row three, level 9 asks for two raises but only one is applied,
        /// which stops the level at ten.
        /// </summary>
        [Theory]
        [InlineData(25000, 0, 1, 15000, 600)]
        [InlineData(5000, 0, 1, 5000, 500)]
        [InlineData(100000, 9, 2, 90000, 600)]
        public void UpgradeAcceptSpendsPointsOnAffordableAtkLevelsUpToTen(int point, int atkLevel, int raises, int pointAfter, int atkAfter)
        {
            Game.Boot();
            TemporaryDataList.Point = point;
            TemporaryDataList.Atk = 500;
            TemporaryDataList.AtkLevel = atkLevel;
            Game.Load(1);
            Keys("Down", "Accept");
            for (int i = 0; i < raises; i++) { Keys("Right"); }
            Keys("Down", "Down", "Down", "Down", "Down", "Down", "Down", "Accept", "Cancel");
            Assert.Equal(pointAfter, TemporaryDataList.Point);
            Assert.Equal(atkAfter, TemporaryDataList.Atk);
            Assert.Contains("statusText[2]: " + atkAfter, Game.Screen);
        }

        [Fact]
        public void StageSelectConfirmLoadsChosenWorldAndStage()
        {
            Game.Boot(1);
            // The four clear flags are set after boot, so the stage select reads them when it
            // opens and world 5 can be chosen with Right.
            TemporaryDataList.ClearWorld1 = TemporaryDataList.ClearWorld2 = true;
            TemporaryDataList.ClearWorld3 = TemporaryDataList.ClearWorld4 = true;
            Keys("Down", "Down", "Accept", "Cancel", "Right");
            Assert.Contains("stageSelectImage[5]: white, world5Sprite[6]", Game.Screen);
            Keys("Accept", "Accept", "Accept");
            // Scene 26 is the build index that the chosen world and stage must load.
            Assert.Equal(26, Game.Scene);
        }

        [Fact]
        public void SaveToSlot1WritesSave0AndShowsItsTime()
        {
            Game.Boot(1);
            // 3725.4 seconds is 1 h, 2 min and 5.4 s; the saved text drops the fraction and gives
            // 1h:2m:5s.
            TemporaryDataList.GamePlayTime = 3725.4f;
            Keys("Down", "Down", "Down", "Accept", "Accept", "Accept", "Accept");
            Assert.Contains("dataImage[0].text: DATA1-Time:1h:2m:5s", Game.Screen);
            // The first slot on screen, DATA1, is stored under key save0 in the file.
            Assert.Equal("DATA1-Time:1h:2m:5s", ES3.Load<SaveDataList>("save0", saves).SaveDateText);
        }

        [Fact]
        public void LoadOfSavedSlotRestoresItAndReloadsHome()
        {
            Game.Boot();
            // The slot is written straight into the save file after boot and before the home scene
            // loads, so the load menu finds key save2 filled.
            ES3.Save("save2", new SaveDataList { Atk = 777, SaveDataExist = true }, saves);
            Game.Load(1);
            Keys("Down", "Down", "Down", "Accept", "Down", "Accept", "Down", "Down", "Accept", "Accept");
            Assert.Equal(777, TemporaryDataList.Atk);
            Assert.Contains("statusText[2]: 777", Game.Screen);
            // After a load the home scene is reloaded, and the save/load panel must be gone.
            Assert.DoesNotContain("saveLoadPanel", Game.Screen);
        }

        [Fact]
        public void QuitGoesToTitle()
        {
            Game.Boot(1);
            Keys("Down", "Down", "Down", "Accept", "Down", "Down", "Accept", "Accept");
            // Build index 0 is the title scene.
            Assert.Equal(0, Game.Scene);
        }
    }
}
