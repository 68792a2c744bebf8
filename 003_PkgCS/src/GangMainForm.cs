/*
 * Drives the alliance main screen: it shows the player's own alliance header, a collapsible grid
 * of feature buttons, a help counter and a periodically polled combat-record count. OnOpen
 * subscribes handlers to GangInfo delegates and OnClose removes the same set, so server replies
 * reach this form only while it is open. Most buttons either push another form directly or send a
 * GangInfo request whose reply delegate then pushes the matching form. The grid starts collapsed
 * with only the "other" button showing; expanding and folding swap the visible buttons and animate
 * the scroll view.
 */
using Assets.Scripts.Common;
using DG.Tweening;
using PkgCS;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GangMainForm : Form
{
    public UIGrid grid_buttons;
    public UIScrollView SvScrollView;
    public GameObject btn_memberInfo;
    public GameObject btn_gangDonate;
    public GameObject btn_gangRanklist;
    public GameObject btn_gangShop;
    public GameObject btn_gangMercenary;
    public GameObject btn_gangMine;
    public GameObject btn_gangWar;
    public GameObject btn_gangDungeon;
    public GameObject btn_gangOther;
    public GameObject btn_gangManage;
    public GameObject btn_gangApplyList;
    public GameObject btn_gangMail;
    public GameObject btn_viewOtherGangs;
    public GameObject btn_quitGang;
    public GameObject btn_dismissGang;
    public GameObject btn_foldMenu;
    public GameObject btn_gangMap;
    public GameObject btn_WarOfAncients;
    public GameObject btn_gangDragon;
    public GameObject btn_gangHelp;
    public GameObject spr_gangOtherRedDot;
    public GameObject spr_gangApplyListRedDot;
    public GameObject spr_gangWorshipRedDot;
    /// <summary>
    /// Buttons that are hidden while the menu is collapsed and shown by OnClickGangOther, which
    /// decides visibility per button from its GameObject name.
    /// </summary>
    public GameObject[] array_buttons;

    /// <summary>
    /// Handle to the particle effect attached to the alliance icon; it is kept so the previous
    /// effect can be deactivated before RefreshGangInfo shows a new one.
    /// </summary>
    private ResEffect flagEEffect;
    public UILabel lbl_gangName;
    public UISprite spr_gangIcon;
    public UILabel lbl_gangLeader;
    public UILabel lbl_gangFighting;
    public UILabel lbl_gangMemberCount;
    public UILabel lbl_gangProclamation;
    public GameObject btn_changeProclamation;
    public UILabel lbl_fightInfoCnt;
    public UILabel lbl_HelpNum;

    protected override void OnOpen()
    {
        // Registers OnClickGoBack as the back shortcut for this form, the same path the escape key
        // takes in Update.
        MonoSingleton<FormManager>.Instance().PushShortcut(gameObject, new RetrunCallBack(OnClickGoBack));
        // Each handler added here is removed in OnClose; the GangInfo delegates are reached
        // through the type, so an entry left behind would keep calling into this form after it
        // closes.
        GangInfo.CheckMyGangDetailDelegate += RefreshGangInfo;
        GangInfo.PackRefreshOtherGangDelegate += OnRefreshOtherGangList;
        GangInfo.GangDemiseDelegate += OnGangDemiseDelegate;
        GangInfo.ReplaceGangLeaderDelegate += OnReplaceGangLeaderDelegate;
        GangInfo.CheckGangMallDelegate += OnCheckGangMallDelegate;
        GangInfo.CheckGangDungeonChapterListDelegate += OnCheckGangDungeonChapterListDelegate;
        GangInfo.CheckMyGangMemberListDelegate += OnCheckMyGangMemberListDelegate;
        GangInfo.QuitGangDelegate += OnQuitGangDelegate;
        GangInfo.GangWorshipDelegate += OnGangWorshipDelegate;
        GangInfo.RefreshBtnGangHelp += RefreshGangHelp;
        UIEventListener.Get(btn_memberInfo).onClick = OnClickGangMemberInfo;
        UIEventListener.Get(btn_gangDonate).onClick = OnClickGangDonate;
        UIEventListener.Get(btn_gangRanklist).onClick = OnClickGangRanklist;
        UIEventListener.Get(btn_gangShop).onClick = OnClickGangShop;
        UIEventListener.Get(btn_gangMercenary).onClick = OnClickGangMercenary;
        UIEventListener.Get(btn_gangMine).onClick = OnClickGangMine;
        UIEventListener.Get(btn_gangWar).onClick = OnClickGangWar;
        UIEventListener.Get(btn_gangDungeon).onClick = OnClickGangDungeon;
        UIEventListener.Get(btn_gangOther).onClick = OnClickGangOther;
        UIEventListener.Get(btn_gangManage).onClick = OnClickGangManager;
        UIEventListener.Get(btn_gangApplyList).onClick = OnClickGangApplyList;
        UIEventListener.Get(btn_gangMail).onClick = OnClickGangMail;
        UIEventListener.Get(btn_viewOtherGangs).onClick = OnClickViewOtherGangs;
        UIEventListener.Get(btn_quitGang).onClick = OnClickQuitGang;
        UIEventListener.Get(btn_dismissGang).onClick = OnClickDismissGang;
        UIEventListener.Get(btn_foldMenu).onClick = OnClickFoldMenu;
        UIEventListener.Get(btn_changeProclamation).onClick = OnClickChangeProclamation;
        UIEventListener.Get(btn_gangMap).onClick = OnClickGangMap;
        UIEventListener.Get(btn_WarOfAncients).onClick = OnClickWarOfAncients;
        UIEventListener.Get(btn_gangDragon).onClick = OnClickGangDragon;
        UIEventListener.Get(btn_gangHelp).onClick = OnClickGangHelp;
        NGUITools.SetActive(spr_gangOtherRedDot, false);
        NGUITools.SetActive(spr_gangApplyListRedDot, false);
        NGUITools.SetActive(spr_gangWorshipRedDot, false);
        // Collapses the menu: every optional button is hidden and only the "other" button stays
        // visible, the same state OnGangDemiseDelegate and the fold animation restore.
        for (int i = 0; i < array_buttons.Length; i++)
        {
            GameObject btn = array_buttons[i];
            NGUITools.SetActive(btn, false);
        }
        NGUITools.SetActive(btn_gangOther, true);
        // Reposition is needed after changing which children are active so the grid closes the
        // gaps left by hidden buttons.
        grid_buttons.Reposition();
        // Scrolls back to the top so the collapsed grid starts at its first row.
        SvScrollView.SetDragAmount(0, 0, false);
        RefreshGangInfo();
        // Both the apply-list dot and the "other" dot light up whenever there is at least one
        // pending applicant, since the apply-list button sits inside the collapsed "other"
        // section.
        NGUITools.SetActive(spr_gangApplyListRedDot, GangInfo.GangApplicants.Count > 0);
        NGUITools.SetActive(spr_gangOtherRedDot, GangInfo.GangApplicants.Count > 0);
        // The combat count label stays hidden until the first poll reply reports a count above
        // zero.
        lbl_fightInfoCnt.gameObject.SetActive(false);
        if (SingleObj<EmbassyHelpDateMgr>.Inst.IsCanUseAllHelp())
        {
            NGUITools.SetActive(lbl_HelpNum.gameObject, true);
            // The "[b]" prefix is NGUI bold markup; the number comes from the help manager, e.g. 3
            // available helps displays as a bold 3.
            lbl_HelpNum.gameObject.GetComponent<UILabel>().text = "[b]" + SingleObj<EmbassyHelpDateMgr>.Inst.IsCanUseHelpNum();
        }
        else
        {
            NGUITools.SetActive(lbl_HelpNum.gameObject, false);
        }
        // Started by name because StopCoroutine with a string in OnClose only stops coroutines
        // that were started with the same string.
        StartCoroutine("UpdateFightInfoCnt");
    }

    protected override void OnClose()
    {
        GangInfo.CheckMyGangDetailDelegate -= RefreshGangInfo;
        GangInfo.PackRefreshOtherGangDelegate -= OnRefreshOtherGangList;
        GangInfo.GangDemiseDelegate -= OnGangDemiseDelegate;
        GangInfo.ReplaceGangLeaderDelegate -= OnReplaceGangLeaderDelegate;
        GangInfo.CheckGangMallDelegate -= OnCheckGangMallDelegate;
        GangInfo.CheckGangDungeonChapterListDelegate -= OnCheckGangDungeonChapterListDelegate;
        GangInfo.CheckMyGangMemberListDelegate -= OnCheckMyGangMemberListDelegate;
        GangInfo.QuitGangDelegate -= OnQuitGangDelegate;
        GangInfo.GangWorshipDelegate -= OnGangWorshipDelegate;
        GangInfo.RefreshBtnGangHelp -= RefreshGangHelp;
        StopCoroutine("UpdateFightInfoCnt");
    }

    private void OnGangWorshipDelegate(GANG_WORSHIP_TYPE type)
    {
    }

    /// <summary>
    /// Rebuilds the header from GangInfo.MyGang; it also runs as the CheckMyGangDetailDelegate
    /// handler, so a fresh detail reply repaints it.
    /// </summary>
    public void RefreshGangInfo()
    {
        // Short name in brackets followed by full name, e.g. short name ABC and name Lions gives
        // "(ABC)Lions".
        lbl_gangName.text = "(" + GangInfo.MyGang.GangShortName + ")" + GangInfo.MyGang.GangName;
        lbl_gangFighting.text = GangInfo.MyGang.GangFighting.ToString();
        // The icon config is looked up by the gang icon id; if none is found the sprite keeps its
        // previous image and only the error below is logged.
        if (ResDataSingleton<GangDataManager>.Instance().GetGangIconData(GangInfo.MyGang.GangIcon) != null)
        {
            spr_gangIcon.spriteName = ResDataSingleton<GangDataManager>.Instance().GetGangIconData(GangInfo.MyGang.GangIcon).PicName;
            // Sizes the sprite to the atlas sprite's native pixel size so icons of different
            // dimensions are not stretched.
            spr_gangIcon.width = spr_gangIcon.GetAtlasSprite().width;
            spr_gangIcon.height = spr_gangIcon.GetAtlasSprite().height;
        }
        lbl_gangLeader.text = GangInfo.MyGang.GangLeaderName;
        // Shows current and maximum members, e.g. 12 of 30 renders as "12 / 30".
        lbl_gangMemberCount.text = GangInfo.MyGang.MemberCount + " / " + GangInfo.MyGang.MaxMemberCount;
        lbl_gangProclamation.text = GangInfo.MyGang.GangNotice;

        // Hides the previous effect before creating a new one, so repeated refreshes do not leave
        // several flag effects visible at once.
        if (flagEEffect != null)
        {
            if (null != flagEEffect._obj)
                flagEEffect._obj.SetActive(false);
        }

        GangIconConfigData cfg = ResDataSingleton<GangDataManager>.Instance().GetGangIconData(GangInfo.MyGang.GangIcon);
        if (null != cfg)
        {
            flagEEffect = SingletonObj<UIEffectTool>.Get().ShowEffectHandle(cfg.SfxName, spr_gangIcon.gameObject.transform);
        }
        else ssLogger.LogError("can't find GangIconConfigData: " + GangInfo.MyGang.GangIcon);
    }
    /// <summary>
    /// Same help-counter logic as in OnOpen, run again whenever GangInfo raises RefreshBtnGangHelp.
    /// </summary>
    public void RefreshGangHelp()
    {
        if (SingleObj<EmbassyHelpDateMgr>.Inst.IsCanUseAllHelp())
        {
            NGUITools.SetActive(lbl_HelpNum.gameObject, true);
            lbl_HelpNum.gameObject.GetComponent<UILabel>().text = "[b]" + SingleObj<EmbassyHelpDateMgr>.Inst.IsCanUseHelpNum();
        }
        else
        {
            NGUITools.SetActive(lbl_HelpNum.gameObject, false);
        }
    }

    /// <summary>
    /// Runs when the other-gangs list reply arrives after OnClickViewOtherGangs sends its request,
    /// and only then opens the list form.
    /// </summary>
    private void OnRefreshOtherGangList()
    {
        MonoSingleton<FormManager>.Instance().PushForm("OtherGangListForm");
    }

    /// <summary>
    /// On a leadership hand-over the expanded menu is collapsed, because several button
    /// visibilities in OnClickGangOther depend on the player's title, which may have changed.
    /// </summary>
    private void OnGangDemiseDelegate()
    {
        for (int i = 0; i < array_buttons.Length; i++)
        {
            GameObject btn = array_buttons[i];
            NGUITools.SetActive(btn, false);
        }

        NGUITools.SetActive(btn_gangOther, true);
        grid_buttons.Reposition();
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGMAIN;
    }

    protected override void Update()
    {
        base.Update();

        // Lets the form manager decide whether this form is the one that should react to the
        // escape key, so only that form closes.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickGoBack(null);
        }
    }

    //返回上层菜单
    private void OnClickGoBack(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

        Form.SafeClose(FormType.FORM_TYPE_GANGMAIN);
    }

    //联盟管理
    private void OnClickGangManager(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("GangConfigForm");
    }

    //联盟成员
    private void OnClickGangMemberInfo(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Only sends the request; GangMemberListForm is opened by OnCheckMyGangMemberListDelegate
        // once the reply arrives.
        GangInfo.RequestGangMemberList(GangInfo.GangId);
    }

    //联盟捐赠
    private void OnClickGangDonate(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("GangDonateForm");
    }

    //联盟排行
    private void OnClickGangRanklist(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_open_menu");
        GangInfo.RequestCheckCanGetWorshipAward();
        // The page index is reset to 0 before requesting, so reopening the ranking always starts
        // from the first page.
        GangInfo.CurrentGangExploitRanklistPage = 0;
        GangInfo.RequestGangExploitRanklist(1, GangInfo.CurrentGangExploitRanklistPage);
    }

    //打开联盟商店界面
    private void OnClickGangShop(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_open_menu");
        // GangMallForm is opened by OnCheckGangMallDelegate when the mall info reply comes back.
        GangInfo.RequestGangMallInfo();
    }

    //联盟佣兵
    private void OnClickGangMercenary(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
        // Opens the advertisement form and then sets its picture through the static Instance, so
        // SetTexture is called after the push.
        MonoSingleton<FormManager>.Instance().PushForm("AdvertisementForm");
        AdvertisementForm.Instance.SetTexture("adver_king");
    }

    //联盟矿源
    private void OnClickGangMine(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
        MonoSingleton<FormManager>.Instance().PushForm("GangFightListForm");
    }

    //荒野远征
    private void OnClickGangWar(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
        MonoSingleton<FormManager>.Instance().PushForm("AdvertisementForm");
        AdvertisementForm.Instance.SetTexture("adver_source");
    }

    //联盟副本
    private void OnClickGangDungeon(GameObject button)
    {
        // The closed window is read from config as comma-separated hour, minute and second; a part
        // that fails to parse becomes 0 through TryParse.
        string beginText = ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().DungeonCloseBeginTime;
        string[] beginTimes = beginText.Split(',');
        int beginHour, beginMinute, beginSencond;
        int.TryParse(beginTimes[0], out beginHour);
        int.TryParse(beginTimes[1], out beginMinute);
        int.TryParse(beginTimes[2], out beginSencond);

        string endText = ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().DungeonCloseEndTime;
        string[] endTimes = endText.Split(',');
        int endHour, endMinute, endSencond;
        int.TryParse(endTimes[0], out endHour);
        int.TryParse(endTimes[1], out endMinute);
        int.TryParse(endTimes[2], out endSencond);
        // Times are compared as seconds since midnight using server time, e.g. 06:30:00 gives
        // 6*3600+30*60 = 23400.
        int nowtimeSeconds = HeartBeat.Instance.CurrentServerDateTime.Hour * 3600 + HeartBeat.Instance.CurrentServerDateTime.Minute * 60 + HeartBeat.Instance.CurrentServerDateTime.Second;
        int beginTimeSeconds = beginHour * 3600 + beginMinute * 60 + beginSencond;
        int endTimeSeconds = endHour * 3600 + endMinute * 60 + endSencond;
        // With a begin of 5,0,0 (18000) and an end of 8,0,0 (28800), 23400 falls inside the window
        // and the closed message is shown; 09:00:00 (32400) is past the end and the dungeon list
        // is requested. Both bounds are inclusive of the closed period.
        if (nowtimeSeconds < beginTimeSeconds ||
            nowtimeSeconds > endTimeSeconds)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_open_menu");
            // GangDungeonListForm is opened later by OnCheckGangDungeonChapterListDelegate when
            // the chapter list reply arrives.
            GangInfo.RequestGetGangDungeonList();
        }
        else
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("凌晨5点到8点联盟副本不开放"), null);
        }
    }

    //其他
    private void OnClickGangOther(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_open_menu");
        // Expands the menu by hiding the "other" button itself and showing the optional buttons in
        // its place.
        NGUITools.SetActive(btn_gangOther, false);
        for (int i = 0; i < array_buttons.Length; i++)
        {
            GameObject btn = array_buttons[i];
            switch (btn.gameObject.name)
            {
                case "011":
                    // Buttons named 011 and 016 are shown only when the player's title equals the
                    // leader title; 012 and 013 need a title value of at least the member title;
                    // any other name is always shown.
                    NGUITools.SetActive(btn, GangInfo.GangTitle == (uint)GANGTITLE.GANGTITLE_LEADER);
                    break;
                case "012":
                    NGUITools.SetActive(btn, GangInfo.GangTitle >= (uint)GANGTITLE.GANGTITLE_MEMBER);
                    break;
                case "013":
                    NGUITools.SetActive(btn, GangInfo.GangTitle >= (uint)GANGTITLE.GANGTITLE_MEMBER);
                    break;
                case "016":
                    NGUITools.SetActive(btn, GangInfo.GangTitle == (uint)GANGTITLE.GANGTITLE_LEADER);
                    break;
                default:
                    NGUITools.SetActive(btn, true);
                    break;
            }
        }
        grid_buttons.Reposition();
        NGUITools.SetActive(spr_gangOtherRedDot, false);
        // The scroll is animated in a coroutine so it can wait for the grid layout to change after
        // the buttons were shown.
        StartCoroutine(SetDragPanelStatusDown());
    }

    /// <summary>
    /// Waits three end-of-frame points after the grid reposition, then tweens the vertical drag
    /// amount from 0 to 1 over 0.3 seconds, scrolling the expanded list to its bottom.
    /// </summary>
    IEnumerator SetDragPanelStatusDown()
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        var amount = 0.0f;
        DOTween.To(() => amount, (value) =>
        {
            amount = value;
            SvScrollView.SetDragAmount(0, value, false);
        }, 1f, 0.3f);
    }

    //联盟申请列表
    private void OnClickGangApplyList(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("GangApplyListForm");
    }

    //联盟邮箱
    private void OnClickGangMail(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("GangMailForm");
    }

    //查看其它联盟
    private void OnClickViewOtherGangs(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        GangInfo.RequestGangList("", true);
    }

    //退出联盟
    private void OnClickQuitGang(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        if (GangInfo.GangTitle == (uint)GANGTITLE.GANGTITLE_LEADER)
        {
            MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("盟主不能退出联盟，请转让盟主以后再退出联盟。"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null);
            return;
        }
        // The message depends on the configured penalty period: 0 selects the general warning, and
        // a value such as 24 is formatted into the text as a 24-hour ban on joining a new
        // alliance. Only the confirm button carries OnConfirmQuit.
        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), (ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().QuitPunishPeriod == 0) ? ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认退出联盟?你将在一定时间内，无法参与部分联盟活动.") : string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认退出联盟，退出以后{0}小时以内不能加入新的联盟?你将在一定时间内,无法参与部分联盟活动"), ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().QuitPunishPeriod), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), new Response(OnConfirmQuit));
    }

    private void OnConfirmQuit(MessageBox mb)
    {
        // The outcome arrives later through QuitGangDelegate and is handled in OnQuitGangDelegate.
        GangInfo.RequestQuitGang();
    }

    //解散联盟
    private void OnClickDismissGang(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Dismissal is offered only when the player is the sole remaining member; with 2 or more
        // members just the refusal notice is shown.
        if (GangInfo.MyGang.MemberCount > 1)
        {
            MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("联盟只剩下一个成员的时候才能解散联盟"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null);
            return;
        }
        else
            MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认解散联盟,解散以后公会所有信息将被删除？你将在一定时间内,无法参与部分联盟活动"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), new Response(OnConfirmDismiss));
    }

    private void OnConfirmDismiss(MessageBox mb)
    {
        GangInfo.RequestDismissGang();
    }

    private void OnClickFoldMenu(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_close_menu");
        // Restores the "other" red dot that expanding had cleared, lit again only if applicants
        // are still pending.
        NGUITools.SetActive(spr_gangOtherRedDot, GangInfo.GangApplicants.Count > 0);
        StartCoroutine(SetDragPanelStatusUp());
    }
    /// <summary>
    /// Waits one frame, then tweens the drag amount from 0.2 down to 0 over 0.15 seconds; the
    /// buttons are hidden only in OnComplete, after the scroll finishes, so the list does not
    /// shrink while it is still moving.
    /// </summary>
    IEnumerator SetDragPanelStatusUp()
    {
        yield return null;
        var amount = 0.2f;
        DOTween.To(() => amount, (value) =>
        {
            amount = value;
            SvScrollView.SetDragAmount(0, value, false);
        }, 0f, 0.15f).OnComplete(() =>
        {
            for (int i = 0; i < array_buttons.Length; i++)
            {
                GameObject btn = array_buttons[i];
                NGUITools.SetActive(btn, false);
            }

            NGUITools.SetActive(btn_gangOther, true);
            grid_buttons.Reposition();
        });
    }

    //修改宣言
    private void OnClickChangeProclamation(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        MonoSingleton<FormManager>.Instance().PushForm("GangNoticeForm");
    }

    /// <summary>
    /// After a leader change the member list is requested again, and its reply reopens
    /// GangMemberListForm through OnCheckMyGangMemberListDelegate.
    /// </summary>
    private void OnReplaceGangLeaderDelegate()
    {
        GangInfo.RequestGangMemberList(GangInfo.GangId);
    }

    private void OnCheckGangMallDelegate()
    {
        MonoSingleton<FormManager>.Instance().PushForm("GangMallForm");
    }

    private void OnCheckGangDungeonChapterListDelegate()
    {
        MonoSingleton<FormManager>.Instance().PushForm("GangDungeonListForm");
    }

    private void OnCheckMyGangMemberListDelegate()
    {
        MonoSingleton<FormManager>.Instance().PushForm("GangMemberListForm");
    }

    /// <summary>
    /// Result 0 means the quit succeeded and this form closes; -16 shows the leader-cannot-quit
    /// text; any other code is shown in the failure message, e.g. -3 appears as error code -3.
    /// </summary>
    private void OnQuitGangDelegate(sbyte result)
    {
        switch (result)
        {
            case 0:
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_out_queue");
                Form.SafeClose(FormType.FORM_TYPE_GANGMAIN);
                break;
            case -16:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("盟主不能退出联盟，请转让盟主以后再退出联盟。"), null);
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(String.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("退出失败,错误代码{0}"), result), null);
                break;
        }
    }

    private void OnClickGangMap(GameObject button)
    {
        // While the alliance building is locked, an advertisement picture is shown instead, named
        // by the numeric value of the building type appended to "building_".
        if (SingleObj<CityMgr>.Inst.IsBuildingLock(BUILDING_TYPE_DEF.BUILDING_TYPE_GANG))
        {
            MonoSingleton<FormManager>.Instance().PushForm("AdvertisementForm");
            AdvertisementForm.Instance.SetTexture("building_" + (ushort)PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_GANG);
            return;
        }
        OpenGangMap();

    }

    private void OnClickGangDragon(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PushForm("AdvertisementForm");
        AdvertisementForm.Instance.SetTexture("adver_dragon");
    }

    private void OnClickWarOfAncients(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PushForm("AdvertisementForm");
        AdvertisementForm.Instance.SetTexture("adver_ancient");
    }

    private void OpenGangMap()
    {
        // Requests world map data for the alliance map type; the map itself is not opened from
        // this form.
        SLGMapLevel.GetWorldMapData(eMapType.eMapTypeGang, 0, null);

    }

    /// <summary>
    /// Sends a single combat-count request; the reply callback shows the label with the count when
    /// it is above zero and hides it when it is zero or negative. A failed or empty reply leaves
    /// the label unchanged.
    /// </summary>
    private void RequestFightInfoCnt()
    {
        var sendMsg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_GANGWAR_INFO_CNT_REQ);

        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref sendMsg, delegate (CSMsgResult result, CSPKG rsMsg)
        {
            if (result == CSMsgResult.Success && rsMsg != null)
            {
                Int16 cnt = rsMsg.stBody.stCombatDetailCntRes.nCombatAllCnt;
                lbl_fightInfoCnt.gameObject.SetActive(cnt > 0);
                if (cnt > 0)
                {
                    lbl_fightInfoCnt.text = cnt.ToString();
                }
            }
        });
    }

    private void OnClickGangHelp(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PushForm("GangHelpForm");
    }

    /// <summary>
    /// Polls immediately and then every 60 seconds for as long as the form is open; OnClose stops
    /// it by name.
    /// </summary>
    IEnumerator UpdateFightInfoCnt()
    {
        while (true)
        {
            RequestFightInfoCnt();
            yield return new WaitForSeconds(60.0f);
        }
    }
}
