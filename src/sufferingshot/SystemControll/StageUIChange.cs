/*
 * Holds the stage screen's UI elements and sets them on request from StageObserve. These are the
 * HP and MP sliders, the point text, the skill cursor, a shared countdown and status text, three
 * mission icons, a three-entry pause menu, a yes/no confirmation panel and two game-over or result
 * buttons. FirstStageUISet has to run first, since it fetches the StageObserve on the same
 * GameObject and reads its StageMomentData for slider ranges, starting values and mission icons.
 * Selections are shown by coloring the chosen entry red and the others white.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;


namespace sufferingshot.SystemControll
{
    public class StageUIChange : MonoBehaviour
    {
        [SerializeField] GameObject menuPanel;
        [SerializeField] GameObject lastCheckPanel;
        [SerializeField] TextMeshProUGUI lastCheckText;
        /// <summary>
        /// Arrays are filled in the inspector. The methods below index menuList and
        /// clearMissionImage at 0..2, and lastCheckSelect and gameOverUIImage at 0..1.
        /// </summary>
        [SerializeField] Image[] menuList = new Image[3];
        [SerializeField] Image[] lastCheckSelect = new Image[2];
        [SerializeField] Slider hpSlider;
        [SerializeField] Slider mpSlider;
        [SerializeField] TextMeshProUGUI getPointText;
        [SerializeField] Image selectSkillImag;
        [SerializeField] TextMeshProUGUI countText;
        [SerializeField] Image[] clearMissionImage = new Image[3];
        [SerializeField] Image[] gameOverUIImage = new Image[2];

#pragma warning disable
        StageObserve stageObserve;
#pragma warning restore


        public void FirstStageUISet()
        {
            menuPanel.SetActive(false);
            lastCheckPanel.SetActive(false);
            stageObserve = this.gameObject.GetComponent<StageObserve>();
            // Max values are set before values, since a Slider clamps its value to the current
            // range.
            hpSlider.maxValue = stageObserve.StageMomentData.MaxHp;
            hpSlider.value = stageObserve.StageMomentData.Hp;
            mpSlider.maxValue = stageObserve.StageMomentData.MaxMp;
            mpSlider.value = stageObserve.StageMomentData.Mp;
            getPointText.text = stageObserve.StageMomentData.StageGetPoint.ToString();
            SelectSkillImageSet(0);

            // Both game-over buttons and their labels stay hidden until FirstGameOverUISet or
            // FirstStageClearText runs.
            gameOverUIImage[0].enabled = false;
            gameOverUIImage[0].GetComponentInChildren<TextMeshProUGUI>().enabled = false;
            gameOverUIImage[1].enabled = false;
            gameOverUIImage[1].GetComponentInChildren<TextMeshProUGUI>().enabled = false;
            
            // Mission icons start from the saved clear flags, so missions cleared earlier show at
            // once.
            for(int i = 0; i < 3; i++)
            { 
                if(stageObserve.StageMomentData.StageMissionClearCheck[i])
                {
                    clearMissionImage[i].enabled = true;
                }
                else
                {
                    clearMissionImage[i].enabled = false;
                }
            }
        }

        /// <summary>
        /// 3 to 1 show the digit and 0 shows GO!; any other value, such as -1 from StartCountDown,
        /// hides the text. Only FirstGameOverUISet and FirstStageClearText enable it again.
        /// </summary>
        public void CountTextChange(int count)
        {
            switch(count)
            {
                case 3:
                    countText.text = "3";
                    break;

                case 2:
                    countText.text = "2";
                    break;

                case 1:
                    countText.text = "1";
                    break;

                case 0:
                    countText.text = "GO!";
                    break;

                default:
                    countText.enabled = false;
                    break;
            }
        }

        /// <summary>
        /// The slider keeps the value within the maximum set by FirstStageUISet.
        /// </summary>
        public void PlayerHpBarUIChange(float hp) { hpSlider.value = hp; }

        public void PlayerMpBarUIChange(float mp) { mpSlider.value = mp; }

        public void ClearMissionImageSet(bool[] mission)
        {
            for (int i = 0; i < 3; i++)
            {
                if (mission[i])
                {
                    clearMissionImage[i].enabled = true;
                }
                else
                {
                    clearMissionImage[i].enabled = false;
                }
            }
        }

        public void SelectSkillImageSet(int id)
        {
            // Only ids 0 and 1 have a position; any other id leaves the image where it is.
            switch (id)
            {
                case 0:
                    selectSkillImag.rectTransform.anchoredPosition = new Vector3(-480, -25, 0);
                    break;
                case 1:
                    selectSkillImag.rectTransform.anchoredPosition = new Vector3(-480, -150, 0);
                    break;
            }
        }

        public void GetPointTextChange(int point) { getPointText.text = point.ToString(); }

        public void MenuUIActive() { menuPanel.SetActive(true); }

        public void MenuUINonActive() {  menuPanel.SetActive(false); }

        public void MenuSelectUIChange(int id)
        {
            for(int i = 0; i < 3; i++)
            {
                if (id == i)
                {
                    menuList[i].color = Color.red;
                }
                else
                {
                    menuList[i].color = Color.white;
                }
            }
        }

        public void LastCheckUIActive(int id) 
        {
           lastCheckPanel.SetActive(true);

            // 1 asks about retrying the stage; any other id, in practice menu entry 2, asks about
            // returning home.
            if (id == 1)
            {
                lastCheckText.text = "ステージやり直しますか？";
            }
            else
            {
                lastCheckText.text = "ホームに戻りますか？";
            }
        }

        public void LastCheckUINonActive() {  lastCheckPanel.SetActive(false); }

        public void LastChecSelectChange(bool set)
        {
            // true highlights the first entry (yes), false the second (no).
            if (set)
            {
                lastCheckSelect[0].color = Color.red;
                lastCheckSelect[1].color = Color.white;
            }
            else
            {
                lastCheckSelect[0].color = Color.white;
                lastCheckSelect[1].color = Color.red;
            }
        }

        public void FirstGameOverUISet()
        {
            countText.enabled = true;
            countText.text = "GAME OVER";
            // The first button starts selected, matching gameOverListId being reset to 0 in
            // StageObserve.
            gameOverUIImage[0].enabled = true;
            gameOverUIImage[0].GetComponentInChildren<TextMeshProUGUI>().enabled = true;
            gameOverUIImage[0].color = Color.red;

            gameOverUIImage[1].enabled = true;
            gameOverUIImage[1].GetComponentInChildren<TextMeshProUGUI>().enabled = true;
            gameOverUIImage[1].color= Color.white;
        }

        public void GameOverSelectUI(int id)
        {
            // 0 highlights the first button (retry in GameOverAcceptCheck); any other id
            // highlights the second.
            if(id == 0) 
            {
                gameOverUIImage[0].color = Color.red;
                gameOverUIImage[1].color = Color.white;
            }
            else 
            {
                gameOverUIImage[0].color = Color.white;
                gameOverUIImage[1].color = Color.red;
            }
        }

        public void FirstStageClearText()
        {
            countText.enabled = true;
            countText.text = "CLEAR";
            // After a clear only the second button is shown, already highlighted; the first stays
            // hidden from FirstStageUISet onward.
            gameOverUIImage[1].enabled = true;
            gameOverUIImage[1].GetComponentInChildren<TextMeshProUGUI>().enabled = true;
            gameOverUIImage[1].color = Color.red;
        }
    }
}
