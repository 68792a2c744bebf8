using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using AnimationOrTween;
using Assets.Scripts.Common;
using Assets.Scripts.UI;
using DG.Tweening;
using PkgCS;
using UnityEngine;

public class GangDonateForm : Form
{
    //科技等级标签
    public UILabel lbl_gangTechLevel;

    //个人军团贡献
    public UILabel lbl_gangExploit;

    //军团科技捐献倒计时文本
    public UILabel lbl_gangDonateCountDown;

    //普通科技按钮
    public GameObject btn_normalTech;

    /// <summary>
    /// Arrow for the normal tech group; OnClickNormalTech rotates it when the group is toggled.
    /// </summary>
    public UISprite spr_normalTechIndicator;

    //中级科技按钮
    public GameObject btn_mediumTech;

    /// <summary>
    /// Arrow for the medium tech group, rotated by OnClickMediumTech.
    /// </summary>
    public UISprite spr_mediumTechIndicator;

    /// <summary>
    /// Holds the unlock requirement text until the developed tech count reaches the medium unlock
    /// level; RefreshGangTechItemGrid empties it after that.
    /// </summary>
    public UILabel lbl_mediumUnlockCondition;

    //高级科技按钮
    public GameObject btn_hightTech;

    /// <summary>
    /// Arrow for the high tech group, rotated by OnClickHighTech.
    /// </summary>
    public UISprite spr_highTechIndicator;

    /// <summary>
    /// Same as the medium condition label, but compared against the high unlock level.
    /// </summary>
    public UILabel lbl_highUnlockCondition;

    //科技图标
    public UISprite spr_techIcon;

    //科技描述
    public UILabel lbl_techDesc;

    //当前等级的效果
    public UILabel lbl_currentLevelEffect;

    //下级等级的效果
    public UILabel lbl_nextLevelEffect;

    //星星表格
    public UIGrid grid_progressStars;

    //星星
    public UISprite[] go_progressStars;

    //升级进度条
    public UISlider sl_upgradeProgress;

    /// <summary>
    /// Text of the form current/needed experience toward the next star; hidden at max level.
    /// </summary>
    public UILabel lbl_upgradeProgress;

    //可以升级
    public GameObject go_canUpgrade;

    //升级按钮
    public GameObject btn_upgrade;

    //可以捐献
    public GameObject go_canDonate;

    //普通捐献按钮

    public GameObject btn_normalDonate;

    public UISprite spr_normalDonateCostType;

    public UILabel lbl_normalDonateCost;

    public UILabel lbl_normalDonateGainPoint;

    public UILabel lbl_normalDonateGainExploit;

    //中级捐献按钮

    public GameObject btn_mediumDonate;

    public UISprite spr_mediumDonateCostType;

    public UILabel lbl_mediumDonateCost;

    public UILabel lbl_mediumDonateGainPoint;

    public UILabel lbl_mediumDonateGainExploit;

    //高级捐献按钮

    public GameObject btn_highDonate;

    public UISprite spr_highDonateCostType;

    public UILabel lbl_highDonateCost;

    public UILabel lbl_highDonateGainPoint;

    public UILabel lbl_highDonateGainExploit;

    //背景图
    public UISprite[] spr_donateButtonBg;

    //等级满级图片
    public GameObject spr_reachMaxLevel;

    /// <summary>
    /// Second max-level object, toggled together with spr_reachMaxLevel at the end of
    /// RefreshGangSingTechStatus.
    /// </summary>
    public GameObject go_reachMaxLevel;

    //升级中
    public GameObject go_upgrading;

    /// <summary>
    /// Remaining upgrade time as hh:mm:ss, written when the panel is redrawn and then every frame
    /// by Update from _upgradeTime.
    /// </summary>
    public UILabel lbl_remainingTime;

    /// <summary>
    /// Server second at which the selected tech's upgrade ends; set only when
    /// RefreshGangSingTechStatus finds an upgrade running, and Update counts down to it while
    /// lbl_remainingTime is active.
    /// </summary>
    private Int64 _upgradeTime;

    //关闭按钮
    public GameObject btn_close;

    private int _lastStarIndex;

    /// <summary>
    /// Handle to the star effect spawned after a donation, kept so the previous effect object can
    /// be hidden before a new one is shown.
    /// </summary>
    private ResEffect starEEffect;

    /// <summary>
    /// Lit star count from the last RefreshGangSingTechStatus; the donate callback compares fresh
    /// star counts against it to tell whether a star was just gained.
    /// </summary>
    private int _currentGangTechPriviousStarLevel;

    /// <summary>
    /// The tech shown on the right panel; it may be null if no slot with TechIndex 1 existed when
    /// the form opened.
    /// </summary>
    private GangTechInfo _currentGangTech;

    /// <summary>
    /// Donate type offered per button (0 normal, 1 medium, 2 high); medium and high entries are set
    /// to 0 when neither their material nor their diamond Status bit is set.
    /// </summary>
    private byte[] _donateType = new byte[3];

    /// <summary>
    /// Cost paired with _donateType by index, taken from the donate config of the tech's main
    /// level; CheckIsEnoughToDonate compares the player's stock against these values.
    /// </summary>
    private uint[] _donateCost = new uint[3];

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so other code can reach this form while it exists and
    /// sees null once it is destroyed.
    /// </summary>
    public static GangDonateForm Instance { get; private set; }

    /// <summary>
    /// Wires each button's click once per object lifetime; subscriptions to GangInfo events are
    /// handled separately in OnOpen and OnClose.
    /// </summary>
    void Awake()
    {
        Instance = this;
        
        UIEventListener.Get(btn_normalTech).onClick = OnClickNormalTech;
        UIEventListener.Get(btn_mediumTech).onClick = OnClickMediumTech;
        UIEventListener.Get(btn_hightTech).onClick = OnClickHighTech;

        UIEventListener.Get(btn_upgrade).onClick = OnClickUpgrade;

        UIEventListener.Get(btn_normalDonate).onClick = OnClickNormalDonate;
        UIEventListener.Get(btn_mediumDonate).onClick = OnClickMediumDonate;
        UIEventListener.Get(btn_highDonate).onClick = OnClickHighDonate;

        UIEventListener.Get(btn_close).onClick = OnClickClose;
    }

    protected override void OnOpen()
    {
        // These handlers are added here and removed with the same four names in OnClose; the two
        // lists must stay matched, or handlers pile up each time the form is reopened.
        GangInfo.CheckGangAllTechDelegate += OnCheckGangAllTechDelegate;
        GangInfo.CheckGangSingleTechDelegate += OnCheckGangSingleTechDelegate;
        GangInfo.DonateGangTechDelegate += OnDonateGangTechDelegate;
        GangInfo.UpgradeGangTechDelegate += OnUpgradeGangTechDelegate;

        RefreshGangTechMainStatus();

        // Picks the slot whose tech has TechIndex 1 as the default selection; passing true also
        // finds slots under inactive parents. If none matches, _currentGangTech keeps its previous
        // value.
        GangTechnologyItemSlot[] slots = gameObject.GetComponentsInChildren<GangTechnologyItemSlot>(true);
        var firstOrDefault = slots.Where(slot => slot.Info != null && slot.Info.TechIndex == 1).FirstOrDefault();
        if (firstOrDefault != null)
        {
            firstOrDefault.GetComponent<UIToggle>().value = true;
            _currentGangTech = firstOrDefault.Info;
        }

        // Puts the first child of the high tech group's tween target back at the origin before the
        // panel is drawn.
        btn_hightTech.GetComponent<UIPlayTween>().tweenTarget.gameObject.transform.GetChild(0).localPosition =
            Vector3.zero;
        // Drawn without animation, so the panel opens in its final state.
        RefreshGangSingTechStatus(_currentGangTech, false);
    }

