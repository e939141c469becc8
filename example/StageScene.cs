/*
 * Builds each stage scene in code: Stage makes the sound and effect holder, the player with its
 * components, the GameController, the enemy waves, the clear point and three field pieces. Private
 * fields are wired through Fields.Set, and UI fields get placeholders through Fields.Fill. The
 * helpers below Stage make effects, shot patterns, skills and the enemy bullet, each passed to
 * Engine.Asset, and build enemies and batteries on a shared Rigidbody plus SphereCollider body.
 * Fields.Fill records placeholders in Fields.Made as it runs, so each Nest and ChildTexts call has
 * to come after the Fill that created the names it looks up.
 */
using System;
using sufferingshot.StageEnemy;
using sufferingshot.StagePlayer;
using sufferingshot.SystemControll;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>Ordinary waves (1..n) each stage's Operation starts, by world and stage.</summary>
        static readonly int[,] waveCounts =
        {
            { 3, 4, 4, 3, 4, 3 }, { 1, 2, 2, 2, 2, 2 }, { 2, 2, 2, 2, 2, 2 },
            { 1, 2, 1, 1, 1, 2 }, { 1, 2, 2, 2, 1, 2 }, { 2, 2, 2, 2, 2, 2 },
        };

        /// <summary>
        /// Stage W-S (2-37): sounds and effects, the player, the GameController with the stage's own
        /// Operation and Mission, the waves (wave 0 the goal, or the boss on W-6), the clear point
        /// and the scrolling field. The player comes before the GameController so that it subscribes
        /// to StageObserve's events before StageObserve.Start raises them.
        /// </summary>
        static void Stage(int world, int stage)
        {
            var se = new GameObject("SeAudio") { tag = "SeAudio" };
            // Fill gives EnemyDesSe its placeholder first, so the chained clip assignment has an
            // object to set; the clip itself is a blank asset.
            Fields.Fill(se.AddComponent<SeAudioObserver>()).EnemyDesSe.clip = new AudioClip { name = "EnemyDesSe.clip" };
            var efect = se.AddComponent<EnemyEfect>();
            // Each effect object gets its own stopTime, 0.2 for damage and 0.5 for destruction,
            // before it goes to Engine.Asset.
            efect.EnemyDamageEfect = Efect("EnemyDamageEfect", 0.2f);
            efect.EnemyDesEfect = Efect("EnemyDesEfect", 0.5f);

            new GameObject("PlayerRader_Image").AddComponent<Image>();
            // The player is a Rigidbody sphere of radius 0.5, tagged Player.
            var player = Body(new GameObject("Player") { tag = "Player" }, 0.5f);
            var playerObsever = player.AddComponent<PlayerObsever>();
            playerObsever.PlayerObject = player;
            var input = player.AddComponent<BattleInputData>();
            var key = player.AddComponent<PlayerKeyInput>();
            var move = player.AddComponent<PlayerMover>();
            Fields.Set(move, "xRange", 3f);
            Fields.Set(move, "yRange", 2f);
            Fields.Set(move, "zRange", 3f);
            // Fill makes CameraChange's placeholder fields, and the result is kept for the Mission
            // set up further down.
            var cameraChange = Fields.Fill(player.AddComponent<CameraChange>());
            var shot = player.AddComponent<PlayerShotObsever>();
            var patterns = new GameObject[5];
            // Pattern(i + 1) makes a volley of i + 1 bullets, so patterns[0] holds one bullet and
            // patterns[4] holds five.
            for (int i = 0; i < 5; i++) { patterns[i] = Pattern(i + 1); }
            Fields.Set(shot, "shotPtternObj", patterns);
            Fields.Set(shot, "shotMaxQuantity", 5);
            // The shot spawn point sits half a unit ahead of the player on z.
            Fields.Set(shot, "shotInstPos", Child(player, "shotInstPos", new Vector3(0, 0, 0.5f)));
            var skill = player.AddComponent<PlayerSkillObsever>();
            // There are two skill objects: the vertical one with radius 1 and the horizontal one
            // with radius 2.
            Fields.Set(skill, "skillPtternObj", new[] { Skill("VerSkillObj", 1f), Skill("HoriSkillObj", 2f) });
            Fields.Set(skill, "skillVerInstPos", Child(player, "skillVerInstPos", new Vector3(0, 0, 1f)));
            Fields.Set(skill, "skillHoriInstPos", Child(player, "skillHoriInstPos", new Vector3(0, 0, 1f)));
            player.AddComponent<AudioSource>();
            Fields.Fill(player.AddComponent<PlayerCollider>());
            // PlayerTarget sits at the player's centre with a 6-unit sphere collider, far wider
            // than the player's own 0.5.
            var target = Child(player, "PlayerTarget", new Vector3());
            target.AddComponent<SphereCollider>().radius = 6f;
            target.AddComponent<PlayerTarget>();

            var controller = new GameObject("GameController") { tag = "GameController" };
            var stageObserve = controller.AddComponent<StageObserve>();
            // This one StageObserve is handed to the player, its input, the update observer and
            // the clear point below, so they all share one stage state.
            stageObserve.WorldId = world;
            stageObserve.StageId = stage;
            Fields.Set(playerObsever, "_stageObsever", stageObserve);
            Fields.Set(input, "_stageObserve", stageObserve);
            // StageUIChange's Fill creates the gameOverUIImage, lastCheck and menu placeholders
            // that the next calls look up; before it, ChildTexts and Nest would find no matching
            // entries and do nothing.
            Fields.Fill(controller.AddComponent<StageUIChange>());
            Fields.ChildTexts("gameOverUIImage");
            Fields.Nest("lastCheckPanel", "lastCheckText", "lastCheckSelect");
            // lastCheckPanel, already holding its text and selector, goes inside menuPanel, so
            // hiding the menu also hides it for activeInHierarchy checks.
            Fields.Nest("menuPanel", "menuList", "lastCheckPanel");
            controller.AddComponent<StageMissonObsever>();
            var update = controller.AddComponent<StageUpdateObsever>();
            // These references are public fields on StageUpdateObsever. Its FieldObjectMove slots
            // are filled at the end of Stage, which relies on the component already holding an
            // array of at least three.
            update.StageIupdate = stageObserve;
            update.playerKey = key;
            update.playerMove = move;
            var waveObsever = controller.AddComponent<EnemyWaveObsever>();
            // StageType builds the class name from world and stage; for example, world 3, stage 4
            // gives Stage3_4Operation.
            var operation = controller.AddComponent(StageType(world, stage, "Operation"));
            Fields.Set(operation, "enemyWave", waveObsever);
            Fields.Set(operation, "limitTime", 40f);
            var mission = controller.AddComponent(StageType(world, stage, "Mission"));
            Fields.Set(mission, "cameraChange", cameraChange);
            // cameraChange is set before Fill. Because Fill only fills null fields, it keeps that
            // value and supplies the rest.
            Fields.Fill(mission);

            // Wave 0 is the goal, or the boss on W-6; it starts once the Operation's timer passes
            // limitTime.
            int waveCount = waveCounts[world - 1, stage - 1];
            var waves = new GameObject[waveCount + 1];
            waves[0] = new GameObject("waveObj[0]");
            // One enemy bullet object of radius 0.2 is shared by every battery and the boss of
            // this stage.
            var bullet = Body(new GameObject("EnemyShot"), 0.2f);
            bullet.AddComponent<EnemyShotMove>();
            Engine.Asset(bullet);
            if (stage == 6)
            {
                // The boss starts at (2, 0, 8), has stopZ 4 and radius 2, and gets 10000 hp, speed
                // 0.5, 5000 points and no appearances.
                var boss = Enemy(waves[0], new Vector3(2, 0, 8), 4f, 2f, 10000, 0.5f, 5000, 0);
                Fields.Set(boss.GetComponent<EnemyCore>(), "hpSlider", new GameObject("bossHpSlider").AddComponent<Slider>());
                Fields.Set(boss.GetComponent<EnemyMover>(), "bossModeCheck", true);
                Battery(boss, bullet, "bossMode");
                // The boss pattern class is looked up by world; world 2 gives W2BossPattern.
                boss.AddComponent(Type.GetType("sufferingshot.StageEnemy.W" + world + "BossPattern, SufferingShot"));
            }
            else
            {
                // On stages 1 to 5, wave 0 is one goal enemy. It starts at z 30 with stopZ 4, 3000
                // hp, speed 5 and 2000 points.
                Fields.Set(Enemy(waves[0], new Vector3(0, 0, 30), 4f, 1f, 3000, 5, 2000, 0).GetComponent<EnemyCore>(), "goalMode", true);
            }
            // Three enemies a wave; the first is a battery that stops in range and fires.
            for (int w = 1; w <= waveCount; w++)
            {
                waves[w] = new GameObject("waveObj[" + w + "]");
                for (int j = 0; j < 3; j++)
                {
                    // Enemy j starts at z 30 + 5j, giving 30, 35 and 40. The first gets stopZ 4
                    // and the others -3, each with radius 0.5, 500 hp, speed 5, 500 points and 2
                    // appearances.
                    var enemy = Enemy(waves[w], new Vector3(0, 0, 30 + 5 * j), j == 0 ? 4f : -3f, 0.5f, 500, 5, 500, 2);
                    if (j == 0) { Battery(enemy, bullet, "batteryMode"); }
                }
            }
            Fields.Set(waveObsever, "waveObj", waves);

            // The clear point waits out of reach until a destroyed goal or boss moves it to (0, 1, 2).
            var clear = new GameObject("ClearFeild") { tag = "ClearFeild" };
            // Placed 100 units up, far from the play area at y 0.
            clear.transform.position = new Vector3(0, 100, 0);
            clear.AddComponent<SphereCollider>().radius = 1f;
            Fields.Set(clear.AddComponent<StageClearPoint>(), "stageObserve", stageObserve);

            for (int i = 0; i < 3; i++)
            {
                var field = new GameObject("FieldObjectMove[" + i + "]");
                // The three pieces start at z 0, 25 and 50. Each gets speed 5 and moveStopPosition
                // -25, one spacing behind the first piece's start.
                field.transform.position = new Vector3(0, 0, 25 * i);
                update.FieldObjectMove[i] = field.AddComponent<FieldMove>();
                Fields.Set(update.FieldObjectMove[i], "speed", 5f);
                Fields.Set(update.FieldObjectMove[i], "moveStopPosition", -25f);
            }
        }

        static Type StageType(int world, int stage, string kind)
        {
            // The name is qualified with the SufferingShot assembly. If no such class exists
            // there, Type.GetType returns null.
            return Type.GetType("sufferingshot.SystemControll.Stage" + world + "_" + stage + kind + ", SufferingShot");
        }

        /// <summary>A sphere trigger moved by a Rigidbody.</summary>
        static GameObject Body(GameObject g, float radius)
        {
            g.AddComponent<Rigidbody>();
            g.AddComponent<SphereCollider>().radius = radius;
            return g;
        }

        static GameObject Child(GameObject parent, string name, Vector3 offset)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            // localPosition is set after SetParent, so the offset is measured from the parent
            // rather than the world origin.
            child.transform.localPosition = offset;
            return child;
        }

        static GameObject Efect(string name, float stopTime)
        {
            var efect = new GameObject(name);
            Fields.Set(efect.AddComponent<EfectObserver>(), "stopTime", stopTime);
            // The object handed to Engine.Asset is also what this method returns.
            return Engine.Asset(efect);
        }

        /// <summary>A volley of bullets side by side, 0.3 apart.</summary>
        static GameObject Pattern(int bullets)
        {
            var pattern = new GameObject("PlayerSotPattarn");
            pattern.AddComponent<PlayerSotPattarn>();
            for (int i = 0; i < bullets; i++)
            {
                // The bullets are centred on the pattern. Three bullets give x -0.3, 0 and 0.3;
                // two give -0.15 and 0.15.
                var bullet = Body(Child(pattern, "PlayerShot", new Vector3((i - (bullets - 1) / 2f) * 0.3f, 0, 0)), 0.2f);
                Fields.Fill(bullet.AddComponent<PlayerShotCollider>());
                bullet.AddComponent<ShotMover>();
            }
            return Engine.Asset(pattern);
        }

        static GameObject Skill(string name, float radius)
        {
            // Skills carry a PlayerShotCollider like shots, but move with SkillMover instead of
            // ShotMover.
            var skill = Body(new GameObject(name), radius);
            Fields.Fill(skill.AddComponent<PlayerShotCollider>());
            skill.AddComponent<SkillMover>();
            return Engine.Asset(skill);
        }

        /// <summary>
        /// An enemy of a wave: it flies from its start toward -z at the given speed, stops (goal, boss,
        /// battery) or respawns (up to the appearances) past stopZ.
        /// </summary>
        static GameObject Enemy(GameObject wave, Vector3 start, float stopZ, float radius, float hp, float speed, int point, int appearances)
        {
            var enemy = Body(new GameObject("Enemy") { tag = "Enemy" }, radius);
            enemy.transform.SetParent(wave.transform);
            var data = enemy.AddComponent<EnemyDataBase>();
            data.Hp = hp;
            // Def is 100 for every enemy; only hp, speed, points and appearances vary by caller.
            data.Def = 100;
            data.Speed = speed;
            data.Point = point;
            var core = enemy.AddComponent<EnemyCore>();
            // The start vector is split because EnemyCore keeps posX, posY and posZ as separate
            // floats.
            Fields.Set(core, "posX", start.x);
            Fields.Set(core, "posY", start.y);
            Fields.Set(core, "posZ", start.z);
            Fields.Set(core, "limitApperanceCount", appearances);
            // modeChangePosition always has x 0 and y 1.5; only its z comes from the caller's
            // stopZ.
            Fields.Set(enemy.AddComponent<EnemyMover>(), "modeChangePosition", new Vector3(0, 1.5f, stopZ));
            enemy.AddComponent<EnemyCollider>();
            return enemy;
        }

        /// <summary>Makes the enemy a battery or the boss (the mode flag), firing from just in front of it.</summary>
        static void Battery(GameObject enemy, GameObject bullet, string mode)
        {
            // mode names a bool field on EnemyCore, either "batteryMode" or "bossMode".
            Fields.Set(enemy.GetComponent<EnemyCore>(), mode, true);
            var shot = enemy.AddComponent<EnemyShotObsever>();
            Fields.Set(shot, "baseShotObj", bullet);
            // shotObj starts as four empty slots.
            Fields.Set(shot, "shotObj", new GameObject[4]);
            // Shots leave from half a unit toward -z, the direction enemies fly.
            Fields.Set(shot, "shotPos", Child(enemy, "shotPos", new Vector3(0, 0, -0.5f)));
            Fields.Set(shot, "atk", 3000f);
            Fields.Set(shot, "speed", 6f);
        }
    }
}
