/*
 * Moves game state between four holders: default values from MasterDataList, SaveDataList records
 * kept by Easy Save 3, the shared static members of TemporaryDataList that hold the running
 * session, and MomentDataList objects handed to a stage or to option handling. Loads copy a stored
 * record into TemporaryDataList, and saves build a SaveDataList from it and write it under a key.
 * Stage methods cut TemporaryDataList down to one stage's view and merge the stage's result back.
 * Two files under ES3.Directory.DataPath are used: save/system.json under the key "system", and
 * save/save.json with one key per slot.
 */
namespace sufferingshot.SystemControll
{
    using sufferingshot.DataBase;

    /// <summary>
    /// Has no fields of its own. Every method works on TemporaryDataList's shared members or on the
    /// objects passed in and returned, so any number of instances act on the same session state.
    /// TempChangeMomentStageData and TempChangeSaveData read whatever TemporaryDataList holds when
    /// they run. A load through SystemSaveChangeTempData or SaveListChangeTempData is therefore
    /// what gives them real values to work from.
    /// </summary>
    public class DataBaseChangeData
    {
        // マスターデータからセーブデータにマスターデータの内容に変更する関数
        public SaveDataList MasChangeSaveList()
        {
            // A fresh MasterDataList is made on each call. The returned record holds whatever
            // values MasterDataList sets up on construction, not anything from the current session
            // or from disk.
            MasterDataList systemDataBase = new MasterDataList();
            // Every member is copied one to one, SaveDataExist and SaveDateText included, along
            // with the three record play times that no other method here reads or writes. The
            // result is only returned and nothing is written to a file here, so a caller that
            // wants it stored must save it itself.
            return new SaveDataList()
            {
                GamePlayTime = systemDataBase.GamePlayTime,
                FirstRecordPlayTime = systemDataBase.FirstRecordPlayTime,
                SecondRecordPlayTime = systemDataBase.SecondRecordPlayTime,
                ThirdRecordPlayTime = systemDataBase.ThirdRecordPlayTime,
                Id = systemDataBase.Id,
                Name = systemDataBase.Name,
                MaxHp = systemDataBase.MaxHp,
                Hp = systemDataBase.Hp,
                MaxMp = systemDataBase.MaxMp,
                Mp = systemDataBase.Mp,
                Atk = systemDataBase.Atk,
                Def = systemDataBase.Def,
                Skill1 = systemDataBase.Skill1,
                Skill2 = systemDataBase.Skill2,
                Skill3 = systemDataBase.Skill3,
                Skill4 = systemDataBase.Skill4,
                SpeedLevel = systemDataBase.SpeedLevel,
                HpLevel = systemDataBase.HpLevel,
                MpLevel = systemDataBase.MpLevel,
                AtkLevel = systemDataBase.AtkLevel,
                DefLevel = systemDataBase.DefLevel,
                Point = systemDataBase.Point,
                ClearWorld1 = systemDataBase.ClearWorld1,
                ClearWorld2 = systemDataBase.ClearWorld2,
                ClearWorld3 = systemDataBase.ClearWorld3,
                ClearWorld4 = systemDataBase.ClearWorld4,
                ClearWorld5 = systemDataBase.ClearWorld5,
                ClearWorld6 = systemDataBase.ClearWorld6,
                ClearStaga1_1 = systemDataBase.ClearStaga1_1,
                ClearStaga1_2 = systemDataBase.ClearStaga1_2,
                ClearStaga1_3 = systemDataBase.ClearStaga1_3,
                ClearStaga1_4 = systemDataBase.ClearStaga1_4,
                ClearStaga1_5 = systemDataBase.ClearStaga1_5,
                ClearStaga1_6 = systemDataBase.ClearStaga1_6,
                ClearStaga2_1 = systemDataBase.ClearStaga2_1,
                ClearStaga2_2 = systemDataBase.ClearStaga2_2,
                ClearStaga2_3 = systemDataBase.ClearStaga2_3,
                ClearStaga2_4 = systemDataBase.ClearStaga2_4,
                ClearStaga2_5 = systemDataBase.ClearStaga2_5,
                ClearStaga2_6 = systemDataBase.ClearStaga2_6,
                ClearStaga3_1 = systemDataBase.ClearStaga3_1,
                ClearStaga3_2 = systemDataBase.ClearStaga3_2,
                ClearStaga3_3 = systemDataBase.ClearStaga3_3,
                ClearStaga3_4 = systemDataBase.ClearStaga3_4,
                ClearStaga3_5 = systemDataBase.ClearStaga3_5,
                ClearStaga3_6 = systemDataBase.ClearStaga3_6,
                ClearStaga4_1 = systemDataBase.ClearStaga4_1,
                ClearStaga4_2 = systemDataBase.ClearStaga4_2,
                ClearStaga4_3 = systemDataBase.ClearStaga4_3,
                ClearStaga4_4 = systemDataBase.ClearStaga4_4,
                ClearStaga4_5 = systemDataBase.ClearStaga4_5,
                ClearStaga4_6 = systemDataBase.ClearStaga4_6,
                ClearStaga5_1 = systemDataBase.ClearStaga5_1,
                ClearStaga5_2 = systemDataBase.ClearStaga5_2,
                ClearStaga5_3 = systemDataBase.ClearStaga5_3,
                ClearStaga5_4 = systemDataBase.ClearStaga5_4,
                ClearStaga5_5 = systemDataBase.ClearStaga5_5,
                ClearStaga5_6 = systemDataBase.ClearStaga5_6,
                ClearStaga6_1 = systemDataBase.ClearStaga6_1,
                ClearStaga6_2 = systemDataBase.ClearStaga6_2,
                ClearStaga6_3 = systemDataBase.ClearStaga6_3,
                ClearStaga6_4 = systemDataBase.ClearStaga6_4,
                ClearStaga6_5 = systemDataBase.ClearStaga6_5,
                ClearStaga6_6 = systemDataBase.ClearStaga6_6,
                ClearMission1_1 = systemDataBase.ClearMission1_1,
                ClearMission1_2 = systemDataBase.ClearMission1_2,
                ClearMission1_3 = systemDataBase.ClearMission1_3,
                ClearMission1_4 = systemDataBase.ClearMission1_4,
                ClearMission1_5 = systemDataBase.ClearMission1_5,
                ClearMission1_6 = systemDataBase.ClearMission1_6,
                ClearMission2_1 = systemDataBase.ClearMission2_1,
                ClearMission2_2 = systemDataBase.ClearMission2_2,
                ClearMission2_3 = systemDataBase.ClearMission2_3,
                ClearMission2_4 = systemDataBase.ClearMission2_4,
                ClearMission2_5 = systemDataBase.ClearMission2_5,
                ClearMission2_6 = systemDataBase.ClearMission2_6,
                ClearMission3_1 = systemDataBase.ClearMission3_1,
                ClearMission3_2 = systemDataBase.ClearMission3_2,
                ClearMission3_3 = systemDataBase.ClearMission3_3,
                ClearMission3_4 = systemDataBase.ClearMission3_4,
                ClearMission3_5 = systemDataBase.ClearMission3_5,
                ClearMission3_6 = systemDataBase.ClearMission3_6,
                ClearMission4_1 = systemDataBase.ClearMission4_1,
                ClearMission4_2 = systemDataBase.ClearMission4_2,
                ClearMission4_3 = systemDataBase.ClearMission4_3,
                ClearMission4_4 = systemDataBase.ClearMission4_4,
                ClearMission4_5 = systemDataBase.ClearMission4_5,
                ClearMission4_6 = systemDataBase.ClearMission4_6,
                ClearMission5_1 = systemDataBase.ClearMission5_1,
                ClearMission5_2 = systemDataBase.ClearMission5_2,
                ClearMission5_3 = systemDataBase.ClearMission5_3,
                ClearMission5_4 = systemDataBase.ClearMission5_4,
                ClearMission5_5 = systemDataBase.ClearMission5_5,
                ClearMission5_6 = systemDataBase.ClearMission5_6,
                ClearMission6_1 = systemDataBase.ClearMission6_1,
                ClearMission6_2 = systemDataBase.ClearMission6_2,
                ClearMission6_3 = systemDataBase.ClearMission6_3,
                ClearMission6_4 = systemDataBase.ClearMission6_4,
                ClearMission6_5 = systemDataBase.ClearMission6_5,
                ClearMission6_6 = systemDataBase.ClearMission6_6,
                ScreenId = systemDataBase.ScreenId,
                FullScreenCheck = systemDataBase.FullScreenCheck,
                AudioBgm = systemDataBase.AudioBgm,
                AudioSe = systemDataBase.AudioSe,
                SaveDataExist = systemDataBase.SaveDataExist,
                SaveDateText = systemDataBase.SaveDateText,
            };
        }

