/*
 * Fills one gang technology slot from the GangInfo.GangTechInfoList entry whose TechIndex matches
 * this slot's. When there is no such entry, it builds a level-0 entry from the GangDataManager
 * config instead. OnReset sets the name, level, icon, stars and any running countdown, and records
 * in isUnlocked whether the slot may be chosen. OnClick passes Info to the open GangDonateForm or
 * shows a locked tip. Update ticks the countdown and, once it runs out, raises the matching
 * entries' level a single time before asking GangDonateForm to refresh.
 */
using System;
using UnityEngine;

using Assets.Scripts.Common;
using System.Linq;
public class GangTechnologyItemSlot : UIItemSlot
{
    public UILabel lbl_techName;
    public UILabel lbl_techLevel;
    public UILabel lbl_upgradingTime;
    public UISlider sl_upgradeProgress;
    public UISprite spr_techIcon;
    public UISprite[] go_stars;
    public UISprite spr_maxLevel;
    /// <summary>
    /// Matched against GangTechInfo.TechIndex and cast to uint for config lookups.
    /// </summary>
    public int TechIndex;
    /// <summary>
    /// Either the matching GangTechInfoList element itself or a placeholder made in OnReset.
    /// </summary>
    public GangTechInfo Info;
    
    private bool isUnlocked = false;

