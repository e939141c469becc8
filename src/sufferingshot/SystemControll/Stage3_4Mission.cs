/*
 * Tracks three missions and keeps their labels updated. Start finds StageObserve and writes
 * "0/target" into each label. Each Mission method reads its counter (camera changes, points or
 * destroyed enemies), writes "count/target" and returns whether the target has been reached. Once
 * reached, the result stays true. MissionTwo and MissionThree require Start to have assigned
 * stageObserve.
 */
using TMPro;
using UnityEngine;
using sufferingshot.StagePlayer;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    public class Stage3_4Mission : MonoBehaviour, IMissionSelect
    {
        /// <summary>
        /// Each latch is set the first time its count meets the target and is never cleared
        /// afterwards.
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

        /// <summary>
        /// With target 10, 9 camera changes show "9/10" and return false, and 11 show "11/10" and
        /// return true. Further calls at 11 or more skip both branches, leaving the label as it
        /// was.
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
