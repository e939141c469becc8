/*
 * Runs the home screen's stage select as a two-level cursor over worlds (wordId 0..5) and stages
 * (stageId 0..5), with a World or Stage mode and a yes/no confirmation panel. It draws everything
 * through HomeUIChange and reports back to HomeObsever, both on the same GameObject. The first
 * accept opens the select and places the cursor from the TemporaryDataList clear flags. After
 * that, accept in World mode returns to the stage list, while in Stage mode it opens the
 * confirmation and then loads the chosen stage's scene if yes is selected. Cancel steps back one
 * level: from the confirmation to the stage list, from the stage list to the world list, and from
 * the world list to closing the select. Directional input moves the stage cursor within 0..5,
 * moves the world cursor where the clear flags allow, or switches between yes and no while the
 * confirmation is open.
 */
using UnityEngine;
using sufferingshot.DataBase;
using DG.Tweening;

namespace sufferingshot.SystemControll
{
    public class StageSelectObsever : MonoBehaviour
    {
        /// <summary>
        /// World mode means the world list is being browsed with the stage list covered; Stage mode
        /// means the stage list is active.
        /// </summary>
        enum SelectMode
        {
            World,
            Stage
        }

        /// <summary>
        /// Stage is the starting and reset mode; World mode is reached only by cancelling from the
        /// stage list.
        /// </summary>
        private SelectMode StageMode = SelectMode.Stage;

#pragma warning disable
        private HomeObsever homeObsever = default;
        private HomeUIChange selectUI = default;

        /// <summary>
        /// False until the first accept opens the select, and false again after cancelling out of
        /// World mode.
        /// </summary>
        private bool selectUIActive = false;

        /// <summary>
        /// Serialized, but reset to 0 in FirstStageSelectUI and recomputed on each opening, so
        /// inspector values do not survive Start.
        /// </summary>
        [SerializeField] private int wordId = 0;
        [SerializeField] private int stageId = 0;

        /// <summary>
        /// True while the confirmation panel is open. It gates every directional handler as well as
        /// accept and cancel.
        /// </summary>
        private bool lastCheckUI = false;

        /// <summary>
        /// The confirmation choice: true is yes and loads the stage, false is no. Opening the
        /// confirmation sets it to true.
        /// </summary>
        private bool stageMove = false;
#pragma warning restore

        private void Start()
        {
            FirstStageSelectUI();
        }

        /// <summary>
        /// 初期ステージセレクトUI
        /// </summary>
        private void FirstStageSelectUI()
        {
            homeObsever = this.GetComponent<HomeObsever>();
            selectUI = this.GetComponent<HomeUIChange>();
            selectUIActive = false;
            StageMode = SelectMode.Stage;
            wordId = 0;
            stageId = 0;

            lastCheckUI = false;
            stageMove = false;

            // Start shows world 0, stage 0 and keeps the select hidden until the first accept.
            selectUI.WorldStageSet(0);
            selectUI.StageSelectSet(0);
            selectUI.StageSelectUINonActive();
        }

