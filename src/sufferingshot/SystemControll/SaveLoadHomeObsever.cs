/*
 * Keeps the home screen's four save slots in step with stored data and with the HomeUIChange panel
 * on the same GameObject. Start reads every slot's existence flag and date text through
 * DataBaseChangeData. After that, a cursor dataId, clamped to 0..3, picks the slot that saving,
 * loading and the confirmation panel act on. SavePanelUIActive chooses save or load mode, and that
 * mode decides whether LastCheckPanellActive opens the confirmation. Saving refreshes only the
 * chosen slot's flag and text from the returned entry, while loading hands the slot to
 * DataBaseChangeData and reloads build scene 1.
 */
using UnityEngine;
using OriginalInterface;
using DG.Tweening;
using TMPro;

namespace sufferingshot.SystemControll
{
    public class SaveLoadHomeObsever : MonoBehaviour
    {
        private HomeUIChange uIChange = default;

        /// <summary>
        /// Slot cursor shared by save, load and the confirmation. It is not reset when the panel
        /// closes, so reopening starts on the last slot used.
        /// </summary>
        private int dataId = 0;
        /// <summary>
        /// One existence flag per slot, filled at Start and refreshed for a slot after it is saved.
        /// </summary>
        private bool[] dataExist = new bool[4];
        /// <summary>
        /// Set together with loadMode by SavePanelUIActive, so at most one is true. Both false
        /// means no panel is open, and LastCheckPanellActive then shows nothing.
        /// </summary>
        private bool saveMode = false;
        private bool loadMode = false;

        void Start()
        {
            uIChange = this.GetComponent<HomeUIChange>();
            SaveDataTextSetting();
        }

        /// <summary>
        /// データの存在を確認してテキストを変更
        /// </summary>
        private void SaveDataTextSetting()
        {
            DataBaseChangeData dataBaseChange = new DataBaseChangeData();

            // Four slots, matching the size of dataExist and the 0..3 clamp in
            // SaveLoadSelectChange.
            for (int i = 0; i < 4; i++)
            {
                DataBase.SaveDataList data = dataBaseChange.SaveDataTextExist(i);
                dataExist[i] = data.SaveDataExist;
                uIChange.SaveDatetextSet(i, data.SaveDateText);
            }
        }

        /// <summary>
        /// データのセーブ
        /// </summary>
        public void DataSaveSet()
        {
            DataBaseChangeData dataBaseChange = new DataBaseChangeData();
            DataBase.SaveDataList data = dataBaseChange.TempChangeSaveData(dataId);
            // Only the saved slot is refreshed; the other slots keep the flags read at Start or at
            // their own last save.
            dataExist[dataId] = data.SaveDataExist;
            uIChange.SaveDatetextSet(dataId, data.SaveDateText);
        }

        /// <summary>
        /// データのロード
        /// </summary>
        public void DataLoadSet()
        {
            DataBaseChangeData dataBaseChange = new DataBaseChangeData();
            dataBaseChange.SaveListChangeTempData(dataId);
            UnityEngine.SceneManagement.SceneManager.LoadScene(1);//Home 1
        }

        /// <summary>
        /// セーブロードの場所を指定
        /// </summary>
        /// <param name="count"></param>
        public void SaveLoadSelectChange(int count)
        {
            // count is a relative step of any size. From slot 3 a step of +1 gives 4, which is
            // clamped back to 3; from slot 1 a step of -5 clamps to 0.
            dataId += count;

            if(dataId < 0)
            {
                dataId = 0;
            }
            else if(dataId > 3)
            {
                dataId = 3;
            }
            uIChange.SaveLoadDataSelect(dataId);
        }

        public void SaveLoadLastCheckSelect(bool set)
        {
            uIChange.LastCheckSelect(set);
        }

        /// <summary>
        /// The return value is the selected slot's flag in every mode. In save mode the
        /// confirmation opens even on an empty slot; in load mode an empty slot opens nothing and
        /// false comes back.
        /// </summary>
        public bool LastCheckPanellActive()
        {
            if (saveMode) { uIChange.SaveLoadLastCheckActiveSet(0); }
            else if (loadMode) 
            {
                if (dataExist[dataId]) 
                {
                    uIChange.SaveLoadLastCheckActiveSet(1);
                }
            }

            return dataExist[dataId];
        }


        public void LastCheckPanellNonActive()
        {
            uIChange.LastCheckNonActiveSet();
        }

        public void SavePanelUIActive(int id)
        {
            // id 0 means save mode and any other id means load mode. Both paths reselect the
            // stored dataId so the highlight matches the cursor.
            if (id == 0)
            {
                saveMode = true;
                loadMode = false;
                uIChange.SaveLoadPanelFirstSet(id);
                uIChange.SaveLoadDataSelect(dataId);
                return;
            }
            saveMode = false;
            loadMode = true;
            uIChange.SaveLoadPanelFirstSet(id);
            uIChange.SaveLoadDataSelect(dataId);
        }

        public void SavePanelUINonActive(int id)
        {
            // Clearing both modes makes LastCheckPanellActive show nothing until a panel is opened
            // again.
            saveMode = false;
            loadMode = false;
            uIChange.SaveLoadPanelNonActive();
        }
    }
}
