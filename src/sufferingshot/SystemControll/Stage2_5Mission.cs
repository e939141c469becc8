/*
 * Counts three mission goals for the stage and keeps three progress labels current. StageObserve
 * is looked up in Start, which also writes "0/target" into each label. Each Mission method reads
 * camera changes, points or destroyed enemies and updates its label as "count/target". It then
 * returns a latch that turns true the first time the count reaches the target. stageObserve is
 * only assigned in Start, so MissionTwo and MissionThree depend on Start having run.
 */
using TMPro;
using UnityEngine;
using sufferingshot.StagePlayer;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    /// <summary>
    /// Stage2-5のミッション管理を行うクラス
    /// </summary>
    public class Stage2_5Mission : MonoBehaviour, IMissionSelect
    {
        private bool misiion1;
        private bool misiion2;
        private bool misiion3;

        /// <summary>
        /// These numbers are only defaults, and serialized scene values replace them. A target of 0
        /// completes its mission on the first check, because a count of 0 already meets it.
        /// </summary>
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

        /// <summary>
        /// With target 9000, a score of 8500 shows "8500/9000" and returns false. A score of 9200
        /// shows "9200/9000" and sets the latch. If the score later drops below 9000, the first
        /// branch rewrites the label while the method still returns true.
        /// </summary>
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