        //セーブデータからテンポラリーデータに読み込み
        public void SystemSaveChangeTempData()
        {
            // The system record is kept apart from the slot records. It has its own file and the
            // fixed key "system", while all slots share save/save.json.
            string filePath = "save/system.json";

            // The settings place the file under ES3.Directory.DataPath at the relative path above.
            // The same three-setting block is rebuilt in every method here that touches a file, so
            // a change of location or directory must be made in each of them.
            var setting = new ES3Settings
            {
                location = ES3.Location.File,
                directory = ES3.Directory.DataPath,
                path = filePath
            };

            // This Load call passes no default value, so the key "system" must already exist in
            // that file when this runs.
            var systemDataBase = ES3.Load<SaveDataList>("system", setting);

            // Copies progress, stats and options into the session. The three record play times,
            // SaveDataExist and SaveDateText are not carried over, so whatever TemporaryDataList
            // held for them stays as it was.
            TemporaryDataList.GamePlayTime = systemDataBase.GamePlayTime;
            TemporaryDataList.Id = systemDataBase.Id;
            TemporaryDataList.Name = systemDataBase.Name;
            TemporaryDataList.MaxHp = systemDataBase.MaxHp;
            TemporaryDataList.Hp = systemDataBase.Hp;
            TemporaryDataList.MaxMp = systemDataBase.MaxMp;
            TemporaryDataList.Mp = systemDataBase.Mp;
            TemporaryDataList.Atk = systemDataBase.Atk;
            TemporaryDataList.Def = systemDataBase.Def;
            TemporaryDataList.Skill1 = systemDataBase.Skill1;
            TemporaryDataList.Skill2 = systemDataBase.Skill2;
            TemporaryDataList.Skill3 = systemDataBase.Skill3;
            TemporaryDataList.Skill4 = systemDataBase.Skill4;
            // The five level counters are taken as stored totals. MomentChangeStaitUpTemData later
            // adds bought amounts onto some of them, and MomentChangeTempData replaces SpeedLevel.
            TemporaryDataList.SpeedLevel = systemDataBase.SpeedLevel;
            TemporaryDataList.HpLevel = systemDataBase.HpLevel;
            TemporaryDataList.MpLevel = systemDataBase.MpLevel;
            TemporaryDataList.AtkLevel = systemDataBase.AtkLevel;
            TemporaryDataList.DefLevel = systemDataBase.DefLevel;
            // Point is the spendable balance. MomentChangeStaitUpTemData lowers it by UsePoint and
            // MomentChangeTempData raises it by StageGetPoint.
            TemporaryDataList.Point = systemDataBase.Point;
            // World flags. MomentChangeTempData sets ClearWorldN to true whenever stage 6 of world
            // N is reported back.
            TemporaryDataList.ClearWorld1 = systemDataBase.ClearWorld1;
            TemporaryDataList.ClearWorld2 = systemDataBase.ClearWorld2;
            TemporaryDataList.ClearWorld3 = systemDataBase.ClearWorld3;
            TemporaryDataList.ClearWorld4 = systemDataBase.ClearWorld4;
            TemporaryDataList.ClearWorld5 = systemDataBase.ClearWorld5;
            TemporaryDataList.ClearWorld6 = systemDataBase.ClearWorld6;
            // Per-stage clear flags, named world first and then stage, six by six.
            // TempChangeMomentStageData and MomentChangeTempData each pick one of these by their
            // world and stage numbers.
            TemporaryDataList.ClearStaga1_1 = systemDataBase.ClearStaga1_1;
            TemporaryDataList.ClearStaga1_2 = systemDataBase.ClearStaga1_2;
            TemporaryDataList.ClearStaga1_3 = systemDataBase.ClearStaga1_3;
            TemporaryDataList.ClearStaga1_4 = systemDataBase.ClearStaga1_4;
            TemporaryDataList.ClearStaga1_5 = systemDataBase.ClearStaga1_5;
            TemporaryDataList.ClearStaga1_6 = systemDataBase.ClearStaga1_6;
            TemporaryDataList.ClearStaga2_1 = systemDataBase.ClearStaga2_1;
            TemporaryDataList.ClearStaga2_2 = systemDataBase.ClearStaga2_2;
            TemporaryDataList.ClearStaga2_3 = systemDataBase.ClearStaga2_3;
            TemporaryDataList.ClearStaga2_4 = systemDataBase.ClearStaga2_4;
            TemporaryDataList.ClearStaga2_5 = systemDataBase.ClearStaga2_5;
            TemporaryDataList.ClearStaga2_6 = systemDataBase.ClearStaga2_6;
            TemporaryDataList.ClearStaga3_1 = systemDataBase.ClearStaga3_1;
            TemporaryDataList.ClearStaga3_2 = systemDataBase.ClearStaga3_2;
            TemporaryDataList.ClearStaga3_3 = systemDataBase.ClearStaga3_3;
            TemporaryDataList.ClearStaga3_4 = systemDataBase.ClearStaga3_4;
            TemporaryDataList.ClearStaga3_5 = systemDataBase.ClearStaga3_5;
            TemporaryDataList.ClearStaga3_6 = systemDataBase.ClearStaga3_6;
            TemporaryDataList.ClearStaga4_1 = systemDataBase.ClearStaga4_1;
            TemporaryDataList.ClearStaga4_2 = systemDataBase.ClearStaga4_2;
            TemporaryDataList.ClearStaga4_3 = systemDataBase.ClearStaga4_3;
            TemporaryDataList.ClearStaga4_4 = systemDataBase.ClearStaga4_4;
            TemporaryDataList.ClearStaga4_5 = systemDataBase.ClearStaga4_5;
            TemporaryDataList.ClearStaga4_6 = systemDataBase.ClearStaga4_6;
            TemporaryDataList.ClearStaga5_1 = systemDataBase.ClearStaga5_1;
            TemporaryDataList.ClearStaga5_2 = systemDataBase.ClearStaga5_2;
            TemporaryDataList.ClearStaga5_3 = systemDataBase.ClearStaga5_3;
            TemporaryDataList.ClearStaga5_4 = systemDataBase.ClearStaga5_4;
            TemporaryDataList.ClearStaga5_5 = systemDataBase.ClearStaga5_5;
            TemporaryDataList.ClearStaga5_6 = systemDataBase.ClearStaga5_6;
            TemporaryDataList.ClearStaga6_1 = systemDataBase.ClearStaga6_1;
            TemporaryDataList.ClearStaga6_2 = systemDataBase.ClearStaga6_2;
            TemporaryDataList.ClearStaga6_3 = systemDataBase.ClearStaga6_3;
            TemporaryDataList.ClearStaga6_4 = systemDataBase.ClearStaga6_4;
            TemporaryDataList.ClearStaga6_5 = systemDataBase.ClearStaga6_5;
            TemporaryDataList.ClearStaga6_6 = systemDataBase.ClearStaga6_6;
            // Per-stage mission flags, laid out exactly like the stage flags above, so each
            // ClearStagaW_S has a matching ClearMissionW_S that the stage methods always move
            // together.
            TemporaryDataList.ClearMission1_1 = systemDataBase.ClearMission1_1;
            TemporaryDataList.ClearMission1_2 = systemDataBase.ClearMission1_2;
            TemporaryDataList.ClearMission1_3 = systemDataBase.ClearMission1_3;
            TemporaryDataList.ClearMission1_4 = systemDataBase.ClearMission1_4;
            TemporaryDataList.ClearMission1_5 = systemDataBase.ClearMission1_5;
            TemporaryDataList.ClearMission1_6 = systemDataBase.ClearMission1_6;
            TemporaryDataList.ClearMission2_1 = systemDataBase.ClearMission2_1;
            TemporaryDataList.ClearMission2_2 = systemDataBase.ClearMission2_2;
            TemporaryDataList.ClearMission2_3 = systemDataBase.ClearMission2_3;
            TemporaryDataList.ClearMission2_4 = systemDataBase.ClearMission2_4;
            TemporaryDataList.ClearMission2_5 = systemDataBase.ClearMission2_5;
            TemporaryDataList.ClearMission2_6 = systemDataBase.ClearMission2_6;
            TemporaryDataList.ClearMission3_1 = systemDataBase.ClearMission3_1;
            TemporaryDataList.ClearMission3_2 = systemDataBase.ClearMission3_2;
            TemporaryDataList.ClearMission3_3 = systemDataBase.ClearMission3_3;
            TemporaryDataList.ClearMission3_4 = systemDataBase.ClearMission3_4;
            TemporaryDataList.ClearMission3_5 = systemDataBase.ClearMission3_5;
            TemporaryDataList.ClearMission3_6 = systemDataBase.ClearMission3_6;
            TemporaryDataList.ClearMission4_1 = systemDataBase.ClearMission4_1;
            TemporaryDataList.ClearMission4_2 = systemDataBase.ClearMission4_2;
            TemporaryDataList.ClearMission4_3 = systemDataBase.ClearMission4_3;
            TemporaryDataList.ClearMission4_4 = systemDataBase.ClearMission4_4;
            TemporaryDataList.ClearMission4_5 = systemDataBase.ClearMission4_5;
            TemporaryDataList.ClearMission4_6 = systemDataBase.ClearMission4_6;
            TemporaryDataList.ClearMission5_1 = systemDataBase.ClearMission5_1;
            TemporaryDataList.ClearMission5_2 = systemDataBase.ClearMission5_2;
            TemporaryDataList.ClearMission5_3 = systemDataBase.ClearMission5_3;
            TemporaryDataList.ClearMission5_4 = systemDataBase.ClearMission5_4;
            TemporaryDataList.ClearMission5_5 = systemDataBase.ClearMission5_5;
            TemporaryDataList.ClearMission5_6 = systemDataBase.ClearMission5_6;
            TemporaryDataList.ClearMission6_1 = systemDataBase.ClearMission6_1;
            TemporaryDataList.ClearMission6_2 = systemDataBase.ClearMission6_2;
            TemporaryDataList.ClearMission6_3 = systemDataBase.ClearMission6_3;
            TemporaryDataList.ClearMission6_4 = systemDataBase.ClearMission6_4;
            TemporaryDataList.ClearMission6_5 = systemDataBase.ClearMission6_5;
            TemporaryDataList.ClearMission6_6 = systemDataBase.ClearMission6_6;
            // The four option values are also read on their own by OptionDataReadTemp. Loading
            // here replaces any options set earlier in the session.
            TemporaryDataList.ScreenId = systemDataBase.ScreenId;
            TemporaryDataList.FullScreenCheck = systemDataBase.FullScreenCheck;
            TemporaryDataList.AudioBgm = systemDataBase.AudioBgm;
            TemporaryDataList.AudioSe = systemDataBase.AudioSe;
        }


