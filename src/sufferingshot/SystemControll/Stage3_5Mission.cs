/*
 * Follows three stage missions and their progress text. Start looks up StageObserve and sets each
 * label to "0/target". Each Mission method reads camera changes, points or destroyed enemies,
 * updates its label as "count/target" and returns a flag. The flag becomes true the first time the
 * target is reached and stays true. MissionTwo and MissionThree rely on Start having run first.
 */
using TMPro;
using UnityEngine;
using sufferingshot.StagePlayer;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    public class Stage3_5Mission : MonoBehaviour, IMissionSelect
    {
        private bool misiion1;
        private bool misiion2;
        private bool misiion3;

        /// <summary>
        /// These are only defaults (10, 10000 and 6), and serialized values replace them. A target
        /// of 0 would mark its mission complete on the first check.
        /// </summary>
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
        /// With target 10000, a score of 9999 shows "9999/10000" and returns false, and 10000 sets
        /// the latch and returns true. While the score stays at or above 10000, later calls leave
        /// the label unchanged.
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
