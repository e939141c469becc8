/*
 * Updates three objective readouts each call, for camera switches, points and destroyed enemies,
 * formatted as "current/target", and returns per-objective completion. Start fetches StageObserve
 * and writes the zero texts. Completion flags latch, so a Mission method keeps returning true
 * after its count first meets the target.
 */
using OriginalInterface;
using sufferingshot.StagePlayer;
using TMPro;
using UnityEngine;
namespace sufferingshot.SystemControll
{
    /// <summary>
    /// stage4-5のmissionを管理する
    /// </summary>
    public class Stage4_5Mission : MonoBehaviour, IMissionSelect
    {

        /// <summary>
        /// mission1のカメラ切り替え回数の設定
        /// </summary>
        [SerializeField]
        private int mission1SetScore = 5;
        /// <summary>
        /// mission2の目標点数設定
        /// </summary>
        [SerializeField]
        private int mission2SetScore = 12000;
        /// <summary>
        /// mission3の撃破数の設定
        /// </summary>
        [SerializeField]
        private int mission3SetScore = 8;

        private bool misiion1;
        private bool misiion2;
        private bool misiion3;

        [SerializeField]
        private CameraChange cameraChange;

        [SerializeField]
        private TextMeshProUGUI cameraCount;
        [SerializeField]
        private TextMeshProUGUI pointCount;
        [SerializeField]
        private TextMeshProUGUI enemyCount;

        /// <summary>
        /// Looked up in Start, not in the Mission methods, so those methods assume Start already
        /// ran.
        /// </summary>
        StageObserve stageObserve;
        private void Start()
        {
            stageObserve = GetComponent<StageObserve>();

            cameraCount.text = "0/" + mission1SetScore;
            pointCount.text = "0/" + mission2SetScore;
            enemyCount.text = "0/" + mission3SetScore;
        }
        public bool MissionOne()
        {
            int count = cameraChange.ChangeCount();
            if (count < mission1SetScore)
            {
                cameraCount.text = count + "/" + mission1SetScore;
            }
            else if (count >= mission1SetScore && misiion1 == false)
            {
                cameraCount.text = count + "/" + mission1SetScore;
                misiion1 = true;
            }
            return misiion1;
        }
        public bool MissionTwo()
        {
            // Target 12000: a score of 8000 gives "8000/12000" and false, and 12500 gives
            // "12500/12000" and true. A later 13000 keeps "12500/12000", since both branches are
            // skipped once the flag is set.
            int score = stageObserve.PointCheck();
            if (mission2SetScore > score)
            {
                pointCount.text = score + "/" + mission2SetScore;
            }
            if (mission2SetScore <= score && misiion2 == false)
            {
                pointCount.text = score + "/" + mission2SetScore;
                misiion2 = true;
            }
            return misiion2;
        }
        public bool MissionThree()
        {
            int count = stageObserve.DesEnemyCountCheck();
            if (mission3SetScore > count)
            {
                enemyCount.text = count + "/" + mission3SetScore;
            }
            // count equal to the target counts as done because of >=.
            if (count >= mission3SetScore && misiion3 == false)
            {
                enemyCount.text = count + "/" + mission3SetScore;
                misiion3 = true;
            }
            return misiion3;

        }
    }
}
