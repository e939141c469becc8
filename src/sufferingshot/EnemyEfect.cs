/*
 * Holds two public GameObject references for other components; no behaviour of its own.
 */
using UnityEngine;

namespace sufferingshot
{
    namespace SystemControll
    {
        public class EnemyEfect : MonoBehaviour
        {
            public GameObject EnemyDamageEfect = default;
            public GameObject EnemyDesEfect = default;
        }
    }
}
