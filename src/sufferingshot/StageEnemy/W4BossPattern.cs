/*
 * Runs the fourth boss's HP-phase behaviour. StaitusCheck records the HP and starts attack mode
 * after EnemyMover's entry stop, and the lost HP relative to maxHp from EnemyDataBase picks firing
 * and movement.
 */
using OriginalInterface;
using UnityEngine;

namespace sufferingshot.StageEnemy
{
    public class W4BossPattern : MonoBehaviour,IBossPattern
    {
        [SerializeField]
        private EnemyShotObsever enemyShot;

        [SerializeField]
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
            if (enemyMover.LimitMoveChecking() && !atackMode)
            {
                atackMode = true;
            }
        }

        public void AtackPattern()
        {
            // With maxHp 10000, the boss fires down to hp 8000, is silent below that down to 5000,
            // and fires again at 5000 or below. The 3000 and 5000 branches are both empty.
            if (atackMode && maxHp - 2000f <= hp)
            {
                enemyShot.ShotActivSet();
            }
            else if (atackMode && maxHp - 3000f <= hp)
            {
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
            // The boss hovers, then sweeps along x until 8000 HP is lost, then hovers again.
            // Before atackMode is on, the else branch picks hover.
            if (atackMode && maxHp - 2000f <= hp)
            {
                enemyMover.BossMoveSetting(0);
            }
            else if (atackMode && maxHp - 8000f <= hp)
            {
                enemyMover.BossMoveSetting(1);
            }
            else
            {
                enemyMover.BossMoveSetting(0);
            }
        }
    }
}