        /// <summary>
        /// セレクターリセット
        /// </summary>
        private void NewStageSelectCheck()
        {
            // The highest world whose previous world is cleared: ClearWorld1..5 lead to world
            // index 1..5.
            if (TemporaryDataList.ClearWorld5)
            {
                wordId = 5;
            }
            else if (TemporaryDataList.ClearWorld4)
            {
                wordId = 4;
            }
            else if (TemporaryDataList.ClearWorld3)
            {
                wordId = 3;
            }
            else if (TemporaryDataList.ClearWorld2)
            {
                wordId = 2;
            }
            else if (TemporaryDataList.ClearWorld1)
            {
                wordId = 1;
            }
            else 
            {
                wordId = 0;
            }

            // The stage cursor goes to the highest cleared stage in that world: flag
            // ClearStaga(w+1)_k gives stageId k - 1. For example, in world 0 with 1_1 to 1_3
            // cleared, stageId is 2; with none cleared it is 0.
            switch (wordId)
            {
                case 0:
                    if (TemporaryDataList.ClearStaga1_6) { stageId = 5; }
                    else if (TemporaryDataList.ClearStaga1_5) { stageId = 4; }
                    else if (TemporaryDataList.ClearStaga1_4) { stageId = 3; }
                    else if (TemporaryDataList.ClearStaga1_3) { stageId = 2; }
                    else if (TemporaryDataList.ClearStaga1_2) { stageId = 1; }
                    else if (TemporaryDataList.ClearStaga1_1) { stageId = 0; }
                    else { stageId = 0; }
                    break;

                case 1:
                    if (TemporaryDataList.ClearStaga2_6) { stageId = 5; }
                    else if (TemporaryDataList.ClearStaga2_5) { stageId = 4; }
                    else if (TemporaryDataList.ClearStaga2_4) { stageId = 3; }
                    else if (TemporaryDataList.ClearStaga2_3) { stageId = 2; }
                    else if (TemporaryDataList.ClearStaga2_2) { stageId = 1; }
                    else if (TemporaryDataList.ClearStaga2_1) { stageId = 0; }
                    else { stageId = 0; }
                    break;

                case 2:
                    if (TemporaryDataList.ClearStaga3_6) { stageId = 5; }
                    else if (TemporaryDataList.ClearStaga3_5) { stageId = 4; }
                    else if (TemporaryDataList.ClearStaga3_4) { stageId = 3; }
                    else if (TemporaryDataList.ClearStaga3_3) { stageId = 2; }
                    else if (TemporaryDataList.ClearStaga3_2) { stageId = 1; }
                    else if (TemporaryDataList.ClearStaga3_1) { stageId = 0; }
                    else { stageId = 0; }
                    break;

                case 3:
                    if (TemporaryDataList.ClearStaga4_6) { stageId = 5; }
                    else if (TemporaryDataList.ClearStaga4_5) { stageId = 4; }
                    else if (TemporaryDataList.ClearStaga4_4) { stageId = 3; }
                    else if (TemporaryDataList.ClearStaga4_3) { stageId = 2; }
                    else if (TemporaryDataList.ClearStaga4_2) { stageId = 1; }
                    else if (TemporaryDataList.ClearStaga4_1) { stageId = 0; }
                    else { stageId = 0; }
                    break;

                case 4:
                    if (TemporaryDataList.ClearStaga5_6) { stageId = 5; }
                    else if (TemporaryDataList.ClearStaga5_5) { stageId = 4; }
                    else if (TemporaryDataList.ClearStaga5_4) { stageId = 3; }
                    else if (TemporaryDataList.ClearStaga5_3) { stageId = 2; }
                    else if (TemporaryDataList.ClearStaga5_2) { stageId = 1; }
                    else if (TemporaryDataList.ClearStaga5_1) { stageId = 0; }
                    else { stageId = 0; }
                    break;

                case 5:
                    if (TemporaryDataList.ClearStaga6_6) { stageId = 5; }
                    else if (TemporaryDataList.ClearStaga6_5) { stageId = 4; }
                    else if (TemporaryDataList.ClearStaga6_4) { stageId = 3; }
                    else if (TemporaryDataList.ClearStaga6_3) { stageId = 2; }
                    else if (TemporaryDataList.ClearStaga6_2) { stageId = 1; }
                    else if (TemporaryDataList.ClearStaga6_1) { stageId = 0; }
                    else { stageId = 0; }
                    break;

                default:
                    if (TemporaryDataList.ClearStaga1_6) { stageId = 5; }
                    else if (TemporaryDataList.ClearStaga1_5) { stageId = 4; }
                    else if (TemporaryDataList.ClearStaga1_4) { stageId = 3; }
                    else if (TemporaryDataList.ClearStaga1_3) { stageId = 2; }
                    else if (TemporaryDataList.ClearStaga1_2) { stageId = 1; }
                    else if (TemporaryDataList.ClearStaga1_1) { stageId = 0; }
                    else { stageId = 0; }
                    break;
            }

            // Both cursors are sent to the UI only after both are settled.
            selectUI.WorldStageSet(wordId);
            selectUI.StageSelectSet(stageId);
        }

