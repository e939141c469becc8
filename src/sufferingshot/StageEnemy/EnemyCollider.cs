/*
 * Passes damage between an enemy and the player by trigger contact. Touching a PlayerCollider
 * deals a fixed hit, and damage sent to this enemy goes on to the EnemyCore that Start finds on
 * the same object.
 */
using sufferingshot.StagePlayer;
using UnityEngine;

namespace sufferingshot.StageEnemy
{
    public class EnemyCollider : MonoBehaviour
    {
        private EnemyCore enemyCore;
        private float enemyAtk;

        private void Start()
        {
            enemyCore = GetComponent<EnemyCore>();
        }

        private void OnTriggerEnter(Collider other)
        {
            if (other.CompareTag("Player")) 
            {
                if (other.TryGetComponent(out PlayerCollider player))
                {
                    // The contact damage is always 300, so any earlier value in enemyAtk is
                    // overwritten just before the hit.
                    enemyAtk = 300f;
                    other.GetComponent<PlayerCollider>().CheckDamageData(enemyAtk);
                }
            }
        }

        public void EnemyDamageChec(float damage)
        {
            enemyCore.EnemyDamage(damage);
        }
    }
}