    protected override void OnReset()
    {
        // Cleared first so the fallback block below can tell that no list entry matched.
        Info = null;
        
        // The loop body returns, so when several entries share the index only the first is shown.
        var infos = GangInfo.GangTechInfoList.Where(info => TechIndex == info.TechIndex);
        foreach (var info in infos)
        {
            Info = info;
            lbl_techName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(Info.TechName);
            lbl_techLevel.text = "Lv " + Info.TechLevel;
            {
                bool isMax = ResDataSingleton<GangDataManager>.Instance().IsGangTechReachMaxLevel(Info.TechIndex, Info.TechLevel);
                NGUITools.SetActive(spr_maxLevel.gameObject, isMax);

                spr_techIcon.spriteName = Info.TechIcon;
                spr_techIcon.color = Color.white;

                // All stars are hidden first because a reused slot may have shown more stars
                // before; go_stars needs at least as many elements as the level's total star
                // count.
                foreach (var star in go_stars)
                {
                    NGUITools.SetActive(star.gameObject, false);
                }
                // Stars up to the total are shown black as empty. They are then turned white: all
                // of them at max level, or otherwise the count earned from TechExp.
                int maxStarCount = ResDataSingleton<GangDataManager>.Instance().GetSingleTechTotalStarCount(Info.TechIndex, Info.TechLevel);
                for (int i = 0; i < maxStarCount; i++)
                {
                    NGUITools.SetActive(go_stars[i].gameObject, true);
                    go_stars[i].color = Color.black;
                }
                if (isMax)
                {
                    for (int i = 0; i < maxStarCount; i++)
                    {

                        go_stars[i].color = Color.white;
                    }
                }
                else
                {
                    int starCount = ResDataSingleton<GangDataManager>.Instance().GetSingleTechCurrentStarCount(Info.TechIndex, Info.TechLevel, Info.TechExp);
                    for (int i = 0; i < starCount; i++)
                    {
                        NGUITools.SetActive(go_stars[i].gameObject, true);
                        go_stars[i].color = Color.white;
                    }
                }



                // No upgrade time, or one already reached on the server clock, means no countdown
                // is shown.
                if (Info.TechUpgradeTime == 0 || (Info.TechUpgradeTime != 0 && Info.TechUpgradeTime <= HeartBeat.Instance.CurrentServerSec))
                {
                    NGUITools.SetActive(lbl_upgradingTime.gameObject, false);
                    NGUITools.SetActive(sl_upgradeProgress.gameObject, false);
                }
                else
                {
                    // While an upgrade runs, the stars are hidden and the timer and slider take
                    // their place.
                    foreach (var star in go_stars)
                    {
                        NGUITools.SetActive(star.gameObject, false);
                    }
                    // This branch only runs when TechUpgradeTime is later than the server time, so
                    // the unsigned subtraction stays positive.
                    ulong rt = Info.TechUpgradeTime - HeartBeat.Instance.CurrentServerSec;
                    NGUITools.SetActive(lbl_upgradingTime.gameObject, rt != 0);
                    NGUITools.SetActive(sl_upgradeProgress.gameObject, rt != 0);
                    if (rt != 0)
                    {
                        // Example: 3725 seconds left shows 01:02:05; the Hours part leaves out
                        // whole days.
                        TimeSpan ts = new TimeSpan((long)rt * TimeSpan.TicksPerSecond);
                        lbl_upgradingTime.text = ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00");

                        // Fraction of the configured upgrade time already spent; with UpgradeTime
                        // 600 and 150 seconds left it is 0.75.
                        float progress = (float)(ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(Info.TechIndex, Info.TechLevel).UpgradeTime - rt) / ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(Info.TechIndex, Info.TechLevel).UpgradeTime;
                        sl_upgradeProgress.value = progress ;
                    }
                }
                // Whichever branch ran above, the slider ends on the develop progress computed
                // from level and exp.
                sl_upgradeProgress.value = ResDataSingleton<GangDataManager>.Instance().GetGangTechDevelopProgressPercent(Info.TechIndex, Info.TechLevel, Info.TechExp);



                // A found entry is always selectable, and the return skips the placeholder block
                // below.
                isUnlocked = true;
                gameObject.GetComponent<UIToggle>().enabled = true;
                return;
            }
        }
        {
            // With no list entry, a level-0 entry is built from the level-0 config so OnClick
            // still has an Info to pass on.
            if (Info == null)
            {
                var cfg = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig((uint)TechIndex, 0);
                Info = new GangTechInfo()
                {
                    TechIndex = (uint)TechIndex,
                    TechName = cfg.Title,
                    TechIcon = cfg.Icon,
                    TechLevel = 0,
                    TechMainLevel = cfg.MainLevel,
                    TechExp = 0,
                    TechUpgradeTime = 0,
                };
                Info.TechEffectType[0] = cfg.Effect1Type;
                Info.TechEffectType[1] = cfg.Effect2Type;
                Info.TechEffectType[2] = cfg.Effect3Type;
                Info.TechEffectValue[0] = cfg.Effect1Value;
                Info.TechEffectValue[1] = cfg.Effect2Value;
                Info.TechEffectValue[2] = cfg.Effect3Value;
            }

            // This title is shown as stored in config, while the found branch passes TechName
            // through GetLangString.
            lbl_techName.text = Info.TechName;

            NGUITools.SetActive(lbl_upgradingTime.gameObject, false);
            NGUITools.SetActive(sl_upgradeProgress.gameObject, false);
            spr_techIcon.spriteName = Info.TechIcon;
            int maxStarCount = ResDataSingleton<GangDataManager>.Instance().GetSingleTechTotalStarCount(Info.TechIndex, 0);
            for (int i = 0; i < maxStarCount; i++)
            {
                NGUITools.SetActive(go_stars[i].gameObject, true);
                go_stars[i].color = Color.black;
            }
            // Main levels 2 and 3 unlock once GangInfo.GetDevelopedTechCount() reaches the medium
            // or high threshold. With threshold 5 and 4 developed, the level text is empty, the
            // icon black, the toggle off and disabled, and isUnlocked false. Any other main level
            // is unlocked at once.
            switch ((int)Info.TechMainLevel)
            {
                case 2:
                    lbl_techLevel.text=GangInfo.GetDevelopedTechCount()>=ResDataSingleton<GangDataManager>.Instance().GetUnlockMediumTechLevel()?"Lv 0":"";
                    spr_techIcon.color = GangInfo.GetDevelopedTechCount() >= ResDataSingleton<GangDataManager>.Instance().GetUnlockMediumTechLevel() ? Color.white : Color.black;
                    gameObject.GetComponent<UIToggle>().value = false;
                    gameObject.GetComponent<UIToggle>().enabled = GangInfo.GetDevelopedTechCount() >= ResDataSingleton<GangDataManager>.Instance().GetUnlockMediumTechLevel();
                    isUnlocked = GangInfo.GetDevelopedTechCount() >= ResDataSingleton<GangDataManager>.Instance().GetUnlockMediumTechLevel();
                    break;
                case 3:
                    lbl_techLevel.text = GangInfo.GetDevelopedTechCount() >= ResDataSingleton<GangDataManager>.Instance().GetUnlockHighTechLevel() ? "Lv 0" : "";
                    spr_techIcon.color = GangInfo.GetDevelopedTechCount() >= ResDataSingleton<GangDataManager>.Instance().GetUnlockHighTechLevel() ? Color.white : Color.black;
                    
                    gameObject.GetComponent<UIToggle>().value = false;
                    gameObject.GetComponent<UIToggle>().enabled = GangInfo.GetDevelopedTechCount() >= ResDataSingleton<GangDataManager>.Instance().GetUnlockHighTechLevel();

                    isUnlocked = GangInfo.GetDevelopedTechCount() >= ResDataSingleton<GangDataManager>.Instance().GetUnlockHighTechLevel();
                    break;
                default:
                    lbl_techLevel.text = "Lv 0";
                    spr_techIcon.color =Color.white;
                    gameObject.GetComponent<UIToggle>().enabled = true;
                    isUnlocked = true;
                    break;
            }
                
        }
    }