        public void StageAcceptCheck()
        {
            if (!selectUIActive)
            {
                // Every opening resets to Stage mode and recomputes both cursors, so the position
                // from a previous visit is not kept.
                selectUIActive = true;
                StageMode = SelectMode.Stage;
                NewStageSelectCheck();
                selectUI.StageSelectUIActive();
                return;
            }
            else
            {
                switch (StageMode)
                {
                    case SelectMode.World:
                        // Going back to the stage list keeps stageId as it was, even if the world
                        // changed in the meantime.
                        StageMode = SelectMode.Stage;
                        selectUI.StageCoverSetting(false);
                        selectUI.StageSelectSet(stageId);
                        break;

                    case SelectMode.Stage:
                        if(!lastCheckUI)
                        {
                            // The first accept on a stage opens the confirmation with yes
                            // preselected.
                            lastCheckUI = true;
                            stageMove = true;
                            selectUI.LastCheckActiveSet(HomeMode.Stage);
                        }
                        else
                        {
                            // On the second accept, yes loads the scene and no only closes the
                            // panel.
                            if(stageMove)
                            {
                                // Scene indices follow the build order: world w, stage s maps to
                                // scene 2 + 6 * w + s (world 0 to 2..7, world 5 to 32..37). Any
                                // stageId outside 0..5 loads nothing.
                                switch (wordId)
                                {
                                    case 0:
                                        if (stageId == 0) { UnityEngine.SceneManagement.SceneManager.LoadScene(2); }
                                        else if (stageId == 1) { UnityEngine.SceneManagement.SceneManager.LoadScene(3); }
                                        else if (stageId == 2) { UnityEngine.SceneManagement.SceneManager.LoadScene(4);  }
                                        else if (stageId == 3) { UnityEngine.SceneManagement.SceneManager.LoadScene(5); }
                                        else if (stageId == 4) { UnityEngine.SceneManagement.SceneManager.LoadScene(6); }
                                        else if (stageId == 5) { UnityEngine.SceneManagement.SceneManager.LoadScene(7); }
                                        break;

                                    case 1:
                                        if (stageId == 0) { UnityEngine.SceneManagement.SceneManager.LoadScene(8); }
                                        else if (stageId == 1) { UnityEngine.SceneManagement.SceneManager.LoadScene(9); }
                                        else if (stageId == 2) { UnityEngine.SceneManagement.SceneManager.LoadScene(10); }
                                        else if (stageId == 3) { UnityEngine.SceneManagement.SceneManager.LoadScene(11); }
                                        else if (stageId == 4) { UnityEngine.SceneManagement.SceneManager.LoadScene(12); }
                                        else if (stageId == 5) { UnityEngine.SceneManagement.SceneManager.LoadScene(13); }
                                        break;
                                    case 2:
                                        if (stageId == 0) { UnityEngine.SceneManagement.SceneManager.LoadScene(14); }
                                        else if (stageId == 1) { UnityEngine.SceneManagement.SceneManager.LoadScene(15); }
                                        else if (stageId == 2) { UnityEngine.SceneManagement.SceneManager.LoadScene(16); }
                                        else if (stageId == 3) { UnityEngine.SceneManagement.SceneManager.LoadScene(17); }
                                        else if (stageId == 4) { UnityEngine.SceneManagement.SceneManager.LoadScene(18); }
                                        else if (stageId == 5) { UnityEngine.SceneManagement.SceneManager.LoadScene(19); }
                                        break;
                                    case 3:
                                        if (stageId == 0) { UnityEngine.SceneManagement.SceneManager.LoadScene(20); }
                                        else if (stageId == 1) { UnityEngine.SceneManagement.SceneManager.LoadScene(21); }
                                        else if (stageId == 2) { UnityEngine.SceneManagement.SceneManager.LoadScene(22); }
                                        else if (stageId == 3) { UnityEngine.SceneManagement.SceneManager.LoadScene(23); }
                                        else if (stageId == 4) { UnityEngine.SceneManagement.SceneManager.LoadScene(24); }
                                        else if (stageId == 5) { UnityEngine.SceneManagement.SceneManager.LoadScene(25); }
                                        break;
                                    case 4:
                                        if (stageId == 0) { UnityEngine.SceneManagement.SceneManager.LoadScene(26); }
                                        else if (stageId == 1) { UnityEngine.SceneManagement.SceneManager.LoadScene(27); }
                                        else if (stageId == 2) { UnityEngine.SceneManagement.SceneManager.LoadScene(28); }
                                        else if (stageId == 3) { UnityEngine.SceneManagement.SceneManager.LoadScene(29); }
                                        else if (stageId == 4) { UnityEngine.SceneManagement.SceneManager.LoadScene(30); }
                                        else if (stageId == 5) { UnityEngine.SceneManagement.SceneManager.LoadScene(31); }
                                        break;
                                    case 5:
                                        if (stageId == 0) { UnityEngine.SceneManagement.SceneManager.LoadScene(32); }
                                        else if (stageId == 1) { UnityEngine.SceneManagement.SceneManager.LoadScene(33); }
                                        else if (stageId == 2) { UnityEngine.SceneManagement.SceneManager.LoadScene(34); }
                                        else if (stageId == 3) { UnityEngine.SceneManagement.SceneManager.LoadScene(35); }
                                        else if (stageId == 4) { UnityEngine.SceneManagement.SceneManager.LoadScene(36); }
                                        else if (stageId == 5) { UnityEngine.SceneManagement.SceneManager.LoadScene(37); }
                                        break;

                                    default:
                                        if (stageId == 0) { UnityEngine.SceneManagement.SceneManager.LoadScene(2); }
                                        else if (stageId == 1) { UnityEngine.SceneManagement.SceneManager.LoadScene(3); }
                                        else if (stageId == 2) { UnityEngine.SceneManagement.SceneManager.LoadScene(4); }
                                        else if (stageId == 3) { UnityEngine.SceneManagement.SceneManager.LoadScene(5); }
                                        else if (stageId == 4) { UnityEngine.SceneManagement.SceneManager.LoadScene(6); }
                                        else if (stageId == 5) { UnityEngine.SceneManagement.SceneManager.LoadScene(7); }
                                        break;
                                }
                            }
                            else
                            {
                                //最終確認パネルを非アクティブに
                                lastCheckUI = false;
                                // stageMove stays false here; the next confirmation sets it back
                                // to true when it opens.
                                selectUI.LastCheckNonActiveSet();
                            }
                        }
                        break;
                }
            }
        }