        // テンポラリーのデータからセーブデータに変更してセーブデータに保存する
        public SaveDataList TempChangeSaveData(int id)
        {
            // All slots share this one file, and each slot is a separate key inside it. Writing
            // one slot's key therefore leaves the other slots in the file as they were.
            string tempfilePath = "save/save.json";

            // Same location block as for the system record, differing only in the path.
            var setting = new ES3Settings
            {
                location = ES3.Location.File,
                directory = ES3.Directory.DataPath,
                path = tempfilePath
            };

            // Built from the session state. The three record play times are not set here, so they
            // take SaveDataList's own initial values. SaveDataExist is forced to true so that
            // SaveListChangeTempData will accept this slot when it is read back.
            var data = new SaveDataList
            {
                GamePlayTime = TemporaryDataList.GamePlayTime,
                Id = TemporaryDataList.Id,
                Name = TemporaryDataList.Name,
                MaxHp = TemporaryDataList.MaxHp,
                Hp = TemporaryDataList.Hp,
                MaxMp = TemporaryDataList.MaxMp,
                Mp = TemporaryDataList.Mp,
                Atk = TemporaryDataList.Atk,
                Def = TemporaryDataList.Def,
                Skill1 = TemporaryDataList.Skill1,
                Skill2 = TemporaryDataList.Skill2,
                Skill3 = TemporaryDataList.Skill3,
                Skill4 = TemporaryDataList.Skill4,
                SpeedLevel = TemporaryDataList.SpeedLevel,
                HpLevel = TemporaryDataList.HpLevel,
                MpLevel = TemporaryDataList.MpLevel,
                AtkLevel = TemporaryDataList.AtkLevel,
                DefLevel = TemporaryDataList.DefLevel,
                Point = TemporaryDataList.Point,
                ClearWorld1 = TemporaryDataList.ClearWorld1,
                ClearWorld2 = TemporaryDataList.ClearWorld2,
                ClearWorld3 = TemporaryDataList.ClearWorld3,
                ClearWorld4 = TemporaryDataList.ClearWorld4,
                ClearWorld5 = TemporaryDataList.ClearWorld5,
                ClearWorld6 = TemporaryDataList.ClearWorld6,
                ClearStaga1_1 = TemporaryDataList.ClearStaga1_1,
                ClearStaga1_2 = TemporaryDataList.ClearStaga1_2,
                ClearStaga1_3 = TemporaryDataList.ClearStaga1_3,
                ClearStaga1_4 = TemporaryDataList.ClearStaga1_4,
                ClearStaga1_5 = TemporaryDataList.ClearStaga1_5,
                ClearStaga1_6 = TemporaryDataList.ClearStaga1_6,
                ClearStaga2_1 = TemporaryDataList.ClearStaga2_1,
                ClearStaga2_2 = TemporaryDataList.ClearStaga2_2,
                ClearStaga2_3 = TemporaryDataList.ClearStaga2_3,
                ClearStaga2_4 = TemporaryDataList.ClearStaga2_4,
                ClearStaga2_5 = TemporaryDataList.ClearStaga2_5,
                ClearStaga2_6 = TemporaryDataList.ClearStaga2_6,
                ClearStaga3_1 = TemporaryDataList.ClearStaga3_1,
                ClearStaga3_2 = TemporaryDataList.ClearStaga3_2,
                ClearStaga3_3 = TemporaryDataList.ClearStaga3_3,
                ClearStaga3_4 = TemporaryDataList.ClearStaga3_4,
                ClearStaga3_5 = TemporaryDataList.ClearStaga3_5,
                ClearStaga3_6 = TemporaryDataList.ClearStaga3_6,
                ClearStaga4_1 = TemporaryDataList.ClearStaga4_1,
                ClearStaga4_2 = TemporaryDataList.ClearStaga4_2,
                ClearStaga4_3 = TemporaryDataList.ClearStaga4_3,
                ClearStaga4_4 = TemporaryDataList.ClearStaga4_4,
                ClearStaga4_5 = TemporaryDataList.ClearStaga4_5,
                ClearStaga4_6 = TemporaryDataList.ClearStaga4_6,
                ClearStaga5_1 = TemporaryDataList.ClearStaga5_1,
                ClearStaga5_2 = TemporaryDataList.ClearStaga5_2,
                ClearStaga5_3 = TemporaryDataList.ClearStaga5_3,
                ClearStaga5_4 = TemporaryDataList.ClearStaga5_4,
                ClearStaga5_5 = TemporaryDataList.ClearStaga5_5,
                ClearStaga5_6 = TemporaryDataList.ClearStaga5_6,
                ClearStaga6_1 = TemporaryDataList.ClearStaga6_1,
                ClearStaga6_2 = TemporaryDataList.ClearStaga6_2,
                ClearStaga6_3 = TemporaryDataList.ClearStaga6_3,
                ClearStaga6_4 = TemporaryDataList.ClearStaga6_4,
                ClearStaga6_5 = TemporaryDataList.ClearStaga6_5,
                ClearStaga6_6 = TemporaryDataList.ClearStaga6_6,
                ClearMission1_1 = TemporaryDataList.ClearMission1_1,
                ClearMission1_2 = TemporaryDataList.ClearMission1_2,
                ClearMission1_3 = TemporaryDataList.ClearMission1_3,
                ClearMission1_4 = TemporaryDataList.ClearMission1_4,
                ClearMission1_5 = TemporaryDataList.ClearMission1_5,
                ClearMission1_6 = TemporaryDataList.ClearMission1_6,
                ClearMission2_1 = TemporaryDataList.ClearMission2_1,
                ClearMission2_2 = TemporaryDataList.ClearMission2_2,
                ClearMission2_3 = TemporaryDataList.ClearMission2_3,
                ClearMission2_4 = TemporaryDataList.ClearMission2_4,
                ClearMission2_5 = TemporaryDataList.ClearMission2_5,
                ClearMission2_6 = TemporaryDataList.ClearMission2_6,
                ClearMission3_1 = TemporaryDataList.ClearMission3_1,
                ClearMission3_2 = TemporaryDataList.ClearMission3_2,
                ClearMission3_3 = TemporaryDataList.ClearMission3_3,
                ClearMission3_4 = TemporaryDataList.ClearMission3_4,
                ClearMission3_5 = TemporaryDataList.ClearMission3_5,
                ClearMission3_6 = TemporaryDataList.ClearMission3_6,
                ClearMission4_1 = TemporaryDataList.ClearMission4_1,
                ClearMission4_2 = TemporaryDataList.ClearMission4_2,
                ClearMission4_3 = TemporaryDataList.ClearMission4_3,
                ClearMission4_4 = TemporaryDataList.ClearMission4_4,
                ClearMission4_5 = TemporaryDataList.ClearMission4_5,
                ClearMission4_6 = TemporaryDataList.ClearMission4_6,
                ClearMission5_1 = TemporaryDataList.ClearMission5_1,
                ClearMission5_2 = TemporaryDataList.ClearMission5_2,
                ClearMission5_3 = TemporaryDataList.ClearMission5_3,
                ClearMission5_4 = TemporaryDataList.ClearMission5_4,
                ClearMission5_5 = TemporaryDataList.ClearMission5_5,
                ClearMission5_6 = TemporaryDataList.ClearMission5_6,
                ClearMission6_1 = TemporaryDataList.ClearMission6_1,
                ClearMission6_2 = TemporaryDataList.ClearMission6_2,
                ClearMission6_3 = TemporaryDataList.ClearMission6_3,
                ClearMission6_4 = TemporaryDataList.ClearMission6_4,
                ClearMission6_5 = TemporaryDataList.ClearMission6_5,
                ClearMission6_6 = TemporaryDataList.ClearMission6_6,
                ScreenId = TemporaryDataList.ScreenId,
                FullScreenCheck = TemporaryDataList.FullScreenCheck,
                AudioBgm = TemporaryDataList.AudioBgm,
                AudioSe = TemporaryDataList.AudioSe,

                SaveDataExist = true,
            };

            // GamePlayTime is the total that MomentChangeTempData keeps adding to, and the split
            // below treats it as seconds. The fractional part is dropped by the casts.
            float playTime = data.GamePlayTime;
            
            // The cast binds before the division, so whole seconds are divided by 60 into total
            // whole minutes. For example, playTime 3725.4 gives
            // (int)3725.4 = 3725, and 3725 / 60 = 62.
            int playTotalMinute = (int)playTime / 60;

            // Hours come from whole minutes. With 62 minutes this gives 62 / 60 = 1, and the
            // leftover 2 minutes are taken with % 60 when the text is built.
            int playHour = playTotalMinute / 60;

            // Seconds are the remainder of the whole-second count, so 3725 % 60 = 5. For a
            // negative playTime the cast truncates toward zero and the remainder comes out
            // negative.
            int playSecond = (int)playTime % 60;


            // id + 1 is in parentheses so it is added as numbers before the string join; without
            // them, id 0 would print as "DATA01". With id 0 and playTime 3725.4 the text is
            // "DATA1-Time:1h:2m:5s". Minutes and seconds are not zero-padded, so 65 seconds shows
            // as "0h:1m:5s".
            data.SaveDateText = "DATA" + (id + 1) + "-Time:" + playHour + "h:" + playTotalMinute % 60 + "m:" + playSecond + "s";

            // The key is "save" followed by the raw id, so id 0 is stored as save0 while its text
            // says DATA1. SaveListChangeTempData and SaveDataTextExist must be given the same id
            // to find this record.
            ES3.Save("save" + id, data, setting);

            // The same object that was written is returned, carrying the new SaveDateText and
            // SaveDataExist for the caller.
            return data;

        }

