/*
 * Runs the PvP sign-up screen. It fetches PvP info from the server, keeps score, rank and info in
 * PvpManager, and redraws its labels. The start button sends a sign-up or a cancel request
 * depending on PvpManager.isPvpSighUp, and the responses update that flag and the button text.
 * Update runs two countdowns in seconds, both fed by GetSighUpEndSeconds and the HeartBeat server
 * clock: sighupRemainTime for the current window and nextSighupRemain until the next one. The time
 * label is redrawn only when the whole-second value changes. The other buttons switch or push
 * forms or reload the scene.
 */
using System;

using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.GameSystem;

using PkgCS;

using UnityEngine;

public class PvpPrepareForm : Form
{
    private static PvpPrepareForm mInstance;

    public GameObject btn_goback = null;

    public GameObject btn_startlevel = null;

    public UILabel lbl_match = null;

    public UILabel lbl_time = null;

    public GameObject obj_rule = null;

    public GameObject obj_Rank = null;

    /// <summary>
    /// Seconds left in the current sign-up window; a positive value means a window is open.
    /// </summary>
    float sighupRemainTime = 0f;

    public UILabel lbl_score = null;

    public UILabel lbl_Rank = null;

    public UILabel lbl_TimeTitle = null;

    /// <summary>
    /// GetSighUpEndSeconds fills this through ref, and nextSighupRemain is measured from it against
    /// the server clock.
    /// </summary>
    DateTime nextTime = DateTime.MinValue;

    public GameObject obj_countDown = null;

    public GameObject obj_sighup = null;

    public GameObject obj_shop = null;

    public GameObject obj_animation = null;

    public GameObject obj_fightLog = null;

    /// <summary>
    /// Holds the last whole second drawn, so the label is redrawn only when the floored countdown
    /// changes.
    /// </summary>
    private int currentCount = 5;

    /// <summary>
    /// Stays at -1 until refreshUI or Update first measures it.
    /// </summary>
    private float nextSighupRemain = -1;

    /// <summary>
    /// Cached enabled state of the start button; enabelBtn leaves the button alone when the state
    /// is unchanged.
    /// </summary>
    private bool currentEnabal = true;

    void Awake()
    {
        mInstance = this;
        // The click handlers are wired once per instance here, before any OnOpen.
        UIEventListener.Get(this.btn_goback).onClick = OnClickGoBack;
        UIEventListener.Get(this.btn_startlevel).onClick = OnClickStartLevel;
        UIEventListener.Get(this.obj_rule).onClick = OnclickRule;
        UIEventListener.Get(this.obj_Rank).onClick = OnClickRank;
        UIEventListener.Get(this.obj_shop).onClick = OnClickShop;
        UIEventListener.Get(this.obj_fightLog).onClick = OnClickFightLog;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        refreshUI();
    }