    protected override void OnClose()
    {
        GangInfo.CheckGangAllTechDelegate -= OnCheckGangAllTechDelegate;
        GangInfo.CheckGangSingleTechDelegate -= OnCheckGangSingleTechDelegate;
        GangInfo.DonateGangTechDelegate -= OnDonateGangTechDelegate;
        GangInfo.UpgradeGangTechDelegate -= OnUpgradeGangTechDelegate;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGDONATE;
    }

    /// <summary>
    /// Full tech list update: refreshes the header and grid, then redraws the selected tech from
    /// the stored reference.
    /// </summary>
    void OnCheckGangAllTechDelegate()
    {
        RefreshGangTechMainStatus();
        RefreshGangSingTechStatus(_currentGangTech, false);
    }

    /// <summary>
    /// Redraws the right panel with the given tech, which also makes it the selected one.
    /// </summary>
    void OnCheckGangSingleTechDelegate(GangTechInfo info)
    {
        RefreshGangSingTechStatus(info, false);
    }

    /// <summary>
    /// Result 0 is success; other values are matched against ErrorCodeGang codes and turned into
    /// tips or a cooldown dialog. Whatever the result, the coroutine at the end re-reads and
    /// redraws the shown tech after half a second, which redraws the donate buttons that the click
    /// disabled.
    /// </summary>
    void OnDonateGangTechDelegate(uint techIndex, sbyte result, uint lockTimeInSeconds)
    {
        switch (result)
        {
            case 0:
                // Marks each slot of the donated tech dirty so it redraws from the updated data.
                GangTechnologyItemSlot[] techSlots =
                    gameObject.GetComponentsInChildren<GangTechnologyItemSlot>(true);
                foreach (GangTechnologyItemSlot slot in techSlots.Where(slot => slot.TechIndex == techIndex))
                {
                    slot.Dirty(true);
                }

                // The star effect and exploit animation only apply when the donation was for the
                // tech on display.
                if (techIndex == _currentGangTech.TechIndex)
                {
                    // newStarLevel stays 0 unless the fresh star count beats the remembered one.
                    // For example, remembered 2 and now 3 gives 3, while staying at 2 leaves 0 and
                    // no effect plays.
                    int newStarLevel = 0;
                    foreach (GangTechInfo tech in GangInfo.GangTechInfoList.Where(tech => tech.TechIndex == techIndex))
                    {
                        if (ResDataSingleton<GangDataManager>.Instance().GetSingleTechCurrentStarCount(tech.TechIndex, tech.TechLevel, tech.TechExp) > _currentGangTechPriviousStarLevel)
                        {
                            newStarLevel = ResDataSingleton<GangDataManager>.Instance().GetSingleTechCurrentStarCount(tech.TechIndex, tech.TechLevel, tech.TechExp);
                        }
                    }

                    // Updates the cooldown text at once instead of waiting for the next Update.
                    RefreshDonateCountDown();

                    // Animates the exploit label from its shown number to GangPersonalExploit over
                    // 0.15 s; if the label text is not a plain unsigned number, TryParse fails and
                    // the label is not touched here.
                    var exploit = 0u;
                    if (uint.TryParse(lbl_gangExploit.text, out exploit))
                    {
                        DOTween.To(() => exploit, value =>
                        {
                            exploit = value;
                            lbl_gangExploit.text = exploit.ToString();
                        }, GangInfo.GangPersonalExploit, 0.15f).SetEase(Ease.Linear);
                    }

                    // Plays the star effect on the newly lit star at index newStarLevel - 1 (the
                    // third star for a new count of 3), after hiding the previous effect object.
                    if (newStarLevel > _currentGangTechPriviousStarLevel)
                    {
                        if (starEEffect != null && null != starEEffect._obj)
                        {
                            starEEffect._obj.SetActive(false);
                        }
                        starEEffect = SingletonObj<UIEffectTool>.Get().ShowEffectHandle("xingxing_juanxian", go_progressStars[newStarLevel - 1].gameObject.transform);
                    }
                }
                break;
            // Each error code from here maps to one localized tip and changes no state.
            case (sbyte)ErrorCodeGang.ERROR_GANG_DEVELOPSCI_LEVEL_LIMIT:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("科技条目达到等级上限"));
                break;
            case (sbyte)ErrorCodeGang.ERROR_GANG_DEVELOPSCI_UPGRADEING:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("科技条目正在升级"));
                break;
            case (sbyte)ErrorCodeGang.ERROR_GANG_EXPERIENCE_NOENOUGH:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("科技条目经验不足"));
                break;
            case (sbyte)ErrorCodeGang.ERROR_GANG_EXPERIENCE_FULL:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("科技条目经验已满"));
                break;
            case (sbyte)ErrorCodeGang.ERROR_GANG_DIAMOND_NOENOUGH:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石不足"));
                break;
            case (sbyte)ErrorCodeGang.ERROR_GANG_MATERIAL_NOENOUGH:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("材料不足"));
                break;
            case (sbyte)ErrorCodeGang.ERROR_GANG_DEVELOP_SKILLFORBID:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("禁止捐献"));
                break;
            // Only prompts while the local cooldown deadline is still ahead of server time;
            // otherwise nothing is shown for this code.
            case (sbyte)ErrorCodeGang.ERROR_GANG_DEVELOP_INTERVAL_LOCK:
                //处于捐献冷却时间，提示捐献太快了
                if (HeartBeat.Instance.CurrentServerSec < GangInfo.GangDonateCountDown)
                {
                    //计算冷却时间
                    TimeSpan remainedTime =
                        new TimeSpan((GangInfo.GangDonateCountDown - (long) HeartBeat.Instance.CurrentServerSec) * TimeSpan.TicksPerSecond);

                    // Clearing costs the remaining minutes times the config's
                    // DonateResetTimeCostDiamondRatio, rounded up, and the message text uses at
                    // least 1. For example, 90 minutes with a ratio of 0.5 gives 45. Confirming
                    // calls OnConfirmClearDonateCountDown.
                    MessageBoxManager.Instance.PopCurrencyMsgBox("注意", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您捐献的过于热情,请稍后再捐献!是否花费{0}钻石直接清除冷却时间?"),
                        Mathf.Max(Mathf.CeilToInt((float) remainedTime.TotalMinutes * ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().DonateResetTimeCostDiamondRatio), 1)), "取消", ITEM_TYPE.ITEM_TYPE_DIAMOND, 0, null,
                        "清除", ITEM_TYPE.ITEM_TYPE_DIAMOND,
                        Mathf.Max(Mathf.CeilToInt((float)remainedTime.TotalMinutes * ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().DonateResetTimeCostDiamondRatio)),
                        OnConfirmClearDonateCountDown);
                }
                break;
            case (sbyte)ErrorCodeGang.ERROR_GANG_DONATE_LOCK_TIME:
                // The server gives the lock length in seconds, and only the largest non-zero unit
                // is shown. For example, 3,700 s (1 h 1 min 40 s) reads as 1 hour, and 90,000 s
                // reads as 1 day.
                var intervalLockTime = new TimeSpan(lockTimeInSeconds * TimeSpan.TicksPerSecond);

                string intervalLockTimeString;
                if (intervalLockTime.Days > 0)
                {
                    intervalLockTimeString = intervalLockTime.Days + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("天");
                }
                else if (intervalLockTime.Hours > 0)
                {
                    intervalLockTimeString = intervalLockTime.Hours + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("小时");
                }
                else if (intervalLockTime.Minutes > 0)
                {
                    intervalLockTimeString = intervalLockTime.Minutes + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("分钟");
                }
                else
                {
                    intervalLockTimeString = intervalLockTime.Seconds + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("秒");
                }

                FloatingTipManager.Instance.PopMsgBox(string.Format("还需等待{0}才能捐献", intervalLockTimeString));
                break;
        }

        StartCoroutine(EnableDonateButtons(techIndex));
    }

    /// <summary>
    /// Shows the donation cooldown as hh:mm:ss until server time passes
    /// GangInfo.GangDonateCountDown, then hides the label. While go_upgrading is active the label
    /// stays hidden, because the upgrade timer takes its place.
    /// </summary>
    public void RefreshDonateCountDown()
    {
        if (HeartBeat.Instance.CurrentServerSec > GangInfo.GangDonateCountDown)
        {
            if (NGUITools.GetActive(lbl_gangDonateCountDown.gameObject))
            {
                NGUITools.SetActive(lbl_gangDonateCountDown.gameObject, false);
            }

            return;
        }

        NGUITools.SetActive(lbl_gangDonateCountDown.gameObject, !NGUITools.GetActive(go_upgrading));

        // TimeSpan.Hours is only the 0–23 hour part, so whole days are not shown; 5,400 s
        // remaining gives 01:30:00.
        TimeSpan cd = new TimeSpan((GangInfo.GangDonateCountDown-(long) HeartBeat.Instance.CurrentServerSec) * TimeSpan.TicksPerSecond);

        // Red text marks a blocked donation: four or more hours left, or GangDonateStatus equal to
        // 1. The donate click handlers use the same test to refuse and offer the diamond clear
        // instead.
        if (cd.Hours >= 4 || GangInfo.GangDonateStatus == 1)
        {
            lbl_gangDonateCountDown.text = "[FF0000]" +
                                           cd.Hours.ToString("00") + ":" +
                                           cd.Minutes.ToString("00") + ":" +
                                           cd.Seconds.ToString("00") + "[-]";
        }
        else
        {
            lbl_gangDonateCountDown.text = cd.Hours.ToString("00") + ":" +
                                           cd.Minutes.ToString("00") + ":" +
                                           cd.Seconds.ToString("00");
        }
    }

    /// <summary>
    /// Handles a started upgrade by hiding the upgrade panel. If it is the tech on display, the end
    /// time is set locally to the config UpgradeTime plus the current server seconds, so the redraw
    /// shows the upgrading timer at once.
    /// </summary>
    void OnUpgradeGangTechDelegate(GangTechInfo info)
    {
        if (info == null) return;

        NGUITools.SetActive(go_canUpgrade, false);

        if (info.TechIndex == _currentGangTech.TechIndex)
        {
            _currentGangTech.TechUpgradeTime = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(_currentGangTech.TechIndex, _currentGangTech.TechLevel).UpgradeTime + (uint)HeartBeat.Instance.CurrentServerSec;
            NGUITools.SetActive(go_upgrading, true);
            RefreshGangSingTechStatus(_currentGangTech, false);
        }

        // Only the first matching slot is marked dirty, because of the break.
        GangTechnologyItemSlot[] techSlots = gameObject.GetComponentsInChildren<GangTechnologyItemSlot>(true);
        foreach (GangTechnologyItemSlot slot in techSlots.Where(slot => slot.TechIndex == info.TechIndex))
        {
            slot.Dirty(true);
            break;
        }

        // The high tech group button appears once the developed count reaches the medium unlock
        // level, the same test as in RefreshGangTechItemGrid.
        NGUITools.SetActive(btn_hightTech, GangInfo.GetDevelopedTechCount() >= ResDataSingleton<GangDataManager>.Instance().GetUnlockMediumTechLevel());
    }

    /// <summary>
    /// Confirm callback of the cooldown dialog; it only sends the request, and any new countdown
    /// arrives through GangInfo.
    /// </summary>
    void OnConfirmClearDonateCountDown(MessageBox mb)
    {
        GangInfo.RequestClearGangDonateCountDown();
    }

    void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// Refreshes the header, the cooldown and the tech grid; the right panel is not touched, so
    /// callers redraw it separately.
    /// </summary>
    public void RefreshGangTechMainStatus()
    {
        RefreshGangTechLevelandPersonalExploitSmoothly(false);
        RefreshDonateCountDown();
        RefreshGangTechItemGrid();
    }

    /// <summary>
    /// Runs every frame: the cooldown label, the upgrade timer while its label is active, and
    /// closing on Escape when FormManager routes the key to this form.
    /// </summary>
    protected override void Update()
    {
        RefreshDonateCountDown();

        // Once server time passes _upgradeTime this branch stops, and the label keeps its last
        // value until the next redraw changes the panel state.
        if ((ulong)_upgradeTime >= HeartBeat.Instance.CurrentServerSec && NGUITools.GetActive(lbl_remainingTime))
        {
            TimeSpan timeLeft = new TimeSpan((_upgradeTime - (long) HeartBeat.Instance.CurrentServerSec) * TimeSpan.TicksPerSecond);
            lbl_remainingTime.text = timeLeft.Hours.ToString("00") + ":" +
                                     timeLeft.Minutes.ToString("00") + ":" +
                                     timeLeft.Seconds.ToString("00");
        }

        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickClose(null);
        }
    }

    /// <summary>
    /// Each unlock label shows its configured level while GetDevelopedTechCount is below it and is
    /// emptied once the level is reached. For example, with a medium unlock level of 5 and 3
    /// developed techs, the medium label names level 5.
    /// </summary>
    public void RefreshGangTechItemGrid()
    {
        lbl_mediumUnlockCondition.text = GangInfo.GetDevelopedTechCount() < ResDataSingleton<GangDataManager>.Instance().GetUnlockMediumTechLevel() ? string.Format("联盟科技等级达到{0}级解锁", ResDataSingleton<GangDataManager>.Instance().GetUnlockMediumTechLevel()) : "";
        lbl_highUnlockCondition.text = GangInfo.GetDevelopedTechCount() < ResDataSingleton<GangDataManager>.Instance().GetUnlockHighTechLevel() ? string.Format("联盟科技等级达到{0}级解锁", ResDataSingleton<GangDataManager>.Instance().GetUnlockHighTechLevel()) : "";

        // Every slot, active or not, is marked dirty so the whole grid redraws.
        GangTechnologyItemSlot[] techSlots = gameObject.GetComponentsInChildren<GangTechnologyItemSlot>(true);
        foreach (GangTechnologyItemSlot techSlot in techSlots)
        {
            techSlot.Dirty(true);
        }

        NGUITools.SetActive(btn_hightTech, GangInfo.GetDevelopedTechCount() >= ResDataSingleton<GangDataManager>.Instance().GetUnlockMediumTechLevel());
    }

    /// <summary>
    /// The header reads developed count over total unlocked count. With isSmooth, DOTween animates
    /// the exploit label as a string over 0.2 s; otherwise the label is set at once.
    /// </summary>
    public void RefreshGangTechLevelandPersonalExploitSmoothly(bool isSmooth)
    {
        lbl_gangTechLevel.text = string.Format("联盟科技等级 {0} / {1}", GangInfo.GetDevelopedTechCount(), ResDataSingleton<GangDataManager>.Instance().GetTotalUnlockedTechCount());
        
        if (isSmooth)
        {
            DOTween.To(() => lbl_gangExploit.text, value => { lbl_gangExploit.text = value; }, GangInfo.GangPersonalExploit.ToString(), 0.2f).SetEase(Ease.Linear);
        }
        else
            lbl_gangExploit.text = string.Format("{0}", GangInfo.GangPersonalExploit);
    }

    /// <summary>
    /// Rebuilds the right panel for one tech and makes it the selection; null only clears the
    /// selection and leaves the widgets as they were. The steps run in order: the stars are drawn
    /// and their lit count stored for the donate callback, then the progress bar and text, then the
    /// choice between the donate, upgrade, upgrading and max-level states.
    /// </summary>
    public void RefreshGangSingTechStatus(GangTechInfo info, bool isSmooth)
    {
        if (info == null)
        {
            _currentGangTech = null;
            return;
        }

        _currentGangTech = info;

        spr_techIcon.spriteName = info.TechIcon;
        // The description and effect values use only the first entry of TechEffectType.
        lbl_techDesc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(ResDataSingleton<GangDataManager>.Instance().GetGangTechEffectTypeDesc((ABSKILL_FUNC_DEF)info.TechEffectType[0]));
        lbl_currentLevelEffect.text = ResDataSingleton<GangDataManager>.Instance().GetGangTechEffectValueDesc((ABSKILL_FUNC_DEF)info.TechEffectType[0], ResDataSingleton<GangDataManager>.Instance().GetGangEffectValue(info.TechIndex, info.TechLevel, 1));
        // The next level's value comes from the same lookup at TechLevel + 1; a value of 0 counts
        // as no next level and shows a red not-yet-open text.
        uint nextLevelEffectValue = ResDataSingleton<GangDataManager>.Instance().GetGangEffectValue(info.TechIndex, info.TechLevel + 1, 1);
        lbl_nextLevelEffect.text = nextLevelEffectValue == 0 ? ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[FF0000]暂未开放[-]") : ResDataSingleton<GangDataManager>.Instance().GetGangTechEffectValueDesc((ABSKILL_FUNC_DEF)info.TechEffectType[0], nextLevelEffectValue);

        // Resets every star to hidden and white before this tech's stars are drawn.
        foreach(var star in go_progressStars)
        {
            NGUITools.SetActive(star.gameObject, false);
            star.color = new Color(1f, 1f, 1f);
        }

        // totalStarCount indexes go_progressStars directly, so the config must not give more stars
        // than the array holds.
        int totalStarCount = ResDataSingleton<GangDataManager>.Instance().GetSingleTechTotalStarCount(info.TechIndex, info.TechLevel);

        // The tech's full star count is shown in black as unreached, with each star's first child
        // hidden.
        for (int i = 0; i < totalStarCount; ++i)
        {
            if (go_progressStars[i].gameObject.transform.childCount != 0)
            {
                go_progressStars[i].gameObject.transform.GetChild(0).gameObject.SetActive(false);
            }
            go_progressStars[i].gameObject.SetActive(true);
            go_progressStars[i].color = Color.black;
        }

        int starCount = ResDataSingleton<GangDataManager>.Instance().GetSingleTechCurrentStarCount(info.TechIndex, info.TechLevel, info.TechExp);

        // At max level every star is lit, whatever the experience.
        if(ResDataSingleton<GangDataManager>.Instance().IsGangTechReachMaxLevel(info.TechIndex, info.TechLevel))
        {
            starCount = totalStarCount;
        }

        // Reached stars are recoloured white over the black pass.
        for (int i = 0; i < starCount; ++i)
        {
            if (go_progressStars[i].gameObject.transform.childCount != 0)
            {
                go_progressStars[i].gameObject.transform.GetChild(0).gameObject.SetActive(false);
            }
            go_progressStars[i].gameObject.SetActive(true);
            go_progressStars[i].color = Color.white;
        }

        // Saved for OnDonateGangTechDelegate, which plays the star effect only when a later count
        // is higher.
        _currentGangTechPriviousStarLevel = starCount;

        // Asks the UIGrid to lay out the visible stars again.
        grid_progressStars.repositionNow = true;

        // At max level the bar fills to 1; otherwise it shows the fraction from
        // GetGangTechDevelopProgressPercent.
        if (ResDataSingleton<GangDataManager>.Instance().IsGangTechReachMaxLevel(info.TechIndex,info.TechLevel))
        {
            if (isSmooth == true)
            {
                var value = sl_upgradeProgress.value;
                DOTween.To(() => value, v =>
                {
                    value = v;
                    sl_upgradeProgress.value = value;
                }, 1f, 0.2f).SetEase(Ease.Linear);
            }
            else
            {
                sl_upgradeProgress.value = 1;
            }
        }
        else
        {
            if (isSmooth)
            {
                var value = sl_upgradeProgress.value;
                // If the target is not above the current value, for example when a star completes
                // and progress restarts from 0.9 to 0.1, the bar jumps to 0 first so the tween
                // runs forward instead of backwards.
                if (value - ResDataSingleton<GangDataManager>.Instance().GetGangTechDevelopProgressPercent(info.TechIndex, info.TechLevel, info.TechExp) >= 0)
                {
                    value = 0f;
                    sl_upgradeProgress.value = value;
                }

                DOTween.To(() => value, v =>
                {
                    value = v;
                    sl_upgradeProgress.value = value;
                }, ResDataSingleton<GangDataManager>.Instance().GetGangTechDevelopProgressPercent(info.TechIndex, info.TechLevel, info.TechExp), 0.2f).SetEase(Ease.Linear);

            }
            else
            {
                sl_upgradeProgress.value = ResDataSingleton<GangDataManager>.Instance().GetGangTechDevelopProgressPercent(info.TechIndex, info.TechLevel, info.TechExp);
            }
                
        }


        // The progress text is current-star experience over the experience of star starCount + 1;
        // with 2 stars lit and 40 of 100 toward the third it reads 40/100.
        if (isSmooth)
        {
            uint progress = ResDataSingleton<GangDataManager>.Instance().GetGangTechDevelopCurrentStarExp(info.TechIndex, info.TechLevel, info.TechExp);
            DOTween.To(() => progress, value =>
            {
                progress = value;
                lbl_upgradeProgress.text = progress + "/" + ResDataSingleton<GangDataManager>.Instance().GetGangTechStarExp(info.TechIndex, info.TechLevel, (uint)starCount + 1);
            }, ResDataSingleton<GangDataManager>.Instance().GetGangTechDevelopCurrentStarExp(info.TechIndex, info.TechLevel, info.TechExp), 0.15f).SetEase(Ease.Linear);
        }
        else
        {
            lbl_upgradeProgress.text = ResDataSingleton<GangDataManager>.Instance().GetGangTechDevelopCurrentStarExp(info.TechIndex,info.TechLevel,info.TechExp)+"/"+
                ResDataSingleton<GangDataManager>.Instance().GetGangTechStarExp(info.TechIndex, info.TechLevel, (uint)starCount + 1);
        }

        // Hidden at max level, where the full bar alone shows completion.
        NGUITools.SetActive(lbl_upgradeProgress.gameObject, !ResDataSingleton<GangDataManager>.Instance().IsGangTechReachMaxLevel(info.TechIndex, info.TechLevel));

        //可以捐献

        if (info.TechUpgradeTime == 0 || (info.TechUpgradeTime != 0 && info.TechUpgradeTime <= HeartBeat.Instance.CurrentServerSec))
        {
            // With no upgrade running (time 0 or already passed) and below max level, donate and
            // upgrade are exclusive: donating is offered until IsGangTechCanUpgrade reports enough
            // experience, then the upgrade panel replaces it.
            if (!ResDataSingleton<GangDataManager>.Instance().IsGangTechReachMaxLevel(info.TechIndex, info.TechLevel))
            {
                NGUITools.SetActive(go_canDonate, !ResDataSingleton<GangDataManager>.Instance().IsGangTechCanUpgrade(info.TechIndex, info.TechLevel, info.TechExp));

                // This call fills _donateType and _donateCost, which the donate click handlers
                // read.
                SetButtonStatusByDonateType(info);

                NGUITools.SetActive(go_canUpgrade, ResDataSingleton<GangDataManager>.Instance().IsGangTechCanUpgrade(info.TechIndex, info.TechLevel, info.TechExp));
            }
            else
            {
                NGUITools.SetActive(go_canDonate, false);
                NGUITools.SetActive(go_canUpgrade, false);

                // At max level both panels are hidden; the upgrade button is tinted black with a
                // zero-size collider when GangTitle is below 1, and white with a 150×90 collider
                // otherwise.
                btn_upgrade.GetComponent<UISprite>().color = GangInfo.GangTitle < 1 ? Color.black : Color.white;
                btn_upgrade.GetComponent<BoxCollider>().size = GangInfo.GangTitle < 1
                    ? new Vector3(0, 0, 0)
                    : new Vector3(150, 90, 0);
            }

            // Outside an upgrade the cooldown label is shown again; RefreshDonateCountDown hides
            // it if the cooldown has ended.
            NGUITools.SetActive(go_upgrading, false);
            NGUITools.SetActive(lbl_gangDonateCountDown.gameObject, true);
        }
        else if (info.TechUpgradeTime > HeartBeat.Instance.CurrentServerSec)
        {
            // Upgrade running: both panels hide and the timer replaces the cooldown label.
            // _upgradeTime passes the end time to Update; for example, 3,725 s left shows
            // 01:02:05.
            NGUITools.SetActive(go_canDonate, false);
            NGUITools.SetActive(go_canUpgrade, false);
            NGUITools.SetActive(go_upgrading, true);
            NGUITools.SetActive(lbl_gangDonateCountDown.gameObject, false);

            _upgradeTime = info.TechUpgradeTime;

            if (info.TechUpgradeTime <= HeartBeat.Instance.CurrentServerSec) return;
            TimeSpan timeLeft = new TimeSpan((info.TechUpgradeTime- (long)HeartBeat.Instance.CurrentServerSec) * TimeSpan.TicksPerSecond);
            lbl_remainingTime.text = timeLeft.Hours.ToString("00") + ":" +
                                     timeLeft.Minutes.ToString("00") + ":" +
                                     timeLeft.Seconds.ToString("00");
        }

        //满级
        NGUITools.SetActive(spr_reachMaxLevel, ResDataSingleton<GangDataManager>.Instance().IsGangTechReachMaxLevel(info.TechIndex, info.TechLevel));
        // Both max-level objects follow IsGangTechReachMaxLevel.
        NGUITools.SetActive(go_reachMaxLevel, ResDataSingleton<GangDataManager>.Instance().IsGangTechReachMaxLevel(info.TechIndex, info.TechLevel));
    }

    /// <summary>
    /// Decides which donate option each button offers and what it costs. The normal option is
    /// always material; medium and high take the material variant if its Status bit is set, else
    /// the diamond variant, else type 0 with cost 0. When both bits are set, the material check
    /// comes first and wins.
    /// </summary>
    public void SetButtonStatusByDonateType(GangTechInfo info)
    {
        _donateType[0] = (byte) GangDonateType.TYPE_BY_NORMAL;
        _donateCost[0] = ResDataSingleton<GangDataManager>.Instance().GetGangDonateConfig(info.TechMainLevel).NormalDonateCostMaterial;

        if ((info.Status & (uint)GangTechDonateTypeStatus.ENUM_DONATE_MEDIUM_WITH_MATERIAL) != 0)
        {
            _donateType[1] = (byte) GangDonateType.TYPE_BY_MEDIUM;
            _donateCost[1] = ResDataSingleton<GangDataManager>.Instance().GetGangDonateConfig(info.TechMainLevel).MediumDonateCostMaterial;
        }
        else if ((info.Status & (uint)GangTechDonateTypeStatus.ENUM_DONATE_MEDIUM_WITH_DIAMOND) != 0)
        {
            _donateType[1] = (byte) GangDonateType.TYPE_BY_MEDIUM_DIAMOND;
            _donateCost[1] = ResDataSingleton<GangDataManager>.Instance().GetGangDonateConfig(info.TechMainLevel).MediumDonateCostDiamond;
        }
        else
        {
            _donateType[1] = 0;
            _donateCost[1] = 0;
        }

        if ((info.Status & (uint)GangTechDonateTypeStatus.ENUM_DONATE_HIGH_WITH_MATERIAL) != 0)
        {
            _donateType[2] = (byte) GangDonateType.TYPE_BY_HIGH;
            _donateCost[2] = ResDataSingleton<GangDataManager>.Instance().GetGangDonateConfig(info.TechMainLevel).HighDonateCostMaterial;
        }
        else if ((info.Status & (uint)GangTechDonateTypeStatus.ENUM_DONATE_HIGH_WITH_DIAMOND) != 0)
        {
            _donateType[2] = (byte) GangDonateType.TYPE_BY_HIGH_DIAMOND;
            _donateCost[2] = ResDataSingleton<GangDataManager>.Instance().GetGangDonateConfig(info.TechMainLevel).HighDonateCostDiamond;
        }
        else
        {
            _donateType[2] = 0;
            _donateCost[2] = 0;
        }

        // The material kind for the next star comes from StarCostType, indexed by the number of
        // lit stars; the lookup is made only below 5 lit stars, and otherwise costType stays 0.
        int starCount = ResDataSingleton<GangDataManager>.Instance().GetSingleTechCurrentStarCount(info.TechIndex, info.TechLevel, info.TechExp);
        uint costType = 0;
        if (starCount < 5)
        {
            costType = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(info.TechIndex, info.TechLevel).StarCostType[starCount];
        }

        // All three buttons share this cost type; only the normal button is passed true, which
        // decides how a TYPE_BY_NORMAL entry is drawn.
        SetDonateButtonSprite(spr_normalDonateCostType, _donateType[0], costType, true);
        SetDonateButtonSprite(spr_mediumDonateCostType, _donateType[1], costType, false);
        SetDonateButtonSprite(spr_highDonateCostType, _donateType[2], costType, false);
        SetDonateButtonCostLabel(lbl_normalDonateCost, costType, _donateCost[0]);
        SetDonateButtonCostLabel(lbl_mediumDonateCost, costType, _donateCost[1]);
        SetDonateButtonCostLabel(lbl_highDonateCost, costType, _donateCost[2]);

        // The gain labels show experience and exploit for each option, whether or not that option
        // is available.
        lbl_normalDonateGainPoint.text = ResDataSingleton<GangDataManager>.Instance().GetGangDonateConfig(info.TechMainLevel).NormalDonateGainExp.ToString();
        lbl_normalDonateGainExploit.text = ResDataSingleton<GangDataManager>.Instance().GetGangDonateConfig(info.TechMainLevel).NormalDonateGainExploit.ToString();

        lbl_mediumDonateGainPoint.text = ResDataSingleton<GangDataManager>.Instance().GetGangDonateConfig(info.TechMainLevel).MediumDonateGainExp.ToString();
        lbl_mediumDonateGainExploit.text = ResDataSingleton<GangDataManager>.Instance().GetGangDonateConfig(info.TechMainLevel).MediumDonateGainExploit.ToString();

        lbl_highDonateGainPoint.text = ResDataSingleton<GangDataManager>.Instance().GetGangDonateConfig(info.TechMainLevel).HighDonateGainExp.ToString();
        lbl_highDonateGainExploit.text = ResDataSingleton<GangDataManager>.Instance().GetGangDonateConfig(info.TechMainLevel).HighDonateGainExploit.ToString();
    }

    /// <summary>
    /// Writes the cost in plain text when the player's matching stock is above it (stock 800, cost
    /// 500 shows 500), in red otherwise, or ??? when the cost is 0. Cost types other than the four
    /// materials leave the label unchanged.
    /// </summary>
    void SetDonateButtonCostLabel(UILabel costLabel,uint costType, uint costCount)
    {
        switch (costType)
        {
            case (uint)ITEM_TYPE.ITEM_TYPE_WOOD:
                if (costCount != 0)
                {
                    if (Singleton<PlayerGameInfo>.Instance().Wood > costCount)
                    {
                        costLabel.text = costCount.ToString();
                    }
                    else
                    {
                        costLabel.text = "[FF0000]" + costCount + "[-]";
                    }
                }
                else
                {
                    costLabel.text = "???";
                }
                break;
            case (uint)ITEM_TYPE.ITEM_TYPE_IRON:
                if (costCount != 0)
                {
                    if (Singleton<PlayerGameInfo>.Instance().Iron > costCount)
                    {
                        costLabel.text = costCount.ToString();
                    }
                    else
                    {
                        costLabel.text = "[FF0000]" + costCount + "[-]";
                    }
                }
                else
                {
                    costLabel.text = "???";
                }
                break;
            case (uint)ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                if (costCount != 0)
                {
                    if (Singleton<PlayerGameInfo>.Instance().Crystal > costCount)
                    {
                        costLabel.text = costCount.ToString();
                    }
                    else
                    {
                        costLabel.text ="[FF0000]" + costCount + "[-]";
                    }
                }
                else
                {
                    costLabel.text = "???";
                }
                break;
            case (uint)ITEM_TYPE.ITEM_TYPE_GRAIN:
                if (costCount != 0)
                {
                    if (Singleton<PlayerGameInfo>.Instance().Food > costCount)
                    {
                        costLabel.text = costCount.ToString();
                    }
                    else
                    {
                        costLabel.text = "[FF0000]" + costCount + "[-]";
                    }
                }
                else
                {
                    costLabel.text = "???";
                }
                break;
                
        }
    }

    /// <summary>
    /// Shows a cost icon on one donate button and switches the button on or off with it. The icon
    /// is hidden and the parent collider zeroed first, so the early return leaves the button
    /// unclickable; the full path picks an icon, resizes it and restores the collider.
    /// </summary>
    void SetDonateButtonSprite(UISprite targetSprite, byte donateType, uint costType, bool isNormalDonateButton)
    {

        NGUITools.SetActive(targetSprite.gameObject, false);

        BoxCollider collider = targetSprite.transform.parent.GetComponent<BoxCollider>();

        if (collider != null)
        {
            collider.size = Vector3.zero;
        }

        targetSprite.keepAspectRatio = UIWidget.AspectRatioSource.Free;

        // A TYPE_BY_NORMAL entry on the normal button picks an icon per material; on any other
        // button it blacks out the button's sprites and returns.
        if (donateType == (byte) GangDonateType.TYPE_BY_NORMAL)
        {
            if (isNormalDonateButton)
            {
                switch (costType)
                {
                    case (uint)ITEM_TYPE.ITEM_TYPE_WOOD:
                        targetSprite.spriteName = "interface_302";
                        break;
                    case (uint)ITEM_TYPE.ITEM_TYPE_IRON:
                        targetSprite.spriteName = "interface_299";

                        break;
                    case (uint)ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                        targetSprite.spriteName = "interface_301";

                        break;
                    case (uint)ITEM_TYPE.ITEM_TYPE_GRAIN:
                        targetSprite.spriteName = "interface_560";
                        break;
                }
            }
            else
            {
                UISprite[] sprites = targetSprite.transform.parent.GetComponentsInChildren<UISprite>();
                foreach (UISprite sp in sprites)
                {
                    sp.color = Color.black;
                }
                return;
            }
        }
        else    //有材料
        {
            // Material variants use the same per-material icons; any other type gets the diamond
            // icon.
            if (donateType == (byte) GangDonateType.TYPE_BY_MEDIUM || donateType == (byte) GangDonateType.TYPE_BY_HIGH)
            {
                switch (costType)
                {
                    case (uint)ITEM_TYPE.ITEM_TYPE_WOOD:
                        targetSprite.spriteName = "interface_302";
                        break;
                    case (uint)ITEM_TYPE.ITEM_TYPE_IRON:
                        targetSprite.spriteName = "interface_299";
                        break;
                    case (uint)ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                        targetSprite.spriteName = "interface_301";
                        break;
                    case (uint)ITEM_TYPE.ITEM_TYPE_GRAIN:
                        targetSprite.spriteName = "interface_560";
                        break;
                }
            }
            else  //用钻石
            {
                targetSprite.spriteName = "interface_053";
            }
        }

        // Width and height are copied from the atlas sprite of spr_mediumDonateCostType while the
        // aspect mode is Free, so they can be set separately. The aspect is then locked on height
        // and the height set to 36, with the width following.
        targetSprite.keepAspectRatio = UIWidget.AspectRatioSource.Free;
        targetSprite.width = spr_mediumDonateCostType.GetAtlasSprite().width;
        targetSprite.height = spr_mediumDonateCostType.GetAtlasSprite().height;
        targetSprite.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
        targetSprite.height = 36;

        // Gives the button its 175×62 hit area back.
        if (collider != null)
        {
            collider.size = new Vector3(175, 62, 0);
            collider.enabled = true;
        }

        NGUITools.SetActive(targetSprite.gameObject, true);

        // Whites all of the button's sprites, undoing a black-out from an earlier refresh.
        UISprite[] parentSprites =targetSprite.transform.parent.GetComponentsInChildren<UISprite>();
        foreach (UISprite s in parentSprites)
        {
            s.color = Color.white;
        }
    }

    /// <summary>
    /// Called right after a donate request, so further taps cannot send more requests before the
    /// result; the delayed refresh from the result callback redraws the buttons.
    /// </summary>
    public void DisableDonateButtons()
    {
        Util.SetButtonEnable(btn_normalDonate, false, true);
        Util.SetButtonEnable(btn_mediumDonate, false, true);
        Util.SetButtonEnable(btn_highDonate, false, true);
    }

    /// <summary>
    /// Waits 0.5 s. If the result was for the displayed tech, or techIndex is 0, it replaces
    /// _currentGangTech with the matching entry in GangInfo.GangTechInfoList (the last match if
    /// there are several) and redraws with animation.
    /// </summary>
    IEnumerator EnableDonateButtons(uint techIndex)
    {
        yield return new WaitForSeconds(0.5f);

        if (techIndex == 0 || _currentGangTech.TechIndex == techIndex)
        {
            foreach (var gangTechInfoList in GangInfo.GangTechInfoList.Where(tech => tech.TechIndex == _currentGangTech.TechIndex))
            {
                _currentGangTech = gangTechInfoList;
            }

            RefreshGangSingTechStatus(_currentGangTech, true);
        }
    }

    #region 按钮事件
    /// <summary>
    /// Reads the tween direction of the group this button toggles: Forward turns the arrow to 180
    /// degrees on z, anything else sets it back to zero.
    /// </summary>
    void OnClickNormalTech(GameObject button)
    {
        spr_normalTechIndicator.gameObject.transform.localEulerAngles = button.GetComponent<UIPlayTween>().tweenTarget.GetComponent<UITweener>().direction == Direction.Forward ? new Vector3(0, 0, 180) : Vector3.zero;
    }

    /// <summary>
    /// Same as the normal group, for the medium arrow.
    /// </summary>
    void OnClickMediumTech(GameObject button)
    {
        spr_mediumTechIndicator.gameObject.transform.localEulerAngles = button.GetComponent<UIPlayTween>().tweenTarget.GetComponent<UITweener>().direction == Direction.Forward ? new Vector3(0, 0, 180) : Vector3.zero;
    }

    void OnClickHighTech(GameObject button)
    {
        // Same for the high group, except that the forward angle is (0, 1, 0).
        spr_highTechIndicator.gameObject.transform.localEulerAngles = button.GetComponent<UIPlayTween>().tweenTarget.GetComponent<UITweener>().direction == Direction.Forward ? new Vector3(0, 1, 0) : Vector3.zero;
    }

    /// <summary>
    /// A GangTitle below 1 gets a permission tip and no request is sent; otherwise an upgrade of
    /// the selected tech is requested, and the result comes back through OnUpgradeGangTechDelegate.
    /// </summary>
    void OnClickUpgrade(GameObject button)
    {
        if (GangInfo.GangTitle < 1)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("权限不足"));
            return;
        }

        if (_currentGangTech == null) return;
        GangInfo.RequestGangSciTechUpgrade(_currentGangTech.TechIndex);
    }

    /// <summary>
    /// Checks the player's stock against the cost cached for the button, pops a tip and returns
    /// false when it is short. Material types look up the next star's material as
    /// SetButtonStatusByDonateType does; diamond types compare Diamond.Value. For example, a normal
    /// donate on a wood star with 300 wood against a cost of 500 fails with the wood tip.
    /// </summary>
    bool CheckIsEnoughToDonate(GangTechInfo techInfo,byte donateType)
    {
        if (techInfo == null) return false;

        if (donateType == (byte) GangDonateType.TYPE_BY_NORMAL
            || donateType == (byte) GangDonateType.TYPE_BY_MEDIUM
            || donateType == (byte) GangDonateType.TYPE_BY_HIGH)
        {
            int starCount = ResDataSingleton<GangDataManager>.Instance().GetSingleTechCurrentStarCount(techInfo.TechIndex, techInfo.TechLevel, techInfo.TechExp);
            uint costType = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(techInfo.TechIndex, techInfo.TechLevel).StarCostType[starCount];
            // A material kind outside the four cases, or a donate type not listed, falls through
            // and passes.
            switch (donateType)
            {
                case (byte) GangDonateType.TYPE_BY_NORMAL:
                    switch (costType)
                    {
                        case (uint)ITEM_TYPE.ITEM_TYPE_WOOD:
                            if (Singleton<PlayerGameInfo>.Instance().Wood < _donateCost[0])
                            {
                                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("木材不足"));
                                return false;
                            }
                            break;
                        case (uint) ITEM_TYPE.ITEM_TYPE_IRON:
                            if (Singleton<PlayerGameInfo>.Instance().Iron < _donateCost[0])
                            {
                                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("铁不足"));
                                return false;
                            }
                            break;
                        case (uint)ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                            if (Singleton<PlayerGameInfo>.Instance().Crystal < _donateCost[0])
                            {
                                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("水晶不足"));
                                return false;
                            }
                            break;
                        case (uint)ITEM_TYPE.ITEM_TYPE_GRAIN:
                            if (Singleton<PlayerGameInfo>.Instance().Food < _donateCost[0])
                            {
                                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("粮食不足"));
                                return false;
                            }
                            break;
                    }
                    break;
                case (byte)GangDonateType.TYPE_BY_MEDIUM:
                    switch (costType)
                    {
                        case (uint)ITEM_TYPE.ITEM_TYPE_WOOD:
                            if (Singleton<PlayerGameInfo>.Instance().Wood < _donateCost[1])
                            {
                                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("木材不足"));
                                return false;
                            }
                            break;
                        case (uint)ITEM_TYPE.ITEM_TYPE_IRON:
                            if (Singleton<PlayerGameInfo>.Instance().Iron < _donateCost[1])
                            {
                                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("铁不足"));
                                return false;
                            }
                            break;
                        case (uint)ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                            if (Singleton<PlayerGameInfo>.Instance().Crystal < _donateCost[1])
                            {
                                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("水晶不足"));
                                return false;
                            }
                            break;
                        case (uint)ITEM_TYPE.ITEM_TYPE_GRAIN:
                            if (Singleton<PlayerGameInfo>.Instance().Food < _donateCost[1])
                            {
                                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("粮食不足"));
                                return false;
                            }
                            break;
                    }
                    break;
                case (byte) GangDonateType.TYPE_BY_HIGH:
                    switch (costType)
                    {
                        case (uint)ITEM_TYPE.ITEM_TYPE_WOOD:
                            if (Singleton<PlayerGameInfo>.Instance().Wood < _donateCost[2])
                            {
                                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("木材不足"));
                                return false;
                            }
                            break;
                        case (uint)ITEM_TYPE.ITEM_TYPE_IRON:
                            if (Singleton<PlayerGameInfo>.Instance().Iron < _donateCost[2])
                            {
                                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("铁不足"));
                                return false;
                            }
                            break;
                        case (uint)ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                            if (Singleton<PlayerGameInfo>.Instance().Crystal < _donateCost[2])
                            {
                                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("水晶不足"));
                                return false;
                            }
                            break;
                        case (uint)ITEM_TYPE.ITEM_TYPE_GRAIN:
                            if (Singleton<PlayerGameInfo>.Instance().Food < _donateCost[2])
                            {
                                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("粮食不足"));
                                return false;
                            }
                            break;
                    }
                    break;
            }
        }
        else  //钻石捐献中级和高级
        {
            // Diamond variants exist only for medium and high, at indexes 1 and 2 of _donateCost.
            switch (donateType)
            {
                case (byte) GangDonateType.TYPE_BY_MEDIUM_DIAMOND:
                    if (Singleton<PlayerGameInfo>.Instance().Diamond.Value < _donateCost[1])
                    {
                        FloatingTipManager.Instance.PopMsgBox("钻石不足");
                        return false;
                    }
                    break;
                case (byte) GangDonateType.TYPE_BY_HIGH_DIAMOND:
                    if (Singleton<PlayerGameInfo>.Instance().Diamond.Value < _donateCost[2])
                    {
                        FloatingTipManager.Instance.PopMsgBox("钻石不足");
                        return false;
                    }
                    break;
            }
        }

        return true;
    }

    /// <summary>
    /// Repeats the cooldown test of RefreshDonateCountDown first: four or more hours left, or
    /// GangDonateStatus 1, opens the diamond clear dialog instead of donating. Otherwise, after the
    /// stock check, it sends the request and disables the buttons until the result arrives.
    /// </summary>
    void OnClickNormalDonate(GameObject button)
    {
        var countdown = new TimeSpan((GangInfo.GangDonateCountDown - (long) HeartBeat.Instance.CurrentServerSec)* TimeSpan.TicksPerSecond);

        if (countdown.Hours >= 4 || GangInfo.GangDonateStatus == 1)
        {
            MessageBoxManager.Instance.PopCurrencyMsgBox("注意", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您捐献的过于热情,请稍后再捐献!是否花费{0}钻石直接清除冷却时间?"),
                        Mathf.Max(Mathf.CeilToInt((float)countdown.TotalMinutes * ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().DonateResetTimeCostDiamondRatio), 1)), "取消", ITEM_TYPE.ITEM_TYPE_DIAMOND, 0, null,
                      "清除", ITEM_TYPE.ITEM_TYPE_DIAMOND,
                      Mathf.Max(Mathf.CeilToInt((float)countdown.TotalMinutes * ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().DonateResetTimeCostDiamondRatio)),
                      OnConfirmClearDonateCountDown);

            return;
        }

        if (CheckIsEnoughToDonate(_currentGangTech,_donateType[0]))
        {
            // The normal button always sends TYPE_BY_NORMAL, whatever is stored in _donateType[0].
            GangInfo.RequestCheckPlayerDonate(_currentGangTech.TechIndex, (byte)GangDonateType.TYPE_BY_NORMAL);
            DisableDonateButtons();
        }
    }

    /// <summary>
    /// Same flow as the normal donate, using the type and cost cached at index 1.
    /// </summary>
    void OnClickMediumDonate(GameObject button)
    {
        var countdown = new TimeSpan((GangInfo.GangDonateCountDown - (long)HeartBeat.Instance.CurrentServerSec) * TimeSpan.TicksPerSecond);

        if (countdown.Hours >= 4 || GangInfo.GangDonateStatus == 1)
        {
            MessageBoxManager.Instance.PopCurrencyMsgBox("注意", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您捐献的过于热情,请稍后再捐献!是否花费{0}钻石直接清除冷却时间?"),
                        Mathf.Max(Mathf.CeilToInt((float)countdown.TotalMinutes * ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().DonateResetTimeCostDiamondRatio), 1)), "取消", ITEM_TYPE.ITEM_TYPE_DIAMOND, 0, null,
                      "清除", ITEM_TYPE.ITEM_TYPE_DIAMOND,
                      Mathf.Max(Mathf.CeilToInt((float)countdown.TotalMinutes * ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().DonateResetTimeCostDiamondRatio)),
                      OnConfirmClearDonateCountDown);

            return;
        }

        if (CheckIsEnoughToDonate(_currentGangTech, _donateType[1]))
        {
            // Sends whichever medium variant, material or diamond, SetButtonStatusByDonateType
            // chose.
            GangInfo.RequestCheckPlayerDonate(_currentGangTech.TechIndex, _donateType[1]);
            DisableDonateButtons();
        }
    }

    /// <summary>
    /// Same flow as the normal donate, using the type and cost cached at index 2.
    /// </summary>
    void OnClickHighDonate(GameObject button)
    {
        var countdown = new TimeSpan((GangInfo.GangDonateCountDown - (long) HeartBeat.Instance.CurrentServerSec)* TimeSpan.TicksPerSecond);

        if (countdown.Hours >= 4 || GangInfo.GangDonateStatus == 1)
        {
            MessageBoxManager.Instance.PopCurrencyMsgBox("注意", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您捐献的过于热情,请稍后再捐献!是否花费{0}钻石直接清除冷却时间?"),
                        Mathf.Max(Mathf.CeilToInt((float)countdown.TotalMinutes * ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().DonateResetTimeCostDiamondRatio), 1)), "取消", ITEM_TYPE.ITEM_TYPE_DIAMOND, 0, null,
                      "清除", ITEM_TYPE.ITEM_TYPE_DIAMOND,
                      Mathf.Max(Mathf.CeilToInt((float)countdown.TotalMinutes * ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().DonateResetTimeCostDiamondRatio)),
                      OnConfirmClearDonateCountDown);

            return;
        }

        if (CheckIsEnoughToDonate(_currentGangTech, _donateType[2]))
        {
            // Sends whichever high variant, material or diamond, SetButtonStatusByDonateType
            // chose.
            GangInfo.RequestCheckPlayerDonate(_currentGangTech.TechIndex, _donateType[2]);
            DisableDonateButtons();
        }
    }

    /// <summary>
    /// Also reached from Update when the Escape key is routed to this form.
    /// </summary>
    void OnClickClose(GameObject button)
    {
        SafeClose(FormType.FORM_TYPE_GANGDONATE);
    }

    #endregion
}
