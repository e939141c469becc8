/*
 * Runs the fifth boss's HP-phase behaviour. Attack mode starts when EnemyMover reports the entry
 * stop, and from then on the HP lost from maxHp in EnemyDataBase decides when to fire and which
 * boss movement to use.
 */
using OriginalInterface;
using UnityEngine;

namespace sufferingshot.StageEnemy
{
    public class W5BossPattern : MonoBehaviour,IBossPattern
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
            // With maxHp 10000, the only silent band is below hp 8000 down to 7000. Every other
            // band calls ShotActivSet.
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
                enemyShot.ShotActivSet();
            }
            else if (atackMode)
            {
                enemyShot.ShotActivSet();
            }
        }

        public void MovePattern()
        {
            // Both early bands hover, so the boss stays still until 8000 HP is lost and then uses
            // the sweep with vertical drift. Before atackMode is on, it also picks mode 2.
            if (atackMode && maxHp - 2000f <= hp)
            {
                enemyMover.BossMoveSetting(0);
            }
            else if (atackMode && maxHp - 8000f <= hp)
            {
                enemyMover.BossMoveSetting(0);
            }
            else
            {
                enemyMover.BossMoveSetting(2);
            }
        }

    }
}
