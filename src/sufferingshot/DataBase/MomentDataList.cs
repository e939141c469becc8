/*
 * Mutable holder for the values one play session works with: play time, player stats, skill and
 * level numbers, points earned and spent, the stage's mission and clear results, and screen and
 * audio settings. PlayerObsever keeps a reference to an instance passed through the StageObserve
 * player event and changes its Hp and Mp in place.
 */
namespace sufferingshot.DataBase
{
    /// <summary>
    /// 一時保存場所
    /// </summary>
   public class MomentDataList
    {
        #region セーブデータ、ゲームプレイ中情報
        /// <summary>
        /// /ゲームプレイタイム
        /// </summary>
        public float GamePlayTime { get; set; } = 0.0f;
        #endregion
        #region　プレイヤーステータス、スキル等々
        /// <summary>
        /// The stats, skills and levels have no initializers, so they read as 0 until a caller
        /// fills them in, unlike the non-zero starting values in MasterDataList.
        /// </summary>
        public float MaxHp { get; set; }
        public float Hp { get; set; }
        public float MaxMp { get; set; }
        public float Mp { get; set; }
        public float Atk { get; set; }
        public float Def { get; set; }
        /// <summary>
        /// PlayerObsever passes Skill1 to Skill3, AtkLevel, Atk and Mp on to the shot and skill
        /// components; Skill4 and the other levels are not read there.
        /// </summary>
        public int Skill1 { get; set; }
        public int Skill2 { get; set; }
        public int Skill3 { get; set; }
        public int Skill4 { get; set; }
        public int SpeedLevel { get; set; }
        public int HpLevel { get; set; }
        public int MpLevel { get; set; }
        public int AtkLevel { get; set; }
        public int DefLevel { get; set; }
        #endregion
        #region  ゲームプレイ中情報
        /// <summary>
        /// ゲーム中に入手したポイント
        /// </summary>
        public int StageGetPoint { get; set; } = 0;

        /// <summary>
        /// ゲーム中に使用したポイント
        /// </summary>
        public int UsePoint { get; set; } = 0;

        /// <summary>
        /// 取得したミッションクリアを保存する tureでクリア
        /// </summary>
        public bool[] StageMissionClearCheck { get; set; }

        /// <summary>
        /// ステージクリアしたかを確認する tureでクリア
        /// </summary>
        public bool StageClearCheck { get; set; } = false;
        #endregion
        #region 設定データ
        /// <summary>
        /// スクリーンIDを保存
        /// </summary>
        public int ScreenId { get; set; } = 0;

        /// <summary>
        /// フルスクリーンモードの確認
        /// </summary>
        public bool FullScreenCheck { get; set; } = false;
        /// <summary>
        /// 背景音の大きさの数値
        /// </summary>
        public float AudioBgm { get; set; } = 0f;
        /// <summary>
        /// SEの大きさの数値
        /// </summary>
        public float AudioSe { get; set; } = 0f;
        #endregion
    }
}
