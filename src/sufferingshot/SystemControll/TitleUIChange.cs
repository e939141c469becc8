/*
 * Holds the title screen's UI references from the Inspector and exposes small setters that
 * TitleObserver, LoadTitleObsever and OptionObsever call; it keeps no state beyond those
 * references. Selection is shown by color: the chosen entry turns red and the rest turn white, or
 * black for option rows. The loops assume fixed counts: four menu images, four slot images, six
 * option texts and two yes/no images.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using sufferingshot.DataBase;

namespace sufferingshot.SystemControll
{
    public class TitleUIChange : MonoBehaviour
    {
        /// <summary>
        /// Main menu entries, indexed by TitleObserver's selectEachId.
        /// </summary>
        [SerializeField] Image[] eachFuncImage = new Image[4];
        /// <summary>
        /// Save slot images; each needs a TextMeshProUGUI child for DateTextSet.
        /// </summary>
        [SerializeField] Image[] dataImage = new Image[4];
        [SerializeField] GameObject loadPanel;
        [SerializeField] GameObject optionPane;
        [SerializeField] TextMeshProUGUI[] optionItemTexts = new TextMeshProUGUI[6];
        [SerializeField] TextMeshProUGUI resolutionText;
        [SerializeField] TextMeshProUGUI fullModeText;        
        [SerializeField] Slider bgmSlder;
        [SerializeField] Slider seSlder;
        [SerializeField] TextMeshProUGUI bgmText;
        [SerializeField] TextMeshProUGUI seText;
        [SerializeField] GameObject creditPanel;
        [SerializeField] GameObject lastCheckObj;
        [SerializeField] TextMeshProUGUI lastChekTitleText;
        /// <summary>
        /// Index 0 is yes and index 1 is no.
        /// </summary>
        [SerializeField] Image[] lastCheckImage = new Image[2];

        public void OptionPanelActiveCheck(bool set)
        {
            optionPane.SetActive(set);
        }

        public void OptionItemSelectchange(int id)
        {
            for (int i = 0; i < 6; i++)
            {
                if (id == i)
                {
                    optionItemTexts[i].color = Color.red;
                }
                else
                {
                    optionItemTexts[i].color = Color.black;
                }
            }
        }

        public void ResolutionChange(int id)
        {
            // Ids other than 0 and 1 leave the previous text.
            switch (id)
            {
                case 0:
                    resolutionText.text = "1280*720";
                    break;

                case 1:
                    resolutionText.text = "1920*1080";
                    break;
            }

        }

        public void FullScreanChange(bool set)
        {
            if(set == true)
            {
                fullModeText.text = "FULL";
            }
            else
            {
                fullModeText.text = "WINDOW";
            }
        }

        public void BgmDatChange(float data)
        {
            // Expects the 0..80 value from OptionObsever; for example, 60 puts the slider at 60
            // and shows 60/80*100 = 75%.
            bgmSlder.maxValue = 80;
            bgmSlder.value = data;

            if (data != 0)
            {
                data /= 80;

                data *= 100;
            }
            else
            {
                data = 0;
            }

            // "f0" rounds to a whole number, so 41 (51.25%) shows as 51%.
            bgmText.text = data.ToString("f0") + "%";
        }

        public void SeDatChange(float data)
        {
            seSlder.maxValue = 80;
            seSlder.value = data;

            // Same 0..80-to-percent conversion as BgmDatChange, applied to the SE slider.
            if (data != 0)
            {
                data /= 80;

                data *= 100;
            }
            else
            {
                data = 0;
            }

            seText.text = data.ToString("f0") + "%";
        }

        public void CrediImageActiveCheck(bool set)
        {
            creditPanel.SetActive(set);
        }

        //ここから追加要素
        //ロードデータ決まり機能
        public void LoadDataSelect(int id)
        {
            // An id outside 0..3 leaves every slot white.
            for(int i = 0; i < 4; i++)
            {
                if(id == i)
                {
                    dataImage[i].color = Color.red;
                }
                else
                {
                    dataImage[i].color = Color.white;
                }
            }
        }

        //ロードの画面を初期化
        public void LoadPanelFirstSet()
        {
            loadPanel.SetActive(true);
        }

        //ロードの画面を非アクティブ
        public void LoadPanelNonActive()
        {
            loadPanel.SetActive(false);
        }

        //決定の有無を表示
        public void LastCheckActiveSet(TitleModeSetting mode)
        {
            // The panel is shown for every mode, but only Start, LoadData and End set a question;
            // Option and Normal keep the last text.
            lastCheckObj.SetActive(true);

            switch (mode)
            {
                case TitleModeSetting.Start:
                    lastCheckObj.SetActive(true);
                    // Start asks whether to begin a new game, LoadData asks whether to load data,
                    // and End asks whether to quit.
                    lastChekTitleText.text = "始めからゲームスタートしますか？";
                    break;

                case TitleModeSetting.LoadData:
                    lastCheckObj.SetActive(true);
                    lastChekTitleText.text = "ゲームデータを読み込みますか？";
                    break;

                case TitleModeSetting.Option:
                    lastCheckObj.SetActive(true);
                    break;

                case TitleModeSetting.End:
                    lastCheckObj.SetActive(true);
                    lastChekTitleText.text = "ゲーム終了しますか？";
                    break;

            }
        }

        //画面を非アクティブ
        public void LastCheckNonActiveSet()
        {
            lastCheckObj.SetActive(false);
        }

        //ラストチェックでのはいといいえの切り替え
        public void LastCheckSelect(bool check)
        {
            // true highlights yes (index 0) and false highlights no (index 1).
            if(check == true)
            {
                lastCheckImage[0].color = Color.red;
                lastCheckImage[1].color = Color.white;
            }
            else
            {
                lastCheckImage[0].color = Color.white;
                lastCheckImage[1].color = Color.red;
            }
        }

        //タイトルでの機能選択
        public void SelectEachImageChange(int id)
        {
            for(int i = 0; i < 4; i++)
            {
                if (i == id)
                {
                    eachFuncImage[i].color = Color.red;
                }
                else
                {
                    eachFuncImage[i].color = Color.white;
                }
            }
        }

        //初期化
        public void FirstTitleUIsetting(int id)
        {
            // Hides the load and yes/no panels; OptionObsever's Start hides the options panel
            // instead.
            loadPanel.SetActive(false);
            lastCheckObj.SetActive(false);

            // Same highlighting as SelectEachImageChange.
            for (int i = 0; i < 4; i++)
            {
                if (i == id)
                {
                    eachFuncImage[i].color = Color.red;
                }
                else
                {
                    eachFuncImage[i].color = Color.white;
                }
            }
        }

        //データの中身の表示
        public void DateTextSet(int id,string date)
        {
            // Writes into the first TextMeshProUGUI under the image for slot id; id must be 0..3.
            dataImage[id].GetComponentInChildren<TextMeshProUGUI>().text = date;
        }
    }
}
