/*
 * Drives a row of function buttons under "grid" (activity, mail, store, vip) and keeps their red
 * dots and icon animations in step with mail, lottery and activity state through event
 * subscriptions. Awake caches the children, wires the clicks, calls InitCut to subscribe and do a
 * first refresh, and subscribes to gang invites. DoDestroy removes all four subscriptions. A gang
 * invite shows a sized note on the mail button. Update hides that note once more than 30 real-time
 * seconds have passed since it was shown, and clicking mail hides it early.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Common;

public class FunctionBtnCut : Form
{
    float _fSecond = 0;
    private GameObject _go_lottery_reddot;
    private GameObject _btnMail;
    private GameObject _btnActivity;
    private Animation _lottery_animation;
    private Animation _activity_animation;

    private UILabel _lblInviteInfo;
    private UISprite _sprInviteBg;
    /// <summary>
    /// Realtime stamp of the latest invite, measured by Update against a 30-second window. Left at
    /// 0, it lets Update hide the note once the game has run more than 30 seconds.
    /// </summary>
    private float _startShowInviteInfoTime = 0;
    void Awake()
    {
        _btnActivity = transform.FindChild("grid/1").gameObject;
        UIEventListener.Get(_btnActivity).onClick = OnClickActively;
        _btnMail = transform.FindChild("grid/2").gameObject;
        UIEventListener.Get(_btnMail).onClick = OnClickMail;
        GameObject _storeBtn = transform.FindChild("grid/3").gameObject;
        UIEventListener.Get(_storeBtn).onClick = OnClickStore;

        _lottery_animation = Util.Get<Animation>(gameObject, "grid/3/icon");
        _activity_animation = Util.Get<Animation>(gameObject, "grid/1/icon");

        _go_lottery_reddot = _storeBtn.transform.FindChild("go_reddot").gameObject;

        GameObject _vipBtn = transform.FindChild("grid/5").gameObject;
        UIEventListener.Get(_vipBtn).onClick = OnClickVip;

        _lblInviteInfo = transform.FindChild("grid/2/go_desc/lbl_desc").gameObject.GetComponent<UILabel>();
        _sprInviteBg = transform.FindChild("grid/2/go_desc").gameObject.GetComponent<UISprite>();

        // Runs after the button lookups, because the initial refreshes read _btnMail and
        // _btnActivity.
        InitCut();

        SingleObj<MailMgr>.Inst.GangInviteDelegate += ShowGangInviteNote;
    }

    public void InitCut()
    {
        SingleObj<MailMgr>.Inst.MailStateUpdataDeg +=RefreshMailStatus;

        SingleObj<LotteryMgr>.Inst.OnLotteryFreeStateChange += RefreshLotteryState;
        ActivityInfo.ActivityUpdateDelg += RefreshActivityState;

        // The table argument is ignored; the red dot depends only on MailMgr's HasNotReadMail.
        RefreshMailStatus(PkgCS.CSMailTable.SMT_Normal);
        // RefreshActivityState does not read its list, so null is enough to force a refresh from
        // ActivityInfo.HasAward.
        RefreshActivityState(null);

       // Lottery status is only requested once a login OpenID is present.
       if(!string.IsNullOrEmpty( MonoSingleton<SSNetwork>.Instance().LoginOpenID))
       {
            LotteryInfo.RequestLotteryStatus();
       }

    }

    void RefreshMailStatus(PkgCS.CSMailTable tb)
    {
        Transform trans = _btnMail.transform.FindChild("go_reddot");
        if (trans != null)
        {
            trans.gameObject.SetActive(SingleObj<MailMgr>.Inst.HasNotReadMail);
        }
    }

    void RefreshActivityState(List<uint> datalist)
    {
        Transform trans = _btnActivity.transform.FindChild("go_reddot");
        bool bHasAward = ActivityInfo.HasAward;
        if (trans != null)
        {

            trans.gameObject.SetActive(bHasAward);
        }
        if (_activity_animation != null)
        {

            _activity_animation.enabled = bHasAward;
        }
    }

    public override void DoDestroy()
    {
        SingleObj<MailMgr>.Inst.GangInviteDelegate -= ShowGangInviteNote;
        SingleObj<MailMgr>.Inst.MailStateUpdataDeg -= RefreshMailStatus;

        SingleObj<LotteryMgr>.Inst.OnLotteryFreeStateChange -= RefreshLotteryState;
        ActivityInfo.ActivityUpdateDelg -= RefreshActivityState;
    }

    void OnClickMail(GameObject btn)
    {
        HideGangInviteNote();

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        MonoSingleton<FormManager>.Instance().PushForm("MailForm", true);
    }

    void OnClickVip(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("VipForm", true);
    }

    void OnClickStore(GameObject btn)
    {
        ushort level = SingleObj<CityMgr>.Inst.GetMainCityLevel();
        // The store is gated twice: the main city level must reach wLotteryOpenLevel, and then
        // LotteryMgr must report the function open. For example, with an open level of 5 and a
        // city level of 4, a message box shows with 5 formatted into it.
        if (ResDataSingleton<GlobalDataManager>.Instance().ResData.wLotteryOpenLevel <= level)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();

            if (SingleObj<LotteryMgr>.Inst.IsFunctionOpen())
            {
                MonoSingleton<FormManager>.Instance().PushForm("LotteryForm", true);
                Assets.Scripts.UI.LotteryForm.Instance.ShowLotteryInfo();
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("功能暂未解锁"), null);
            }
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("政务厅{0}级时开放"), ResDataSingleton<GlobalDataManager>.Instance().ResData.wLotteryOpenLevel), null);
        }

    }

    void OnClickActively(GameObject btn)
    {
        MonoSingleton<FormManager>.Instance().PushForm("CampaignForm", true);
    }

    public void ShowGangInviteNote(string inviterName, string inviterShortGang, string inviterGangName)
    {
        NGUITools.SetActive(_sprInviteBg.gameObject, true);
        // Every new invite restarts the 30-second display window checked in Update.
        _startShowInviteInfoTime = Time.realtimeSinceStartup;
        _lblInviteInfo.color = Color.white;

        // NGUI colour markup: [RRGGBB] starts a colour and [-] ends it, so the inviter and gang
        // names are highlighted in a different colour from the connecting text.
        _lblInviteInfo.text = "[F1BF52]" + inviterName + "[-] [FFFFFF]邀请你加入[-] [F1BF52](" + inviterShortGang + ")" + inviterGangName + "[-]";

        {
            // The background height is the printed label height rounded plus 20, with a minimum of
            // 50. A printed height of 18.4 gives 38, which is raised to 50. A printed height of
            // 47.6 gives 68.
            Vector2 size = _lblInviteInfo.printedSize;
            if (_sprInviteBg != null)
            {
                _sprInviteBg.height = Mathf.RoundToInt(size.y) + 20;

                if (_sprInviteBg.height < 50)
                {
                    _sprInviteBg.height = 50;
                }
            }
        }
    }

    protected override  void Update()
    {
        // Once the window has passed, this runs every frame, so the note is forced hidden
        // repeatedly rather than once.
        if(Time.realtimeSinceStartup - _startShowInviteInfoTime > 30)
        {
            HideGangInviteNote();
        }
    }

    public void HideGangInviteNote()
    {
        NGUITools.SetActive(_sprInviteBg.gameObject, false);
    }

    private void RefreshLotteryState()
    {
        // The lottery red dot and icon animation follow LotteryMgr's free state.
        ShowLotteryRedDot(SingleObj<LotteryMgr>.Inst.LotteryIsFreeState());

    }


    void ShowLotteryRedDot(bool bShow)
    {
        // The active state is only changed when it differs. The animation flag is set on every
        // call regardless.
        bool bCurrentActiveState = NGUITools.GetActive(_go_lottery_reddot);
        if (bCurrentActiveState != bShow)
        {
            NGUITools.SetActive(_go_lottery_reddot, bShow);
        }
        _lottery_animation.enabled = bShow;
    }
}