    /// <summary>
    /// True while a countdown runs; set false once the finish is applied, so the finish steps run a
    /// single time per countdown.
    /// </summary>
    bool isNeedSync = true;

    /// <summary>
    /// NGUI click message: a locked slot only shows a tip, and an unlocked one also needs an open
    /// GangDonateForm and a non-null Info.
    /// </summary>
    void OnClick()
    {
        if (isUnlocked)
        {
            if (GangDonateForm.Instance != null && Info != null)
            {
                GangDonateForm.Instance.RefreshGangSingTechStatus(Info, false);
            }
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("联盟科技未解锁"));
        }
    }

    protected override void Update()
    {
        if (Info == null)
        {
            return;
        }
        if (Info.TechUpgradeTime == 0)
        {
            return;
        }
        // Signed difference, so it turns negative once the upgrade time has passed and the else
        // branch runs.
        int rt = (int)Info.TechUpgradeTime - (int)HeartBeat.Instance.CurrentServerSec;
        NGUITools.SetActive(lbl_upgradingTime.gameObject, rt > 0);
        NGUITools.SetActive(sl_upgradeProgress.gameObject, rt > 0);
        if (rt > 0)
        {
            TimeSpan ts = new TimeSpan(rt * TimeSpan.TicksPerSecond);
            lbl_upgradingTime.text = ts.Hours.ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00");

            float progress = (float)(ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(Info.TechIndex, Info.TechLevel).UpgradeTime - rt) / ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(Info.TechIndex, Info.TechLevel).UpgradeTime;
            sl_upgradeProgress.value = progress ;

            isNeedSync = true;
        }
        else
        {
            if (!isNeedSync)
            {
                return;
            }
            // Each list entry with this index gains a level and loses its exp and upgrade time.
            // When Info came from the list it is one of these entries, so its zeroed
            // TechUpgradeTime stops later frames at the check above.
            foreach (var item in GangInfo.GangTechInfoList.Where(info => info.TechIndex == Info.TechIndex))
            {
                item.TechLevel++;
                item.TechExp = 0;
                item.TechUpgradeTime = 0;
            }
            isNeedSync = !isNeedSync;

            // Without an open donate form the data change stays local and nothing is redrawn.
            if (GangDonateForm.Instance == null)
            {
                return;
            }

            // Refreshes the gang level and exploit, then the donate countdown, then this tech's
            // detail, then the whole tech grid.
            GangDonateForm.Instance.RefreshGangTechLevelandPersonalExploitSmoothly(true);
            GangDonateForm.Instance.RefreshDonateCountDown();//倒计时框立即关闭
            GangDonateForm.Instance.RefreshGangSingTechStatus(Info, false);
            GangDonateForm.Instance.RefreshGangTechItemGrid();

        }
    }
}
