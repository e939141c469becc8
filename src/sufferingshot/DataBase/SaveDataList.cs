/*
 * Mutable save record with a public getter and setter on every property, carrying the same groups
 * of values as MasterDataList: play time, three record times, sort id, name, points, world and
 * stage clear flags, stats, skills, levels, mission flags, settings and save status. Unlike
 * MasterDataList, much of it starts empty: Name and SaveDateText start at null and every mission
 * array at null, so a reader must check or fill these before using them. The audio values start at
 * 0 rather than the negative defaults in MasterDataList.
 */
namespace sufferingshot.DataBase
{
    /// <summary>
    /// セーブデータ本場所
    /// </summary>
    public class SaveDataList
    {
        #region 動作保存データ　ゲームタイマーデータ　スコア　プレイヤー名等
        /// <summary>
        /// / タイム保存データ
        /// </summary>
        public float GamePlayTime { get; set; } = 0.0f;
        /// <summary>
        /// 記録タイム
        /// </summary>
        public float FirstRecordPlayTime { get; set; } = 0.0f;
        /// <summary>
        /// No initializer, so the second and third record times start at 0 like the first one
        /// above, not at 12000 and 15000 as in MasterDataList.
        /// </summary>
        public float SecondRecordPlayTime { get; set; }
        public float ThirdRecordPlayTime { get; set; }

        /// <summary>
        /// セーブのID番号 新しいのからソート
        /// </summary>
        public int Id { get; set; } = 0;

        /// <summary>
        /// プレイヤー名を保存する
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// ポイント保存データ
        /// </summary>
        public int Point { get; set; } = 0;
    
        #endregion
        #region クリアデータ
        //大クリア確認
        public bool ClearWorld1 { get; set; } = false;
        /// <summary>
        /// Six world flags, all false at start; each is set on its own, so nothing here ties a
        /// world flag to its six stage flags below.
        /// </summary>
        public bool ClearWorld2 { get; set; } = false;
        public bool ClearWorld3 { get; set; } = false;
        public bool ClearWorld4 { get; set; } = false;
        public bool ClearWorld5 { get; set; } = false;
        public bool ClearWorld6 { get; set; } = false;
        //１ワールドクリア確認
        public bool ClearStaga1_1 { get; set; } = false;
        /// <summary>
        /// Stage flags are named ClearStagaW_S for world W and stage S, six per world and 36 in
        /// all, and the same names appear in MasterDataList and TemporaryDataList.
        /// </summary>
        public bool ClearStaga1_2 { get; set; } = false;
        public bool ClearStaga1_3 { get; set; } = false;
        public bool ClearStaga1_4 { get; set; } = false;
        public bool ClearStaga1_5 { get; set; } = false;
        public bool ClearStaga1_6 { get; set; } = false;
        //２ワールドクリア確認
        public bool ClearStaga2_1 { get; set; } = false;
        public bool ClearStaga2_2 { get; set; } = false;
        public bool ClearStaga2_3 { get; set; } = false;
        public bool ClearStaga2_4 { get; set; } = false;
        public bool ClearStaga2_5 { get; set; } = false;
        public bool ClearStaga2_6 { get; set; } = false;
        //３ワールドクリア確認
        public bool ClearStaga3_1 { get; set; } = false;
        public bool ClearStaga3_2 { get; set; } = false;
        public bool ClearStaga3_3 { get; set; } = false;
        public bool ClearStaga3_4 { get; set; } = false;
        public bool ClearStaga3_5 { get; set; } = false;
        public bool ClearStaga3_6 { get; set; } = false;
        //４ワールドクリア確認
        public bool ClearStaga4_1 { get; set; } = false;
        public bool ClearStaga4_2 { get; set; } = false;
        public bool ClearStaga4_3 { get; set; } = false;
        public bool ClearStaga4_4 { get; set; } = false;
        public bool ClearStaga4_5 { get; set; } = false;
        public bool ClearStaga4_6 { get; set; } = false;
        //５ワールドクリア確認
        public bool ClearStaga5_1 { get; set; } = false;
        public bool ClearStaga5_2 { get; set; } = false;
        public bool ClearStaga5_3 { get; set; } = false;
        public bool ClearStaga5_4 { get; set; } = false;
        public bool ClearStaga5_5 { get; set; } = false;
        public bool ClearStaga5_6 { get; set; } = false;
        //６ワールドクリア確認
        public bool ClearStaga6_1 { get; set; } = false;
        public bool ClearStaga6_2 { get; set; } = false;
        public bool ClearStaga6_3 { get; set; } = false;
        public bool ClearStaga6_4 { get; set; } = false;
        public bool ClearStaga6_5 { get; set; } = false;
        public bool ClearStaga6_6 { get; set; } = false;
        #endregion
        #region プレイヤー性能データ
        /// <summary>
        /// Stats have no initializers and start at 0, unlike the 1000, 500, 500 and 300 starting
        /// values in MasterDataList.
        /// </summary>
        public float MaxHp { get; set; }

