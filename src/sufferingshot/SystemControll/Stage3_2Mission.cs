/*
 * Reports progress on three stage missions. StageObserve is fetched in Start, and each label
 * starts at "0/target". Each Mission method reads one counter (camera changes, points or destroyed
 * enemies), updates its label as "count/target" and returns a latch. The latch turns true the
 * first time the target is met. MissionTwo and MissionThree depend on Start having assigned
 * stageObserve.
 */
using TMPro;
using UnityEngine;
using sufferingshot.StagePlayer;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    /// <summary>
    /// Stage3-2のミッション管理を行うクラス
    /// </summary>
    public class Stage3_2Mission : MonoBehaviour, IMissionSelect
    {
        /// <summary>
        /// Each latch turns true on the first call where its count reaches the target and is never
        /// reset, so later calls keep returning true.
        /// </summary>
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
        /// With target 10000, a score of 7000 shows "7000/10000" and returns false. A score of
        /// 10000 shows "10000/10000" and returns true, because the check is less-than-or-equal.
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
