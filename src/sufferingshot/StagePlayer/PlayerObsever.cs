/*
 * Links the player object to StageObserve. Start subscribes to its stage mode, skill selection,
 * player status and speed events, and passes the starting mode to BattleInputData and
 * PlayerKeyInput. The player status event hands over a MomentDataList that this class keeps and
 * changes, reporting health and magic changes back to StageObserve and switching to GameOver when
 * health runs out.
 */
using UnityEngine;
using sufferingshot.DataBase;
using sufferingshot.SystemControll;
namespace sufferingshot.StagePlayer
{
    public class PlayerObsever : MonoBehaviour
    {
        [SerializeField]
        StageObserve _stageObsever;
        MomentDataList momentData = new MomentDataList();       
        public StageModeSet NowStageMode;
        BattleInputData _battleInputData;
        PlayerKeyInput _playerKeyInput;
        PlayerShotObsever _playerShotObsever;
        PlayerSkillObsever _playerSkillObsever;
        public GameObject PlayerObject;
        int speedId;

        #region gameOverCheck弾きようスクリプト
         public void DebugGameOverSet()
        {
            _stageObsever.GetStageMode(StageModeSet.GameOver);
        }
        #endregion
        void Start()
        {
            // Events raised before Start subscribes are missed; NowStageMode stays at Start until
            // the first mode event.
            _stageObsever.StageModeState += StageModeCheck;
            NowStageMode = StageModeSet.Start;
            _stageObsever.SelectSkillState += SelectSkillCheck;
            _stageObsever.PlayerState += PlayerStattusCheck;
            _stageObsever.SpeedChangeState += PlayerSpeedCheck;

            _battleInputData = GetComponent<BattleInputData>();
            _playerKeyInput = GetComponent<PlayerKeyInput>();
            _battleInputData.StageModeChek(NowStageMode);
            _playerKeyInput.StageModeChek(NowStageMode);



        }
        #region プレイヤー体力、魔力関連
        public void PlayerStattusCheck(MomentDataList moment)
        {
            // The passed instance is kept by reference, so Hp and Mp changes below are seen by
            // anything else holding it.
            momentData = moment;
            
            _playerShotObsever = GetComponent<PlayerShotObsever>();
            _playerShotObsever.PlayerShotParamSet(momentData.Atk, momentData.AtkLevel, momentData.Skill3);
            _playerSkillObsever = GetComponent<PlayerSkillObsever>();
            _playerSkillObsever.PlayerSkillParamSet(momentData.Atk, momentData.AtkLevel, momentData.Skill1, momentData.Skill2, momentData.Skill3, momentData.Mp);
        }
        public void PlayerHpDataChange(float hpdata)
        {
            // The incoming value is divided by defense, 100 is subtracted, and the result is added
            // to Hp; with Def 300, an input of 3000 gives 10 - 100 = -90, so Hp drops by 90.
            hpdata = (hpdata / momentData.Def) - 100;
            momentData.Hp = momentData.Hp + hpdata;
            if (momentData.Hp <= 0)
            {
                _stageObsever.HpDataChangecheck(0);
                _stageObsever.GetStageMode(StageModeSet.GameOver);
            }
            else
            {
                _stageObsever.HpDataChangecheck(momentData.Hp);
            }

        }

        public void PlayerMpDataChange(float mpdata)
        {
            momentData.Mp = mpdata;
            // Once health is 0 or below, magic is forced to 0 and the change is not reported.
            if (momentData.Hp <= 0)
            {
                momentData.Mp = 0;
            }
            else
            {
                _stageObsever.MpDataChangecheck(momentData.Mp);
            }
        }
        #endregion
        #region プレイヤー調整確認
        void PlayerSpeedCheck(int id)
        {
            speedId = id;
            _battleInputData.PlayerSpeedCheck(speedId);
        }
        #endregion
        #region　プレイヤーモード確認メソッド
        void StageModeCheck(StageModeSet mode)
        {
            NowStageMode = mode;
            _battleInputData.StageModeChek(NowStageMode);
            _playerKeyInput.StageModeChek(NowStageMode);
        }
        void SelectSkillCheck(int id )
        {
            _battleInputData.SelectSkillCheck(id); 
        }
        #endregion
    }
}
