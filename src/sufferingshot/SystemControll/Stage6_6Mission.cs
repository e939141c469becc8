/*
 * Tracks three stage missions against inspector thresholds and shows each as "current/target" in
 * its own text field: camera changes, points and destroyed enemies. Each Mission method reads its
 * source and refreshes the text while the value is below target. The first time the target is
 * reached, it writes the text once more and latches its flag. The flag then stays true and the
 * text no longer changes. Start must run first because it fetches the StageObserve used by
 * missions two and three.
 */
using UnityEngine;
using OriginalInterface;
using TMPro;
using sufferingshot.StagePlayer;
namespace sufferingshot.SystemControll
{
    /// <summary>
    /// ステージ6_6のミッション条件
    /// </summary>
    public class Stage6_6Mission : MonoBehaviour, IMissionSelect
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
        private int mission2SetScore = 10000;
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
            // StageObserve is taken from this same GameObject, so it has to be attached next to
            // this component.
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
            // Below the target the text is redrawn on each call; 0 changes against 3 shows "0/3".
            if (countChange < mission1SetScore)
            {          
                //クリアしていないので、ミッションの進行度を再表示
                cameraCount.text = countChange + "/" + mission1SetScore;
            }
            else if (countChange >= mission1SetScore && !misiion1)
            {
                //ミッション１クリア。ミッションをクリアしたとミッションの進行度を再表示
                cameraCount.text = countChange + "/" + mission1SetScore;
                // The else-if matches only once, so later calls keep the text from the clearing
                // call even as the count keeps rising.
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
            // This is a separate check, not an else. With this stage's default of 10000, a value
            // of 10400 shows "10400/10000" and sets the flag, and later calls skip both branches.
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
            // This needs 10 or more destroyed enemies by default. After latching, a later lower
            // count does not clear the flag.
            if (destruction >= mission3SetScore && !misiion3)
            {
                enemyCount.text = destruction + "/" + mission3SetScore;           
                misiion3 = true;
            }
            // The latched flag is returned instead of a new comparison, so true never reverts.
            return misiion3;
        }
    }
}
