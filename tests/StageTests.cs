/*
 * Plays stages through real frames. Each test starts a new game from the title, may jump to
 * another stage scene, then holds or presses actions for set times. It reads HUD values from
 * Game.Screen, or private object pools through Fields.Get. Timing matters: the countdown shows 3
 * at one second and GO! by four seconds, so tests wait 4.2 s before acting.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Example;
using sufferingshot.DataBase;
using sufferingshot.StageEnemy;
using sufferingshot.StagePlayer;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>Stages played as the start program plays them, from the title's new game.</summary>
    public class StageTests
    {
        /// <summary>New game from the title (stage 1-1, scene 2), then the given stage scene.</summary>
        static void NewGame(int scene = 2)
        {
            Game.Boot();
            // The first Accept opens the new-game check and the second confirms it, which loads
            // scene 2, stage 1-1.
            Play.Press("Accept");
            Play.Press("Accept");
            if (scene != 2) { Game.Load(scene); }
        }

        /// <summary>
        /// Reads the first number after "name: " on screen, so "m3Text: 3/5" gives 3; if nothing
        /// matches, int.Parse gets an empty string and throws.
        /// </summary>
        static int Number(string name) => int.Parse(Regex.Match(Game.Screen, name + @": (\d+)").Groups[1].Value);

        [Fact]
        public void AfterTheCountdownShootingKillsEnemiesForPointsAndKills()
        {
            NewGame();
            Play.Wait(1f);
            Assert.Contains("countText: 3", Game.Screen);
            Play.Wait(3f);
            Assert.Contains("countText: GO!", Game.Screen);
            Assert.Contains("getPointText: 0", Game.Screen);
            Assert.Contains("m3Text: 0/5", Game.Screen);

            Play.Hold(10f, "Shot");
            // Takes the first active shot group from the player's pool; its first two children at
            // different x show that the shots leave side by side.
            var volley = ((GameObject[])Fields.Get(GameObject.Find("Player").GetComponent<PlayerShotObsever>(), "shotObject")).First(p => p.activeSelf).transform;
            Assert.NotEqual(volley.GetChild(0).position.x, volley.GetChild(1).position.x);
            int kills = Number("m3Text");
            // The kill mission's target is 5; the range keeps the check loose about how many
            // enemies die in 10 s.
            Assert.InRange(kills, 1, 4);
            // Each kill is worth 500 points, so 3 kills must show 1500.
            Assert.Equal(500 * kills, Number("getPointText"));
        }

        [Fact]
        public void PauseRetryWithYesReloadsTheSameStage()
        {
            NewGame(9);
            Play.Wait(4.2f);
            Play.Press("Start");
            Assert.Contains("menuPanel: shown", Game.Screen);
            Assert.Contains("menuList[0]: red", Game.Screen);
            Play.Press("MoveDown");
            Play.Press("Shot");
            Assert.Contains("lastCheckText: ステージやり直しますか？", Game.Screen);
            Assert.Contains("lastCheckSelect[1]: red", Game.Screen);

            // After two Start presses the check dialog must be closed and the menu back on entry
            // 0, since one MoveDown then reaches entry 1.
            Play.Press("Start");
            Play.Press("Start");
            Assert.DoesNotContain("lastCheckPanel: shown", Game.Screen);
            Play.Press("MoveDown");
            Assert.Contains("menuList[1]: red", Game.Screen);
            Play.Press("Shot");
            // The dialog starts on entry 1, so MoveLeft moves to yes before Shot confirms.
            Play.Press("MoveLeft");
            Play.Press("Shot");
            Play.Wait(1f);
            Assert.Equal(9, Game.Scene);
            Assert.DoesNotContain("menuPanel: shown", Game.Screen);
            // The stage was reloaded, so the menu is closed and the countdown starts again.
            Assert.Contains("countText: 3", Game.Screen);
        }

        [Fact]
        public void LosingAllHpIsGameOverAndHomeGoesToSceneOne()
        {
            NewGame();
            // Standing still for 30 s lets the enemies take all 1000 HP.
            Play.Wait(30f);
            Assert.Contains("hpSlider: 0/1000", Game.Screen);
            Assert.Contains("countText: GAME OVER", Game.Screen);
            Assert.Contains("gameOverUIImage[0]: red", Game.Screen);

            Play.Press("MoveDown");
            Assert.Contains("gameOverUIImage[1]: red", Game.Screen);
            Play.Press("Shot");
            Assert.Equal(1, Game.Scene);
        }

        [Fact]
        public void DestroyingTheGoalAndReachingTheClearPointClearsTheStage()
        {
            NewGame();
            Play.Wait(4.2f);
            for (int i = 0; i < 15; i++) { Play.Press("Camera"); }
            // Fifty seconds of fire must destroy the goal, yet the stage is not cleared until the
            // player moves.
            Play.Hold(50f, "Shot");
            Assert.DoesNotContain("CLEAR", Game.Screen);
            int points = Number("getPointText");

            // An odd number of camera changes leaves the top-down view, where up is forward.
            Play.Hold(0.2f, "MoveUp");
            Assert.Contains("countText: CLEAR", Game.Screen);
            Assert.True(TemporaryDataList.ClearStaga1_1);
            Assert.Equal(new[] { true, true, true }, TemporaryDataList.ClearMission1_1);
            // Each of the three missions adds 2000 points on clear, so 4000 earned in play becomes
            // 10000.
            Assert.Equal(points + 3 * 2000, TemporaryDataList.Point);
            Play.Press("Shot");
            Assert.Equal(1, Game.Scene);
        }

        [Fact]
        public void TheBossHoldsFireWhileItEntersAndItsShotsFlyOnceItHasLostHp()
        {
            NewGame(37);
            Play.Wait(4.2f);
            // Out of the line the waves fly down.
            Play.Hold(0.5f, "MoveRight");
            Play.Wait(40f);
            // The boss is the first child of waveObj[0]; its shot pool is read from a private
            // field.
            var boss = GameObject.Find("waveObj[0]").transform.GetChild(0);
            var bullets = (GameObject[])Fields.Get(boss.GetComponent<EnemyShotObsever>(), "shotObj");
            // After 40 s the boss is still entering, between z 4.5 and 7.5, and none of its shots
            // are active.
            Assert.InRange(boss.position.z, 4.5f, 7.5f);
            Assert.DoesNotContain(bullets, b => b.activeSelf);
            Play.Wait(5f);
            // The boss is in place at z 4, checked to one decimal, with full HP and still not
            // firing.
            Assert.Equal(4f, boss.position.z, 1);
            Assert.Contains("bossHpSlider: 10000/10000", Game.Screen);
            Assert.DoesNotContain(bullets, b => b.activeSelf);

            // Shoots in 0.2 s bursts until boss HP is at or below 7500, a quarter of 10000 lost.
            while (Number("bossHpSlider") > 7500) { Play.Hold(0.2f, "Shot"); }
            Play.Wait(0.2f);
            var fired = bullets.First(b => b.activeSelf).transform;
            float z = fired.position.z;
            Play.Wait(0.2f);
            // A fired shot moves toward lower z between the two readings.
            Assert.True(fired.position.z < z);
        }

        [Fact]
        public void EachStagesCameraMissionTextFreezesWhenFirstReached()
        {
            NewGame();
            // Scenes 2 to 37 are loaded one after another within the same run.
            for (int scene = 2; scene <= 37; scene++)
            {
                Game.Load(scene);
                Play.Wait(4.2f);
                // A stage names its camera counter either m1Text or cameraCount; group 2 captures
                // the target.
                var text = Regex.Match(Game.Screen, @"(m1Text|cameraCount): 0/(\d+)");
                int target = int.Parse(text.Groups[2].Value);
                // Presses one more time than the target, so with a target of 5 there are 6 presses
                // and the text must still read 5/5.
                for (int i = 0; i <= target; i++) { Play.Press("Camera"); }
                Assert.Contains(text.Groups[1].Value + ": " + target + "/" + target, Game.Screen);
            }
        }
    }
}
