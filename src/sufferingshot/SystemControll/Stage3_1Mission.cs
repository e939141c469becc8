/*
 * Tracks three missions and their progress labels. Start fetches StageObserve and writes
 * "0/target" into each label. Each Mission method reads its counter, which is camera changes from
 * cameraChange or points and destroyed enemies from StageObserve. It rewrites the label as
 * "count/target" and returns a flag that stays true once the target is met. MissionTwo and
 * MissionThree need Start to have assigned stageObserve first.
 */
using TMPro;
using UnityEngine;
using sufferingshot.StagePlayer;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    /// <summary>
    /// Stage3-1のミッション管理を行うクラス
    /// </summary>
    public class Stage3_1Mission : MonoBehaviour, IMissionSelect
    {
        private bool misiion1;
        private bool misiion2;
        private bool misiion3;

        /// <summary>
        /// These defaults are 10, 10000 and 6, and serialized scene values override them. Each one
        /// is the count at which its mission latches complete.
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

        /// <summary>
        /// With target 10, 4 camera changes show "4/10" and return false, and 10 show "10/10" and
        /// return true. After that the label stays at "10/10" while the count is 10 or more, and
        /// the method keeps returning true.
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