        public void StageCancellCheck()
        {
            switch (StageMode)
            {
                case SelectMode.World:
                    // Leaving World mode closes the whole select, so the next accept reopens it
                    // through the first branch of StageAcceptCheck; 99 is then passed to
                    // HomeObsever.GetHomeModeChange.
                    selectUIActive = false;
                    selectUI.StageSelectUINonActive();

                    homeObsever.GetHomeModeChange(99);
                    break;

                case SelectMode.Stage:
                    // Outside the confirmation, cancel moves up to the world list and covers the
                    // stages. Inside it, cancel closes the panel and leaves the choice at no.
                    if (!lastCheckUI)
                    {
                        StageMode = SelectMode.World;
                        selectUI.StageCoverSetting(true);
                    }
                    else
                    {
                        //最終確認パネルを非アクティブに
                        stageMove = false;
                        lastCheckUI = false;
                        selectUI.LastCheckNonActiveSet();
                    }
                    break;
            }
        }

        /// <summary>
        /// Up lowers stageId by one, clamped at 0. It does nothing in World mode or while the
        /// confirmation is open.
        /// </summary>
        public void StageUpCheck()
        {
            switch (StageMode)
            {
                case SelectMode.World:
                    break;

                case SelectMode.Stage:
                    if(!lastCheckUI)
                    {
                        stageId--;
                        if(stageId < 0) { stageId = 0; }
                        selectUI.StageSelectSet(stageId);
                    }
                    break;
            }
        }


        /// <summary>
        /// Down raises stageId by one, clamped at 5. It does nothing in World mode or while the
        /// confirmation is open.
        /// </summary>
        public void StageDownCheck()
        {
            switch (StageMode)
            {
                case SelectMode.World:
                    break;

                case SelectMode.Stage:
                    if (!lastCheckUI)
                    {
                        stageId++;
                        if (stageId > 5) { stageId = 5; }
                        selectUI.StageSelectSet(stageId);
                    }
                    break;
            }
        }

