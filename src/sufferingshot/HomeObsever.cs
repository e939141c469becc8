/*
 * Routes home-screen input by state. HomeKeyInput passes action names to ActiveKeyCheck, which
 * sends each one, based on the current HomeModeSet, to a handler that either moves a local cursor
 * or calls one of four sibling components cached in Start. On the home page, homeId picks an entry
 * from 0 to 3, and Accept opens it through GetHomeModeChange. On the system page, systemId picks 0
 * to 2, while saveLoadMode, lastCheck and lastAccept track an open save or load panel and a
 * confirmation choice. GetHomeModeChange is where this class changes the mode, and it raises
 * HomeModeState when the new mode differs from the last one broadcast.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace sufferingshot
{
    namespace SystemControll
    {
        /// <summary>
        /// Home state. Home is the main menu; each other value is the page that is open, in the
        /// order of the home entries 0 to 3.
        /// </summary>
        public enum HomeMode
        {
            Home,
            Strengh,
            Stage,
            System
        }

        public class HomeObsever : MonoBehaviour
        {
            /// <summary>
            /// Raised from GetHomeModeChange with the new mode, and only when that mode differs
            /// from _homeModeSet and at least one handler is subscribed.
            /// </summary>
            public event Action<HomeMode> HomeModeState = default;

            [SerializeField]
            private AudioSource seAudio = default;
            [SerializeField]
            private AudioClip selectCrip = default;
            [SerializeField]
            private AudioClip aceptCrip = default;
            [SerializeField]
            private AudioClip cancellCrip = default;
            /// <summary>
            /// These debug switches are read once in Start, before the first mode is set, and write
            /// straight into the shared TemporaryDataList values.
            /// </summary>
            public bool DebugWorld = false;
            public bool DebugStage = false;
            public bool DebugStaitusSet = false;

            /// <summary>
            /// The last mode broadcast through HomeModeState. It starts at Home, so setting Home at
            /// startup raises no event.
            /// </summary>
            private HomeMode _homeModeSet = default;
            /// <summary>
            /// Decides which branch every input handler takes. It is public, but this class changes
            /// it only through GetHomeModeChange.
            /// </summary>
            public HomeMode HomeModeSet = default;
            /// <summary>
            /// Home-page cursor, clamped to 0..3 with no wrap. It is not reset when a page closes,
            /// so returning to Home keeps the last entry selected.
            /// </summary>
            private int homeId = default;
            /// <summary>
            /// System-page cursor, clamped to 0..2 and reset to 0 each time the system page opens.
            /// </summary>
            private int systemId = default;

            SaveLoadHomeObsever saveLoadObsever = default;
            /// <summary>
            /// True while the save panel (systemId 0) or the load panel (systemId 1) is open. Up
            /// and Down then move the panel's selection instead of systemId.
            /// </summary>
            private bool saveLoadMode = false;
            /// <summary>
            /// True while a confirmation is showing. On the system page, Up, Down and Cancel are
            /// ignored in that state, so the confirmation closes only after a choice is made with
            /// Left or Right and confirmed with Accept.
            /// </summary>
            private bool lastCheck = false;
            /// <summary>
            /// The highlighted confirmation choice: Left sets it true (go ahead) and Right sets it
            /// false (back out). Every confirmation opens with true.
            /// </summary>
            private bool lastAccept = false;


            #region オブザーバー
            /// <summary>
            /// These sibling components are found in Start and must all sit on this GameObject,
            /// because the handlers call them directly.
            /// </summary>
            private HomeUIChange uIChange = default;
            private StageSelectObsever stageSelectObserve = default;
            private PlayerUpObsever playerUpObsever = default;

            private void Start()
            {
                uIChange = GetComponent<HomeUIChange>();
                stageSelectObserve = GetComponent<StageSelectObsever>();
                saveLoadObsever = GetComponent<SaveLoadHomeObsever>();
                playerUpObsever = GetComponent<PlayerUpObsever>();

                // SystemSaveChangeTempData runs first and Point is set after it, so whatever that
                // call wrote to Point is replaced.
                if (DebugStaitusSet)
                {
                    DataBaseChangeData dataBaseChangeData = new DataBaseChangeData();
                    dataBaseChangeData.SystemSaveChangeTempData();
                    DataBase.TemporaryDataList.Point = 999999999;
                }
                if (DebugWorld)
                {
                    DataBase.TemporaryDataList.ClearWorld6 = true;
                    DataBase.TemporaryDataList.ClearWorld5 = true;
                    DataBase.TemporaryDataList.ClearWorld4 = true;
                    DataBase.TemporaryDataList.ClearWorld3 = true;
                    DataBase.TemporaryDataList.ClearWorld2 = true;
                    DataBase.TemporaryDataList.ClearWorld1 = true;
                }
                if (DebugStage)
                {
                    DataBase.TemporaryDataList.ClearStaga1_4 = true;
                    DataBase.TemporaryDataList.ClearStaga6_6 = true;
                }

                // Must run after the lookups above, because it calls uIChange.
                FirstHomeModeSet();
            }
            #endregion

            #region タイトルキー入力チェック
            /// <summary>
            /// Names must match the strings HomeKeyInput sends. An unknown name matches no case and
            /// is ignored.
            /// </summary>
            public void ActiveKeyCheck(string key)
            {
                switch (key)
                {
                    case "Accept":
                        {
                            AcceptIventModeCheck();
                        }
                        break;
                    case "Cancel":
                        {
                            CancellIventModeCheck();
                        }
                        break;
                    case "Speed":
                        {
                            SpeedIventModeCheck();
                        }
                        break;
                    case "Up":
                        {
                            UpIventModeCheck();
                        }
                        break;
                    case "Down":
                        {
                            DownIventModeCheck();
                        }
                        break;
                    case "Right":
                        {
                            RightIventModeCheck();
                        }
                        break;
                    case "Left":
                        {
                            LeftIventModeCheck();
                        }
                        break;
                }
            }
            #endregion
            #region モーダルウィンドウ制御
            /// <summary>
            /// At Home, Accept opens the entry under homeId. In every other mode it drives the page
            /// that is open.
            /// </summary>
            private void AcceptIventModeCheck()
            {
                switch (HomeModeSet)
                {
                    case HomeMode.Home:
                        {
                            // homeId 0 maps to Home itself, so Accept on the first entry keeps the
                            // mode and plays no sound. Ids 1 to 3 open Strengh, Stage or System,
                            // and GetHomeModeChange plays the accept sound for those.
                            GetHomeModeChange(homeId);
                        }
                        break;
                    case HomeMode.Strengh:
                        {
                            seAudio.PlayOneShot(aceptCrip);
                            playerUpObsever.UpAcceptKeyCheck();
                        }
                        break;
                    case HomeMode.Stage:
                        {
                            seAudio.PlayOneShot(aceptCrip);
                            stageSelectObserve.StageAcceptCheck();
                        }
                        break;
                    case HomeMode.System:
                        {
                            // Each system entry steps through its own sub-states, chosen by
                            // lastCheck and saveLoadMode together.
                            switch (systemId)
                            {
                                // Save entry takes three presses. The first opens the save panel.
                                // The second opens a confirmation with go-ahead selected. The
                                // third saves if go-ahead is still selected, or otherwise just
                                // closes the confirmation. The panel stays open either way, so the
                                // next Accept asks again.
                                case 0:
                                    {
                                        if (!lastCheck && !saveLoadMode)
                                        {
                                            // セーブモードを起動する
                                            seAudio.PlayOneShot(aceptCrip);
                                            saveLoadObsever.SavePanelUIActive(systemId);
                                            saveLoadMode = true;
                                        }
                                        else if (!lastCheck && saveLoadMode)
                                        {
                                            //本当にセーブするか聞かれる
                                            seAudio.PlayOneShot(aceptCrip);
                                            lastAccept = true;
                                            lastCheck = true;
                                            saveLoadObsever.LastCheckPanellActive();
                                        }
                                        else if (lastCheck && saveLoadMode)
                                        {
                                            if (lastAccept)
                                            {
                                                //既に一度アクセプトされた状態というとは本当にデータを上書きしていいか
                                                seAudio.PlayOneShot(cancellCrip);
                                                saveLoadObsever.DataSaveSet();
                                                lastCheck = false;
                                                saveLoadObsever.LastCheckPanellNonActive();
                                                saveLoadObsever.SaveLoadLastCheckSelect(lastAccept);
                                            }
                                            else
                                            {
                                                //データセーブをキャンセルする
                                                seAudio.PlayOneShot(cancellCrip);
                                                lastCheck = false;
                                                saveLoadObsever.LastCheckPanellNonActive();
                                                saveLoadObsever.SaveLoadLastCheckSelect(lastAccept);
                                            }
                                        }
                                    }
                                    break;
                                // Load entry. The first press opens the load panel. The second
                                // opens the confirmation only when LastCheckPanellActive returns
                                // true, so a false result leaves the state unchanged.
                                case 1:
                                    {
                                        if (!lastCheck && !saveLoadMode)
                                        {
                                            //セーブモードを起動する
                                            seAudio.PlayOneShot(aceptCrip);
                                            saveLoadObsever.SavePanelUIActive(systemId);
                                            saveLoadMode = true;
                                        }
                                        else if (!lastCheck && saveLoadMode)
                                        {
                                            if (saveLoadObsever.LastCheckPanellActive())
                                            {
                                                //本当にロードするか聞かれる
                                                seAudio.PlayOneShot(aceptCrip);
                                                lastAccept = true;
                                                lastCheck = true;
                                                saveLoadObsever.LastCheckPanellActive();
                                                saveLoadObsever.SaveLoadLastCheckSelect(lastAccept);
                                            }
                                        }
                                        else if (lastCheck && saveLoadMode)
                                        {
                                            // Confirming calls DataLoadSet and leaves lastCheck
                                            // and saveLoadMode as they are. Declining clears
                                            // lastCheck and closes the confirmation, but the panel
                                            // stays open.
                                            if (lastAccept)
                                            {
                                                //本当にデータを読み込む
                                                seAudio.PlayOneShot(aceptCrip);
                                                saveLoadObsever.DataLoadSet();
                                            }
                                            else
                                            {
                                                //データロードをキャンセルする
                                                seAudio.PlayOneShot(cancellCrip);
                                                lastCheck = false;
                                                saveLoadObsever.LastCheckPanellNonActive();
                                            }
                                        }
                                    }
                                    break;
                                // The quit entry has no panel. The first Accept opens a
                                // confirmation through HomeUIChange, and the second either loads
                                // build index 0 or closes the confirmation.
                                case 2:
                                    {
                                        if (!lastCheck && !saveLoadMode)
                                        {
                                            //本当にゲームを終了するか聞かれる
                                            seAudio.PlayOneShot(aceptCrip);
                                            lastCheck = true;
                                            lastAccept = true;
                                            uIChange.LastCheckActiveSet(HomeModeSet);
                                            uIChange.LastCheckSelect(lastAccept);
                                        }
                                        else if (!saveLoadMode)
                                        {
                                            if (lastAccept)
                                            {
                                                //本当に終了する
                                                seAudio.PlayOneShot(aceptCrip);
                                                SceneManager.LoadScene(0);
                                            }
                                            else
                                            {
                                                //ゲーム終了をキャンセルする
                                                seAudio.PlayOneShot(cancellCrip);
                                                lastCheck = false;
                                                uIChange.LastCheckNonActiveSet();
                                            }
                                        }

                                    }
                                    break;
                            }
                        }
                        break;
                }
            }
            private void CancellIventModeCheck()
            {
                switch (HomeModeSet)
                {
                    case HomeMode.Home:
                        {
                            // Cancel at Home just sets Home again; the cursor is left where it is.
                            GetHomeModeChange(99);
                        }
                        break;
                    case HomeMode.Strengh:
                        {
                            seAudio.PlayOneShot(cancellCrip);
                            // Strengh closes its own UI and resets the home UI before returning to
                            // Home.
                            playerUpObsever.NonActiveUpUI();
                            uIChange.FirstUIDataSet();
                            GetHomeModeChange(99);
                        }
                        break;
                    case HomeMode.Stage:
                        {
                            seAudio.PlayOneShot(cancellCrip);
                            // The stage cancel is passed on without changing the mode here.
                            stageSelectObserve.StageCancellCheck();
                        }
                        break;
                    case HomeMode.System:
                        {
                            switch (systemId)
                            {
                                // Cancel first closes an open save panel. Only when no panel is
                                // open does it reset the system UI and return to Home. It does
                                // nothing while a confirmation is showing.
                                case 0:
                                    {
                                        if (!lastCheck && saveLoadMode)
                                        {
                                            seAudio.PlayOneShot(cancellCrip);
                                            saveLoadMode = false;
                                            saveLoadObsever.SavePanelUINonActive(systemId);
                                        }
                                        else if (!lastCheck && !saveLoadMode)
                                        {
                                            seAudio.PlayOneShot(cancellCrip);
                                            uIChange.SystemModeUIReset();
                                            GetHomeModeChange(99);
                                        }
                                    }
                                    break;
                                // Same rule for the load entry: close the panel first, then leave
                                // the page on the next Cancel.
                                case 1:
                                    {
                                        if (!lastCheck && saveLoadMode)
                                        {
                                            seAudio.PlayOneShot(cancellCrip);
                                            saveLoadMode = false;
                                            saveLoadObsever.SavePanelUINonActive(systemId);
                                        }
                                        else if (!lastCheck && !saveLoadMode)
                                        {
                                            seAudio.PlayOneShot(cancellCrip);
                                            uIChange.SystemModeUIReset();
                                            GetHomeModeChange(99);
                                        }
                                    }
                                    break;
                                // The quit entry leaves the page only when no confirmation is
                                // open.
                                case 2:
                                    {
                                        if (!lastCheck && !saveLoadMode)
                                        {
                                            //システムメニューへ戻る
                                            seAudio.PlayOneShot(cancellCrip);
                                            uIChange.SystemModeUIReset();
                                            GetHomeModeChange(99);
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                }
            }
            /// <summary>
            /// Speed has no effect in any mode, because every case is empty.
            /// </summary>
            private void SpeedIventModeCheck()
            {
                switch (HomeModeSet)
                {
                    case HomeMode.Home:
                        {

                        }
                        break;
                    case HomeMode.Strengh:
                        {

                        }
                        break;
                    case HomeMode.Stage:
                        {

                        }
                        break;
                    case HomeMode.System:
                        {

                        }
                        break;
                }
            }
            private void UpIventModeCheck()
            {
                switch (HomeModeSet)
                {
                    case HomeMode.Home:
                        {
                            seAudio.PlayOneShot(selectCrip);

                            // Clamped, not wrapped. Up at entry 0 goes to -1 and is set back to 0,
                            // and the select sound still plays.
                            homeId -= 1;
                            if (homeId < 0)
                            {
                                homeId = 0;
                            }

                            uIChange.HomeModeUIChange(homeId);
                        }
                        break;
                    case HomeMode.Strengh:
                        {
                            seAudio.PlayOneShot(selectCrip);
                            // Up sends -1 and Down sends +1 to the Strengh selector.
                            playerUpObsever.SelectorSet(-1);
                        }
                        break;
                    case HomeMode.Stage:
                        {
                            seAudio.PlayOneShot(selectCrip);
                            stageSelectObserve.StageUpCheck();
                        }
                        break;
                    case HomeMode.System:
                        {
                            // On the system page, Up moves systemId when no panel is open, moves
                            // the panel selection when one is open, and does nothing during a
                            // confirmation.
                            if (!lastCheck && !saveLoadMode)
                            {
                                seAudio.PlayOneShot(selectCrip);
                                systemId -= 1;
                                if (systemId < 0)
                                {
                                    systemId = 0;
                                }
                                uIChange.SystemModeUIChange(systemId);
                            }
                            else if (!lastCheck && saveLoadMode)
                            {
                                seAudio.PlayOneShot(selectCrip);
                                saveLoadObsever.SaveLoadSelectChange(-1);
                            }
                        }
                        break;
                }
            }
            private void DownIventModeCheck()
            {
                switch (HomeModeSet)
                {
                    case HomeMode.Home:
                        {
                            seAudio.PlayOneShot(selectCrip);

                            homeId += 1;
                            // 3 is the last home entry. For example, homeId 3 plus 1 gives 4,
                            // which is clamped back to 3.
                            if (homeId > 3)
                            {
                                homeId = 3;
                            }

                            uIChange.HomeModeUIChange(homeId);

                        }
                        break;
                    case HomeMode.Strengh:
                        {
                            seAudio.PlayOneShot(selectCrip);
                            playerUpObsever.SelectorSet(1);
                        }
                        break;
                    case HomeMode.Stage:
                        {
                            seAudio.PlayOneShot(selectCrip);
                            stageSelectObserve.StageDownCheck();
                        }
                        break;
                    case HomeMode.System:
                        {
                            if (!lastCheck && !saveLoadMode)
                            {
                                seAudio.PlayOneShot(selectCrip);
                                systemId += 1;
                                // 2 is the last system entry, the quit entry.
                                if (systemId > 2)
                                {
                                    systemId = 2;
                                }
                                uIChange.SystemModeUIChange(systemId);
                            }
                            else if (!lastCheck && saveLoadMode)
                            {
                                seAudio.PlayOneShot(selectCrip);
                                saveLoadObsever.SaveLoadSelectChange(1);
                            }
                        }
                        break;
                }
            }
            private void RightIventModeCheck()
            {
                switch (HomeModeSet)
                {
                    case HomeMode.Home:
                        {
                            seAudio.PlayOneShot(selectCrip);

                            // On the home page, Right acts like Down and Left acts like Up, each
                            // stepping homeId by one.
                            homeId += 1;
                            if (homeId > 3)
                            {
                                homeId = 3;
                            }

                            uIChange.HomeModeUIChange(homeId);
                        }
                        break;
                    case HomeMode.Strengh:
                        {
                            seAudio.PlayOneShot(selectCrip);
                            // In Strengh, Right and Left call UpStaitSkill and DownStaitSkill
                            // instead of moving the selector.
                            playerUpObsever.UpStaitSkill();
                        }
                        break;
                    case HomeMode.Stage:
                        {
                            seAudio.PlayOneShot(selectCrip);
                            stageSelectObserve.StageRightCheck();
                        }
                        break;
                    case HomeMode.System:
                        {
                            // On the system page, Right matters only during a confirmation. It
                            // picks the back-out choice on the open dialog, which is the save/load
                            // panel's dialog when saveLoadMode is true and HomeUIChange's
                            // otherwise.
                            if (lastCheck && !saveLoadMode)
                            {
                                seAudio.PlayOneShot(selectCrip);
                                lastAccept = false;
                                uIChange.LastCheckSelect(lastAccept);
                            }
                            else if (lastCheck && saveLoadMode)
                            {
                                seAudio.PlayOneShot(selectCrip);
                                lastAccept = false;
                                saveLoadObsever.SaveLoadLastCheckSelect(lastAccept);
                            }
                        }
                        break;
                }
            }
            private void LeftIventModeCheck()
            {
                switch (HomeModeSet)
                {
                    case HomeMode.Home:
                        {
                            seAudio.PlayOneShot(selectCrip);

                            homeId -= 1;
                            if (homeId < 0)
                            {
                                homeId = 0;
                            }

                            uIChange.HomeModeUIChange(homeId);

                        }
                        break;
                    case HomeMode.Strengh:
                        {
                            seAudio.PlayOneShot(selectCrip);
                            playerUpObsever.DownStaitSkill();
                        }
                        break;
                    case HomeMode.Stage:
                        {
                            seAudio.PlayOneShot(selectCrip);
                            stageSelectObserve.StageLeftCheck();
                        }
                        break;
                    case HomeMode.System:
                        {
                            // Mirror of Right: picks the go-ahead choice on whichever confirmation
                            // is showing.
                            if (lastCheck && !saveLoadMode)
                            {
                                seAudio.PlayOneShot(selectCrip);
                                lastAccept = true;
                                uIChange.LastCheckSelect(lastAccept);
                            }
                            else if (lastCheck && saveLoadMode)
                            {
                                seAudio.PlayOneShot(selectCrip);
                                lastAccept = true;
                                saveLoadObsever.SaveLoadLastCheckSelect(lastAccept);
                            }
                        }
                        break;
                }
            }
            #endregion

            /// <summary>
            /// Maps an entry id to a mode. Ids 0 and 99 both mean Home, with no sound. Ids 1 to 3
            /// play the accept sound, open their page and prepare its UI. Any other id leaves the
            /// mode alone but still runs the broadcast check below.
            /// </summary>
            public void GetHomeModeChange(int id)
            {
                switch (id)
                {
                    case 0:
                        {
                            HomeModeSet = HomeMode.Home;
                        }
                        break;
                    case 1:
                        {
                            seAudio.PlayOneShot(aceptCrip);
                            HomeModeSet = HomeMode.Strengh;
                            playerUpObsever.ActiveUpUI();
                        }
                        break;
                    case 2:
                        {
                            seAudio.PlayOneShot(aceptCrip);
                            HomeModeSet = HomeMode.Stage;
                            // Entering Stage also forwards an accept to the stage selector in the
                            // same press.
                            stageSelectObserve.StageAcceptCheck();
                        }
                        break;
                    case 3:
                        {
                            seAudio.PlayOneShot(aceptCrip);
                            HomeModeSet = HomeMode.System;
                            // The system page always opens on entry 0, whatever was selected last
                            // time.
                            systemId = 0;
                            uIChange.SystemModeUIChange(systemId);
                        }
                        break;
                    case 99:
                        {
                            HomeModeSet = HomeMode.Home;
                        }
                        break;
                }

                // Example: at Home, Accept with homeId 3 sets System, which differs from the
                // stored Home, so System is stored and broadcast. With no subscriber, the stored
                // mode is not updated, and later checks compare against the older value.
                if (_homeModeSet != HomeModeSet)
                {
                    if(HomeModeState != null)
                    {
                        _homeModeSet = HomeModeSet;
                        HomeModeState.Invoke(_homeModeSet);
                    }
                }
            }

            /// <summary>
            /// Sets Home with homeId 0, which matches the default _homeModeSet and so raises no
            /// event, then builds the initial UI through HomeUIChange.
            /// </summary>
            private void FirstHomeModeSet()
            {
                homeId = 0;
                GetHomeModeChange(homeId);
                uIChange.FirstUIDataSet();
            }
        }
    }
}