        // セーブデータが存在する場合、セーブデータの内容をテンポラリーに読み込む
        public void SaveListChangeTempData(int id)
        {
            // Reads from the same shared slot file that TempChangeSaveData writes.
            string tempfilePath = "save/save.json";

            var setting = new ES3Settings
            {
                location = ES3.Location.File,
                directory = ES3.Directory.DataPath,
                path = tempfilePath
            };

            // The key is built the same way as in TempChangeSaveData, so id must match the id used
            // when saving. No default value is passed, so the key must be present in the file.
            SaveDataList data = ES3.Load<SaveDataList>("save" + id, setting);

            // A record whose SaveDataExist is false leaves TemporaryDataList untouched, and the
            // method ends without any signal to the caller. Records written by TempChangeSaveData
            // always carry true here.
            if (data.SaveDataExist == false) return;
            

            // From here the copy mirrors SystemSaveChangeTempData field for field. GamePlayTime
            // and Point are restored as saved, so later stage results keep adding onto the slot's
            // totals.
            TemporaryDataList.GamePlayTime = data.GamePlayTime;
            TemporaryDataList.Id = data.Id;
            TemporaryDataList.Name = data.Name;
            TemporaryDataList.MaxHp = data.MaxHp;
            TemporaryDataList.Hp = data.Hp;
            TemporaryDataList.MaxMp = data.MaxMp;
            TemporaryDataList.Mp = data.Mp;
            TemporaryDataList.Atk = data.Atk;
            TemporaryDataList.Def = data.Def;
            TemporaryDataList.Skill1 = data.Skill1;
            TemporaryDataList.Skill2 = data.Skill2;
            TemporaryDataList.Skill3 = data.Skill3;
            TemporaryDataList.Skill4 = data.Skill4;
            TemporaryDataList.SpeedLevel = data.SpeedLevel;
            TemporaryDataList.HpLevel = data.HpLevel;
            TemporaryDataList.MpLevel = data.MpLevel;
            TemporaryDataList.AtkLevel = data.AtkLevel;
            TemporaryDataList.DefLevel = data.DefLevel;
            // The restored balance is what MomentChangeStaitUpTemData will spend from after this
            // slot is loaded.
            TemporaryDataList.Point = data.Point;
            // Clear flags for all six worlds and their 36 stages and 36 missions follow, in the
            // same order as in SystemSaveChangeTempData.
            TemporaryDataList.ClearWorld1 = data.ClearWorld1;
            TemporaryDataList.ClearWorld2 = data.ClearWorld2;
            TemporaryDataList.ClearWorld3 = data.ClearWorld3;
            TemporaryDataList.ClearWorld4 = data.ClearWorld4;
            TemporaryDataList.ClearWorld5 = data.ClearWorld5;
            TemporaryDataList.ClearWorld6 = data.ClearWorld6;
            TemporaryDataList.ClearStaga1_1 = data.ClearStaga1_1;
            TemporaryDataList.ClearStaga1_2 = data.ClearStaga1_2;
            TemporaryDataList.ClearStaga1_3 = data.ClearStaga1_3;
            TemporaryDataList.ClearStaga1_4 = data.ClearStaga1_4;
            TemporaryDataList.ClearStaga1_5 = data.ClearStaga1_5;
            TemporaryDataList.ClearStaga1_6 = data.ClearStaga1_6;
            TemporaryDataList.ClearStaga2_1 = data.ClearStaga2_1;
            TemporaryDataList.ClearStaga2_2 = data.ClearStaga2_2;
            TemporaryDataList.ClearStaga2_3 = data.ClearStaga2_3;
            TemporaryDataList.ClearStaga2_4 = data.ClearStaga2_4;
            TemporaryDataList.ClearStaga2_5 = data.ClearStaga2_5;
            TemporaryDataList.ClearStaga2_6 = data.ClearStaga2_6;
            TemporaryDataList.ClearStaga3_1 = data.ClearStaga3_1;
            TemporaryDataList.ClearStaga3_2 = data.ClearStaga3_2;
            TemporaryDataList.ClearStaga3_3 = data.ClearStaga3_3;
            TemporaryDataList.ClearStaga3_4 = data.ClearStaga3_4;
            TemporaryDataList.ClearStaga3_5 = data.ClearStaga3_5;
            TemporaryDataList.ClearStaga3_6 = data.ClearStaga3_6;
            TemporaryDataList.ClearStaga4_1 = data.ClearStaga4_1;
            TemporaryDataList.ClearStaga4_2 = data.ClearStaga4_2;
            TemporaryDataList.ClearStaga4_3 = data.ClearStaga4_3;
            TemporaryDataList.ClearStaga4_4 = data.ClearStaga4_4;
            TemporaryDataList.ClearStaga4_5 = data.ClearStaga4_5;
            TemporaryDataList.ClearStaga4_6 = data.ClearStaga4_6;
            TemporaryDataList.ClearStaga5_1 = data.ClearStaga5_1;
            TemporaryDataList.ClearStaga5_2 = data.ClearStaga5_2;
            TemporaryDataList.ClearStaga5_3 = data.ClearStaga5_3;
            TemporaryDataList.ClearStaga5_4 = data.ClearStaga5_4;
            TemporaryDataList.ClearStaga5_5 = data.ClearStaga5_5;
            TemporaryDataList.ClearStaga5_6 = data.ClearStaga5_6;
            TemporaryDataList.ClearStaga6_1 = data.ClearStaga6_1;
            TemporaryDataList.ClearStaga6_2 = data.ClearStaga6_2;
            TemporaryDataList.ClearStaga6_3 = data.ClearStaga6_3;
            TemporaryDataList.ClearStaga6_4 = data.ClearStaga6_4;
            TemporaryDataList.ClearStaga6_5 = data.ClearStaga6_5;
            TemporaryDataList.ClearStaga6_6 = data.ClearStaga6_6;
            TemporaryDataList.ClearMission1_1 = data.ClearMission1_1;
            TemporaryDataList.ClearMission1_2 = data.ClearMission1_2;
            TemporaryDataList.ClearMission1_3 = data.ClearMission1_3;
            TemporaryDataList.ClearMission1_4 = data.ClearMission1_4;
            TemporaryDataList.ClearMission1_5 = data.ClearMission1_5;
            TemporaryDataList.ClearMission1_6 = data.ClearMission1_6;
            TemporaryDataList.ClearMission2_1 = data.ClearMission2_1;
            TemporaryDataList.ClearMission2_2 = data.ClearMission2_2;
            TemporaryDataList.ClearMission2_3 = data.ClearMission2_3;
            TemporaryDataList.ClearMission2_4 = data.ClearMission2_4;
            TemporaryDataList.ClearMission2_5 = data.ClearMission2_5;
            TemporaryDataList.ClearMission2_6 = data.ClearMission2_6;
            TemporaryDataList.ClearMission3_1 = data.ClearMission3_1;
            TemporaryDataList.ClearMission3_2 = data.ClearMission3_2;
            TemporaryDataList.ClearMission3_3 = data.ClearMission3_3;
            TemporaryDataList.ClearMission3_4 = data.ClearMission3_4;
            TemporaryDataList.ClearMission3_5 = data.ClearMission3_5;
            TemporaryDataList.ClearMission3_6 = data.ClearMission3_6;
            TemporaryDataList.ClearMission4_1 = data.ClearMission4_1;
            TemporaryDataList.ClearMission4_2 = data.ClearMission4_2;
            TemporaryDataList.ClearMission4_3 = data.ClearMission4_3;
            TemporaryDataList.ClearMission4_4 = data.ClearMission4_4;
            TemporaryDataList.ClearMission4_5 = data.ClearMission4_5;
            TemporaryDataList.ClearMission4_6 = data.ClearMission4_6;
            TemporaryDataList.ClearMission5_1 = data.ClearMission5_1;
            TemporaryDataList.ClearMission5_2 = data.ClearMission5_2;
            TemporaryDataList.ClearMission5_3 = data.ClearMission5_3;
            TemporaryDataList.ClearMission5_4 = data.ClearMission5_4;
            TemporaryDataList.ClearMission5_5 = data.ClearMission5_5;
            TemporaryDataList.ClearMission5_6 = data.ClearMission5_6;
            TemporaryDataList.ClearMission6_1 = data.ClearMission6_1;
            TemporaryDataList.ClearMission6_2 = data.ClearMission6_2;
            TemporaryDataList.ClearMission6_3 = data.ClearMission6_3;
            TemporaryDataList.ClearMission6_4 = data.ClearMission6_4;
            TemporaryDataList.ClearMission6_5 = data.ClearMission6_5;
            TemporaryDataList.ClearMission6_6 = data.ClearMission6_6;
            // Options come last. The slot's stored options replace whatever OptionDataReadTemp or
            // OptonDataWriteTempChange put into the session before this load.
            TemporaryDataList.ScreenId = data.ScreenId;
            TemporaryDataList.FullScreenCheck = data.FullScreenCheck;
            TemporaryDataList.AudioBgm = data.AudioBgm;
            TemporaryDataList.AudioSe = data.AudioSe;
        }

        
        /// <summary>
        /// Returns the stored slot record as it is, without touching TemporaryDataList. Its
        /// SaveDataExist and SaveDateText are what TempChangeSaveData last wrote for that id.
        /// </summary>
        public SaveDataList SaveDataTextExist(int id)
        {
            // Same shared slot file as TempChangeSaveData and SaveListChangeTempData.
            string tempfilePath = "save/save.json";

            var setting = new ES3Settings
            {
                location = ES3.Location.File,
                directory = ES3.Directory.DataPath,
                path = tempfilePath
            };

            // Same key form, "save" + id. With no default value given, the key must exist in the
            // file.
            return ES3.Load<SaveDataList>("save" + id, setting);
        }



