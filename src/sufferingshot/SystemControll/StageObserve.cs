/*
 * Runs a single stage: Start loads the stage's moment data for WorldId and StageId through
 * DataBaseChangeData, prepares StageUIChange and StageMissonObsever on the same GameObject, and
 * starts a countdown coroutine that switches to Battle. Mode, selected skill, speed, player status
 * and mission flags each live in a public field paired with a private copy of the value last
 * broadcast. The Get... setters always update the public field, but they raise the matching event,
 * and update the copy, only when the value differs and a subscriber exists. Mode changes open and
 * close the pause menu, the game-over choices and the clear display, while InputMaster, called
 * through IUpdateInput, checks missions and adds up play time. On Result the clear data, with a
 * mission bonus, is written back, while retry and return-home pass the mission flags recorded at
 * stage start to GetClearMissionData before loading a scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using OriginalInterface;
using Rewired;
using sufferingshot.DataBase;
using UnityEngine.SceneManagement;

namespace sufferingshot.SystemControll
{
    /// <summary>
    /// Stage state. First until the stage data is set, Start during the countdown, Battle while
    /// playing; Pause is the menu, Lift closes it, and GameOver and Result end the stage.
    /// </summary>
    public enum StageModeSet
    {
        First,
        Start,
        Battle,
        Pause,
        Lift,
        GameOver,
        Result
    }

    public class StageObserve : MonoBehaviour, IUpdateInput
    {
        public event Action<StageModeSet> StageModeState;
        public event Action<int> SelectSkillState;
        public event Action<bool[]> ClearMissionState;
        public event Action<MomentDataList> PlayerState;
        public event Action<int> SpeedChangeState;


        /// <summary>
        /// Last mode broadcast through StageModeState. GetStageMode compares against this copy, not
        /// against StageMode, so setting StageMode directly raises nothing.
        /// </summary>
        StageModeSet _stagemode = default;
        public StageModeSet StageMode = StageModeSet.First;

        int _selectSkillId = default;
        public int SelectSkillId = 0;

        public MomentDataList StageMomentData = new MomentDataList();
        MomentDataList _stageMoment = new MomentDataList();

        /// <summary>
        /// Starts at -1, which no speed id equals, so the first GetPlayerSpeedChange with a
        /// subscriber always broadcasts, even for speed 0.
        /// </summary>
        int _speedId = -1;
        public int SpeedId = 0;

        /// <summary>
        /// _clearMissionList holds the last broadcast set of mission flags; ClearMissionList holds
        /// the latest reported set.
        /// </summary>
        bool[] _clearMissionList = new bool[3];
        public bool[] ClearMissionList = new bool[3];

        /// <summary>
        /// Copy of the mission flags as they were when the stage began, handed back to
        /// GetClearMissionData on retry or return home.
        /// </summary>
        bool[] _missionList = new bool[3];

        /// <summary>
        /// Pause menu cursor: 0 resumes, 1 retries the stage and 2 returns home, as
        /// StageMenuAcceptCheck handles them.
        /// </summary>
        int menuListId = 0;
        /// <summary>
        /// lastCheckMode is true while the confirmation panel is open; lastCheks holds its choice,
        /// with true meaning yes.
        /// </summary>
        bool lastCheckMode = false;
        bool lastCheks = false;
        int gameOverListId = 0;

        public int WorldId = default;
        public int StageId = default;

#pragma warning disable
        private IEnemyDataCreat enemyCreat = default;
        private StageUIChange uIChange = default;

        /// <summary>
        /// Seconds accumulated by InputMaster. It is reset at stage start and before retry or home,
        /// and stored with the clear data.
        /// </summary>
        [SerializeField] float playTime = 0.0f;
        int desCoount = 0;

        StageMissonObsever missonObsever;
        /// <summary>
        /// Set only by ClearDataSetting; HomeSceneNext uses it to tell a cleared stage from any
        /// other exit.
        /// </summary>
        bool hasClearDataSet = false;
#pragma warning restore

        private void Start() 
        {
            FirstStageDataSet();
            StartCoroutine(StartCountDown());
        }

        public void InputMaster()
        {
            // There is no mode check here, so play time grows in every mode as long as InputMaster
            // keeps being called.
            missonObsever.ClearMissionCheck();
            GamePlayTimeCalc();
        }

        private void GamePlayTimeCalc() { playTime += UnityEngine.Time.deltaTime; }

        public void GetPlayerStatus(MomentDataList moment)
        {
            StageMomentData = moment;
            if (_stageMoment != StageMomentData)
            {
                // With no subscriber the method returns before recording the value, so the next
                // call tries the broadcast again. The same pattern holds in every Get... setter
                // below.
                if(PlayerState == null) { return; }
                _stageMoment = moment;
                PlayerState(_stageMoment);
            }
        }

        public void HpDataChangecheck(float hp) {  uIChange.PlayerHpBarUIChange(hp); }

        public void MpDataChangecheck(float mp) { uIChange.PlayerMpBarUIChange(mp); }

        public void GetPlayerSpeedChange(int id)
        {
            SpeedId = id;
            // Also written into the moment data, so the speed level is part of what
            // ClearDataSetting stores.
            StageMomentData.SpeedLevel = SpeedId;

            if (_speedId != SpeedId)
            {
                if(SpeedChangeState == null) { return; }
                _speedId = id;
                SpeedChangeState(_speedId);
            }
        }

        public void GetPointChange(int point)
        {
            // Points add up on the moment data; a negative point value lowers the total.
            StageMomentData.StageGetPoint += point;
            uIChange.GetPointTextChange(StageMomentData.StageGetPoint);
        }

        public int PointCheck() { return StageMomentData.StageGetPoint; }

        public void DestroyEnemyData() { desCoount++;  }

        public int DesEnemyCountCheck() { return desCoount; }

        /// <summary>
        /// ステージモード変更
        /// </summary>
        /// <param name="mode"></param>
        public void GetStageMode(StageModeSet mode) 
        {
            StageMode = mode;
            if (_stagemode != StageMode)
            {
                // Without a StageModeState subscriber nothing below runs, so no menu or result UI
                // appears even though StageMode has changed.
                if(StageModeState == null) { return; }
                _stagemode = mode;
                StageModeState(_stagemode);

                if(StageMode == StageModeSet.Pause) 
                {
                    // Each pause starts on the resume entry, with any leftover confirmation panel
                    // closed.
                    menuListId = 0;
                    lastCheckMode = false;
                    uIChange.LastCheckUINonActive();
                    uIChange.MenuUIActive();
                    uIChange.MenuSelectUIChange(menuListId);
                }

                if (StageMode == StageModeSet.Lift) 
                {
                    uIChange.MenuUINonActive();
                    // Lift is only a passing state: subscribers receive Lift and then, through
                    // this recursive call, Battle.
                    GetStageMode(StageModeSet.Battle);
                }

                if(StageMode == StageModeSet.GameOver)
                {
                    gameOverListId = 0;
                    uIChange.FirstGameOverUISet();
                }

                if(StageMode == StageModeSet.Result) 
                {
                    uIChange.FirstStageClearText();
                    // Runs once per transition into Result, since a repeated Result request is
                    // filtered out by the comparison above.
                    ClearDataSetting();
                }
            }
        }

        /// <summary>
        /// 選択しているスキルの変更
        /// </summary>
        /// <param name="id"></param>
        public void GetSelectSkillId(int id) 
        {
            SelectSkillId = id;
            if(_selectSkillId != SelectSkillId)
            {
                if(SelectSkillState == null) { return; }
                _selectSkillId = id;
                SelectSkillState(_selectSkillId);
                // The skill image moves only when the change is broadcast.
                uIChange.SelectSkillImageSet(id);
            }
        }

        /// <summary>
        /// ミッションの達成状態
        /// </summary>
        /// <param name="misson1"></param>
        /// <param name="misson2"></param>
        /// <param name="misson3"></param>
        public void GetClearMissionData(bool misson1, bool misson2, bool misson3)
        {
            ClearMissionList[0] = misson1;
            ClearMissionList[1] = misson2;
            ClearMissionList[2] = misson3;
            uIChange.ClearMissionImageSet(_clearMissionList);

            if(_clearMissionList[0] != misson1 || _clearMissionList[1] != misson2 || _clearMissionList[2] != misson3)
            {
                if(ClearMissionState == null) { return; }

                _clearMissionList[0] = misson1;
                _clearMissionList[1] = misson2;
                _clearMissionList[2] = misson3;
                ClearMissionState(_clearMissionList);
            }
        }

        /// <summary>
        /// メニューアクセプト判定
        /// </summary>
        public void StageMenuAcceptCheck()
        {
            // On the first accept, entry 0 resumes through Lift, and entry 1 or 2 opens the
            // confirmation with no preselected. Later accepts act on the yes or no choice for the
            // remembered entry.
            if (!lastCheckMode)
            {
                if(menuListId == 0){ GetStageMode(StageModeSet.Lift); }
                else
                {
                    lastCheckMode = true;
                    lastCheks = false;
                    uIChange.LastCheckUIActive(menuListId);
                    uIChange.LastChecSelectChange(lastCheks);
                }
                return;
            }

            if(menuListId == 1 )
            {
                if(lastCheks)
                {
                    // Mission flags go back to their stage-start values before the current scene
                    // is reloaded to replay the stage.
                    GetClearMissionData(_missionList[0], _missionList[1], _missionList[2]);
                    UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
                }
                else
                {
                    lastCheckMode = false;
                    uIChange.LastCheckUINonActive();
                }
                return;
            }

            if(menuListId == 2)
            {
                if(lastCheks)
                {
                    GetClearMissionData(_missionList[0], _missionList[1], _missionList[2]);
                    // Build scene 1 is the home scene.
                    UnityEngine.SceneManagement.SceneManager.LoadScene(1);
                }
                else
                {
                    lastCheckMode = false;
                    uIChange.LastCheckUINonActive(); 
                }
                return;
            }
        }

        private void FirstStageDataSet() 
        {
            // Must come first, because every later step that touches the UI goes through uIChange.
            uIChange = this.gameObject.GetComponent<StageUIChange>();

            _stagemode = StageModeSet.First;
            StageMode = _stagemode;


            DataBaseChangeData dataBase = new DataBaseChangeData();

            StageMomentData = dataBase.TempChangeMomentStageData(WorldId, StageId);

            _stageMoment = new MomentDataList();

            missonObsever = this.GetComponent<StageMissonObsever>();

            // Copied element by element, so the snapshot stays a separate array from the moment
            // data.
            _missionList[0] = StageMomentData.StageMissionClearCheck[0];
            _missionList[1] = StageMomentData.StageMissionClearCheck[1];
            _missionList[2] = StageMomentData.StageMissionClearCheck[2];

            // Initial status and speed are broadcast before any mode change.
            GetPlayerStatus(StageMomentData);
            GetPlayerSpeedChange(StageMomentData.SpeedLevel);

            // From here on both fields refer to the same array.
            _clearMissionList = StageMomentData.StageMissionClearCheck;
            ClearMissionList = _clearMissionList;

            // The mission observer starts with the same flags, so missions already cleared are not
            // tested again.
            missonObsever.FirstMissonClearSet(ClearMissionList);

            playTime = 0f;

            uIChange.FirstStageUISet();
            // _selectSkillId is already 0, so this raises no event; FirstStageUISet has already
            // placed the skill image on slot 0.
            GetSelectSkillId(0);
            // Start mode covers the countdown below; StartCountDown moves the stage on to Battle.
            GetStageMode(StageModeSet.Start);
        }

        IEnumerator StartCountDown()
        {
            // Trace: after one second each, the text shows 3, 2, 1, then GO! together with the
            // switch to Battle (the condition holds only for 0). Then -1 hides the text and the
            // loop ends at -2, five seconds in all.
            int i = 3;
            for(; i > -2; i--)
            {
                yield return new WaitForSeconds(1f);
                uIChange.CountTextChange(i);
                if(i <= 0 && i > -1) { GetStageMode(StageModeSet.Battle); }
            }
        }

        public void StageMenuListSelect(int count)
        { 
            if(!lastCheckMode)
            {
                menuListId += count;

                // Clamped to the three entries 0..2, and ignored while the confirmation is open.
                if (menuListId < 0) { menuListId = 0; }
                if(menuListId > 2) { menuListId = 2; }

                uIChange.MenuSelectUIChange(menuListId);
            }
        }

        public void LastMenuSelect(bool set)
        {
            // Acts only while the confirmation is open; true selects yes.
            if (lastCheckMode) 
            {
                lastCheks = set;
                uIChange.LastChecSelectChange(lastCheks);
            }
        }

        public void GameOverListSelect(int listId)
        {
            // listId is an absolute index: 0 retries, and anything else returns home.
            gameOverListId = listId;
            uIChange.GameOverSelectUI(gameOverListId);
        }

        public void GameOverAcceptCheck()
        {
            // Both choices reset missions and play time and differ only in the scene loaded: the
            // current one or scene 1.
            if(gameOverListId == 0) 
            {
                GetClearMissionData(_missionList[0], _missionList[1], _missionList[2]);
                playTime = 0;
                UnityEngine.SceneManagement.SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex); 
            }
            else 
            {
                GetClearMissionData(_missionList[0], _missionList[1], _missionList[2]);
                playTime = 0;
                UnityEngine.SceneManagement.SceneManager.LoadScene(1);
            }
        }

        private void ClearDataSetting()
        {
            StageMomentData.StageClearCheck = true;

            // Adds a bonus of 2000 per mission flag that is true: with 1500 points and two flags
            // set, 1500 + 2 * 2000 = 5500 is stored.
            int count = 0;
            foreach(var cleared in StageMomentData.StageMissionClearCheck)
            {
                if(cleared)
                {
                    count ++;
                }
            }

            int point = StageMomentData.StageGetPoint;

            point += 2000 * count;


            StageMomentData.StageGetPoint = point;
            StageMomentData.GamePlayTime = playTime;

            DataBaseChangeData dataBase = new DataBaseChangeData();
            //テンポラリーデータに入力
            dataBase.MomentChangeTempData(StageMomentData, WorldId, StageId);
            hasClearDataSet = true;
        }

        public void HomeSceneNext() 
        {
            // Scene 37 is the last stage (world 5, stage 5) in StageSelectObsever's scene mapping.
            // A cleared stage elsewhere returns to scene 1, while scene 37 after a clear, or any
            // call without clear data, loads scene 38.
            if (hasClearDataSet)
            {
                if (SceneManager.GetActiveScene().buildIndex != 37) 
                {
                    SceneManager.LoadScene(1);
                    return;
                }
            }
            SceneManager.LoadScene(38);
        }
    }
}
