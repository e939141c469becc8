/*
 * Runs the title screen's options panel, whose six rows are chosen by itemId: 0 resolution, 1
 * fullscreen, 2 BGM volume, 3 SE volume, 4 credits and 5 close. FirstOptionSet builds a fresh
 * MomentDataList from stored options and draws it. It must run before OptionDataChanges or
 * OptionNonActive, which read momentData. Left and right edits change the screen or the AudioMixer
 * at once. Only OptionNonActive on row 5 hands the edited copy back through DataBaseChangeData.
 */
using UnityEngine;
using UnityEngine.Audio;
using sufferingshot.DataBase;


namespace sufferingshot.SystemControll
{
    public class OptionObsever : MonoBehaviour
    {
        TitleUIChange uIChange;
        /// <summary>
        /// Working copy of the options while the panel is open; it is created by FirstOptionSet.
        /// </summary>
        MomentDataList momentData;
        /// <summary>
        /// Mixer whose exposed parameters BGMVol and SEVol receive volumes; OptionDataChanges keeps
        /// them within -80..0.
        /// </summary>
        [SerializeField]AudioMixer audioMixer;
        /// <summary>
        /// width and height hold the current resolution so the fullscreen row can reapply it
        /// unchanged.
        /// </summary>
        int itemId,width,height;
        /// <summary>
        /// Whether the credits image is shown; FirstOptionSet resets it to hidden.
        /// </summary>
        bool creditMode;

        // Start is called before the first frame update
        void Start()
        {
            uIChange = GetComponent<TitleUIChange>();

            // Keeps the panel hidden until TitleObserver opens it through FirstOptionSet.
            uIChange.OptionPanelActiveCheck(false);
        }

        public void SetBGMVol(float volume)
        {
            audioMixer.SetFloat("BGMVol",volume);
        }

        public void SetSEVol(float volume)
        {
            audioMixer.SetFloat("SEVol",volume);
        }

        public void OptionDataChanges(bool plus)
        {
            switch (itemId)
            {
                // Right picks 1920x1080 (ScreenId 1) and left picks 1280x720 (ScreenId 0), both at
                // 60 Hz; pressing the same way again reapplies the same mode.
                case 0://解像度
                    if (plus == true)
                    {
                        momentData.ScreenId = 1;
                        width = 1920;
                        height = 1080;

                        // Uses the panel's own fullscreen choice, so a change made on this panel is kept.
                        Screen.SetResolution(width, height,momentData.FullScreenCheck,60);
                    }
                    else
                    {
                        momentData.ScreenId = 0;
                        width = 1280;
                        height = 720;

                        Screen.SetResolution(width, height, momentData.FullScreenCheck, 60);
                    }

                    uIChange.ResolutionChange(momentData.ScreenId);

                    break;

                // Keeps the current width and height and only switches between fullscreen and
                // windowed.
                case 1://フルスクリーン
                    if (plus == true)
                    {
                        momentData.FullScreenCheck = true;

                        Screen.SetResolution(width, height, momentData.FullScreenCheck, 60);
                    }
                    else
                    {
                        momentData.FullScreenCheck = false;

                        Screen.SetResolution(width, height, momentData.FullScreenCheck, 60);
                    }

                    uIChange.FullScreanChange(momentData.FullScreenCheck);
                    break;

                // Steps of 2.5 are clamped to -80..0: from -2.5, right gives 0 and another right
                // stays at 0; from -80, 32 rights reach 0.
                case 2://Bgm
                    if (plus == true)
                    {
                        momentData.AudioBgm += 2.5f;
                        if (momentData.AudioBgm > 0)
                        {
                            momentData.AudioBgm = 0;
                        }
                    }
                    else
                    {
                        momentData.AudioBgm -= 2.5f;
                        if (momentData.AudioBgm < -80)
                        {
                            momentData.AudioBgm = -80;
                        }
                    }
                    // The UI receives the value shifted by 80, so -80..0 shows as 0..80 on the
                    // slider.
                    SetBGMVol(momentData.AudioBgm);
                    uIChange.BgmDatChange(BgmSeDataUIChange(momentData.AudioBgm));
                    break;

                // Same 2.5-step, -80..0 rule as BGM, applied to the SEVol parameter.
                case 3://se
                    if (plus == true)
                    {
                        momentData.AudioSe += 2.5f;
                        if (momentData.AudioSe > 0)
                        {
                            momentData.AudioSe = 0;
                        }
                    }
                    else
                    {
                        momentData.AudioSe -= 2.5f;
                        if (momentData.AudioSe < -80)
                        {
                            momentData.AudioSe = -80;
                        }
                    }
                    SetSEVol(momentData.AudioSe);
                    uIChange.SeDatChange(BgmSeDataUIChange(momentData.AudioSe));
                    break;
            }

        }

        public void OptionItemSelect(int count)
        {
            // Clamped to 0..5, the six option rows, with no wrap from the last row to the first.
            itemId += count;

            if(itemId < 0)
            {
                itemId = 0;
            }
            else if(itemId > 5)
            {
                itemId = 5;
            }

            uIChange.OptionItemSelectchange(itemId);
        }

        /// <summary>
        /// Shifts -80..0 to 0..80 for the sliders; for example, -20 becomes 60, which TitleUIChange
        /// shows as 75%.
        /// </summary>
        float BgmSeDataUIChange(float data)
        {
            return data + 80;
        }

        public void FirstOptionSet()
        {
            momentData = new MomentDataList();
            DataBaseChangeData changData = new DataBaseChangeData();

            changData.OptionDataReadMoment(momentData);
            // Each opening starts on the resolution row with credits hidden.
            itemId = 0;
            creditMode = false;

            // Uses the same 0/1 mapping as row 0; any other ScreenId leaves width and height as
            // they were.
            if(momentData.ScreenId == 0)
            {
                width= 1280;
                height = 720;
            }
            else if (momentData.ScreenId == 1)
            {
                width = 1920;
                height = 1080;
            }

            uIChange.ResolutionChange(momentData.ScreenId);
            uIChange.FullScreanChange(momentData.FullScreenCheck);
            uIChange.BgmDatChange(BgmSeDataUIChange(momentData.AudioBgm));
            uIChange.SeDatChange(BgmSeDataUIChange(momentData.AudioSe));

            uIChange.OptionItemSelectchange(itemId);
            uIChange.CrediImageActiveCheck(creditMode);
            // The panel is shown last, after every control holds the loaded values.
            uIChange.OptionPanelActiveCheck(true);
        }

        public void CreditModeChange()
        {
            // Only the credits row toggles; Accept on any other row does nothing here.
            if(itemId == 4)
            {
                creditMode = !creditMode;

                uIChange.CrediImageActiveCheck(creditMode);
            }
        }

        public bool OptionNonActive()
        {
            bool set = false;

            // Only the close row writes momentData back through OptonDataWriteTempChange and hides
            // the panel; true tells TitleObserver to return to Normal.
            if (itemId == 5)
            {
                DataBaseChangeData changData = new DataBaseChangeData();

                changData.OptonDataWriteTempChange(momentData);
                uIChange.OptionPanelActiveCheck(false);
                set = true;
            }

            return set;

        }

    }
}
