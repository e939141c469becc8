/*
 * Exercises the title scene, build index 0, through Play presses: first start, new game, loading
 * from a slot, option changes and quit. Menu entries are reached by Right presses from new game:
 * one for load, two for options and three for quit. Accept then opens the chosen entry.
 */
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Example;
using sufferingshot.DataBase;
using sufferingshot.SystemControll;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>Title jobs: first start, new game, load, options, quit.</summary>
    public class TitleTests
    {
        [Fact]
        public void FirstStartWritesTheSaveFilesAndTheLoadSlotsReadNoData()
        {
            Game.Boot();
            Assert.True(File.Exists(Path.Combine(Game.DataPath, "save/system.json")));
            var slots = JsonNode.Parse(File.ReadAllText(Path.Combine(Game.DataPath, "save/save.json"))).AsObject();
            // A fresh boot writes four slots, keyed save0 to save3 in that order.
            Assert.Equal(new[] { "save0", "save1", "save2", "save3" }, slots.Select(pair => pair.Key));
            Play.Press("Right");
            Play.Press("Accept");
            for (int i = 0; i < 4; i++) { Assert.Contains("dataImage[" + i + "].text: NO DATA", Game.Screen); }
        }

        [Fact]
        public void NewGameLoadsStageOneWithTheSystemRecord()
        {
            Game.Boot();
            Play.Press("Accept");
            // The first Accept opens the confirmation with yes, entry 0, selected.
            Assert.Contains("lastCheckImage[0]: red", Game.Screen);
            Play.Press("Accept");
            Assert.Equal(2, Game.Scene);
            var master = new MasterDataList();
            // A new game copies the MasterDataList defaults through the system record into the
            // statics.
            Assert.Equal(master.MaxHp, TemporaryDataList.MaxHp);
            Assert.Equal(master.Atk, TemporaryDataList.Atk);
        }

        [Fact]
        public void LoadRefusesAnEmptySlotAndLoadsASavedOneIntoHome()
        {
            Game.Boot();
            Play.Press("Right");
            Play.Press("Accept");
            // Accept on slot 0, which is empty, must not open the confirmation.
            Play.Press("Accept");
            Assert.DoesNotContain("lastCheckObj: shown", Game.Screen);

            TemporaryDataList.Point = 4321;
            // Writes the current statics into slot index 1, which one Down reaches below.
            // Resetting Point to 0 afterwards proves the 4321 seen after loading comes from the
            // slot.
            new DataBaseChangeData().TempChangeSaveData(1);
            TemporaryDataList.Point = 0;
            Game.Load(0);
            Play.Press("Right");
            Play.Press("Accept");
            Play.Press("Down");
            Play.Press("Accept");
            Assert.Contains("lastCheckObj: shown", Game.Screen);
            Play.Press("Accept");
            Assert.Equal(1, Game.Scene);
            Assert.Equal(4321, TemporaryDataList.Point);
        }

        [Fact]
        public void OptionsAreAppliedSavedOnCloseAndReadBackAtTheNextStart()
        {
            Game.Boot();
            // The expected BGM level is the default plus 2.5, the change made by one Right press
            // on the BGM row.
            float bgm = new MasterDataList().AudioBgm + 2.5f;
            Play.Press("Right");
            Play.Press("Right");
            Play.Press("Accept");
            Play.Press("Down");
            Play.Press("Right");
            Play.Press("Up");
            Play.Press("Right");
            Assert.True(UnityEngine.Screen.fullScreen);
            Assert.Equal(1920, UnityEngine.Screen.width);
            Assert.Contains("resolutionText: 1920*1080", Game.Screen);
            Play.Press("Down");
            Play.Press("Down");
            Play.Press("Right");
            Assert.True(Scenes.Mixer.GetFloat("BGMVol", out var applied) && applied == bgm);
            // The percentage maps -80..0 to 0..100 with no decimals, so a value of -20 shows (60 /
            // 80) * 100 = 75%.
            Assert.Contains("bgmText: " + ((bgm + 80) / 80 * 100).ToString("f0") + "%", Game.Screen);
            Play.Press("Down");
            Play.Press("Down");
            Play.Press("Down");
            Play.Press("Accept");
            Assert.DoesNotContain("optionPane: shown", Game.Screen);
            // Closing the options writes AudioBgm under the system key of system.json.
            Assert.Equal(bgm, (float)JsonNode.Parse(File.ReadAllText(Path.Combine(Game.DataPath, "save/system.json")))["system"]["AudioBgm"]);

            // The mixer and resolution are reset and Play.Start runs again on the same folder, so
            // the values checked after this come only from the saved file.
            Scenes.Mixer.SetFloat("BGMVol", 0f);
            UnityEngine.Screen.SetResolution(1280, 720, false, 60);
            Play.Start(Game.DataPath);
            Assert.True(Scenes.Mixer.GetFloat("BGMVol", out var read) && read == bgm);
            Assert.True(UnityEngine.Screen.fullScreen);
            Assert.Equal(1920, UnityEngine.Screen.width);
        }

        [Fact]
        public void QuitAsksThenQuits()
        {
            Game.Boot();
            Play.Press("Right");
            Play.Press("Right");
            Play.Press("Right");
            Play.Press("Accept");
            // The first Accept only asks; quitRequested stays false until the second Accept
            // confirms.
            Assert.False(Application.quitRequested);
            Play.Press("Accept");
            Assert.True(Application.quitRequested);
        }
    }
}