        // テンポラリー内の各ステージ用データを取り出して、テンポラリーにあるステージ外のデータと合成して、合成後のデータをステージデータに渡す関数
        public MomentDataList TempChangeMomentStageData(int world, int stage)
        {
            // A new object is made on each call. Changes a stage makes to it do not reach
            // TemporaryDataList until MomentChangeTempData or MomentChangeStaitUpTemData copies
            // them back.
            MomentDataList momentDateList = new MomentDataList();

            // Current stats are copied as they stand, so the stage starts from the session's
            // present Hp and Mp, not from MaxHp and MaxMp.
            momentDateList.MaxHp = TemporaryDataList.MaxHp;
              
            momentDateList.Hp = TemporaryDataList.Hp ;
                              
            momentDateList.MaxMp = TemporaryDataList.MaxMp;
                              
            momentDateList.Mp = TemporaryDataList.Mp ;
        
            // Atk and Def are copied as totals, already including whatever
            // MomentChangeStaitUpTemData added per level.
            momentDateList.Atk = TemporaryDataList.Atk ;
                                 
            momentDateList.Def = TemporaryDataList.Def;
                                 
            // Skill values are copied as the session holds them. MomentChangeStaitUpTemData treats
            // these same MomentDataList fields as amounts to add, not as totals.
            momentDateList.Skill1 = TemporaryDataList.Skill1;
                                 
            momentDateList.Skill2 = TemporaryDataList.Skill2;
                                 
            momentDateList.Skill3 = TemporaryDataList.Skill3;
                                 
            momentDateList.Skill4 = TemporaryDataList.Skill4;
                                 
            // All five level counters are taken here as totals.
            momentDateList.SpeedLevel = TemporaryDataList.SpeedLevel;
                                 
            momentDateList.HpLevel = TemporaryDataList.HpLevel;
                                 
            momentDateList.MpLevel = TemporaryDataList.MpLevel;
                                 
            momentDateList.AtkLevel = TemporaryDataList.AtkLevel;
                                 
            momentDateList.DefLevel = TemporaryDataList.DefLevel;

            // Points earned start at zero for each stage. MomentChangeTempData adds StageGetPoint
            // onto Point, so only points gained during the stage are counted.
            momentDateList.StageGetPoint = 0;


            // world and stage select a single stage, both in 1 to 6. For a pair outside that range,
            // StageClearCheck and StageMissionClearCheck keep whatever MomentDataList starts with,
            // and no exception is raised.
            if (world == 1)
            {
                // The world blocks are separate ifs, not else-ifs, but the world values exclude
                // each other, so at most one block runs. With world 3 and stage 4, only the world
                // 3 block matches, and its case 4 reads ClearStaga3_4 and ClearMission3_4.
                switch(stage)
                {
                    // Stage 1 of world 1 maps to ClearStaga1_1 and ClearMission1_1. Every case
                    // follows the pattern ClearStagaW_S and ClearMissionW_S.
                    case 1:
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga1_1;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission1_1;
                        break;    
                    case 2:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga1_2 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission1_2;
                        break;    
                    case 3:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga1_3 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission1_3;
                        break;    
                    case 4:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga1_4 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission1_4;
                        break;    
                    case 5:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga1_5 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission1_5;
                        break;    
                    case 6:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga1_6 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission1_6;
                        break;
                }
            }
            // World 2 reads its ClearStaga2_S and ClearMission2_S pair. A stage number outside 1
            // to 6 matches no case.
            if (world == 2)
            {
                switch (stage)
                {
                    case 1:
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga2_1;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission2_1;
                        break;    
                    case 2:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga2_2 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission2_2;
                        break;    
                    case 3:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga2_3 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission2_3;
                        break;    
                    case 4:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga2_4 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission2_4;
                        break;    
                    case 5:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga2_5 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission2_5;
                        break;    
                    case 6:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga2_6 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission2_6;
                        break;
                }
            }
            // World 3, same pattern: the stage number picks the one pair to copy.
            if (world == 3)
            {
                switch (stage)
                {
                    case 1:
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga3_1;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission3_1;
                        break;    
                    case 2:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga3_2 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission3_2;
                        break;    
                    case 3:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga3_3 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission3_3;
                        break;    
                    case 4:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga3_4 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission3_4;
                        break;    
                    case 5:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga3_5 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission3_5;
                        break;    
                    case 6:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga3_6 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission3_6;
                        break;
                }
            }
            // World 4, same pattern: the stage number picks the one pair to copy.
            if (world == 4)
            {
                switch (stage)
                {
                    case 1:
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga4_1;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission4_1;
                        break;    
                    case 2:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga4_2 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission4_2;
                        break;    
                    case 3:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga4_3 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission4_3;
                        break;    
                    case 4:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga4_4 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission4_4;
                        break;    
                    case 5:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga4_5 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission4_5;
                        break;    
                    case 6:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga4_6 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission4_6;
                        break;
                }
            }
            // World 5, same pattern: the stage number picks the one pair to copy.
            if (world == 5)
            {
                switch (stage)
                {
                    case 1:
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga5_1;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission5_1;
                        break;    
                    case 2:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga5_2 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission5_2;
                        break;    
                    case 3:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga5_3 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission5_3;
                        break;    
                    case 4:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga5_4 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission5_4;
                        break;    
                    case 5:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga5_5 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission5_5;
                        break;    
                    case 6:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga5_6 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission5_6;
                        break;
                }
            }
            // World 6 is the highest world that any block handles.
            if (world == 6)
            {
                switch (stage)
                {
                    case 1:
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga6_1;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission6_1;
                        break;    
                    case 2:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga6_2 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission6_2;
                        break;    
                    case 3:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga6_3 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission6_3;
                        break;    
                    case 4:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga6_4 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission6_4;
                        break;    
                    case 5:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga6_5 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission6_5;
                        break;    
                    case 6:        
                        momentDateList.StageClearCheck = TemporaryDataList.ClearStaga6_6 ;
                        momentDateList.StageMissionClearCheck = TemporaryDataList.ClearMission6_6;
                        break;
                }
            }

            // Options are filled after the stage flags and regardless of world and stage, so every
            // returned object carries the session's current options.
            momentDateList.ScreenId = TemporaryDataList.ScreenId;
            momentDateList.FullScreenCheck = TemporaryDataList.FullScreenCheck;
            momentDateList.AudioBgm = TemporaryDataList.AudioBgm;
            momentDateList.AudioSe = TemporaryDataList.AudioSe;

            // GamePlayTime is not filled here, so it starts at MomentDataList's own initial value.
            // Because MomentChangeTempData adds it onto the session total, it must hold only the
            // time spent in the stage.
            return momentDateList;

        }



