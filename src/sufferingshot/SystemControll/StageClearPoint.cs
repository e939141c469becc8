/*
 * Moves the stage to Result mode, through the StageObserve set in the inspector, when
 * StageClearCheckPoint is called.
 */
using UnityEngine;


namespace sufferingshot.SystemControll
{
    public class StageClearPoint : MonoBehaviour 
    {
        [SerializeField] StageObserve stageObserve = null;

        public void StageClearCheckPoint()
        {
            stageObserve.GetStageMode(StageModeSet.Result);
        }
    }
}
