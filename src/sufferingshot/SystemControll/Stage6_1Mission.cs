/*
 * Tracks three mission targets for this stage: camera switches, score and defeated enemies. The
 * defaults here are 3, 15000 and 10. Each target's progress is written as "current/target" to a
 * TextMeshPro label. Start sets all labels to a zero count and caches the StageObserve from the
 * same GameObject. Each Mission method redraws its label while short of target, latches a flag on
 * first reaching it, and returns that flag, which stays true afterwards.
 */
using UnityEngine;
using TMPro;
using OriginalInterface;
using sufferingshot.StagePlayer;

namespace sufferingshot.SystemControll
{
    public class Stage6_1Mission : MonoBehaviour, IMissionSelect
    {
        [SerializeField] private int mission1SetScore = 3;
        [SerializeField] private int mission2SetScore = 15000;
        [SerializeField] private int mission3SetScore = 10;
        /// <summary>
        /// Latches; set once a target is met and never cleared here.
        /// </summary>
        private bool misiion1 = false;
        private bool misiion2 = false;
        private bool misiion3 = false;
        [SerializeField] private CameraChange cameraChange;
        [SerializeField] private TextMeshProUGUI cameraCount;
        [SerializeField] private TextMeshProUGUI pointCount;
        [SerializeField] private TextMeshProUGUI enemyCount;

        /// <summary>
        /// GetComponent in Start leaves this null when no StageObserve is on the GameObject, and
        /// MissionTwo and MissionThree then fail.
        /// </summary>
        private StageObserve stageObserve;

        //ミッションの評価対象を設定//

        private void Start()
        {
            stageObserve = GetComponent<StageObserve>();
            cameraCount.text = "0" + "/" + mission1SetScore.ToString();
            pointCount.text = "0" + "/" + mission2SetScore.ToString();
            enemyCount.text = "0" + "/" + mission3SetScore.ToString();
        }

        //カメラ転換回数が目標回数に達しているか評価する//

        public bool MissionOne()
        {
            int changeCamera = cameraChange.ChangeCount();

            // With target 3: a count of 2 shows "2/3" and returns false. A count of 3 shows "3/3"
            // and latches. Later counts leave the label at "3/3".
            if (changeCamera < mission1SetScore)
            {
                cameraCount.text = changeCamera.ToString() + "/" + mission1SetScore.ToString();
            }
            else if (changeCamera >= mission1SetScore && misiion1 == false)
            {
                cameraCount.text = changeCamera.ToString() + "/" + mission1SetScore.ToString();
                misiion1 = true;
            }

            return misiion1;
        }

        //撃破し続けた得点が目標得点に達しているか評価する//

        public bool MissionTwo()
        {
            int checkPoint = stageObserve.PointCheck();

            // For example, 14000 against the default 15000 shows "14000/15000" and returns false.
            if (mission2SetScore > checkPoint)
            {
                pointCount.text = checkPoint.ToString() + "/" + mission2SetScore.ToString();
            }

            if (mission2SetScore <= checkPoint && misiion2 == false)
            {
                pointCount.text = checkPoint.ToString() + "/" + mission2SetScore.ToString();
                misiion2 = true;
            }

            return misiion2;
        }

        //設定された討ち取りをこなしているかどうか//

        public bool MissionThree()
        {
            int checkDesEnemy = stageObserve.DesEnemyCountCheck();

            // For example, 8 against the default 10 shows "8/10". A count of exactly 10 falls to
            // the next check, shows "10/10" and latches.
            if (mission3SetScore > checkDesEnemy)
            {
                enemyCount.text = checkDesEnemy.ToString() + "/" + mission3SetScore.ToString();
            }

            // Only the first qualifying call writes this label, so it keeps that count afterwards.
            if (checkDesEnemy >= mission3SetScore && misiion3 == false)
            {
                enemyCount.text = checkDesEnemy.ToString() + "/" + mission3SetScore.ToString();
                misiion3 = true;
            }

            return misiion3;
        }
    }
}
