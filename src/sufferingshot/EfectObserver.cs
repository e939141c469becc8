/*
 * Shows this GameObject, then hides it again after stopTime seconds through a coroutine.
 * Deactivating the object also stops any of its coroutines that are still waiting.
 */
using System.Collections;
using UnityEngine;

namespace sufferingshot
{
    namespace SystemControll
    {
        public class EfectObserver : MonoBehaviour
        {
            [SerializeField]
            private float stopTime = default;

            public void EfectStartSet()
            {
                // Activation has to come first, because Unity will not start a coroutine on an
                // inactive object.
                gameObject.SetActive(true);
                StartCoroutine(StopEfect());
            }

            private IEnumerator StopEfect()
            {
                yield return new WaitForSeconds(stopTime);
                gameObject.SetActive(false);
            }
        }
    }
}