        // システムセーブデータにあるオーディオ、スクリーンのデータをテンポラリーに読み込む
        public void OptionDataReadTemp()
        {
            // Reads only the option part of the system record and leaves progress and stats in
            // TemporaryDataList as they are.
            string filePath = "save/system.json";

            var setting = new ES3Settings
            {
                location = ES3.Location.File,
                directory = ES3.Directory.DataPath,
                path = filePath
            };

            // The whole record is loaded even though only four fields are used. With no default
            // value given, the key "system" must exist.
            var systemDataBase = ES3.Load<SaveDataList>("system", setting);

            // These are the same four fields that OptonDataWriteTempChange writes back to this
            // record.
            TemporaryDataList.ScreenId = systemDataBase.ScreenId;
            TemporaryDataList.FullScreenCheck = systemDataBase.FullScreenCheck;
            TemporaryDataList.AudioBgm = systemDataBase.AudioBgm;
            TemporaryDataList.AudioSe = systemDataBase.AudioSe;
        }      
        
        
        /// <summary>
        /// Fills the option fields of a MomentDataList the caller already holds, writing into that
        /// object rather than returning a new one. Its other fields are left alone.
        /// </summary>
        public void OptionDataReadMoment(MomentDataList momentData)
        {

            momentData.ScreenId = TemporaryDataList.ScreenId;
            momentData.FullScreenCheck = TemporaryDataList.FullScreenCheck;
            momentData.AudioBgm = TemporaryDataList.AudioBgm;
            momentData.AudioSe = TemporaryDataList.AudioSe;
        }



