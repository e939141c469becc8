/*
 * Process-wide scratch store built from public static fields, mirroring the save record's groups:
 * play time, sort id, name, record times, stats, skills, levels, points, clear flags, mission
 * flags and settings. Because the fields are static, every script reads and writes the same single
 * copy, and the values survive Unity scene loads until the application ends; nothing here resets
 * them. Fields without initializers start at the type default, so Name and each mission array are
 * null and the numbers are 0.
 */
namespace sufferingshot.DataBase
{
    /// <summary>
    /// The class is not static, so it can be instantiated, but an instance holds no state of its
    /// own; every member is reached through the class name.
    /// </summary>
    public class TemporaryDataList
    {
        #region セーブデータ
        //ゲームプレイタイム
        public static float GamePlayTime = 0.0f;


        //セーブデータソート用
        public static int Id = 0;
        
        //プレイヤー名
        public static string Name;

        #endregion
        #region　レコードタイム
        /// <summary>
        /// Only the first record time has an initializer, but all three still start at 0.
        /// </summary>
        public static float FirstRecordPlayTime = 0.0f;       
        public static float SecondRecordPlayTime;       
        public static float ThirdRecordPlayTime;
        #endregion
        #region 　プレイヤーステータス
        /// <summary>
        /// Stats start at 0, unlike the 1000, 500, 500 and 300 defaults in MasterDataList, so they
        /// need filling before use.
        /// </summary>
        public static float MaxHp;

        public static float Hp;

        public static float MaxMp;

        public static float Mp;

        public static float Atk;

        public static float Def;
        #endregion
        #region　スキル
        /// <summary>
        /// Skills start at 0 here, not at 1 as in MasterDataList.
        /// </summary>
        public static int Skill1;
        public static int Skill2;
        public static int Skill3;
        public static int Skill4;
        #endregion
        #region　機体ステータスレベル
        /// <summary>
        /// Levels start at 0 as well.
        /// </summary>
        public static int SpeedLevel;
        public static int HpLevel;
        public static int MpLevel;
        public static int AtkLevel;
        public static int DefLevel;
        #endregion
        #region　ゲームポイント
        //ポイント  インスペクターで初期値設定不可能
        public static int Point = 0;
        #endregion
        #region ステージクリア確認

        #region 長編クリア確認
        //大クリア確認
        public static bool ClearWorld1 = false;
        public static bool ClearWorld2 = false;
        public static bool ClearWorld3 = false;
        public static bool ClearWorld4 = false;
        public static bool ClearWorld5 = false;
        public static bool ClearWorld6 = false;
        #endregion
        #region ステージクリア確認
        //１ワールドクリア確認
        public static bool ClearStaga1_1 = false;
        /// <summary>
        /// Stage flags follow the ClearStagaW_S pattern, six stages for each of six worlds, all
        /// false until set.
        /// </summary>
        public static bool ClearStaga1_2 = false;
        public static bool ClearStaga1_3 = false;
        public static bool ClearStaga1_4 = false;
        public static bool ClearStaga1_5 = false;
        public static bool ClearStaga1_6 = false;
        //２ワールドクリア確認
        public static bool ClearStaga2_1 = false;
        public static bool ClearStaga2_2 = false;
        public static bool ClearStaga2_3 = false;
        public static bool ClearStaga2_4 = false;
        public static bool ClearStaga2_5 = false;
        public static bool ClearStaga2_6 = false;
        //３ワールドクリア確認
        public static bool ClearStaga3_1 = false;
        public static bool ClearStaga3_2 = false;
        public static bool ClearStaga3_3 = false;
        public static bool ClearStaga3_4 = false;
        public static bool ClearStaga3_5 = false;
        public static bool ClearStaga3_6 = false;
        //４ワールドクリア確認
        public static bool ClearStaga4_1 = false;
        public static bool ClearStaga4_2 = false;
        public static bool ClearStaga4_3 = false;
        public static bool ClearStaga4_4 = false;
        public static bool ClearStaga4_5 = false;
        public static bool ClearStaga4_6 = false;
        //５ワールドクリア確認
        public static bool ClearStaga5_1 = false;
        public static bool ClearStaga5_2 = false;
        public static bool ClearStaga5_3 = false;
        public static bool ClearStaga5_4 = false;
        public static bool ClearStaga5_5 = false;
        public static bool ClearStaga5_6 = false;
        //６ワールドクリア確認
        public static bool ClearStaga6_1 = false;
        public static bool ClearStaga6_2 = false;
        public static bool ClearStaga6_3 = false;
        public static bool ClearStaga6_4 = false;
        public static bool ClearStaga6_5 = false;
        public static bool ClearStaga6_6 = false;
        #endregion
        #endregion
        #region ステージミッション確認

        #region １ワールドミッション確認

        /// <summary>
        /// Each mission array is null until assigned; since the field is static, an assigned array
        /// is shared with every reader, and changing one element changes it for all.
        /// </summary>
        public static bool[] ClearMission1_1;
        public static bool[] ClearMission1_2;
        public static bool[] ClearMission1_3;
        public static bool[] ClearMission1_4;
        public static bool[] ClearMission1_5;
        public static bool[] ClearMission1_6;
        #endregion
        #region ２ワールドミッション確認

        public static bool[] ClearMission2_1;
        public static bool[] ClearMission2_2;
        public static bool[] ClearMission2_3;
        public static bool[] ClearMission2_4;
        public static bool[] ClearMission2_5;
        public static bool[] ClearMission2_6;
        #endregion
        #region ３ワールドミッション確認

        public static bool[] ClearMission3_1;
        public static bool[] ClearMission3_2;
        public static bool[] ClearMission3_3;
        public static bool[] ClearMission3_4;
        public static bool[] ClearMission3_5;
        public static bool[] ClearMission3_6;
        #endregion
        #region ４ワールドミッション確認

        public static bool[] ClearMission4_1;
        public static bool[] ClearMission4_2;
        public static bool[] ClearMission4_3;
        public static bool[] ClearMission4_4;
        public static bool[] ClearMission4_5;
        public static bool[] ClearMission4_6;
        #endregion
        #region ５ワールドミッション確認


        /// <summary>
        /// Null like the others in this group, so indexing before assignment throws.
        /// </summary>
        public static bool[] ClearMission5_1;
        public static bool[] ClearMission5_2;
        public static bool[] ClearMission5_3;
        public static bool[] ClearMission5_4;
        public static bool[] ClearMission5_5;
        public static bool[] ClearMission5_6;
        #endregion
        #region ６ワールドミッション確認
        public static bool[] ClearMission6_1;
        public static bool[] ClearMission6_2;
        public static bool[] ClearMission6_3;
        public static bool[] ClearMission6_4;
        public static bool[] ClearMission6_5;
        public static bool[] ClearMission6_6;
        #endregion

        #endregion
        #region 設定データ一時保管ボックス
        //スクリーンID
        public static int ScreenId = 0;
        //スクリーンモード確認
        public static bool FullScreenCheck = false;
        //bgm大きさ
        public static float AudioBgm;
        //se大きさ
        public static float AudioSe;
        #endregion

    }
}