        public float Hp { get; set; }

        public float MaxMp { get; set; }

        public float Mp { get; set; }

        public float Atk { get; set; }

        public float Def { get; set; }
        #endregion
        #region スキルデータ
        /// <summary>
        /// Skill numbers start at 0 here, while MasterDataList starts them at 1.
        /// </summary>
        public int Skill1 { get; set; }

        public int Skill2 { get; set; }

        public int Skill3 { get; set; }

        public int Skill4 { get; set; }


        #endregion
        #region レベルデータ
        /// <summary>
        /// Levels also start at 0, against 1 in MasterDataList.
        /// </summary>
        public int SpeedLevel { get; set; }

        public int HpLevel { get; set; }

        public int MpLevel { get; set; }

        public int AtkLevel { get; set; }

        public int DefLevel { get; set; }
        #endregion
        #region ミッションクリアデータ
        //１ワールドミッション確認
        public bool[] ClearMission1_1 { get; set; }
        /// <summary>
        /// Every mission array is null until assigned; the same-named arrays in MasterDataList have
        /// three slots, indexes 0 to 2, and assigning one of those here shares that array rather
        /// than copying it.
        /// </summary>
        public bool[] ClearMission1_2 { get; set; }
        public bool[] ClearMission1_3 { get; set; }
        public bool[] ClearMission1_4 { get; set; }
        public bool[] ClearMission1_5 { get; set; }
        public bool[] ClearMission1_6 { get; set; }
        //２ワールドミッション確認
        public bool[] ClearMission2_1 { get; set; }
        /// <summary>
        /// World 2 to 6 arrays follow the same rule: null until set, and indexing one before
        /// assignment throws a NullReferenceException.
        /// </summary>
        public bool[] ClearMission2_2 { get; set; }
        public bool[] ClearMission2_3 { get; set; }
        public bool[] ClearMission2_4 { get; set; }
        public bool[] ClearMission2_5 { get; set; }
        public bool[] ClearMission2_6 { get; set; }
        //３ワールドミッション確認
        public bool[] ClearMission3_1 { get; set; }
        public bool[] ClearMission3_2 { get; set; }
        public bool[] ClearMission3_3 { get; set; }
        public bool[] ClearMission3_4 { get; set; }
        public bool[] ClearMission3_5 { get; set; }
        public bool[] ClearMission3_6 { get; set; }
        //４ワールドミッション確認
        public bool[] ClearMission4_1 { get; set; }
        public bool[] ClearMission4_2 { get; set; }
        public bool[] ClearMission4_3 { get; set; }
        public bool[] ClearMission4_4 { get; set; }
        public bool[] ClearMission4_5 { get; set; }
        public bool[] ClearMission4_6 { get; set; }
        //５ワールドミッション確認
        public bool[] ClearMission5_1 { get; set; }
        public bool[] ClearMission5_2 { get; set; }
        public bool[] ClearMission5_3 { get; set; }
        public bool[] ClearMission5_4 { get; set; }
        public bool[] ClearMission5_5 { get; set; }
        public bool[] ClearMission5_6 { get; set; }
        //６ワールドミッション確認
        public bool[] ClearMission6_1 { get; set; }
        public bool[] ClearMission6_2 { get; set; }
        public bool[] ClearMission6_3 { get; set; }
        public bool[] ClearMission6_4 { get; set; }
        public bool[] ClearMission6_5 { get; set; }
        public bool[] ClearMission6_6 { get; set; }
        #endregion
        #region 設定データボード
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
        #region セーブデータの存在を確認する
        /// <summary>
        /// セーブデータの存在を確認 falseで存在なし
        /// </summary>
        public bool SaveDataExist { get; set; } = false;

        /// <summary>
        /// セーブデータ最後の保存日を確認する
        /// </summary>
        public string SaveDateText { get; set; }
        #endregion

    }
}