        /// <summary>
        /// Applies option values carried by a MomentDataList, first to the session and then to the
        /// system record on disk, so they last beyond the current session.
        /// </summary>
        public void OptonDataWriteTempChange(MomentDataList momentData)
        {
            // The session is updated first so that the record below can be filled from
            // TemporaryDataList, which now holds the same values the moment carried.
            TemporaryDataList.ScreenId = momentData.ScreenId;
            TemporaryDataList.FullScreenCheck = momentData.FullScreenCheck;
            TemporaryDataList.AudioBgm = momentData.AudioBgm;
            TemporaryDataList.AudioSe = momentData.AudioSe;


            // Options are written to the system record, not to a slot. SaveListChangeTempData
            // still replaces them with a slot's stored options when that slot is loaded.
            string filePath = "save/system.json";

            var setting = new ES3Settings
            {
                location = ES3.Location.File,
                directory = ES3.Directory.DataPath,
                path = filePath
            };

            // This is read, change, write. The existing record is loaded so that its progress,
            // stats and other fields go back unchanged, whereas saving a new SaveDataList with
            // only these four set would replace them. The key must already exist, since no default
            // is given.
            SaveDataList data = ES3.Load<SaveDataList>("system", setting);
            
            // Only these four members differ from what was loaded.
            data.ScreenId = TemporaryDataList.ScreenId;
            data.FullScreenCheck = TemporaryDataList.FullScreenCheck;
            data.AudioBgm = TemporaryDataList.AudioBgm;
            data.AudioSe = TemporaryDataList.AudioSe;

            // Overwrites the "system" key in save/system.json with the updated record. Other keys
            // in that file, if any, stay as they were.
            ES3.Save("system", data, setting);

        }

        // モーメントにあるステ振りデータを買った場合にテンポラリーに取り込む
        public void MomentChangeStaitUpTemData(MomentDataList momentData)
        {
            // momentData holds amounts bought, not totals, and each field is added onto the
            // session. Point is lowered by UsePoint as given, with no lower bound applied here.
            TemporaryDataList.Point -= momentData.UsePoint;
            // Each bought attack level adds 100 to Atk. For example, momentData.AtkLevel 2 raises
            // AtkLevel by 2 and Atk by 200.
            TemporaryDataList.AtkLevel += momentData.AtkLevel;
            TemporaryDataList.Atk += momentData.AtkLevel * 100f;
            // Each bought Mp level raises both MaxMp and Mp by 10, so the gap to the maximum is
            // kept. Mp 30 of MaxMp 50 with 1 level becomes 40 of 60.
            TemporaryDataList.MpLevel += momentData.MpLevel;
            TemporaryDataList.MaxMp += momentData.MpLevel * 10f;
            TemporaryDataList.Mp += momentData.MpLevel * 10f;
            // Each bought defense level adds 10 to Def.
            TemporaryDataList.DefLevel += momentData.DefLevel;
            TemporaryDataList.Def += momentData.DefLevel * 10f;
            // Skill fields are added as counts too. A moment filled by TempChangeMomentStageData
            // holds current totals in its skill and level fields, so passing it here unchanged
            // would double them.
            TemporaryDataList.Skill1 += momentData.Skill1;
            TemporaryDataList.Skill2 += momentData.Skill2;
            TemporaryDataList.Skill3 += momentData.Skill3;
            TemporaryDataList.Skill4 += momentData.Skill4;
            // Each unit of Skill4 also raises MaxHp and Hp by 100. Skill4 1 with Hp 250 of MaxHp
            // 300 gives 350 of 400. SpeedLevel and HpLevel are not changed by this method.
            TemporaryDataList.MaxHp += momentData.Skill4 * 100f;
            TemporaryDataList.Hp += momentData.Skill4 * 100f;

        }