        /// <summary>
        /// In Stage mode, right moves like down (stageId + 1, clamped at 5), but while the
        /// confirmation is open it selects no instead.
        /// </summary>
        public void StageRightCheck()
        {
            switch (StageMode)
            {
                case SelectMode.World:
                    // Moving right in World mode requires the current world's clear flag; the last
                    // world stays. The method returns here, so the stage cursor does not move.
                    switch (wordId)
                    {
                        // Example: in world 2 with ClearWorld3 set, right moves to world 3;
                        // without it the method returns and nothing changes.
                        case 0:
                            if (TemporaryDataList.ClearWorld1)
                            {
                                wordId = 1;
                                selectUI.WorldStageSet(wordId);
                            }
                            else { return; }
                            break;

                        case 1:
                            if (TemporaryDataList.ClearWorld2)
                            {
                                wordId = 2;
                                selectUI.WorldStageSet(wordId);
                            }
                            else { return; }
                            break;

                        case 2:
                            if (TemporaryDataList.ClearWorld3)
                            {
                                wordId = 3;
                                selectUI.WorldStageSet(wordId);
                            }
                            else { return; }
                            break;

                        case 3:
                            if (TemporaryDataList.ClearWorld4)
                            {
                                wordId = 4;
                                selectUI.WorldStageSet(wordId);
                            }
                            else { return; }
                            break;

                        case 4:
                            if (TemporaryDataList.ClearWorld5)
                            {
                                wordId = 5;
                                selectUI.WorldStageSet(wordId);
                            }
                            else { return; }
                            break;

                        // For world 5, a set ClearWorld6 keeps the cursor on 5 and only refreshes
                        // the display; otherwise nothing happens.
                        case 5:
                            if (TemporaryDataList.ClearWorld6)
                            {
                                wordId = 5;
                                selectUI.WorldStageSet(wordId);
                            }
                            else { return; }
                            break;

                        // Any wordId outside 0..5 goes back to world 0.
                        default:
                            wordId = 0;
                            selectUI.WorldStageSet(wordId);
                            break;
                    }
                    return;

                case SelectMode.Stage:
                    break;
            }

            // Reached only in Stage mode, because World mode returns above.
            if (!lastCheckUI)
            {
                stageId++;
                if (stageId > 5) { stageId = 5; }
                selectUI.StageSelectSet(stageId);
            }
            else 
            {
                // Right selects no in the confirmation.
                stageMove = false;
                selectUI.LastCheckSelect(stageMove);
            }
        }

        /// <summary>
        /// Left in World mode steps back one world with no clear-flag check, stopping at world 0.
        /// In Stage mode it moves like up, or selects yes while the confirmation is open.
        /// </summary>
        public void StageLeftCheck()
        {
            switch (StageMode)
            {
                case SelectMode.World:
                    // Changing world does not touch stageId.
                    switch (wordId)
                    {
                        case 0:
                            wordId = 0;
                            selectUI.WorldStageSet(wordId);
                            break;

                        case 1:
                            wordId = 0;
                            selectUI.WorldStageSet(wordId);
                            break;

                        case 2:
                            wordId = 1;
                            selectUI.WorldStageSet(wordId);
                            break;

                        case 3:
                            wordId = 2;
                            selectUI.WorldStageSet(wordId);
                            break;

                        case 4:
                            wordId = 3;
                            selectUI.WorldStageSet(wordId);
                            break;

                        case 5:
                            wordId = 4;
                            selectUI.WorldStageSet(wordId);
                            break;

                        default:
                            wordId = 0;
                            selectUI.WorldStageSet(wordId);
                            break;
                    }
                    selectUI.WorldStageSet(wordId);
                    break;

                case SelectMode.Stage:
                    if (!lastCheckUI)
                    {
                        stageId--;
                        if (stageId < 0) { stageId = 0; }
                        selectUI.StageSelectSet(stageId);
                    }
                    else
                    { 
                        // Left selects yes, so left and right toggle the confirmation choice.
                        stageMove = true;
                        selectUI.LastCheckSelect(stageMove);
                    }
                    break;
            }
        }
    }
}
