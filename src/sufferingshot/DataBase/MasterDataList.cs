/*
 * Holds a fixed set of starting values for a player record: play time, name, points, three record
 * times, world and stage clear flags, base stats, skill and level numbers, per-stage mission
 * flags, and screen and audio settings. Every property has a private setter, and the class
 * declares no methods or constructors, so each value stays at its initializer for the life of an
 * instance. Only the bool arrays can change after construction, because a caller that reads one
 * gets the array itself and can write its elements.
 */
using UnityEngine;

namespace sufferingshot.DataBase 
{
    /// <summary>
    /// Each instance gets its own mission arrays from the initializers, so two instances never
    /// share one; the other values are numbers, flags or immutable strings.
    /// </summary>
    public class MasterDataList
    {
        #region ゲーム、セーブデータ、スコアデータ、タイマー、機体名
        //ゲームプレイタイム
        public float GamePlayTime { get; private set; } = 0.0f;

        //セーブデータソート用
        public int Id { get; private set; } = 0;
        //プレイヤー名
        public string Name { get; private set; } = "you";



        //スコアデータ　セーブデータのために数を減らしていく。

        //ポイント  インスペクターで初期値設定不可能
        public int Point { get; private set; } = 0;

        //クリア確認
        //クリアタイム
        public float FirstRecordPlayTime { get; private set; } = 1200.0f;

        /// <summary>
        /// Default record times rise from first to third: 1200, then 12000, then 15000.
        /// </summary>
        public float SecondRecordPlayTime { get; private set; } = 12000.0f;

        /// <summary>
        /// No member of the class writes the times, so this rising order holds for every instance.
        /// </summary>
        public float ThirdRecordPlayTime { get; private set; } = 15000.0f;
        #endregion
        #region クリア確認
        //大クリア確認
        public bool ClearWorld1 { get; private set; } = false;
        /// <summary>
        /// Each world flag starts false and nothing in this class sets one, so a fresh record shows
        /// no world cleared.
        /// </summary>
        public bool ClearWorld2 { get; private set; } = false;
        public bool ClearWorld3 { get; private set; } = false;
        public bool ClearWorld4 { get; private set; } = false;
        public bool ClearWorld5 { get; private set; } = false;
        public bool ClearWorld6 { get; private set; } = false;
        //１ワールドクリア確認
        public bool ClearStaga1_1 { get; private set; } = false;
        /// <summary>
        /// Stage flags use the pattern ClearStagaW_S, for world W and stage S, with six stages in
        /// each of six worlds, 36 in all; the same names appear in SaveDataList and
        /// TemporaryDataList.
        /// </summary>
        public bool ClearStaga1_2 { get; private set; } = false;
        public bool ClearStaga1_3 { get; private set; } = false;
        public bool ClearStaga1_4 { get; private set; } = false;
        public bool ClearStaga1_5 { get; private set; } = false;
        public bool ClearStaga1_6 { get; private set; } = false;
        //２ワールドクリア確認
        public bool ClearStaga2_1 { get; private set; } = false;
        public bool ClearStaga2_2 { get; private set; } = false;
        public bool ClearStaga2_3 { get; private set; } = false;
        public bool ClearStaga2_4 { get; private set; } = false;
        public bool ClearStaga2_5 { get; private set; } = false;
        public bool ClearStaga2_6 { get; private set; } = false;
        //３ワールドクリア確認
        public bool ClearStaga3_1 { get; private set; } = false;
        public bool ClearStaga3_2 { get; private set; } = false;
        public bool ClearStaga3_3 { get; private set; } = false;
        public bool ClearStaga3_4 { get; private set; } = false;
        public bool ClearStaga3_5 { get; private set; } = false;
        public bool ClearStaga3_6 { get; private set; } = false;
        //４ワールドクリア確認
        public bool ClearStaga4_1 { get; private set; } = false;
        public bool ClearStaga4_2 { get; private set; } = false;
        public bool ClearStaga4_3 { get; private set; } = false;
        public bool ClearStaga4_4 { get; private set; } = false;
        public bool ClearStaga4_5 { get; private set; } = false;
        public bool ClearStaga4_6 { get; private set; } = false;
        //５ワールドクリア確認
        public bool ClearStaga5_1 { get; private set; } = false;
        public bool ClearStaga5_2 { get; private set; } = false;
        public bool ClearStaga5_3 { get; private set; } = false;
        public bool ClearStaga5_4 { get; private set; } = false;
        public bool ClearStaga5_5 { get; private set; } = false;
        public bool ClearStaga5_6 { get; private set; } = false;
        //６ワールドクリア確認
        public bool ClearStaga6_1 { get; private set; } = false;
        public bool ClearStaga6_2 { get; private set; } = false;
        public bool ClearStaga6_3 { get; private set; } = false;
        public bool ClearStaga6_4 { get; private set; } = false;
        public bool ClearStaga6_5 { get; private set; } = false;
        public bool ClearStaga6_6 { get; private set; } = false;
        #endregion
        #region プレイヤー体力、魔力、ステータス、スキルデータ



        /// <summary>
        /// Maximum and current health both start at 1000, so a fresh record begins at full health.
        /// </summary>
        public float MaxHp { get; private set; } = 1000f;

        public float Hp { get; private set; } = 1000f;