        // モーメントの中身をテンポラリーに取り込む
        public void MomentChangeTempData(MomentDataList momentData , int world , int stage)
        {
            // SpeedLevel is assigned, not added, so the moment's value replaces the session's.
            // Other stats and levels in momentData are not copied back by this method.
            TemporaryDataList.SpeedLevel = momentData.SpeedLevel;

            // Points earned in the stage and the time spent are added onto the session totals.
            // They are applied before the world and stage check, so an unknown world or stage still
            // records them.
            TemporaryDataList.Point += momentData.StageGetPoint;
            TemporaryDataList.GamePlayTime += momentData.GamePlayTime;

            // Stage flags are assigned, not combined with the old value. A false StageClearCheck
            // or StageMissionClearCheck from the moment clears a flag that was true before.
            // TempChangeMomentStageData starts the moment with the stored flags, which keeps them
            // unless the stage changes them.
            if (world == 1)
            {
                switch (stage)
                {
                    // World 1 stage 1 writes back to ClearStaga1_1 and ClearMission1_1, the same
                    // pair TempChangeMomentStageData read for it.
                    case 1:
                        TemporaryDataList.ClearStaga1_1 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission1_1 = momentData.StageMissionClearCheck;
                        break;
                    case 2:
                        TemporaryDataList.ClearStaga1_2 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission1_2 = momentData.StageMissionClearCheck;
                        break;
                    case 3:
                        TemporaryDataList.ClearStaga1_3 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission1_3 = momentData.StageMissionClearCheck;
                        break;
                    case 4:
                        TemporaryDataList.ClearStaga1_4 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission1_4 = momentData.StageMissionClearCheck;
                        break;
                    case 5:
                        TemporaryDataList.ClearStaga1_5 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission1_5 = momentData.StageMissionClearCheck;
                        break;
                    // Stage 6 also sets ClearWorld1 to true, whatever StageClearCheck holds. No
                    // method here assigns false to it, though loading a stored record can.
                    case 6:
                        TemporaryDataList.ClearStaga1_6 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission1_6 = momentData.StageMissionClearCheck;
                        TemporaryDataList.ClearWorld1 = true;
                        break;
                }


            }
            // World 2 mirrors world 1: each stage writes its own two flags back.
            if (world == 2)
            {
                switch (stage)
                {
                    case 1:
                        TemporaryDataList.ClearStaga2_1 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission2_1 = momentData.StageMissionClearCheck;
                        break;
                    case 2:
                        TemporaryDataList.ClearStaga2_2 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission2_2 = momentData.StageMissionClearCheck;
                        break;
                    case 3:
                        TemporaryDataList.ClearStaga2_3 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission2_3 = momentData.StageMissionClearCheck;
                        break;
                    case 4:
                        TemporaryDataList.ClearStaga2_4 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission2_4 = momentData.StageMissionClearCheck;
                        break;
                    case 5:
                        TemporaryDataList.ClearStaga2_5 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission2_5 = momentData.StageMissionClearCheck;
                        break;
                    // For example, world 2 stage 6 writes ClearStaga2_6 and ClearMission2_6 from
                    // the moment and then sets ClearWorld2 to true.
                    case 6:
                        TemporaryDataList.ClearStaga2_6 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission2_6 = momentData.StageMissionClearCheck;
                        TemporaryDataList.ClearWorld2 = true;
                        break;
                }


            }
            // World 3 mirrors world 1, with stage 6 setting ClearWorld3.
            if (world == 3)
            {
                switch (stage)
                {
                    case 1:
                        TemporaryDataList.ClearStaga3_1 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission3_1 = momentData.StageMissionClearCheck;
                        break;
                    case 2:
                        TemporaryDataList.ClearStaga3_2 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission3_2 = momentData.StageMissionClearCheck;
                        break;
                    case 3:
                        TemporaryDataList.ClearStaga3_3 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission3_3 = momentData.StageMissionClearCheck;
                        break;
                    case 4:
                        TemporaryDataList.ClearStaga3_4 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission3_4 = momentData.StageMissionClearCheck;
                        break;
                    case 5:
                        TemporaryDataList.ClearStaga3_5 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission3_5 = momentData.StageMissionClearCheck;
                        break;
                    case 6:
                        TemporaryDataList.ClearStaga3_6 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission3_6 = momentData.StageMissionClearCheck;
                        TemporaryDataList.ClearWorld3 = true;
                        break;
                }


            }
            // World 4 mirrors world 1, with stage 6 setting ClearWorld4.
            if (world == 4)
            {
                switch (stage)
                {
                    case 1:
                        TemporaryDataList.ClearStaga4_1 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission4_1 = momentData.StageMissionClearCheck;
                        break;
                    case 2:
                        TemporaryDataList.ClearStaga4_2 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission4_2 = momentData.StageMissionClearCheck;
                        break;
                    case 3:
                        TemporaryDataList.ClearStaga4_3 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission4_3 = momentData.StageMissionClearCheck;
                        break;
                    case 4:
                        TemporaryDataList.ClearStaga4_4 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission4_4 = momentData.StageMissionClearCheck;
                        break;
                    case 5:
                        TemporaryDataList.ClearStaga4_5 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission4_5 = momentData.StageMissionClearCheck;
                        break;
                    case 6:
                        TemporaryDataList.ClearStaga4_6 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission4_6 = momentData.StageMissionClearCheck;
                        TemporaryDataList.ClearWorld4 = true;
                        break;
                }


            }
            // World 5 mirrors world 1, with stage 6 setting ClearWorld5.
            if (world == 5)
            {
                switch (stage)
                {
                    case 1:
                        TemporaryDataList.ClearStaga5_1 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission5_1 = momentData.StageMissionClearCheck;
                        break;
                    case 2:
                        TemporaryDataList.ClearStaga5_2 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission5_2 = momentData.StageMissionClearCheck;
                        break;
                    case 3:
                        TemporaryDataList.ClearStaga5_3 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission5_3 = momentData.StageMissionClearCheck;
                        break;
                    case 4:
                        TemporaryDataList.ClearStaga5_4 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission5_4 = momentData.StageMissionClearCheck;
                        break;
                    case 5:
                        TemporaryDataList.ClearStaga5_5 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission5_5 = momentData.StageMissionClearCheck;
                        break;
                    case 6:
                        TemporaryDataList.ClearStaga5_6 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission5_6 = momentData.StageMissionClearCheck;
                        TemporaryDataList.ClearWorld5 = true;
                        break;
                }


            }
            // World 6 mirrors world 1 and is the highest world that any block handles.
            if (world == 6)
            {
                switch (stage)
                {
                    case 1:
                        TemporaryDataList.ClearStaga6_1 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission6_1 = momentData.StageMissionClearCheck;
                        break;
                    case 2:
                        TemporaryDataList.ClearStaga6_2 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission6_2 = momentData.StageMissionClearCheck;
                        break;
                    case 3:
                        TemporaryDataList.ClearStaga6_3 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission6_3 = momentData.StageMissionClearCheck;
                        break;
                    case 4:
                        TemporaryDataList.ClearStaga6_4 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission6_4 = momentData.StageMissionClearCheck;
                        break;
                    case 5:
                        TemporaryDataList.ClearStaga6_5 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission6_5 = momentData.StageMissionClearCheck;
                        break;
                    // Stage 6 of world 6 sets ClearWorld6 in the same way as the other worlds'
                    // last stages.
                    case 6:
                        TemporaryDataList.ClearStaga6_6 = momentData.StageClearCheck;
                        TemporaryDataList.ClearMission6_6 = momentData.StageMissionClearCheck;
                        TemporaryDataList.ClearWorld6 = true;
                        break;
                }
                
            }




        }
    }
}
