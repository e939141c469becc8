/*
 * Holds two public AudioSource references for other components; no behaviour of its own.
 */
using UnityEngine;

namespace sufferingshot
{
    namespace SystemControll
    {
        public class SeAudioObserver : MonoBehaviour
        {
            public AudioSource PlayerShotSe = default;
            public AudioSource EnemyDesSe = default;
        }

    }
}
