/*
 * Keeps a fixed pool of bullets for one shooter. Start clones baseShotObj once for each shotObj
 * slot, configures each clone with atackId, atk and speed, and hides it. ShotActivSet fires the
 * next hidden bullet from shotPos, stepping through the slots in a cycle. It then blocks further
 * shots for 1.5 seconds through the deray flag and the DerayCheck coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace sufferingshot.StageEnemy
{
    public class EnemyShotObsever : MonoBehaviour
    {
        /// <summary>
        /// 生成する球
        /// </summary>
        [SerializeField]
        private GameObject baseShotObj;

        /// <summary>
        /// 発射する弾
        /// </summary>
        [SerializeField]
        private GameObject[] shotObj;

        /// <summary>
        /// 発射位置
        /// </summary>
        [SerializeField]
        private GameObject shotPos;

        /// <summary>
        /// 攻撃パターン入力用
        /// </summary>
        [SerializeField]
        private int atackId;

        /// <summary>
        /// 弾に入る攻撃力
        /// </summary>
        [SerializeField]
        private float atk;

        /// <summary>
        /// 弾のスピード
        /// </summary>
        [SerializeField]
        private float speed;

        /// <summary>
        /// Index of the most recently tried pool slot.
        /// </summary>
        private int setID;
        /// <summary>
        /// While true, ShotActivSet does nothing. It is cleared by DerayCheck.
        /// </summary>
        private bool deray;

        private void Start()
        {
            setID = 0;
            for (int i = 0; i < shotObj.Length; i++)
            {
                shotObj[i] = Instantiate(baseShotObj);
                shotObj[i].GetComponent<EnemyShotMove>().EnemyShotSetting(atackId, atk, speed);
                shotObj[i].SetActive(false);
            }
        }

        /// <summary>
        /// 弾をセットして発射するようにする
        /// </summary>
        public void ShotActivSet()
        {
            // The index advances before the check, so the first shot uses slot 1. With three slots
            // the order is 1, 2, 0, 1 and so on. If the chosen bullet is still active, nothing
            // fires and deray stays false, so the next call tries the following slot.
            if (!deray)
            {
                //数字を増やして配列の中身見る用
                setID += 1;
                //ある程度行くとID戻る用
                if (setID >= shotObj.Length)
                {
                    setID = 0;
                }

                if (!shotObj[setID].activeSelf && gameObject.activeSelf)
                {
                    //弾のスピードセット
                    shotObj[setID].GetComponent<EnemyShotMove>().ShotSpeedSet(speed);
                    //弾を指定している位置へ
                    shotObj[setID].transform.position = shotPos.transform.position;
                    //表示
                    shotObj[setID].SetActive(true);

                    deray = true;
                    // Starts the cooldown. Coroutines stop if this GameObject is deactivated, and
                    // in that case deray stays true.
                    StartCoroutine(DerayCheck(1.5f));
                }
            }
        }

        /// <summary>
        /// 弾を発射できない状態にするためのやつ
        /// </summary>
        IEnumerator DerayCheck(float time)
        {
            yield return new WaitForSeconds(time);
            deray = false;
        }


    }
}
