/*
 * Drives the title screen's load menu over four save slots. Start asks DataBaseChangeData, one
 * slot at a time, whether the slot holds data, and shows each slot's date text through the
 * TitleUIChange on the same GameObject. TitleObserver then moves the selection and opens the
 * confirmation panel only for a slot that has data. It then calls DataLoadSet, which hands the
 * slot to SaveListChangeTempData and loads scene 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using sufferingshot.DataBase;


namespace sufferingshot.SystemControll
{
    public class LoadTitleObsever : MonoBehaviour
    {
        /// <summary>
        /// One flag per slot, filled in Start; the index matches dataId.
        /// </summary>
        bool[] dataExist = new bool[4];
        TitleUIChange uIChange;
        /// <summary>
        /// Selected slot, 0 to 3; nothing resets it, so reopening the panel returns to the last
        /// slot.
        /// </summary>
        int dataId;

        // Start is called before the first frame update
        void Start()
        {
            // Must be fetched before SaveDataTextSetting, which writes through it.
            uIChange = GetComponent<TitleUIChange>();
            SaveDataTextSetting();

        }

        private void SaveDataTextSetting()
        {
            DataBaseChangeData changData = new DataBaseChangeData();

            for(int i = 0; i < 4; i++)
            {
                SaveDataList list = changData.SaveDataTextExist(i);

                dataExist[i] = list.SaveDataExist;
                uIChange.DateTextSet(i, list.SaveDateText);
            }

        }

        public void DataLoadSet()
        {
            DataBaseChangeData changData = new DataBaseChangeData();

            changData.SaveListChangeTempData(dataId);

            SceneManager.LoadScene(1);
        }

        public void SaveLoadSelectChange(int count)
        {
            // Clamped to the four slots, so at slot 3 a +1 still gives 3 and at slot 0 a -1 gives
            // 0.
            dataId += count;

            if(dataId < 0)
            {
                dataId = 0;
            }
            else if(dataId > 3)
            {
                dataId = 3;
            }

            uIChange.LoadDataSelect(dataId);
        }

        public void LoadLastCheckSelect(bool set)
        {
             uIChange.LastCheckSelect(set);
        }

        public bool LastCheckPanellActive()
        {
            // An empty slot opens no panel and returns false, so TitleObserver keeps lastCheckMode
            // false and waits for another choice.
            if (dataExist[dataId] == true)
            {
                uIChange.LastCheckActiveSet(TitleModeSetting.LoadData);
            }

            return dataExist[dataId];
        }

        public void LastCheckPanellNonActive()
        {
            uIChange.LastCheckNonActiveSet();
        }

        public void SavePanelUIActive()
        {
            uIChange.LoadPanelFirstSet();
            uIChange.LoadDataSelect(dataId);
        }

        public void SavePanelUINonActive()
        {
            uIChange.LoadPanelNonActive();
        }
    }
}
