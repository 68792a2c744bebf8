/*
 * Shows a detail popup for one gang member: name, level, the PlayerProsperous value, an online or
 * time-since-logout status, three showcased towers with hero models, and buttons to kick, promote,
 * demote, hand over or replace leadership, and chat. A caller passes a GangMember to
 * RefreshMemberInfo. That method stores it in _member, asks GangInfo for the member's showcased
 * heroes, and sets which buttons are usable from the viewer's and the member's titles. While the
 * form is open it listens on GangInfo.CheckShowHeroDelegate, and ShowHeroDelegate draws or clears
 * each hero slot through ShowTowerInfo. Update recomputes the status every frame, and each confirm
 * callback acts on whatever member _member holds when the dialog is confirmed.
 */
using Assets.Scripts.Common;
using PkgCS;
using System;
using UnityEngine;

public class GangMemberDetailForm : Form
{
    public GameObject btn_close;

    public UISprite spr_headIcon;

    public UILabel lbl_name;

    public GameObject btn_mailTo;

    public UILabel lbl_level;

    public UILabel lbl_fighting;

    public UILabel lbl_status;

    public GameObject btn_sendMail;

    public GameObject btn_kick;

    public GameObject btn_prompt;

    public GameObject btn_demotion;

    public GameObject btn_demise;

    public GameObject btn_replace;

    /// <summary>
    /// Each of the three tower slots has its own star grid, star sprites, name label and level
    /// label; ShowTowerInfo picks the set by slot index 0, 1 or 2.
    /// </summary>
    public UIGrid grid_stars1;

    /// <summary>
    /// Star sprites are shown by position: sprite j is active only when the tower's bStar is
    /// greater than j.
    /// </summary>
    public UISprite[] spr_stars1;

    public UILabel lbl_tower1Name;

    public UILabel lbl_tower1Level;

    public UIGrid grid_stars2;

    public UISprite[] spr_stars2;

    public UILabel lbl_tower2Name;

    public UILabel lbl_tower2Level;

    public UIGrid grid_stars3;

    public UISprite[] spr_stars3;

    public UILabel lbl_tower3Name;

    public UILabel lbl_tower3Level;

    /// <summary>
    /// All three hero models are drawn into this one texture; OnOpen hides it until models are
    /// drawn.
    /// </summary>
    public UITexture heroModel;

    /// <summary>
    /// The member last passed to RefreshMemberInfo; it stays null until then, so Update and every
    /// confirm callback do nothing before the first call.
    /// </summary>
    private GangMember _member;

    /// <summary>
    /// Holds the most recently awakened form; it is set in Awake and cleared in OnDestroy, so it is
    /// null when no form exists.
    /// </summary>
    private static GangMemberDetailForm theInstance;

    public static GangMemberDetailForm Instance
    {
        get
        {
            return GangMemberDetailForm.theInstance;
        }
        private set
        {
            GangMemberDetailForm.theInstance = value;
        }
    }

    private void Awake()
    {
        // Button handlers are bound once here, not on each open, so reopening the same form does
        // not stack duplicate click handlers.
        GangMemberDetailForm.Instance = this;
        UIEventListener.Get(this.btn_close).onClick = new UIEventListener.VoidDelegate(this.OnClickClose);
        UIEventListener.Get(this.btn_kick).onClick = new UIEventListener.VoidDelegate(this.OnClickKick);
        UIEventListener.Get(this.btn_prompt).onClick = new UIEventListener.VoidDelegate(this.OnClickPrompt);
        UIEventListener.Get(this.btn_demotion).onClick = new UIEventListener.VoidDelegate(this.OnClickDemotion);
        UIEventListener.Get(this.btn_demise).onClick = new UIEventListener.VoidDelegate(this.OnClickDemise);
        UIEventListener.Get(this.btn_replace).onClick = new UIEventListener.VoidDelegate(this.OnClickReplace);
        UIEventListener.Get(this.btn_sendMail).onClick = new UIEventListener.VoidDelegate(this.OnClickChatTo);
    }

    private void OnDestroy()
    {
        GangMemberDetailForm.Instance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        NGUITools.SetActive(this.heroModel.gameObject, false);
        // Subscribing on open and unsubscribing on close means hero updates reach this form only
        // while it is shown. The `-=` in OnClose works with a fresh delegate because delegates
        // compare equal by target and method.
        GangInfo.CheckShowHeroDelegate += new System.Action(this.ShowHeroDelegate);
    }