        /// <summary>
        /// Magic likewise starts full, with maximum and current both at 500.
        /// </summary>
        public float MaxMp { get; private set; } = 500f;

        public float Mp { get; private set; } = 500f;

        /// <summary>
        /// Attack starts at 500 and defense at 300; SaveDataList and TemporaryDataList have no
        /// initializers for these stats, so they read 0 there.
        /// </summary>
        public float Atk { get; private set; } = 500f;

        public float Def { get; private set; } = 300f;
        #endregion

        #region スキル、レベルデータ
        /// <summary>
        /// Skill numbers start at 1, not 0, while the same fields in SaveDataList and
        /// TemporaryDataList start at 0.
        /// </summary>
        public int Skill1 { get; private set; } = 1;
        public int Skill2 { get; private set; } = 1;
        public int Skill3 { get; private set; } = 1;
        public int Skill4 { get; private set; } = 1;

        /// <summary>
        /// The five levels start at 1 too.
        /// </summary>
        public int SpeedLevel { get; private set; } = 1;
        public int HpLevel { get; private set; } = 1;
        public int MpLevel { get; private set; } = 1;
        public int AtkLevel { get; private set; } = 1;
        public int DefLevel { get; private set; } = 1;
        #endregion
        #region ミッション達成確認
        //１ワールドミッション確認
        public bool[] ClearMission1_1 { get; private set; } = { false, false, false };
        /// <summary>
        /// Every mission array here has exactly three slots, indexes 0 to 2, all false, and the
        /// other 35 arrays have the same shape.
        /// </summary>
        public bool[] ClearMission1_2 { get; private set; } = { false, false, false };
        public bool[] ClearMission1_3 { get; private set; } = { false, false, false };
        public bool[] ClearMission1_4 { get; private set; } = { false, false, false };
        public bool[] ClearMission1_5 { get; private set; } = { false, false, false };
        public bool[] ClearMission1_6 { get; private set; } = { false, false, false };
        //２ワールドミッション確認
        public bool[] ClearMission2_1 { get; private set; } = { false, false, false };
        /// <summary>
        /// The private setter stops a caller from replacing an array, but not from writing its
        /// elements, so these flags can change after construction.
        /// </summary>
        public bool[] ClearMission2_2 { get; private set; } = { false, false, false };
        public bool[] ClearMission2_3 { get; private set; } = { false, false, false };
        public bool[] ClearMission2_4 { get; private set; } = { false, false, false };
        public bool[] ClearMission2_5 { get; private set; } = { false, false, false };
        public bool[] ClearMission2_6 { get; private set; } = { false, false, false };
        //３ワールドミッション確認
        public bool[] ClearMission3_1 { get; private set; } = { false, false, false };
        public bool[] ClearMission3_2 { get; private set; } = { false, false, false };
        public bool[] ClearMission3_3 { get; private set; } = { false, false, false };
        public bool[] ClearMission3_4 { get; private set; } = { false, false, false };
        public bool[] ClearMission3_5 { get; private set; } = { false, false, false };
        public bool[] ClearMission3_6 { get; private set; } = { false, false, false };
        //４ワールドミッション確認
        public bool[] ClearMission4_1 { get; private set; } = { false, false, false };
        public bool[] ClearMission4_2 { get; private set; } = { false, false, false };
        public bool[] ClearMission4_3 { get; private set; } = { false, false, false };
        public bool[] ClearMission4_4 { get; private set; } = { false, false, false };
        public bool[] ClearMission4_5 { get; private set; } = { false, false, false };
        public bool[] ClearMission4_6 { get; private set; } = { false, false, false };
        //５ワールドミッション確認
        public bool[] ClearMission5_1 { get; private set; } = { false, false, false };
        public bool[] ClearMission5_2 { get; private set; } = { false, false, false };
        public bool[] ClearMission5_3 { get; private set; } = { false, false, false };
        public bool[] ClearMission5_4 { get; private set; } = { false, false, false };
        public bool[] ClearMission5_5 { get; private set; } = { false, false, false };
        public bool[] ClearMission5_6 { get; private set; } = { false, false, false };
        //６ワールドミッション確認
        public bool[] ClearMission6_1 { get; private set; } = { false, false, false };
        /// <summary>
        /// World 6 closes the set; a world or stage number outside 1 to 6 has no property here.
        /// </summary>
        public bool[] ClearMission6_2 { get; private set; } = { false, false, false };
        public bool[] ClearMission6_3 { get; private set; } = { false, false, false };
        public bool[] ClearMission6_4 { get; private set; } = { false, false, false };
        public bool[] ClearMission6_5 { get; private set; } = { false, false, false };
        public bool[] ClearMission6_6 { get; private set; } = { false, false, false };
        #endregion
        #region 設定データ全般
        //スクリーン解像度  0~4
        public int ScreenId { get; private set; } = 0;
        //スクリーンモード
        public bool FullScreenCheck { get; private set; } = false;
        //背景音量
        public float AudioBgm { get; private set; } = -7.5f;
        //SE音量
        public float AudioSe { get; private set; } = -10f;
        #endregion

        #region
        //セーブデータ存在を確認する
        public bool SaveDataExist { get; private set; } = false;
        //日付を確認する
        public string SaveDateText { get; private set; } = "NO DATA";

        
        #endregion
    }

}
