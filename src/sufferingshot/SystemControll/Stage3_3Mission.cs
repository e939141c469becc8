/*
 * Manages three mission goals and the text showing their progress. Start assigns stageObserve from
 * the same GameObject and writes "0/target" into each label. Each Mission method reads its
 * counter, shows "count/target" and returns true once the counter has met its target. The result
 * stays true even if the counter later falls back.
 */
using TMPro;
using UnityEngine;
using sufferingshot.StagePlayer;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    /// <summary>
    /// Stage3-3のミッション管理を行うクラス
    /// </summary>
    public class Stage3_3Mission : MonoBehaviour, IMissionSelect
    {
        private bool misiion1;
        private bool misiion2;
        private bool misiion3;

        [SerializeField]
        private int mission1SetScore = 10;
        [SerializeField]
        private int mission2SetScore = 10000;
        [SerializeField]
        private int mission3SetScore = 6;

        [SerializeField]
        private CameraChange cameraChange;
        [SerializeField]
        private TextMeshProUGUI cameraCount;

        [SerializeField]
        private TextMeshProUGUI pointCount;

        [SerializeField]
        private TextMeshProUGUI enemyCount;

        /// <summary>
        /// Assigned only in Start via GetComponent, so a StageObserve must sit on this GameObject.
        /// cameraChange is set in the inspector instead.
        /// </summary>
        private StageObserve stageObserve;

        private void Start()
        {
            stageObserve = GetComponent<StageObserve>();
            cameraCount.text = "0/" + mission1SetScore.ToString();
            pointCount.text = "0/" + mission2SetScore.ToString();
            enemyCount.text = "0/" + mission3SetScore.ToString();
        }

        public bool MissionOne()
        {
            int count = cameraChange.ChangeCount();
            if (count < mission1SetScore)
            {
                cameraCount.text = count.ToString() + "/" + mission1SetScore.ToString();
            }
            else if (count >= mission1SetScore && !misiion1)
            {
                cameraCount.text = count.ToString() + "/" + mission1SetScore.ToString();
                misiion1 = true;
            }
            return misiion1;
        }

        public bool MissionTwo()
        {
            int score = stageObserve.PointCheck();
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
        /// With target 6, 2 destroyed enemies show "2/6" and return false, and 6 show "6/6" and
        /// return true. A later count of 5 rewrites the label to "5/6" but the method still returns
        /// true.
        /// </summary>
        public bool MissionThree()
        {
            int count = stageObserve.DesEnemyCountCheck();
            if (mission3SetScore > count)
            {
                enemyCount.text = count.ToString() + "/" + mission3SetScore.ToString();
            }
            if (count >= mission3SetScore && !misiion3)
            {
                enemyCount.text = count.ToString() + "/" + mission3SetScore.ToString();
                misiion3 = true;
            }
            return misiion3;
        }

    }
}
