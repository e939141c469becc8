/*
 * Keeps three mission goals and their on-screen counters for the stage. Start gets StageObserve
 * from the same GameObject and sets each label to "0/target". MissionOne, MissionTwo and
 * MissionThree each read one counter: camera changes, points or destroyed enemies. Each method
 * refreshes its label as "count/target" and returns true once that counter has reached its target.
 * A mission that has been reached is never reset.
 */
using TMPro;
using UnityEngine;
using sufferingshot.StagePlayer;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    /// <summary>
    /// Stage2-6のミッション管理を行うクラス
    /// </summary>
    public class Stage2_6Mission : MonoBehaviour, IMissionSelect
    {
        /// <summary>
        /// Set once when a count first meets its target and never cleared, so the matching method
        /// keeps returning true.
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
        /// With target 5, a count of 3 shows "3/5" and returns false, and a count of 5 shows "5/5"
        /// and returns true. If the count later reads 4, the first branch writes "4/5" but the
        /// method still returns true.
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
