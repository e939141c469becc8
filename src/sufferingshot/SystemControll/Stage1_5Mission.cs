/*
 * Tracks three goals for a stage and shows each as "count/border" text: camera moves from
 * CameraChange, and points and defeated enemies from StageObserve. Start looks up StageObserve on
 * the same GameObject and shows "0/border" for every goal. After that, each Mission method reads
 * its count, refreshes its text and returns a flag. The flag turns true once the count reaches the
 * border, and no code here clears it.
 */
using OriginalInterface;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using sufferingshot.StagePlayer;

namespace sufferingshot.SystemControll
{
    /// <summary>
    /// 各ステージでの目的を決めるクラス
    /// </summary>
    public class Stage1_5Mission : MonoBehaviour, IMissionSelect
    {
        //目的にともなった各フラグ群
        private bool misiion1;            //目的1の判定
        private bool misiion2;　　　　　　 //目的2の判定
        private bool misiion3;　　　　　　 //目的3の判定

        [SerializeField]
        private int mission1SetScore = 15;　//目的1のスコアボーダー
        [SerializeField]
        private int mission2SetScore = 5000;　//目的2のスコアボーダー
        [SerializeField]
        private int mission3SetScore = 3;　//目的3のスコアボーダー

        //データの参照
        [SerializeField]
        private CameraChange cameraChange;  //カメラムーブ回数見るデータ
        [SerializeField]
        private TextMeshProUGUI cameraCount;　//カメラムーブ回数のテキストUI

        [SerializeField]
        private TextMeshProUGUI pointCount;　//スコアのテキストUI

        [SerializeField]
        private TextMeshProUGUI enemyCount;　//撃破したエネミーのテキストUI

        private StageObserve stageObserve;　//スコアと撃破したエネミー数を持つクラスを参照する

        /// <summary>
        /// スタート処理　UI反映
        /// </summary>
        private void Start()
        {
            // MissionTwo and MissionThree read through this reference, so they depend on Start
            // having already run on this GameObject.
            stageObserve = GetComponent<StageObserve>();
            cameraCount.text = "0" + "/" + mission1SetScore.ToString();
            pointCount.text = "0" + "/" + mission2SetScore.ToString();
            enemyCount.text = "0" + "/" + mission3SetScore.ToString();
        }

        /// <summary>
        /// 目的の達成判定
        /// </summary>
        /// <returns>目的を早めに達成したらtrue</returns>
        public bool MissionOne()
        {
            int score = cameraChange.ChangeCount();

            // With the default border of 15, a count of 9 shows "9/15" and returns false, and a
            // count of 15 shows "15/15" and returns true. A later count of 20 matches neither
            // branch, so the text stays "15/15" and true is still returned.
            if (score < mission1SetScore)
            {
                cameraCount.text = score.ToString() + "/" + mission1SetScore.ToString();
            }
            else if (score >= mission1SetScore && !misiion1)
            {
                cameraCount.text = score.ToString() + "/" + mission1SetScore.ToString();
                misiion1 = true;
            }


            return misiion1;
        }

        /// <summary>
        /// 目的の達成判定
        /// </summary>
        /// <returns>目的を早めに達成したらtrue</returns>
        public bool MissionTwo()
        {
            int score = stageObserve.PointCheck();

            // The two checks cannot both hold in one call, so this behaves like MissionOne. The
            // text follows the score while it is below 5000 and updates once more on reaching it.
            // The flag then stays true even if the score later falls.
            if (mission2SetScore > score)
            {
                pointCount.text = score.ToString() + "/" + mission2SetScore.ToString();
            }
            if (mission2SetScore <= score && !misiion2)
            {
                pointCount.text = score.ToString() + "/" + mission2SetScore.ToString();
                misiion2 = true;
            }

            return misiion2;
        }

        /// <summary>
        /// 目的の達成判定
        /// </summary>
        /// <returns>目的を早めに達成したらtrue</returns>
        public bool MissionThree()
        {
            int score = stageObserve.DesEnemyCountCheck();

            if (mission3SetScore > score)
            {
                enemyCount.text = score.ToString() + "/" + mission3SetScore.ToString();
            }
            if (score >= mission3SetScore && !misiion3)
            {
                enemyCount.text = score.ToString() + "/" + mission3SetScore.ToString();
                misiion3 = true;
            }

            return misiion3;
        }
    }
}