    public static PvpPrepareForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    public void RequestGetPvpInfo()
    {
        // With no login open id, no request is sent and PvpManager keeps whatever it already
        // holds.
        if (MonoSingleton<SSNetwork>.Instance().LoginOpenID == "") return;
        PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_RTPVP_PVPINFO_REQ); ;

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, RequestGetPvpInfoResponse);
    }

    private void RequestGetPvpInfoResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        // Only a successful reply with the matching command id is used; any other reply is dropped
        // without a message.
        if (result == CSMsgResult.Success && msg != null && msg.stHead.dwCmd == (uint)PkgCS.CSCMDID.CS_RTPVP_PVPINFO_RES)
        {
            CSRTPvpInfoRes respone = msg.stBody.stCSRTPvpInfoRes;
            // The info is stored even when null, and PvpRankForm reads it later to build the
            // leaderboard.
            ResDataSingleton<PvpManager>.Instance().mPvpInfo = respone;
            if(respone != null)
            {
                ResDataSingleton<PvpManager>.Instance().pvpScore = respone.iScore;
                ResDataSingleton<PvpManager>.Instance().pvpRank = respone.dwRank;
                refreshUI();
            }
        }
    }

    private void refreshUI()
    {
        // Both countdowns are re-derived from the server clock. For example, if nextTime is 90
        // seconds after server now, nextSighupRemain becomes 90.
        sighupRemainTime = ResDataSingleton<PvpManager>.Instance().GetSighUpEndSeconds(ref nextTime);
        TimeSpan nextTimespan = nextTime - HeartBeat.Instance.CurrentServerDateTime;
        nextSighupRemain = (float)nextTimespan.TotalSeconds;
        refreshTimeLab();
        lbl_score.text = ResDataSingleton<PvpManager>.Instance().pvpScore.ToString();
        // The score is mapped to a reward tier. Only tier id 1 shows the numeric rank; any other
        // tier shows the fixed not-ranked text.
        RESINFO.ResPvPScoreRewards sroreData = ResDataSingleton<PvpManager>.Instance().GetPvpScoreDataByScore(ResDataSingleton<PvpManager>.Instance().pvpScore);
        if (sroreData.wID == 1)
        {
            lbl_Rank.text = ResDataSingleton<PvpManager>.Instance().pvpRank.ToString();
        }
        else
        {
            lbl_Rank.text = "未上榜";
        }
        // When signed up, this sets the button text to cancel and refreshes the animation.
        setCountDownEnabel(ResDataSingleton<PvpManager>.Instance().isPvpSighUp);
    }

    // Use this for initialization
    void Start()
    {

    }

    void setSighUpState()
    {

    }

    private void OnClickStartLevel(GameObject button)
    {
        // The owned card count is checked before any network check, so the tip about the tower
        // limit wins even when offline.
        if (CardPack.GetAllOwnedCards().Count < ResDataSingleton<PvpManager>.Instance().GetPvpTowerCntLimit())
        {
            SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("至少拥有{0}个塔才能报名参加巅峰之战"), ResDataSingleton<PvpManager>.Instance().GetPvpTowerCntLimit()));
            return;
        }

        if (MonoSingleton<SSNetwork>.Instance().LoginOpenID == "")
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未联网"));
            return;
        }

        ResDataSingleton<PvpManager>.Instance().isCanSighup();
        // The button toggles: a player already signed up sends a cancel request, and anyone else
        // sends a sign-up request.
        if (ResDataSingleton<PvpManager>.Instance().isPvpSighUp)
        {
            SoundManager.Instance().PlayAudioEffect("common_button");
            CancelSighup();
        }
        else
        {
            SoundManager.Instance().PlayAudioEffect("common_begin");
            sighup();
        }
    }

    private void confirm(bool res)
    {
        ssLogger.Log(res.ToString());
    }

    void sighup()
    {
        // The reply arrives asynchronously in PVPSignupResponse.
        PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_RTPVP_SIGNUP_REQ);

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, PVPSignupResponse);
    }

    void CancelSighup()
    {
        PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_RTPVP_CANCEL_SIGNUP_REQ);

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, PVPCancelSignupResponse);
    }

    public void PVPSignupResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result == CSMsgResult.Success && msg != null && msg.stHead.dwCmd == (uint)PkgCS.CSCMDID.CS_RTPVP_SIGNUP_RES)
        {
            CSRTPvpSignupRes retPvpSignupRes = msg.stBody.stCSRTPvpSignupRes;

            // A result of -1 is reported as an unknown error. Any value not listed falls to
            // default, which shows the raw number.
            switch (retPvpSignupRes.chResult)
            {
                case -1:
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未知错误"));
                    break;
                case (sbyte)PkgCS.PVP_SignUp_Ret.GDIP_SIGNUP_RET_SUCCESS:
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("报名成功"));
                    // Only the success case changes state; every other case just shows a tip.
                    OnSignUpSuccess();
                    break;
                case (sbyte)PkgCS.PVP_SignUp_Ret.GDIP_SIGNUP_RET_ISCLOSE:
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("报名通道关闭"));
                    break;
                case (sbyte)PkgCS.PVP_SignUp_Ret.GDIP_SIGNUP_RET_FIGHT:
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("战斗中"));
                    break;
                case (sbyte)PkgCS.PVP_SignUp_Ret.GDIP_SIGNUP_RET_LIMITED:
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("已经报过名了"));
                    break;
                case (sbyte)PkgCS.PVP_SignUp_Ret.GDIP_SIGNUP_RET_NUMLIMIT:
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("塔数量不够"));
                    break;
                case (sbyte)PkgCS.PVP_SignUp_Ret.GDIP_SIGNUP_RET_LEVELLIMIT:
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("战队等级不够"));
                    break;
                default:
                    FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未知结果：result={0}"), retPvpSignupRes.chResult));
                    break;
            }
        }
    }

    /// <summary>
    /// This handler is static, so it still clears the sign-up flag after the form is gone. It calls
    /// back into the form only when an instance exists.
    /// </summary>
    public static void PVPCancelSignupResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result == CSMsgResult.Success && msg != null && msg.stHead.dwCmd == (uint)PkgCS.CSCMDID.CS_RTPVP_CANCEL_SIGNUP_RES)
        {
            CSRTPvpCancelSignupRes retPvpSignupRes = msg.stBody.stCSRTPvpCancelSignupRes;
            if (retPvpSignupRes.chResult == (sbyte)PkgCS.PVP_Cancel_SignUp_Ret.GDIP_CANCELSIGNUP_RET_SUCCESS)
            {
                ResDataSingleton<PvpManager>.Instance().isPvpSighUp = false;
                if(Instance != null)
                Instance.OnCancelSignUpSuccess();
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消报名失败"));
            }
        }
    }

    /// <summary>
    /// This sets the button to its cancel text, marks the player as signed up and shows the
    /// remaining window time.
    /// </summary>
    public void OnSignUpSuccess()
    {
        setCountDownEnabel(true);
        ResDataSingleton<PvpManager>.Instance().isPvpSighUp = true;
        lbl_time.text = GetTime((int)sighupRemainTime);
    }

    public void OnCancelSignUpSuccess()
    {
        setCountDownEnabel(false);
    }


    // Update is called once per frame
    protected override void Update()
    {
        base.Update();
        if (sighupRemainTime > 0)
        {
            // The floored second is compared with currentCount to limit redraws. For example, 12.7
            // floors to 12, and the label redraws once on entering 12.
            int second = (int)Mathf.Floor(sighupRemainTime);
            if (second != currentCount)
            {
                currentCount = second;
                refreshTimeLab();
            }
            sighupRemainTime -= Time.deltaTime;
            // When the window runs out, both countdowns are recomputed and the local sign-up flag
            // is cleared.
            if (sighupRemainTime <= 0)
            {
                sighupRemainTime = ResDataSingleton<PvpManager>.Instance().GetSighUpEndSeconds(ref nextTime);
                TimeSpan nextTimespan = nextTime - HeartBeat.Instance.CurrentServerDateTime;
                nextSighupRemain = (float)nextTimespan.TotalSeconds;
                ResDataSingleton<PvpManager>.Instance().isPvpSighUp = false;
            }
        }
        else if (nextSighupRemain > 0)
        {
            int second = (int)Mathf.Floor(nextSighupRemain);
            if (second != currentCount)
            {
                currentCount = second;
                refreshTimeLab();
            }
            nextSighupRemain -= Time.deltaTime;

            // When the wait ends, a sound plays and only the window countdown is reloaded;
            // nextSighupRemain stays at or below zero.
            if (nextSighupRemain <= 0)
            {
                SoundManager.Instance().PlayAudioEffect("battle_begin");
                sighupRemainTime = ResDataSingleton<PvpManager>.Instance().GetSighUpEndSeconds(ref nextTime);
                refreshTimeLab();
            }
        }
        else
        {
            // With neither countdown positive, both are recomputed every frame until one becomes
            // positive.
            sighupRemainTime = ResDataSingleton<PvpManager>.Instance().GetSighUpEndSeconds(ref nextTime);
            TimeSpan nextTimespan = nextTime - HeartBeat.Instance.CurrentServerDateTime;
            nextSighupRemain = (float)nextTimespan.TotalSeconds;
        }
    }

    void refreshTimeLab()
    {
        // obj_sighup is hidden on every redraw, whichever branch runs.
        obj_sighup.SetActive(false);
        if (sighupRemainTime > 0)
        {
            if (!ResDataSingleton<PvpManager>.Instance().isPvpSighUp)
            {
                // Inside an open window, the title shows the sign-up deadline when not signed up
                // and the battle countdown when signed up.
                lbl_TimeTitle.text = "报名截止时间:";
            }
            else
            {
                lbl_TimeTitle.text = "开战倒计时:";
            }
            lbl_time.text = GetTime((int)Mathf.Floor(sighupRemainTime));
            lbl_TimeTitle.color = new Color((float)130 / 255, (float)254 / 255, (float)120 / 255);
            enabelBtn(true);
        }
        else if (nextSighupRemain > 0)
        {
            lbl_TimeTitle.text = "下次报名计时:";
            lbl_time.text = GetTime((int)Mathf.Floor(nextSighupRemain));
            lbl_TimeTitle.color = new Color((float)254 / 255, (float)76 / 255, (float)79 / 255);
            enabelBtn(false);
        }
    }

    public void OnTimeChange()
    {
        setCountDownEnabel(ResDataSingleton<PvpManager>.Instance().isPvpSighUp);
    }

    /// <summary>
    /// Formats seconds as zero-padded hours, minutes and seconds. Hours do not wrap at 24, so 3725
    /// gives "01:02:05" and 90000 gives "25:00:00".
    /// </summary>
    public static string GetTime(int seconds)
    {
        int d_hour = seconds / 60 / 60;
        int d_minute = seconds / 60 % 60;
        int d_second = seconds % 60;
        return string.Format("{0}:{1}:{2}", d_hour > 9 ? d_hour.ToString() : "0" + d_hour, d_minute > 9 ? d_minute.ToString() : "0" + d_minute, d_second > 9 ? d_second.ToString() : "0" + d_second);
    }


    /// <summary>
    /// The flag is inverted: countdown enabled means signed up, so the button then shows the cancel
    /// text.
    /// </summary>
    void setCountDownEnabel(bool enabel)
    {
        setSighupBtn(!enabel);
    }

    /// <summary>
    /// false sets the cancel text and true sets the sign-up text; the animation is refreshed either
    /// way.
    /// </summary>
    void setSighupBtn(bool enabel)
    {
        if(!enabel)
        {
            lbl_match.text = "取消报名";
        }else
        {
            lbl_match.text = "报名";
        }
        refreshAnimationEnable();
    }

    void enabelBtn(bool enabel)
    {
        enabel = true;

        // The early return skips touching the collider and sprite colours when nothing changed.
        if (currentEnabal == enabel) return;
        currentEnabal = enabel;
        btn_startlevel.GetComponent<BoxCollider>().enabled = enabel;
        UISprite[] sprites = btn_startlevel.GetComponentsInChildren<UISprite>();
        Color color = Color.white;
        if(!enabel)
        {
            color = Color.black;
        }
        foreach(UISprite sp in sprites)
        {
            sp.color = color;
        }
        refreshAnimationEnable();
    }

    void refreshAnimationEnable()
    {
        // The animation shows only while the button is enabled and the player is not signed up;
        // otherwise it is hidden.
        if(currentEnabal && !ResDataSingleton<PvpManager>.Instance().isPvpSighUp)
        {
            if(!obj_animation.activeSelf) obj_animation.SetActive(true);
        }else
        {
            obj_animation.SetActive(false);
        }
    }

    private void OnClickGoBack(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_back");
        // Application.loadedLevelName is the current scene name. Inside cjtest the form switches
        // to MainForm; elsewhere it sets the PvP game mode and loads cjtest through LoadingForm.
        if (Application.loadedLevelName == "cjtest")
        {
            MonoSingleton<FormManager>.Instance().SwitchForm("MainForm");
        }
        else
        {
            Assets.Scripts.Info.CurrentLevelInfo.GameMode = (int)GameMode.PVP;
            SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", null, false, "LoadingForm");
        }
    }

    void OnclickRule(GameObject obj)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().SwitchForm("PvpIntroductionForm");
    }
    void OnClickRank(GameObject obj)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().SwitchForm("PvpRankForm");
    }

    void OnClickShop(GameObject obj)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("StoreForm");
    }

    void OnClickFightLog(GameObject btn)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
    }
}