    protected override void OnClose()
    {
        GangInfo.CheckShowHeroDelegate -= new System.Action(this.ShowHeroDelegate);
        // Clears the drawn gang hero models when the form closes, so they do not remain after the
        // form is gone.
        SingleObj<UIModelMgr>.Inst.ClearGangHeroModel();
    }

    private void ShowHeroDelegate()
    {
        // Walks the three slots of GangInfo.CardShowInfo. A wID of 0 marks an empty slot, which
        // clears that slot's model and labels. Any other value draws the tower's prefab at that
        // slot index with the fixed 2.5 argument and fills the slot's labels.
        for (int i = 0; i < 3; i++)
        {
            if (GangInfo.CardShowInfo[i].wID != 0)
            {
                SingleObj<UIModelMgr>.Inst.DrawGangHeroModel(this.heroModel, ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo(GangInfo.CardShowInfo[i].wID).BaseInfo.PrefabPath, i, 2.5f);
                this.ShowTowerInfo(GangInfo.CardShowInfo[i], i);
            }
            else
            {
                SingleObj<UIModelMgr>.Inst.ClearGangModelByIndex(i);
                this.ShowTowerInfo(null, i);
            }
        }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGMEMBERDETAIL;
    }

    /// <summary>
    /// A null member returns at once and leaves the form, _member and all buttons unchanged.
    /// </summary>
    public void RefreshMemberInfo(GangMember mb)
    {
        if (mb == null)
        {
            return;
        }
        // The showcase request goes out before the labels are filled; the heroes themselves appear
        // later, through ShowHeroDelegate.
        GangInfo.RequestGangMemberShowHero(mb.PlayerOpenId);
        this._member = mb;
        this.lbl_name.text = mb.PlayerName;

        // Places the chat button 22 units to the right of the name label's right edge (x plus the
        // label's width), at the label's y and z, so it follows names of any length.
        this.btn_sendMail.transform.localPosition = new Vector3(this.lbl_name.gameObject.transform.localPosition.x + this.lbl_name.width + 22f, this.lbl_name.gameObject.transform.localPosition.y, this.lbl_name.gameObject.transform.localPosition.z);
        // The chat button is hidden when the member's open id equals the login id, so a player is
        // never offered a chat with themself.
        NGUITools.SetActive(this.btn_sendMail, mb.PlayerOpenId != MonoSingleton<SSNetwork>.Instance().LoginOpenID);
        this.lbl_level.text = "Lv " + mb.PlayerLevel;
        this.lbl_fighting.text = mb.PlayerProsperous.ToString();
        // A LastLogoutTime of 0 shows the online text. Any other value shows the time since logout
        // computed from the server clock, using the same rules as Update.
        if (mb.LastLogoutTime == 0)
        {
            this.lbl_status.text = "[91FF52]在线[-]";
        }
        else
        {
            // The difference is in seconds. Multiplying by 10,000,000 turns it into TimeSpan ticks
            // (100 ns each), so 7200 s becomes a TimeSpan of 2 hours. Convert.ToUInt32 throws an
            // OverflowException if the difference is negative.
            uint ticks = System.Convert.ToUInt32((int)HeartBeat.Instance.CurrentServerSec - mb.LastLogoutTime);
            TimeSpan ts = new TimeSpan((long)(ticks * 10000000uL));
            // Tests run from the largest unit down, each with a strict greater-than. For example,
            // 90,000 s is about 1.04 days and shows 1 day. 7200 s is under one day and shows 2
            // hours. Exactly 3600 s has TotalHours of 1.0, which is not greater than 1, so it
            // shows 60 minutes. Years and months are whole-number divisions of days by 365 and 30.
            if (ts.TotalDays > 365.0)
            {
                this.lbl_status.text = string.Format("[FF4E4E]离线{0}年[-]", Mathf.FloorToInt((float)ts.TotalDays / 365f));
            }
            else
            {
                if (ts.TotalDays > 30.0)
                {
                    this.lbl_status.text = string.Format("[FF4E4E]离线{0}月[-]", Mathf.FloorToInt((float)ts.TotalDays / 30f));
                }
                else
                {
                    if (ts.TotalDays > 1.0)
                    {
                        this.lbl_status.text = string.Format("[FF4E4E]离线{0}天[-]", Mathf.FloorToInt((float)ts.TotalDays));
                    }
                    else
                    {
                        if (ts.TotalHours > 1.0)
                        {
                            this.lbl_status.text = string.Format("[FF4E4E]离线{0}小时[-]", Mathf.FloorToInt((float)ts.TotalHours));
                        }
                        else
                        {
                            if (ts.TotalMinutes > 1.0)
                            {
                                this.lbl_status.text = string.Format("[FF4E4E]离线{0}分钟[-]", Mathf.FloorToInt((float)ts.TotalMinutes));
                            }
                            else
                            {
                                // Elapsed time of 60 seconds or less, including 0, still shows the
                                // fixed one-minute text, never zero.
                                this.lbl_status.text = "[FF4E4E]离线1分钟[-]";
                            }
                        }
                    }
                }
            }
        }
        // When viewing one's own entry, prompt, kick, demise and replace are disabled and demotion
        // is hidden. The early return skips all title-based rules below.
        if (mb.PlayerOpenId == MonoSingleton<SSNetwork>.Instance().LoginOpenID)
        {
            Util.SetButtonEnable(this.btn_prompt.gameObject, false, true);
            Util.SetButtonEnable(this.btn_kick.gameObject, false, true);
            Util.SetButtonEnable(this.btn_demise.gameObject, false, true);
            Util.SetButtonEnable(this.btn_replace.gameObject, false, true);
            NGUITools.SetActive(this.btn_demotion, false);
            return;
        }
        // With a viewer title of 2, a member of title 0 gets an enabled prompt button and no
        // demotion, and a member of title 1 gets prompt disabled and demotion shown. Any other
        // member title leaves both as an earlier call set them. With any viewer title other than
        // 2, prompt is enabled and demotion hidden.
        if (GangInfo.GangTitle == 2u)
        {
            if (mb.PlayerGangTitle == 0u)
            {
                Util.SetButtonEnable(this.btn_prompt.gameObject, true, true);
                NGUITools.SetActive(this.btn_demotion, false);
            }
            else
            {
                if (mb.PlayerGangTitle == 1u)
                {
                    Util.SetButtonEnable(this.btn_prompt.gameObject, false, true);
                    NGUITools.SetActive(this.btn_demotion, true);
                }
            }
        }
        else
        {
            Util.SetButtonEnable(this.btn_prompt.gameObject, true, true);
            NGUITools.SetActive(this.btn_demotion, false);
        }
        // Demise is usable only when the viewer's title is 2.
        if (GangInfo.GangTitle == 2u)
        {
            Util.SetButtonEnable(this.btn_demise.gameObject, true, true);
        }
        else
        {
            Util.SetButtonEnable(this.btn_demise.gameObject, false, true);
        }
        // Replace is usable only when the viewer's gang has Flag 1 and the viewed member holds
        // title 2; OnClickReplace checks the same flag again before asking.
        if (GangInfo.MyGang.Flag == 1 && mb.PlayerGangTitle == 2u)
        {
            Util.SetButtonEnable(this.btn_replace.gameObject, true, true);
        }
        else
        {
            Util.SetButtonEnable(this.btn_replace.gameObject, false, true);
        }
        // Kick requires a nonzero viewer title strictly above the member's. For example, viewer 2
        // can kick members of title 0 or 1, viewer 1 only title 0, and equal titles cannot kick
        // each other.
        if (GangInfo.GangTitle > 0u && GangInfo.GangTitle > mb.PlayerGangTitle)
        {
            Util.SetButtonEnable(this.btn_kick.gameObject, true, true);
        }
        else
        {
            Util.SetButtonEnable(this.btn_kick.gameObject, false, true);
        }
    }

