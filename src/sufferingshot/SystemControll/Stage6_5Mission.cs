/*
 * Checks three stage missions against inspector thresholds and shows each as "current/target" in
 * its own text field: camera changes, points and destroyed enemies. Each Mission method reads its
 * source and updates the text while the value is below target. The first time the target is met,
 * it writes the text once more and latches its flag. After that, the flag stays true and the text
 * stays as it was. Start must run first because it fetches the StageObserve that missions two and
 * three read.
 */
using UnityEngine;
using OriginalInterface;
using TMPro;
using sufferingshot.StagePlayer;
namespace sufferingshot.SystemControll
{
    /// <summary>
    /// ステージ6_5のミッション条件
    /// </summary>
    public class Stage6_5Mission : MonoBehaviour, IMissionSelect
    {
        /// <summary>
        /// true　ミッション１をクリア。falseだと未クリア
        /// </summary>
        private bool misiion1;
        /// <summary>
        /// true　ミッション２をクリア。falseだと未クリア
        /// </summary>
        private bool misiion2;
        /// <summary>
        /// true　ミッション３をクリア。falseだと未クリア 
        /// </summary>
        private bool misiion3;
        /// <summary>
        /// ミッション１をクリアするのに必要なカメラチェンジの回数
        /// </summary>
        [SerializeField]
        private int mission1SetScore = 3;
        /// <summary>
        /// ミッション２をクリアするのに必要なポイントの値
        /// </summary>
        [SerializeField]
        private int mission2SetScore = 15000;
        /// <summary>
        /// ミッション３をクリアするのに必要な敵の排除数
        /// </summary>
        [SerializeField]
        private int mission3SetScore = 10;
        /// <summary>
        /// カメラチェンジの回数の取得元
        /// </summary>
        [SerializeField]
        private CameraChange cameraChange;
        /// <summary>
        /// ミッション１の説明文設定
        /// </summary>
        [SerializeField]
        private TextMeshProUGUI cameraCount;
        /// <summary>
        /// ミッション２の説明文設定
        /// </summary>
        [SerializeField]
        private TextMeshProUGUI pointCount;
        /// <summary>
        /// ミッション３の説明文設定
        /// </summary>
        [SerializeField]
        private TextMeshProUGUI enemyCount;

        private StageObserve stageObserve;
        private void Start()
        {
            // StageObserve is fetched from this same GameObject, so that component must be
            // attached alongside this one.
            stageObserve = GetComponent<StageObserve>();
            cameraCount.text = 0 + "/" + mission1SetScore;
            pointCount.text = 0 + "/" + mission2SetScore;
            enemyCount.text = 0 + "/" + mission3SetScore;
        }
        /// <summary>
        /// ミッション１をクリアしているかを確認
        /// </summary>
        /// <returns>true 条件クリア falseだと条件未クリア</returns>
        public bool MissionOne()
        {
          
            int countChange = cameraChange.ChangeCount();
            // Below the target the text follows the count each call; 2 changes against 3 shows
            // "2/3".
            if (countChange < mission1SetScore)
            {          
                //クリアしていないので、ミッションの進行度を再表示
                cameraCount.text = countChange + "/" + mission1SetScore;
            }
            else if (countChange >= mission1SetScore && !misiion1)
            {
                //ミッション１クリア。ミッションをクリアしたとミッションの進行度を再表示
                cameraCount.text = countChange + "/" + mission1SetScore;
                // The else-if matches only on the clearing call, so a count of 5 later still
                // leaves "3/3" if 3 was the value at clearing.
                misiion1 = true;
            }
           
            return misiion1;
        }
        

        /// <summary>
        /// ミッション２をクリアしているかを確認
        /// </summary>
        /// <returns>true 条件クリア falseだと条件未クリア</returns>
        public bool MissionTwo()
        {
            /*
             * ポイントを確認
             */
            int point = stageObserve.PointCheck();
            if (mission2SetScore>point)
            {
                pointCount.text = point + "/" + mission2SetScore;
            }
            // This is a separate check, not an else. A value of 15500 with the default target
            // shows "15500/15000" and latches, and later calls change nothing.
            if(mission2SetScore<=point&&!misiion2)
            {
                pointCount.text = point + "/" + mission2SetScore;
                misiion2 = true;
            }
            return misiion2;
        }

        /// <summary>
        /// ミッション３をクリアしているかを確認
        /// </summary>
        /// <returns>true 条件クリア falseだと条件未クリア</returns>
        public bool MissionThree()
        {
            /*
             * 敵の撃破数を確認
             */
            int destruction = stageObserve.DesEnemyCountCheck();
    
            if (mission3SetScore > destruction)
            {
                enemyCount.text = destruction + "/" + mission3SetScore;
            }
            // This needs 10 or more destroyed enemies by default. The latch keeps the flag set
            // even if a later count is lower.
            if (destruction >= mission3SetScore && !misiion3)
            {
                enemyCount.text = destruction + "/" + mission3SetScore;           
                misiion3 = true;
            }
            // The stored flag is returned rather than a new comparison, so a true result stays
            // true.
            return misiion3;
        }
    }
}
