/*
 * Runs the second boss's HP-phase behaviour. Attacks and movement are chosen from the HP lost
 * since maxHp, and begin once StaitusCheck sees that EnemyMover's entry movement has stopped.
 */
using OriginalInterface;
using UnityEngine;

namespace sufferingshot.StageEnemy
{
    public class W2BossPattern : MonoBehaviour ,IBossPattern
    {
        /// <summary>
        /// 弾を撃つためのシステムもってくる
        /// </summary>
        [SerializeField]
        private EnemyShotObsever enemyShot;
        //--------------------------------------------------------------

        /// <summary>
        /// 行動用に行動させる
        /// </summary>
        [SerializeField]
        private EnemyMover enemyMover;
        //--------------------------------------------------------------

        /// <summary>
        /// 最大値のHp値もってくるポジション
        /// </summary>
        [SerializeField]
        private float maxHp;

        /// <summary>
        /// 現在のHP値を
        /// </summary>
        [SerializeField]
        private float hp;

        /// <summary>
        /// 行動モードにしてるかの確認するとこ
        /// </summary>
        [SerializeField]
        private bool atackMode;

        /// <summary>
        /// Replaces any references set in the Inspector with components from this object.
        /// </summary>
        private void Start()
        {
            enemyMover = GetComponent<EnemyMover>();
            enemyShot = GetComponent<EnemyShotObsever>();
            maxHp = GetComponent<EnemyDataBase>().Hp;
        }

        public void StaitusCheck(float hpdata)
        {
            hp = hpdata;
            if (enemyMover.LimitMoveChecking() && !atackMode)
            {
                atackMode = true;
            }
        }

        public void AtackPattern()
        {
            // With maxHp 10000, no shots fire down to hp 8000 or from below 7000 down to 5000.
            // Shots fire from 8000 to 7000 and at 5000 or below.
            if (atackMode && maxHp - 2000f <= hp)
            {
            }
            else if (atackMode && maxHp - 3000f <= hp)
            {
                enemyShot.ShotActivSet();
            }
            else if (atackMode && maxHp - 5000f <= hp)
            {
            }
            else if (atackMode && maxHp - 8000f <= hp)
            {
                enemyShot.ShotActivSet();
            }
            else if (atackMode)
            {
                enemyShot.ShotActivSet();
            }
        }

        public void MovePattern()
        {
            // Mode 2 applies for the first 2000 HP lost, past 8000 lost, and before atackMode is
            // on.
            if (atackMode && maxHp - 2000f <= hp)
            {
                enemyMover.BossMoveSetting(2);
            }
            else if (atackMode && maxHp - 8000f <= hp)
            {
            }
            else
            {
                enemyMover.BossMoveSetting(2);
            }
        }
    }
}