    /// <summary>
    /// Repeats the status calculation each frame so the offline duration keeps moving while the
    /// form stays open. The online text here carries a different color tag from the one in
    /// RefreshMemberInfo.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        if (this._member == null)
        {
            return;
        }
        if (this._member.LastLogoutTime == 0)
        {
            this.lbl_status.text = "[9FD951]在线[-]";
        }
        else
        {
            uint ticks = System.Convert.ToUInt32((int)HeartBeat.Instance.CurrentServerSec - this._member.LastLogoutTime);
            TimeSpan ts = new TimeSpan((long)(ticks * 10000000uL));
            if (ts.TotalDays > 365.0)
            {
                this.lbl_status.text = string.Format("[FF4E4E]离线{0}年[-]", Mathf.FloorToInt((float)ts.TotalDays / 365f));
            }
            else
            {
                if (ts.TotalDays > 30.0)
                {
                    this.lbl_status.text = string.Format("[FF4E4E]离线{0}月[-]", Mathf.FloorToInt((float)ts.TotalDays / 30f));
                }
                else
                {
                    if (ts.TotalDays > 1.0)
                    {
                        this.lbl_status.text = string.Format("[FF4E4E]离线{0}天[-]", Mathf.FloorToInt((float)ts.TotalDays));
                    }
                    else
                    {
                        if (ts.TotalHours > 1.0)
                        {
                            this.lbl_status.text = string.Format("[FF4E4E]离线{0}小时[-]", Mathf.FloorToInt((float)ts.TotalHours));
                        }
                        else
                        {
                            if (ts.TotalMinutes > 1.0)
                            {
                                this.lbl_status.text = string.Format("[FF4E4E]离线{0}分钟[-]", Mathf.FloorToInt((float)ts.TotalMinutes));
                            }
                            else
                            {
                                this.lbl_status.text = "[FF4E4E]离线1分钟[-]";
                            }
                        }
                    }
                }
            }
        }
        // Lets the escape key close the form through the same path as the close button, sound
        // included, when FormManager reports that this form type should respond.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(this.GetFormType()))
        {
            this.OnClickClose(null);
        }
    }

    /// <summary>
    /// Index 0, 1 or 2 selects the slot's widgets; any other index matches no case and changes
    /// nothing. A null info blanks both labels and hides every star in that slot.
    /// </summary>
    public void ShowTowerInfo(CSCardShowTowerInfo info, int index)
    {
        switch (index)
        {
            case 0:
                if (info == null)
                {
                    this.lbl_tower1Level.text = "";
                    this.lbl_tower1Name.text = "";
                    UISprite[] stars = this.spr_stars1;
                    for (int i = 0; i < stars.Length; i++)
                    {
                        UISprite star = stars[i];
                        NGUITools.SetActive(star.gameObject, false);
                    }
                    // Setting repositionNow makes the grid re-lay out its children, so the
                    // remaining visible stars close up after some are hidden.
                    this.grid_stars1.repositionNow = true;
                    return;
                }
                this.lbl_tower1Level.text = "Lv " + info.wLevel;
                // The displayed name comes from TowerDataManager combining the strengthening level
                // wStrengLevel with the tower's base name, which is decoded from UTF-8 bytes
                // looked up by wID.
                this.lbl_tower1Name.text = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelName(info.wStrengLevel, StringUtility.UTF8BytesToString(ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo(info.wID).BaseInfo.aszName));
                for (int j = 0; j < this.spr_stars1.Length; j++)
                {
                    // With bStar 3 and five sprites, sprites 0 to 2 are shown and 3 and 4 hidden.
                    // A bStar of 0 hides all of them.
                    NGUITools.SetActive(this.spr_stars1[j].gameObject, info.bStar > j);
                }
                this.grid_stars1.repositionNow = true;
                break;
            case 1:
                if (info == null)
                {
                    this.lbl_tower2Level.text = "";
                    this.lbl_tower2Name.text = "";
                    UISprite[] stars = this.spr_stars2;
                    for (int i = 0; i < stars.Length; i++)
                    {
                        UISprite star = stars[i];
                        NGUITools.SetActive(star.gameObject, false);
                    }
                    this.grid_stars2.repositionNow = true;
                    return;
                }
                this.lbl_tower2Level.text = "Lv " + info.wLevel;
                this.lbl_tower2Name.text = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelName(info.wStrengLevel, StringUtility.UTF8BytesToString(ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo(info.wID).BaseInfo.aszName));
                for (int j = 0; j < this.spr_stars2.Length; j++)
                {
                    NGUITools.SetActive(this.spr_stars2[j].gameObject, info.bStar > j);
                }
                this.grid_stars2.repositionNow = true;
                break;
            case 2:
                if (info == null)
                {
                    this.lbl_tower3Level.text = "";
                    this.lbl_tower3Name.text = "";
                    UISprite[] stars = this.spr_stars3;
                    for (int i = 0; i < stars.Length; i++)
                    {
                        UISprite star = stars[i];
                        NGUITools.SetActive(star.gameObject, false);
                    }
                    this.grid_stars3.repositionNow = true;
                    return;
                }
                this.lbl_tower3Level.text = "Lv " + info.wLevel;
                this.lbl_tower3Name.text = ResDataSingleton<TowerDataManager>.Instance().GetTowerEnhanceLevelName(info.wStrengLevel, StringUtility.UTF8BytesToString(ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo(info.wID).BaseInfo.aszName));
                for (int j = 0; j < this.spr_stars3.Length; j++)
                {
                    NGUITools.SetActive(this.spr_stars3[j].gameObject, info.bStar > j);
                }
                this.grid_stars3.repositionNow = true;
                break;
        }
    }

    private void OnClickClose(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        // Closes through the form manager by form type rather than through this instance.
        Form.SafeClose(FormType.FORM_TYPE_GANGMEMBERDETAIL);
    }

    private void OnClickKick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // The kick goes through a confirm dialog. The cancel button has no callback, and only the
        // confirm button reaches OnConfirmKickMember.
        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认将该玩家踢出联盟？"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), new Response(this.OnConfirmKickMember), false, 0, 0, 0, 0, 0, 0);
    }

    private void OnConfirmKickMember(MessageBox mb)
    {
        // Reads _member when the dialog is confirmed, not when it was opened. If RefreshMemberInfo
        // ran in between, the request names the newer member.
        if (this._member != null)
        {
            GangInfo.RequestKickGangMember(this._member.PlayerOpenId);
        }
    }

    private void OnClickPrompt(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Same confirm pattern as kicking; only confirmation calls OnConfirmPromotion.
        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认升为长老?"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), new Response(this.OnConfirmPromotion), false, 0, 0, 0, 0, 0, 0);
    }

    private void OnConfirmPromotion(MessageBox mb)
    {
        if (this._member != null)
        {
            GangInfo.RequestPromotion(this._member.PlayerOpenId);
        }
    }

    private void OnClickDemotion(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Same confirm pattern; only confirmation calls OnConfirmDemotion.
        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认取消长老?"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), new Response(this.OnConfirmDemotion), false, 0, 0, 0, 0, 0, 0);
    }

    private void OnConfirmDemotion(MessageBox mb)
    {
        if (this._member != null)
        {
            GangInfo.RequestDemotion(this._member.PlayerOpenId);
        }
    }

    private void OnClickDemise(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Same confirm pattern; only confirmation hands leadership over through OnConfirmDemise.
        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认转让盟主？"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), new Response(this.OnConfirmDemise), false, 0, 0, 0, 0, 0, 0);
    }

    private void OnConfirmDemise(MessageBox mb)
    {
        if (this._member != null)
        {
            GangInfo.RequestDemiseGangLeader(this._member.PlayerOpenId);
        }
    }

    private void OnClickReplace(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // The dialog is shown only when the gang's Flag is 1, matching the rule that enables this
        // button. The cost shown is ReplaceGangLeaderCostDiamond from the gang config, put into
        // the message through string.Format.
        if (GangInfo.MyGang.Flag == 1)
        {
            MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取代盟主需要消耗{0}钻石，是否确认取代？"), ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().ReplaceGangLeaderCostDiamond), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), new Response(this.OnConfirmReplaceGangLeader), false, 0, 0, 0, 0, 0, 0);
        }
    }

    private void OnConfirmReplaceGangLeader(MessageBox mb)
    {
        if (this._member != null)
        {
            GangInfo.RequestReplaceGangLeader(this._member.PlayerOpenId);
        }
    }
    /// <summary>
    /// Unlike the other buttons this plays no sound and shows no dialog. It sends the chat-target
    /// request straight away for the current member, and does nothing if none is set.
    /// </summary>
    private void OnClickChatTo(GameObject button)
    {
        if (this._member == null)
            return;
        GangInfo.RequestGangChatTarget(this._member.PlayerOpenId);
    }
}
