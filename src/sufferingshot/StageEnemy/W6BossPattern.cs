/*
 * Runs the sixth boss's HP-phase behaviour. StaitusCheck turns attack mode on after EnemyMover's
 * entry stop, and the HP lost from maxHp in EnemyDataBase sets when shots start and which movement
 * mode runs.
 */
using OriginalInterface;
using UnityEngine;

namespace sufferingshot.StageEnemy
{
    public class W6BossPattern : MonoBehaviour ,IBossPattern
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
            // No shots fire for the first 2000 HP lost. After that, every band fires, so with
            // maxHp 10000 shooting begins below hp 8000.
            if (atackMode && maxHp - 2000f <= hp)
            {
            }
            else if (atackMode && maxHp - 3000f <= hp)
            {
                enemyShot.ShotActivSet();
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
            // The boss hovers, then uses the drifting sweep until 8000 HP is lost, then the flat x
            // sweep. Before atackMode is on, it picks the flat sweep.
            if (atackMode && maxHp - 2000f <= hp)
            {
                enemyMover.BossMoveSetting(0);
            }
            else if (atackMode && maxHp - 8000f <= hp)
            {
                enemyMover.BossMoveSetting(2);
            }
            else
            {
                enemyMover.BossMoveSetting(1);
            }
        }
    }
}
