/*
 * Drives the home screen's visuals. It highlights the chosen entry of each menu by tinting Images
 * red, yellow or white, fills labels from the static TemporaryDataList, and shows or hides panels.
 * It keeps no game state of its own: callers pass a cursor index, flag or HomeMode, and it only
 * recolours, moves or rewrites its serialized references. On the stat-up page,
 * UpStaitSkillTextReset rebuilds every row from saved data, and UpPlayerStaitusTextUpdate and
 * UpPlayerSkillTextUpdate overwrite single rows with pending totals. The stage, title, save and
 * load confirmations all share one panel with two choice images.
 */
using sufferingshot.DataBase;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace sufferingshot.SystemControll
{
    /// <summary>
    /// Every method indexes its serialized arrays directly, so each array must be filled in the
    /// Inspector to at least the size the loops walk.
    /// </summary>
    public class HomeUIChange : MonoBehaviour
    {
        //ステータスを見れる部分
        [SerializeField]
        private TextMeshProUGUI[] statusText = new TextMeshProUGUI[9];
        /// <summary>
        /// Speed indicators indexed by TemporaryDataList.SpeedLevel 0 to 3; FirstUIDataSet tints
        /// the matching one red and the rest white.
        /// </summary>
        [SerializeField]
        private Image[] speedImage = new Image[4];
        //ステージ選択を切り替える。
        [SerializeField]
        private Image[] homeUIImage = new Image[4]; //　0.ステージを進める,1 ステータス,2 スキル,3 システム
        [SerializeField]
        private GameObject stageSelectPanel;    //ステージを進める
        [SerializeField]
        private Image WorldStaeImage; //ワールドのステージイメージ
        /// <summary>
        /// Shown by WorldStageSet after a world is loaded and hidden again by StageSelectSet once a
        /// stage tile is highlighted.
        /// </summary>
        [SerializeField]
        private Image stageCoverImage;  //ステージをカバーするイメージ
        /// <summary>
        /// For each world array, element 0 is the world banner sprite and elements 1 to 6 go to the
        /// six stage tiles, so each array needs all seven entries.
        /// </summary>
        [SerializeField]
        private Sprite[] world1Sprite = new Sprite[7];
        [SerializeField]
        private Sprite[] world2Sprite = new Sprite[7];
        [SerializeField]
        private Sprite[] world3Sprite = new Sprite[7];
        [SerializeField]
        private Sprite[] world4Sprite = new Sprite[7];
        [SerializeField]
        private Sprite[] world5Sprite = new Sprite[7];
        [SerializeField]
        private Sprite[] world6Sprite = new Sprite[7];
        /// <summary>
        /// Each tile needs a child TextMeshProUGUI, because WorldStageSet writes the stage label
        /// through GetComponentInChildren.
        /// </summary>
        [SerializeField]
        private Image[] stageSelectImage = new Image[6];
        //システム部屋を操作する。
        [SerializeField]
        private Image[] systemUIImage = new Image[3]; //0 セーブ,1 ロード,2 タイトル
        //セーブ、ロード選択
        [SerializeField]
        private Image[] dataImage = new Image[4];
        //　ステータス上昇ページ
        [SerializeField]
        private Image[] selectUpUIImage = new Image[9];
        /// <summary>
        /// UpStaitSkillTextReset fills these by index: 0 with Atk, 1 with MaxMp, 2 with Def and 3
        /// to 6 with Skill1 to Skill4.
        /// </summary>
        [SerializeField]
        private TextMeshProUGUI[] baseStaitTesxt = new TextMeshProUGUI[7];  // 0～6　ステータス上のステータス、MP,チカラ、タフネス、スキル1、スキル2、スキル3、スキル4
        [SerializeField]
        private TextMeshProUGUI[] upStaitTesxt = new TextMeshProUGUI[7];    // 0～6　ステータス上昇予定のステータス、MP,チカラ、タフネス、スキル1、スキル2、スキル3、スキル4
        /// <summary>
        /// Two arrow images. Only their y is moved, to line up with the selected stat row.
        /// </summary>
        [SerializeField]
        private Image[] playerUpSelector = new Image[2];    //ステータス上昇セレクター
        [SerializeField]
        private TextMeshProUGUI playerPointText;
        /// <summary>
        /// Shows the points the pending upgrades would cost. It is black when the saved points
        /// cover the cost and red when they do not.
        /// </summary>
        [SerializeField]
        private TextMeshProUGUI usePointText;
        [SerializeField]
        private GameObject playerUpUIPanel;

        //セーブ、ロード、戻る最終チェック画面
        [SerializeField]
        private GameObject saveLoadPanel;
        [SerializeField]
        private TextMeshProUGUI saveLoadTextSubject;
        /// <summary>
        /// A single confirmation panel reused for the stage, title, save and load prompts. Its
        /// lastChekTitleText and lastCheckImage are rewritten on each use.
        /// </summary>
        [SerializeField]
        private GameObject lastCheckObj;
        [SerializeField]
        private TextMeshProUGUI lastChekTitleText;
        [SerializeField]
        private Image[] lastCheckImage = new Image[2];
        /// <summary>
        /// Tints row id red and the other eight rows white. An id outside 0 to 8 leaves all rows
        /// white.
        /// </summary>
        public void PlayerUpSelectChange(int id)
        {
            for (int i = 0; i < 9; i++)
            {
                if (i == id)
                {
                    selectUpUIImage[i].color = Color.red;
                }
                else
                {
                    selectUpUIImage[i].color = Color.white;
                }
            }
        }
        /// <summary>
        /// Copies the y of row id onto both arrows while keeping each arrow's own x, so the arrows
        /// slide vertically beside the selected row.
        /// </summary>
        public void UpDownStaitSlect(int id)
        {
            // A Vector3 assigned to anchoredPosition drops z, so only x and y matter here.
            playerUpSelector[0].rectTransform.anchoredPosition = new Vector3(playerUpSelector[0].rectTransform.anchoredPosition.x, selectUpUIImage[id].rectTransform.anchoredPosition.y);
            playerUpSelector[1].rectTransform.anchoredPosition = new Vector3(playerUpSelector[1].rectTransform.anchoredPosition.x, selectUpUIImage[id].rectTransform.anchoredPosition.y);
        }
        public void PlayerUpUICheck(bool check)
        {
            playerUpUIPanel.SetActive(check);
        }
        public void PlayerPointTextUpdate(int point)
        {
            playerPointText.text = point.ToString();
        }
        public void UsePointTextUpdate(int point)
        {
            usePointText.text = point.ToString();
        }
        /// <summary>
        /// true means the cost is affordable (black); false marks it red.
        /// </summary>
        public void UsePointColorCheck(bool set)
        {
            if (set)
            {
                usePointText.color = Color.black;
            }
            else
            {
                usePointText.color = Color.red;
            }
        }
        /// <summary>
        /// upStait is a level total, not a stat value. Row 0 shows the level times 100, and other
        /// rows show it times 10. A level of exactly 10 shows MAX. For example, row 0 at level 3
        /// shows "+300", and row 2 at level 3 shows "+30".
        /// </summary>
        public void UpPlayerStaitusTextUpdate(int id, float upStait)
        {
            if (id == 0)
            {
                upStaitTesxt[id].text = "+" + (upStait * 100).ToString();
                if (upStait == 10)
                {
                    upStaitTesxt[id].text = "MAX";
                }
            }
            else
            {
                upStaitTesxt[id].text = "+" + (upStait * 10).ToString();
                if (upStait == 10)
                {
                    upStaitTesxt[id].text = "MAX";
                }
            }
        }
        /// <summary>
        /// Skill rows show the level itself with a plus sign, such as "+4", and show MAX at level
        /// 10.
        /// </summary>
        public void UpPlayerSkillTextUpdate(int id, int level)
        {
            upStaitTesxt[id].text = "+" + level.ToString();
            if(level == 10)
            {
                upStaitTesxt[id].text = "MAX";
            }
        }
        /// <summary>
        /// Rebuilds all seven base and pending labels from TemporaryDataList and resets the point
        /// labels to the saved points and zero used. Stat rows use the same multipliers as
        /// UpPlayerStaitusTextUpdate: AtkLevel 4 gives "+400", and MpLevel 4 gives "+40".
        /// </summary>
        public void UpStaitSkillTextReset()
        {
            baseStaitTesxt[0].text = TemporaryDataList.Atk.ToString();
            upStaitTesxt[0].text = "+" + (TemporaryDataList.AtkLevel * 100).ToString();
            if (TemporaryDataList.AtkLevel == 10)
            {
                upStaitTesxt[0].text = "MAX";
            }
            baseStaitTesxt[1].text = TemporaryDataList.MaxMp.ToString();
            upStaitTesxt[1].text = "+" + (TemporaryDataList.MpLevel * 10).ToString();
            if (TemporaryDataList.MpLevel == 10)
            {
                upStaitTesxt[1].text = "MAX";
            }
            baseStaitTesxt[2].text = TemporaryDataList.Def.ToString();
            upStaitTesxt[2].text = "+" + (TemporaryDataList.DefLevel * 10).ToString();
            if (TemporaryDataList.DefLevel == 10)
            {
                upStaitTesxt[2].text = "MAX";
            }
            // Skill rows are written here as the bare level without a plus sign. ActiveUpUI
            // overwrites them afterwards in the "+n" form.
            baseStaitTesxt[3].text = TemporaryDataList.Skill1.ToString();
            upStaitTesxt[3].text = TemporaryDataList.Skill1.ToString();
            if (TemporaryDataList.Skill1 == 10)
            {
                upStaitTesxt[3].text = "MAX";
            }
            baseStaitTesxt[4].text = TemporaryDataList.Skill2.ToString();
            upStaitTesxt[4].text = TemporaryDataList.Skill2.ToString();
            if (TemporaryDataList.Skill2 == 10)
            {
                upStaitTesxt[4].text = "MAX";
            }
            baseStaitTesxt[5].text = TemporaryDataList.Skill3.ToString();
            upStaitTesxt[5].text = TemporaryDataList.Skill3.ToString();
            if (TemporaryDataList.Skill3 == 10)
            {
                upStaitTesxt[5].text = "MAX";
            }
            baseStaitTesxt[6].text = TemporaryDataList.Skill4.ToString();
            upStaitTesxt[6].text = TemporaryDataList.Skill4.ToString();
            if (TemporaryDataList.Skill4 == 10)
            {
                upStaitTesxt[6].text = "MAX";
            }
            playerPointText.text = TemporaryDataList.Point.ToString();
            usePointText.text = 0.ToString();
        }
        public void StageSelectUIActive()
        {
            stageSelectPanel.SetActive(true);
        }
        public void StageSelectUINonActive()
        {
            stageSelectPanel.SetActive(false);
        }
        /// <summary>
        /// Loads world id 0 to 5. It sets the banner sprite and a per-world tint, then fills the
        /// six tiles with sprites 1 to 6 and labels "world-stage". Any other id falls through the
        /// default and leaves the images unchanged, but the cover is still enabled.
        /// </summary>
        public void WorldStageSet(int id)
        {
            switch (id)
            {
                default:
                    break;
                case 0:
                    WorldStaeImage.sprite = world1Sprite[0];
                    WorldStaeImage.color = Color.green;
                    for (int i = 1; i < 7; i++)
                    {
                        stageSelectImage[i-1].sprite = world1Sprite[i];
                        stageSelectImage[i-1].GetComponentInChildren<TextMeshProUGUI>().text = "1-" + i.ToString();
                        // The sixth tile is first labelled like the others, such as "1-6", and is
                        // then overwritten with the boss label.
                        if (i == 6)
                        {
                            stageSelectImage[5].GetComponentInChildren<TextMeshProUGUI>().text = "ボス";
                        }
                    }
                    break;
                case 1:
                    WorldStaeImage.sprite = world2Sprite[0];
                    WorldStaeImage.color = Color.blue;
                    for (int i = 1; i < 7; i++)
                    {
                        stageSelectImage[i-1].sprite = world2Sprite[i];
                        stageSelectImage[i-1].GetComponentInChildren<TextMeshProUGUI>().text = "2-" + i.ToString();
                        if (i == 6)
                        {
                            stageSelectImage[5].GetComponentInChildren<TextMeshProUGUI>().text = "ボス";
                        }
                    }
                    break;
                case 2:
                    WorldStaeImage.sprite = world3Sprite[0];
                    WorldStaeImage.color = Color.red;
                    for (int i = 1; i < 7; i++)
                    {
                        stageSelectImage[i-1].sprite = world3Sprite[i];
                        stageSelectImage[i-1].GetComponentInChildren<TextMeshProUGUI>().text = "3-" + i.ToString();
                        if (i == 6)
                        {
                            stageSelectImage[5].GetComponentInChildren<TextMeshProUGUI>().text = "ボス";
                        }
                    }
                    break;
                case 3:
                    WorldStaeImage.sprite = world4Sprite[0];
                    WorldStaeImage.color = Color.yellow;
                    for (int i = 1; i < 7; i++)
                    {
                        stageSelectImage[i-1].sprite = world4Sprite[i];
                        stageSelectImage[i-1].GetComponentInChildren<TextMeshProUGUI>().text = "4-" + i.ToString();
                        if (i == 6)
                        {
                            stageSelectImage[5].GetComponentInChildren<TextMeshProUGUI>().text = "ボス";
                        }
                    }
                    break;
                case 4:
                    WorldStaeImage.sprite = world5Sprite[0];
                    WorldStaeImage.color = Color.black;
                    for (int i = 1; i < 7; i++)
                    {
                        stageSelectImage[i-1].sprite = world5Sprite[i];
                        stageSelectImage[i-1].GetComponentInChildren<TextMeshProUGUI>().text = "5-" + i.ToString();
                        if (i == 6)
                        {
                            stageSelectImage[5].GetComponentInChildren<TextMeshProUGUI>().text = "ボス";
                        }
                    }
                    break;
                case 5:
                    WorldStaeImage.sprite = world6Sprite[0];
                    WorldStaeImage.color = Color.gray;
                    for (int i = 1; i < 7; i++)
                    {
                        stageSelectImage[i-1].sprite = world6Sprite[i];
                        stageSelectImage[i-1].GetComponentInChildren<TextMeshProUGUI>().text = "6-" + i.ToString();
                        if (i == 6)
                        {
                            stageSelectImage[5].GetComponentInChildren<TextMeshProUGUI>().text = "ボス";
                        }
                    }
                    break;
            }
            // The cover hides the tiles until StageSelectSet highlights a stage.
            stageCoverImage.enabled = true;
        }
        /// <summary>
        /// Removes the cover and highlights tile id red. An id outside 0 to 5 leaves all six tiles
        /// white.
        /// </summary>
        public void StageSelectSet(int id)
        {
            stageCoverImage.enabled = false;
            for (int i = 0; i < 6; i++)
            {
                if (i == id)
                {
                    stageSelectImage[i].color = Color.red;
                }
                else
                {
                    stageSelectImage[i].color = Color.white;
                }
            }
        }
        public void StageCoverSetting(bool hasSet)
        {
            stageCoverImage.enabled = hasSet;
        }
        /// <summary>
        /// The loop starts at 1, so homeUIImage[0] is never recoloured here. An id of 0, or any id
        /// outside 1 to 3, turns items 1 to 3 white.
        /// </summary>
        public void HomeModeUIChange(int id)
        {
            for (int i = 1; i < 4; i++)
            {
                if (i == id)
                {
                    homeUIImage[i].color = Color.red;
                }
                else
                {
                    homeUIImage[i].color = Color.white;
                }
            }
        }
        /// <summary>
        /// Highlights system entry id in yellow. An id outside 0 to 2 leaves all three white, the
        /// same result as SystemModeUIReset.
        /// </summary>
        public void SystemModeUIChange(int id)
        {
            for (int i = 0; i < 3; i++)
            {
                if (i == id)
                {
                    systemUIImage[i].color = Color.yellow;
                }
                else
                {
                    systemUIImage[i].color = Color.white;
                }
            }
        }
        public void SystemModeUIReset()
        {
            for (int i = 0; i < 3; i++)
            {
                systemUIImage[i].color = Color.white;
            }
        }
        /// <summary>
        /// Writes the date string into the child label of save slot id. The slot Image must have a
        /// TextMeshProUGUI child.
        /// </summary>
        public void SaveDatetextSet(int id, string date)
        {
            dataImage[id].GetComponentInChildren<TextMeshProUGUI>().text = date;
        }
        /// <summary>
        /// Highlights one of the four save slots red. An out-of-range id leaves them all white.
        /// </summary>
        public void SaveLoadDataSelect(int id)
        {
            for (int i = 0; i < 4; i++)
            {
                if (id == i)
                {
                    dataImage[i].color = Color.red;
                }
                else
                {
                    dataImage[i].color = Color.white;
                }
            }
        }
        /// <summary>
        /// Opens the save/load panel and titles it SAVE for id 0. Any other id gives LOAD.
        /// </summary>
        public void SaveLoadPanelFirstSet(int id)
        {
            saveLoadPanel.SetActive(true);
            if (id == 0)
            {
                saveLoadTextSubject.text = "SAVE";
                return;
            }
            else
            {
                saveLoadTextSubject.text = "LOAD";
            }
        }
        public void SaveLoadPanelNonActive()
        {
            saveLoadPanel.SetActive(false);
        }
        /// <summary>
        /// Always activates the confirmation panel. Stage and System set their prompt and preselect
        /// the first choice. Home and Strengh return without touching the title or colours, so the
        /// panel shows whatever the previous prompt left there.
        /// </summary>
        public void LastCheckActiveSet(HomeMode mode)
        {
            lastCheckObj.SetActive(true);
            switch (mode)
            {
                case HomeMode.Stage:
                    lastChekTitleText.text = "ステージ進行しますか？";
                    lastCheckImage[0].color = Color.red;
                    lastCheckImage[1].color = Color.white;
                    return;
                case HomeMode.System:
                    lastChekTitleText.text = "タイトルに戻りますか？";
                    lastCheckImage[0].color = Color.red;
                    lastCheckImage[1].color = Color.white;
                    return;
                case HomeMode.Home:
                case HomeMode.Strengh:
                    return;
            }
        }
        /// <summary>
        /// id 0 asks to save, and any other id asks to load. Both preselect the first choice.
        /// </summary>
        public void SaveLoadLastCheckActiveSet(int id)
        {
            lastCheckObj.SetActive(true);
            if (id == 0)
            {
                lastChekTitleText.text = "セーブしますか？";
                lastCheckImage[0].color = Color.red;
                lastCheckImage[1].color = Color.white;
            }
            else
            {
                lastChekTitleText.text = "ロードしますか？";
                lastCheckImage[0].color = Color.red;
                lastCheckImage[1].color = Color.white;
            }
        }
        public void LastCheckNonActiveSet()
        {
            lastCheckObj.SetActive(false);
        }
        /// <summary>
        /// true highlights the first choice and false the second; exactly one is red afterwards.
        /// </summary>
        public void LastCheckSelect(bool check)
        {
            if (check)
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
        /// <summary>
        /// Fills the nine summary labels from TemporaryDataList: HP, MP, attack, defence, four
        /// skills and points. It then marks the current speed level. A SpeedLevel outside 0 to 3
        /// leaves every speed indicator white.
        /// </summary>
        public void FirstUIDataSet()
        {
            statusText[0].text = TemporaryDataList.MaxHp.ToString();
            statusText[1].text = TemporaryDataList.MaxMp.ToString();
            statusText[2].text = TemporaryDataList.Atk.ToString();
            statusText[3].text = TemporaryDataList.Def.ToString();
            statusText[4].text = TemporaryDataList.Skill1.ToString();
            statusText[5].text = TemporaryDataList.Skill2.ToString();
            statusText[6].text = TemporaryDataList.Skill3.ToString();
            statusText[7].text = TemporaryDataList.Skill4.ToString();
            statusText[8].text = TemporaryDataList.Point.ToString();
            for (int i = 0; i < 4; i++)
            {
                if (TemporaryDataList.SpeedLevel == i)
                {
                    speedImage[i].color = Color.red;
                }
                else
                {
                    speedImage[i].color = Color.white;
                }
            }
        }
    }
}
