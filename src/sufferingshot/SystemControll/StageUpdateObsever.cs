/*
 * Drives a stage every frame from one place. Update runs stage input and waves, player input,
 * enemy input and field objects, in that order. FixedUpdate runs FixMaster on the player, its
 * shots and skills, then on enemies and enemy shots, passing StageIupdate's current StageMode.
 * Every reference except StageOperation is assigned from the Inspector. Each array loop stops at
 * its first null slot, so filled entries must sit at the front.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using sufferingshot.StagePlayer;
using sufferingshot.StageEnemy;
using OriginalInterface;


namespace sufferingshot.SystemControll
{
    public class StageUpdateObsever : MonoBehaviour
    {
        //==================ステージ計算制御
        public StageObserve StageIupdate;
        /// <summary>
        /// Found on this same GameObject in Start, which overwrites any value assigned in the
        /// Inspector.
        /// </summary>
        public IStageWaveUpdate StageOperation;

        //==================playerの計算制御
        public PlayerKeyInput playerKey;
        public PlayerMover playerMove;
        public ShotMover[] PlayerShotMove;
        /// <summary>
        /// Two skill slots; PlayerFixCheck reads exactly indexes 0 and 1.
        /// </summary>
        public SkillMover[] PlayerSkill = new SkillMover[2];

        //===================エネミーの計算制御
        public EnemyCore[] EnemyCores;
        /// <summary>
        /// Paired by index with EnemyCores in EnemyUpInputCheck.
        /// </summary>
        public EnemyMover[] EnemyMove = new EnemyMover[8];
        public EnemyShotMove[] EnemyShotMoves = new EnemyShotMove[1];

        //配置物のの計算制御
        public FieldMove[] FieldObjectMove = new FieldMove[3];

        void Start()
        {
            StageOperation = gameObject.GetComponent<IStageWaveUpdate>();
        }

        void Update()
        {
            StageSystemUpInputCheck();//システム系の更新
            PlayerUpInputCheck();//プレイヤー系の更新
            EnemyUpInputCheck();//エネミー系の更新
            FieldUpInputCheck();//その他系更新
        }

        //プレイヤーの動きを固定時間で動かす
        void FixedUpdate()
        {
            PlayerFixCheck();//プレイヤー系の固定
            EnemyFixCheck();//エネミー系の固定
        }

        //====================入力判別
        //ステージ系のキー入力
        private void StageSystemUpInputCheck()
        {
            StageIupdate.InputMaster();
            StageOperation.IWaveInputMastere();//音楽関係
        }

        //プレイヤー系のキー入力
        void PlayerUpInputCheck()
        {
            playerKey.InputMaster();
        }

        //エネミー系のキー入力
        void EnemyUpInputCheck()
        {

            // Enemies take input only in Battle mode, while FixedUpdate still passes them the mode
            // on every step.
            if(StageIupdate.StageMode == StageModeSet.Battle)
            {
                for(int l= EnemyCores.Length,i = 0; i < l; i++)
                {
                    // An empty EnemyMove slot ends the method, so EnemyCores entries after it are
                    // skipped as well.
                    if(EnemyMove[i] == null)
                    {
                        return;
                    }

                    EnemyCores[i].InputMaster();
                    EnemyMove[i].InputMaster();
                }
            }
        }

        private void FieldUpInputCheck()
        {
            // Walks exactly three slots, whatever the array's length.
            for(int i = 0; i < 3; i++)
            {
                if(FieldObjectMove[i] == null)
                {
                    return;
                }

                FieldObjectMove[i].InputMaster();
            }
        }

        //=======================計算制御
        //プレイヤー系の固定時間計算
        private void PlayerFixCheck()
        {
            playerMove.FixMaster(StageIupdate.StageMode);

            for(int l= PlayerShotMove.Length, i = 0; i < l; i++)
            {
                // This returns rather than breaks, so an empty shot slot also skips the skill loop
                // below for that step.
                if(PlayerShotMove[i] == null)
                {
                    return;
                }

                PlayerShotMove[i].FixMaster(StageIupdate.StageMode);
            }

            for (int i = 0; i < 2; i++)
            {
                if (PlayerSkill[i] == null)
                {
                    return;
                }

                PlayerSkill[i].FixMaster(StageIupdate.StageMode);
            }
        }

        //エネミー系の固定時間計算
        private void EnemyFixCheck()
        {
            for(int l= EnemyMove.Length, i = 0; i < l; i++)
            {
                if(EnemyMove[i] == null)
                {
                    // Ends only this loop, so the enemy shots below still move when some EnemyMove
                    // slot is empty.
                    break;
                }

                EnemyMove[i].FixMaster(StageIupdate.StageMode);
            }

            for (int l = EnemyShotMoves.Length, i = 0; i < l; i++)
            {
                if (EnemyShotMoves[i] == null)
                {
                    return;
                }

                EnemyShotMoves[i].FixMaster(StageIupdate.StageMode);
            }
        }

    }
}
