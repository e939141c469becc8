/*
 * Runs the first boss's phases. StaitusCheck stores the current HP and switches atackMode on once
 * EnemyMover reports that the entry movement has stopped. AtackPattern and MovePattern then choose
 * shots and movement by how much HP is lost from maxHp, which Start reads from EnemyDataBase.
 */
using OriginalInterface;
using UnityEngine;

namespace sufferingshot.StageEnemy
{
    public class W1BossPattern : MonoBehaviour,IBossPattern
    {
        private EnemyShotObsever enemyShot;

        private EnemyMover enemyMover;

        [SerializeField]
        private float maxHp;

        [SerializeField]
        private float hp;

        [SerializeField]
        private bool atackMode;

        private void Start()
        {
            enemyMover = GetComponent<EnemyMover>();
            enemyShot = GetComponent<EnemyShotObsever>();
            maxHp = GetComponent<EnemyDataBase>().Hp;
        }

        public void StaitusCheck(float hpdata)
        {
            hp = hpdata;
            if(enemyMover.LimitMoveChecking() && !atackMode)
            {
                atackMode = true;
            }
        }

        public void AtackPattern()
        {
            // Example with maxHp 10000: hp 8500 fires, 7500 stays quiet, 6000 fires, 3000 stays
            // quiet and 1000 fires. The shooter's cooldown still limits how often shots go out.
            if (atackMode && maxHp - 2000f <= hp)
            {
                enemyShot.ShotActivSet();
            }
            else if (atackMode && maxHp - 3000f <= hp)
            {
            }
            else if (atackMode && maxHp - 5000f <= hp)
            {
                enemyShot.ShotActivSet();
            }
            else if (atackMode && maxHp - 8000f <= hp)
            {
            }
            else if (atackMode)
            {
                enemyShot.ShotActivSet();
            }
        }

        public void MovePattern()
        {
            // The boss hovers until 2000 HP is lost, then sweeps. Before atackMode is on, the else
            // branch also picks the sweep, but EnemyMover applies it only after the entry stop.
            if (atackMode && maxHp - 2000f <= hp)
            {
                enemyMover.BossMoveSetting(0);
            }
            else if (atackMode && maxHp - 5000f <= hp)
            {
                enemyMover.BossMoveSetting(1);
            }
            else
            {
                enemyMover.BossMoveSetting(1);
            }
        }
    }
}
