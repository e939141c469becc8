/*
 * Runs the title screen as a small state machine in titleMode, fed key names by TitleKeyInput. In
 * Normal, Left and Right pick one of four entries (0 start, 1 load, 2 options, 3 quit), and Accept
 * enters the matching mode. Start and End then show a yes/no panel, and a second Accept either
 * acts or returns to Normal. LoadData hands slot work to LoadTitleObsever, and Option hands work
 * to OptionObsever. Awake first makes sure the save files exist and applies the stored screen
 * options, so FirsTitleSet can push the temporary volume values into the mixer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using sufferingshot.DataBase;

/// <summary>
/// タイトル画面の制御を行うクラス
/// </summary>
namespace sufferingshot.SystemControll
{
    /// <summary>
    /// Modes of the title screen; LastCheckActiveSet also uses them to pick the yes/no question.
    /// </summary>
    public enum TitleModeSetting
    {
        Normal,
        Start,
        LoadData,
        Option,
        End
    }

    public class TitleObserver : MonoBehaviour
    {
        [SerializeField] AudioSource seAudio;
        [SerializeField] AudioClip selectClip;
        [SerializeField] AudioClip aceptClip;
        [SerializeField] AudioClip cancellClip;
        TitleModeSetting titleMode;
        TitleUIChange uIChange;
        LoadTitleObsever loadObsever;
        OptionObsever optionObsever;
        /// <summary>
        /// Main menu entry, 0 to 3, clamped by Left and Right.
        /// </summary>
        int selectEachId;
        /// <summary>
        /// lastCheckMode means a yes/no panel is open; lastAccept means yes is chosen (Left sets it
        /// true, Right false).
        /// </summary>
        bool lastCheckMode,lastAccept;

        //セーブデータの確認
        private void Awake()
        {
            // Runs in Awake, before any Start in the scene, including LoadTitleObsever's, which
            // queries every slot.
            SaveDataCheck();

            OptionFirstSetting();
        }

        void Start()
        {
            FirsTitleSet();
        }

        /// <summary>
        /// 押されたキーを調べる
        /// </summary>
        /// <param name="key"></param>
        public void ActiveKeyCheck(string key)
        {
            // Names must match the literals TitleKeyInput sends; any other string is ignored.
            switch (key)
            {
                case "Accept":
                    AcceptIventModeCheck();
                    break;

                case "Cancel":
                    CancellIventModeCheck();
                    break;

                case "Up":
                    UpIventModeCheck();
                    break;

                case "Down":
                    DownIventModeCheck();
                    break;

                case "Right":
                    RightIventModeCheck();
                    break;

                case "Left":
                    LeftIventModeCheck();
                    break;
            }
        }


        private void AcceptIventModeCheck()
        {
            // Plays on every Accept, even when the current mode ignores it.
            seAudio.PlayOneShot(aceptClip);
            if (titleMode == TitleModeSetting.Normal)
            {
                if (selectEachId == 0)
                {
                    // titleMode is set before the panel opens because LastCheckActiveSet picks its
                    // question from it.
                    titleMode = TitleModeSetting.Start;
                    FirstPlayStageSetting();
                }
                else if (selectEachId == 1)
                {
                    titleMode = TitleModeSetting.LoadData;
                    loadObsever.SavePanelUIActive();
                }
                else if (selectEachId == 2)
                {
                    titleMode = TitleModeSetting.Option;
                    optionObsever.FirstOptionSet();
                }
                else if (selectEachId == 3)
                {
                    titleMode = TitleModeSetting.End;
                    FirstQuitGame();
                }
            }
            else if (titleMode == TitleModeSetting.Start)
            {
                // On the second Accept, yes starts a new game, while no closes the panel and
                // returns to the main menu.
                if (lastAccept == true)
                {
                    StartPlayStageMove();
                }
                else
                {
                    lastCheckMode = false;
                    LastCheckPanellNonActive();
                    titleMode = TitleModeSetting.Normal;
                }
            }
            else if (titleMode == TitleModeSetting.LoadData)
            {
                if (lastCheckMode == false)
                {
                    // Opens the panel only if the selected slot has data; an empty slot leaves
                    // lastCheckMode false and nothing happens.
                    lastCheckMode = loadObsever.LastCheckPanellActive();

                    if (lastCheckMode == true)
                    {
                        // Yes is preselected each time the panel opens.
                        lastAccept = true;
                        loadObsever.LoadLastCheckSelect(lastAccept);
                    }

                }
                else if (lastCheckMode == true && lastAccept == false)
                {
                    // No closes the panel but stays on the slot list.
                    lastCheckMode = false;
                    loadObsever.LastCheckPanellNonActive();
                }
                else if (lastCheckMode == true && lastAccept == true)
                {
                    loadObsever.DataLoadSet();
                }

            }
            else if (titleMode == TitleModeSetting.Option)
            {
                // Each call acts only on its own row (4 credits, 5 close), so one Accept does at
                // most one of them.
                optionObsever.CreditModeChange();
                if (optionObsever.OptionNonActive())
                {
                    titleMode = TitleModeSetting.Normal;
                }
            }
            else if (titleMode == TitleModeSetting.End)
            {
                // Same yes/no handling as Start, but yes quits the application.
                if (lastAccept == true)
                {
                    Application.Quit();
                }
                else
                {
                    lastCheckMode = false;
                    LastCheckPanellNonActive();
                    titleMode = TitleModeSetting.Normal;
                }
            }

        }

        private void CancellIventModeCheck()
        {
            seAudio.PlayOneShot(cancellClip);
            // Cancel plays its sound in every mode but acts only on the slot list; an open yes/no
            // panel must be closed by choosing no.
            if (titleMode == TitleModeSetting.Normal || titleMode == TitleModeSetting.Start)
            {

            }
            else if (titleMode == TitleModeSetting.LoadData)
            {
                if (lastCheckMode == false)
                {
                    // Leaving the slot list keeps the selected slot in LoadTitleObsever for the
                    // next visit.
                    titleMode = TitleModeSetting.Normal;
                    loadObsever.SavePanelUINonActive();
                }
            }
            else if (titleMode == TitleModeSetting.Option)
            {

            }
            else if (titleMode == TitleModeSetting.End)
            {

            }

        }

        private void UpIventModeCheck()
        {
            if (titleMode == TitleModeSetting.Normal || titleMode == TitleModeSetting.Start)
            {

            }
            else if (titleMode == TitleModeSetting.LoadData)
            {
                // The slot cursor stays put while the yes/no panel is open.
                if (lastCheckMode == false)
                {
                    seAudio.PlayOneShot(selectClip);
                    // Up moves toward slot 0.
                    loadObsever.SaveLoadSelectChange(-1);
                }
            }
            else if (titleMode == TitleModeSetting.Option)
            {
                seAudio.PlayOneShot(selectClip);
                optionObsever.OptionItemSelect(-1);
            }
            else if (titleMode == TitleModeSetting.End)
            {

            }
        }

        private void DownIventModeCheck()
        {
            if (titleMode == TitleModeSetting.Normal || titleMode == TitleModeSetting.Start)
            {

            }
            else if (titleMode == TitleModeSetting.LoadData)
            {
                if (lastCheckMode == false)
                {
                    seAudio.PlayOneShot(selectClip);
                    loadObsever.SaveLoadSelectChange(1);
                }
            }
            else if (titleMode == TitleModeSetting.Option)
            {
                seAudio.PlayOneShot(selectClip);
                optionObsever.OptionItemSelect(1);
            }
            else if (titleMode == TitleModeSetting.End)
            {

            }
        }

        private void RightIventModeCheck()
        {
            if (titleMode == TitleModeSetting.Normal)
            {
                seAudio.PlayOneShot(selectClip);
                // Clamped at 3 with no wrap; Left clamps at 0 the same way.
                selectEachId += 1;

                if (3 < selectEachId)
                {
                    selectEachId = 3;
                }

                uIChange.SelectEachImageChange(selectEachId);

            }
            else if (titleMode == TitleModeSetting.Start)
            {
                // Right selects no on the yes/no panel; Left selects yes.
                if (lastCheckMode == true)
                {
                    seAudio.PlayOneShot(selectClip);
                    lastAccept = false;
                    uIChange.LastCheckSelect(lastAccept);
                }
            }
            else if (titleMode == TitleModeSetting.LoadData)
            {
                if (lastCheckMode == true)
                {
                    seAudio.PlayOneShot(selectClip);
                    lastAccept = false;
                    loadObsever.LoadLastCheckSelect(lastAccept);
                }
            }
            else if (titleMode == TitleModeSetting.Option)
            {
                seAudio.PlayOneShot(selectClip);
                // Right raises or switches the current option row's value; Left lowers it.
                optionObsever.OptionDataChanges(true);
            }
            else if (titleMode == TitleModeSetting.End)
            {
                if (lastCheckMode == true)
                {
                    seAudio.PlayOneShot(selectClip);
                    lastAccept = false;
                    uIChange.LastCheckSelect(lastAccept);
                }
            }


        }

        private void LeftIventModeCheck()
        {
            if (titleMode == TitleModeSetting.Normal)
            {
                seAudio.PlayOneShot(selectClip);
                selectEachId -= 1;

                if (0 > selectEachId)
                {
                    selectEachId = 0;
                }

                uIChange.SelectEachImageChange(selectEachId);
            }
            else if (titleMode == TitleModeSetting.Start)
            {
                if (lastCheckMode == true)
                {
                    seAudio.PlayOneShot(selectClip);
                    lastAccept = true;
                    uIChange.LastCheckSelect(lastAccept);
                }
            }
            else if (titleMode == TitleModeSetting.LoadData)
            {
                if (lastCheckMode == true)
                {
                    seAudio.PlayOneShot(selectClip);
                    lastAccept = true;
                    loadObsever.LoadLastCheckSelect(lastAccept);
                }
            }
            else if (titleMode == TitleModeSetting.Option)
            {
                seAudio.PlayOneShot(selectClip);
                optionObsever.OptionDataChanges(false);
            }
            else if (titleMode == TitleModeSetting.End)
            {
                if (lastCheckMode == true)
                {
                    seAudio.PlayOneShot(selectClip);
                    lastAccept = true;
                    uIChange.LastCheckSelect(lastAccept);
                }
            }
        }

        private void FirsTitleSet()
        {
            // State is reset and the components are fetched here in Start; TitleKeyInput only
            // calls in from Update, which runs after every Start.
            selectEachId = 0;
            lastCheckMode = false;
            titleMode = TitleModeSetting.Normal;

            uIChange = GetComponent<TitleUIChange>();
            uIChange.FirstTitleUIsetting(selectEachId);
            loadObsever = GetComponent<LoadTitleObsever>();
            optionObsever = GetComponent<OptionObsever>();

            // TemporaryDataList was filled in Awake by OptionFirstSetting, so the stored volumes
            // apply as the title opens.
            optionObsever.SetBGMVol(TemporaryDataList.AudioBgm);
            optionObsever.SetSEVol(TemporaryDataList.AudioSe);
        }

        private void FirstPlayStageSetting()
        {
            // Guards against reopening the panel; lastAccept starts as yes.
            if (lastCheckMode == false)
            {
                lastCheckMode = true;
                lastAccept = true;
                LastCheckPanellActive();
                LastCheckSelect(lastAccept);
            }
        }

        private void StartPlayStageMove()
        {
            // Reached only with the panel open and yes chosen; SystemSaveChangeTempData runs
            // before scene 2 is loaded.
            if (lastCheckMode == true && lastAccept == true)
            {
                DataBaseChangeData changData = new DataBaseChangeData();

                changData.SystemSaveChangeTempData();

                SceneManager.LoadScene(2);
            }
        }

        private void LastCheckSelect(bool set)
        {
            uIChange.LastCheckSelect(set);
        }

        private void LastCheckPanellActive()
        {
            uIChange.LastCheckActiveSet(titleMode);
        }

        private void LastCheckPanellNonActive()
        {
            uIChange.LastCheckNonActiveSet();
        }

        void OptionFirstSetting()
        {
            DataBaseChangeData changData = new DataBaseChangeData();

            changData.OptionDataReadTemp();

            // Same 0/1 mapping as OptionObsever; any other ScreenId leaves the resolution as it
            // is.
            if(TemporaryDataList.ScreenId==0)
            {
                Screen.SetResolution(1280, 720, TemporaryDataList.FullScreenCheck, 60);
            }
            else if(TemporaryDataList.ScreenId==1)
            {
                Screen.SetResolution(1920, 1080, TemporaryDataList.FullScreenCheck, 60);
            }

        }

        void SaveDataCheck()
        {
            string systemPath = "save/system.json";
            string savePath = "save/save.json";
            // Looks in the application's data path, where FirstTimeSaveDataSet writes both files.
            ES3Settings es3 = new ES3Settings();
            es3.directory = ES3.Directory.DataPath;
            bool system = ES3.FileExists(systemPath, es3);
            bool save = ES3.FileExists(savePath, es3);

            // If either file is missing, FirstTimeSaveDataSet writes the default keys into both
            // files, including the one that already existed.
            if (system == false || save == false)
            {
                FirstTimeSaveDataSet();
            }
        }

        void FirstTimeSaveDataSet()
        {
            DataBaseChangeData changData = new DataBaseChangeData();

            // One default SaveDataList is written as the system entry and copied into all four
            // slots.
            SaveDataList saveDataList = changData.MasChangeSaveList();

            string systemPath = "save/system.json";
            ES3Settings es3 = new ES3Settings();

            es3.location = ES3.Location.File;
            es3.directory = ES3.Directory.DataPath;
            // The same settings object is reused, and only the path changes for the second file.
            es3.path = systemPath;

            ES3.Save("system",saveDataList,es3);

            string savePath = "save/save.json";

            es3.path = savePath;

            for (int i = 0; i < 4; i++)
            {
                // Keys save0 to save3 match the four slots the load menu shows.
                ES3.Save("save"+ i.ToString(), saveDataList, es3);
            }
        }

        private void FirstQuitGame()
        {
            // Same opening as FirstPlayStageSetting; titleMode is already End, so the quit
            // question shows.
            if (lastCheckMode == false)
            {
                lastCheckMode = true;
                lastAccept = true;
                LastCheckPanellActive();
                LastCheckSelect(lastAccept);
            }
        }
    }
}
