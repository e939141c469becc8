/*
 * Runs the stat-upgrade page on top of a HomeUIChange on the same GameObject. Pending level
 * increases and their point cost accumulate in a MomentDataList and are compared against the saved
 * levels and points in TemporaryDataList. The changes are passed to DataBaseChangeData only when
 * accepted. Cursor rows 0 to 2 are stats and 3 to 6 are skills, row 7 accepts and row 8 discards.
 * momentData is created only in ActiveUpUI and UpStatusReset, so the step and accept calls depend
 * on ActiveUpUI having run first.
 */
using sufferingshot.DataBase;
using UnityEngine;

namespace sufferingshot.SystemControll
{
    public class PlayerUpObsever : MonoBehaviour
    {
        /// <summary>
        /// Fetched in Start from the same GameObject; every UI change goes through it.
        /// </summary>
        private HomeUIChange uIChange;
        /// <summary>
        /// Holds only the increments and cost chosen since the page was opened or last reset, never
        /// the saved levels.
        /// </summary>
        private MomentDataList momentData;
        /// <summary>
        /// Cursor row, kept within 0 to 8 by SelectorSet and set back to 0 on open or reset.
        /// </summary>
        private int upUIID;
        /// <summary>
        /// Cost per level for the stat rows 0 to 2. Skill rows 3 to 6 use skillusePoint.
        /// </summary>
        private int staitUsePoint = 10000;
        private int skillusePoint = 30000;
        /// <summary>
        /// Caps the saved level plus the pending level, not the pending increment alone.
        /// </summary>
        private int maxLevel = 10;
        /// <summary>
        /// Hides the upgrade panel at scene start. GetComponent requires HomeUIChange on this
        /// GameObject.
        /// </summary>
        void Start()
        {
            uIChange = GetComponent<HomeUIChange>();
            uIChange.PlayerUpUICheck(false);
        }
        /// <summary>
        /// count is a step, usually +1 or -1, and the cursor is clamped to rows 0 to 8. Rows 7 and 8
        /// have no arrow position, so the arrows stay on the last stat row.
        /// </summary>
        public void SelectorSet(int count)
        {
            // For example, at row 8 a step of +1 gives 9, which is clamped back to 8. At row 0 a
            // step of -1 is clamped to 0.
            upUIID = upUIID + count;
            if(upUIID < 0)
            {
                upUIID = 0;
            }
            else if(upUIID > 8)
            {
                upUIID = 8;
            }

            if (upUIID < 7)
            {
                uIChange.PlayerUpSelectChange(upUIID);
                uIChange.UpDownStaitSlect(upUIID);
            }
            else
            {
                uIChange.PlayerUpSelectChange(upUIID);
            }
        }
        /// <summary>
        /// Only rows 7 and 8 react to the accept key. On stat rows this does nothing, because
        /// levels change through UpStaitSkill and DownStaitSkill.
        /// </summary>
        public void UpAcceptKeyCheck()
        {
            if (upUIID == 7)
            {
                StatusUpAccept();
            }
            else if(upUIID == 8)
            {
                UpStatusReset();
            }
        }
        /// <summary>
        /// Adds one pending level to the selected row and its cost to UsePoint. If saved plus
        /// pending would exceed maxLevel, the increment is undone and costs nothing. Points are not
        /// checked here: the cost may exceed what is owned, and PointUseCheck only turns it red.
        /// </summary>
        public void UpStaitSkill()
        {
            int point = 0;
            switch (upUIID)
            {
                case 0:
                    momentData.AtkLevel++;
                    point = staitUsePoint;
                    // For example, a saved AtkLevel of 9 with pending 1 is at 10. The next press
                    // makes 11, which is rolled back, so the label stays MAX and UsePoint is
                    // unchanged.
                    if (TemporaryDataList.AtkLevel + momentData.AtkLevel > maxLevel)
                    {
                        momentData.AtkLevel--;
                        point = 0;
                    }
                    // The label shows the combined level, so the player sees the result rather
                    // than the increment.
                    uIChange.UpPlayerStaitusTextUpdate(upUIID, TemporaryDataList.AtkLevel + momentData.AtkLevel);
                    break;
                case 1:
                    momentData.MpLevel++;
                    point = staitUsePoint;
                    if (TemporaryDataList.MpLevel + momentData.MpLevel > maxLevel)
                    {
                        momentData.MpLevel--;
                        point = 0;
                    }
                    uIChange.UpPlayerStaitusTextUpdate(upUIID, TemporaryDataList.MpLevel + momentData.MpLevel);
                    break;
                case 2:
                    momentData.DefLevel++;
                    point = staitUsePoint;
                    if (TemporaryDataList.DefLevel + momentData.DefLevel > maxLevel)
                    {
                        momentData.DefLevel--;
                        point = 0;
                    }
                    uIChange.UpPlayerStaitusTextUpdate(upUIID, TemporaryDataList.DefLevel + momentData.DefLevel);
                    break;
                case 3:
                    momentData.Skill1++;
                    point = skillusePoint;
                    if(TemporaryDataList.Skill1 + momentData.Skill1 > maxLevel)
                    {
                        momentData.Skill1--;
                        point = 0;
                    }
                    uIChange.UpPlayerSkillTextUpdate(upUIID, TemporaryDataList.Skill1 + momentData.Skill1);
                    break;
                case 4:
                    momentData.Skill2++;
                    point = skillusePoint;
                    if (TemporaryDataList.Skill2 + momentData.Skill2 > maxLevel)
                    {
                        momentData.Skill2--;
                        point = 0;
                    }
                    uIChange.UpPlayerSkillTextUpdate(upUIID, TemporaryDataList.Skill2 + momentData.Skill2);
                    break;
                case 5:
                    momentData.Skill3++;
                    point = skillusePoint;
                    if (TemporaryDataList.Skill3 + momentData.Skill3 > maxLevel)
                    {
                        momentData.Skill3--;
                        point = 0;
                    }
                    uIChange.UpPlayerSkillTextUpdate(upUIID, TemporaryDataList.Skill3 + momentData.Skill3);
                    break;
                case 6:
                    momentData.Skill4++;
                    point = skillusePoint;
                    if (TemporaryDataList.Skill4 + momentData.Skill4 > maxLevel)
                    {
                        momentData.Skill4--;
                        point = 0;
                    }
                    uIChange.UpPlayerSkillTextUpdate(upUIID, TemporaryDataList.Skill4 + momentData.Skill4);
                    break;
                // On rows 7 and 8 point stays 0, so UsePoint is only redisplayed.
                default:
                    break;
            }

            momentData.UsePoint += point;
            uIChange.UsePointTextUpdate(momentData.UsePoint);
            PointUseCheck();
        }
        /// <summary>
        /// Removes one pending level and refunds its cost. Pending levels floor at 0, so saved
        /// levels can never be lowered from this page.
        /// </summary>
        public void DownStaitSkill()
        {
            int point = 0;
            switch (upUIID)
            {
                case 0:
                    momentData.AtkLevel--;
                    point = staitUsePoint;
                    if (momentData.AtkLevel < 0)
                    {
                        momentData.AtkLevel = 0;
                        point = 0;
                    }
                    uIChange.UpPlayerStaitusTextUpdate(upUIID, TemporaryDataList.AtkLevel + momentData.AtkLevel);
                    break;
                case 1:
                    momentData.MpLevel--;
                    point = staitUsePoint;
                    if (momentData.MpLevel < 0)
                    {
                        momentData.MpLevel = 0;
                        point = 0;
                    }
                    uIChange.UpPlayerStaitusTextUpdate(upUIID, TemporaryDataList.MpLevel + momentData.MpLevel);
                    break;
                case 2:
                    momentData.DefLevel--;
                    point = staitUsePoint;
                    if (momentData.DefLevel < 0)
                    {
                        momentData.DefLevel = 0;
                        point = 0;
                    }
                    uIChange.UpPlayerStaitusTextUpdate(upUIID, TemporaryDataList.DefLevel + momentData.DefLevel);
                    break;
                case 3:
                    momentData.Skill1--;
                    point = skillusePoint;
                    if (momentData.Skill1 < 0)
                    {
                        momentData.Skill1 = 0;
                        point = 0;
                    }
                    uIChange.UpPlayerSkillTextUpdate(upUIID, TemporaryDataList.Skill1 + momentData.Skill1);
                    break;
                case 4:
                    momentData.Skill2--;
                    point = skillusePoint;
                    if (momentData.Skill2 < 0)
                    {
                        momentData.Skill2 = 0;
                        point = 0;
                    }
                    uIChange.UpPlayerSkillTextUpdate(upUIID, TemporaryDataList.Skill2 + momentData.Skill2);
                    break;
                case 5:
                    momentData.Skill3--;
                    point = skillusePoint;
                    if (momentData.Skill3 < 0)
                    {
                        momentData.Skill3 = 0;
                        point = 0;
                    }
                    uIChange.UpPlayerSkillTextUpdate(upUIID, TemporaryDataList.Skill3 + momentData.Skill3);
                    break;
                case 6:
                    momentData.Skill4--;
                    point = skillusePoint;
                    if (momentData.Skill4 < 0)
                    {
                        momentData.Skill4 = 0;
                        point = 0;
                    }
                    uIChange.UpPlayerSkillTextUpdate(upUIID, TemporaryDataList.Skill4 + momentData.Skill4);
                    break;
                default:
                    break;
            }

            momentData.UsePoint -= point;
            // A guard so the displayed cost never goes negative, even if refunds exceed what was
            // added.
            if (momentData.UsePoint < 0)
            {
                momentData.UsePoint = 0;
            }
            uIChange.UsePointTextUpdate(momentData.UsePoint);
            PointUseCheck();
        }
        /// <summary>
        /// Compares the pending cost with the saved points to colour the cost label. It does not
        /// block anything by itself.
        /// </summary>
        private void  PointUseCheck()
        {
            if(TemporaryDataList.Point >= momentData.UsePoint)
            {
                uIChange.UsePointColorCheck(true);
            }
            else
            {
                uIChange.UsePointColorCheck(false);
            }
        }
        /// <summary>
        /// Commits only when the saved points cover the cost and something is pending, so an empty
        /// or unaffordable accept does nothing. The pending data is handed to DataBaseChangeData,
        /// and the page is then rebuilt from TemporaryDataList with a fresh MomentDataList.
        /// </summary>
        private void StatusUpAccept()
        {
            if(TemporaryDataList.Point >= momentData.UsePoint && momentData.UsePoint != 0)
            {
                DataBaseChangeData dataBaseChangeData = new DataBaseChangeData();
                dataBaseChangeData.MomentChangeStaitUpTemData(momentData);
                UpStatusReset();
            }
        }
        /// <summary>
        /// Discards all pending changes, returns the cursor and arrows to row 0, and refreshes the
        /// labels and cost colour from TemporaryDataList.
        /// </summary>
        private void UpStatusReset()
        {
            momentData = new MomentDataList();
            uIChange.UpStaitSkillTextReset();
            upUIID = 0;
            uIChange.PlayerUpSelectChange(upUIID);
            uIChange.UpDownStaitSlect(upUIID);
            uIChange.PlayerPointTextUpdate(TemporaryDataList.Point);
            uIChange.UsePointTextUpdate(0);
            PointUseCheck();
        }
        /// <summary>
        /// Opens the page with nothing pending. UpStaitSkillTextReset runs first, and the seven
        /// rows are then rewritten so skill rows use the "+n" form. For example, Skill1 at 2 is
        /// first written as "2" and then as "+2".
        /// </summary>
        public void ActiveUpUI()
        {
            momentData = new MomentDataList();
            uIChange.PlayerUpUICheck(true);
            uIChange.UpStaitSkillTextReset();
            upUIID = 0;
            uIChange.PlayerUpSelectChange(upUIID);
            uIChange.UpDownStaitSlect(upUIID);
            uIChange.PlayerPointTextUpdate(TemporaryDataList.Point);
            uIChange.UsePointTextUpdate(0);
            uIChange.UpPlayerStaitusTextUpdate(0, TemporaryDataList.AtkLevel);
            uIChange.UpPlayerStaitusTextUpdate(1, TemporaryDataList.MpLevel);
            uIChange.UpPlayerStaitusTextUpdate(2, TemporaryDataList.DefLevel);
            uIChange.UpPlayerSkillTextUpdate(3, TemporaryDataList.Skill1);
            uIChange.UpPlayerSkillTextUpdate(4, TemporaryDataList.Skill2);
            uIChange.UpPlayerSkillTextUpdate(5, TemporaryDataList.Skill3);
            uIChange.UpPlayerSkillTextUpdate(6, TemporaryDataList.Skill4);
            PointUseCheck();
        }
        /// <summary>
        /// Hides the page and refreshes the home summary. Pending changes are left as they are, but
        /// ActiveUpUI replaces them with a new MomentDataList on the next open.
        /// </summary>
        public void NonActiveUpUI()
        {
            uIChange.PlayerUpUICheck(false);
            uIChange.FirstUIDataSet();
        }
    }
}
