/*
 * Tracks whether each of a stage's three missions has been achieved, asking an IMissionSelect
 * component on the same GameObject each time StageObserve.InputMaster calls ClearMissionCheck.
 * FirstMissonClearSet seeds the flags from the stage's starting data. A flag that is true is not
 * checked again, so a cleared mission stays cleared. Every check that runs sends all three flags
 * to StageObserve.
 */
using UnityEngine;
using OriginalInterface;
using sufferingshot.DataBase;

namespace sufferingshot.SystemControll
{
    public class StageMissonObsever : MonoBehaviour
    {
        //Misson観察判定用
        private bool clear1 = false;
        private bool clear2 = false;
        private bool clear3 = false;

#pragma warning disable IDE0044
#pragma warning disable
        private IMissionSelect missionSelect = default;
        private StageObserve stageObserve = default;
        private void Start()
        {
            stageObserve = this.GetComponent<StageObserve>();
            missionSelect = this.GetComponent<IMissionSelect>();
        }

        /// <summary>
        /// ミッションを達成したか
        /// </summary>
        public void ClearMissionCheck()
        {
            // Each mission is tested only while its flag is false, and the test result replaces
            // the flag. StageObserve gets the full set of three after every test that runs.
            if (!clear1) 
            {
                clear1 = missionSelect.MissionOne();
                stageObserve.GetClearMissionData(clear1, clear2, clear3);
            }
            if (!clear2)
            { 
                clear2 = missionSelect.MissionTwo();
                stageObserve.GetClearMissionData(clear1, clear2, clear3);
            }
            if (!clear3)
            { 
                clear3 = missionSelect.MissionThree();
                stageObserve.GetClearMissionData(clear1, clear2, clear3);
            }
        }
#pragma warning restore
#pragma warning restore

        /// <summary>
        /// missionClear needs at least three entries; index 0..2 map to missions one..three.
        /// </summary>
        public void FirstMissonClearSet(bool[] missionClear)
        {
            clear1 = missionClear[0];
            clear2 = missionClear[1];
            clear3 = missionClear[2];
        }
    }
}
