/*
 * Tracks three stage missions and shows their progress. Start finds StageObserve on the same
 * GameObject and writes "0/target" into the three labels. Each Mission method then reads its
 * counter: camera changes come from cameraChange, and points and destroyed enemies come from
 * StageObserve. The method rewrites its label as "count/target" and returns whether the target has
 * been reached. Once a mission is reached it stays reached.
 */
using TMPro;
using UnityEngine;
using sufferingshot.StagePlayer;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    /// <summary>
    /// Stage2-4のミッション管理を行うクラス
    /// </summary>
    public class Stage2_4Mission : MonoBehaviour, IMissionSelect
    {
        /// <summary>
        /// Each latch is set the first time a count meets its target and is never cleared, so the
        /// matching Mission method returns true from then on.
        /// </summary>
        private bool misiion1;
        private bool misiion2;
        private bool misiion3;

        [SerializeField]
        private int mission1SetScore = 12;
        [SerializeField]
        private int mission2SetScore = 9000;
        [SerializeField]
        private int mission3SetScore = 5;

        [SerializeField]
        private CameraChange cameraChange;
        [SerializeField]
        private TextMeshProUGUI cameraCount;

        [SerializeField]
        private TextMeshProUGUI pointCount;

        [SerializeField]
        private TextMeshProUGUI enemyCount;

        private StageObserve stageObserve;

        private void Start()
        {
            stageObserve = GetComponent<StageObserve>();
            cameraCount.text = "0/" + mission1SetScore.ToString();
            pointCount.text = "0/" + mission2SetScore.ToString();
            enemyCount.text = "0/" + mission3SetScore.ToString();
        }

        /// <summary>
        /// With target 12, a count of 7 shows "7/12" and returns false, and a count of 12 shows
        /// "12/12" and returns true. A later 15 leaves the label at "12/12", because after the
        /// latch is set only the first branch still writes.
        /// </summary>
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
