/*
 * Drives the arena screen as a singleton form: it shows the player's PVP score, switches the start
 * button between an idle and a signed-up state, and leaves for the main city. A start click while
 * idle plays a sound, sets the label to its matching text, and greys and disables the button. Half
 * a second later it pushes PvpMatchForm with a locally built two-player match notification and
 * re-enables the button. A start click while matching reverts the label and re-enables the button.
 * isMatch is the only record of which state the screen is in.
 */
using Assets.Scripts.Common;
using DG.Tweening;
using PkgCS;
using System.Collections;
using System;
using Assets.Scripts.Info;
using UnityEngine;


public class ArenaForm : Form
{

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null whenever no arena form object is
    /// alive.
    /// </summary>
    private static ArenaForm mInstance = null;
    public static ArenaForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    private void Awake()
    {
        mInstance = this;

        UIEventListener.Get(btn_goback).onClick = OnClickGoBack;
        UIEventListener.Get(btn_startlevel).onClick = OnClickStartLevel;
    }
    void OnDestroy()
    {
        mInstance = null;

    }

    protected override void OnOpen()
    {
        base.OnOpen();
        refreshUI();
        // Any running tutorial is ended before TriggerTutorial is called with 5 and this form's
        // type, after the UI has been refreshed.
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(5, (int)GetFormType(), 0);
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_ARENA;
    }
    private void refreshUI()
    {
        lbl_score.text = ResDataSingleton<PvpManager>.Instance().pvpScore.ToString();
        // The rank label always shows a fixed localized string; no rank value is read here.
        lbl_Rank.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未上榜");
        // Re-applies the label from isMatch, so reopening the form while signed up still shows the
        // matching text.
        setCountDownEnabel(isMatch);
    }


    public GameObject btn_goback = null;
    public GameObject btn_startlevel = null;
    public UILabel lbl_match = null;
    public UILabel lbl_time = null;
    public GameObject obj_rule = null;
    public GameObject obj_Rank = null;
    public UILabel lbl_score = null;
    public UILabel lbl_Rank = null;
    public UILabel lbl_TimeTitle = null;
    DateTime nextTime = DateTime.MinValue;
    public GameObject obj_countDown = null;
    public GameObject obj_sighup = null;
    public GameObject obj_shop = null;
    public GameObject obj_animation = null;
    public GameObject obj_fightLog = null;
    /// <summary>
    /// True from a start click that signs up until the next start click; MatchSuccess does not
    /// clear it, so after the match form opens the next click takes the cancel branch.
    /// </summary>
    bool isMatch = false;
    /// <summary>
    /// Tracks the start button's enabled state; it starts true, so an early enabelBtn(true) does
    /// nothing.
    /// </summary>
    bool currentEnabal = true;

    void OnClickStartLevel(UnityEngine.GameObject button)
    {
        if (isMatch)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            CancelSighup();
            this.isMatch = false;
            return;
        }
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_begin");
        sighup();
        // The flag flips only after sighup has already disabled the button and started the
        // coroutine.
        this.isMatch = true;
    }

    private void sighup()
    {
        OnSignUpSuccess();
    }
    private void CancelSighup()
    {

        OnCancelSignUpSuccess();
    }

    public void OnSignUpSuccess()
    {
        setCountDownEnabel(true);
        // The start button is disabled here until the match form opens; cancelling also re-enables
        // it.
        enabelBtn(false);
        StartCoroutine(MatchSuccess());
    }

    IEnumerator MatchSuccess()
    {
        // The button stays disabled for this 0.5 s before the match form is pushed.
        yield return new UnityEngine.WaitForSeconds(0.5f);
        PvpMatchForm pvpMatchForm = MonoSingleton<FormManager>.Instance().PushForm("PvpMatchForm", true) as PvpMatchForm;

        // Two player entries are written in place into astPlayer[0] and [1]; pvpMatchForm is used
        // without a null check, so PushForm must return a PvpMatchForm here.
        PkgCS.CSRTPvpMatchNtf matchInfo = new PkgCS.CSRTPvpMatchNtf();
        matchInfo.iCount = 2;
        matchInfo.nResult = 0;
        matchInfo.astPlayer[0].dwSvrAreaId = 1;
        matchInfo.astPlayer[0].szNickname = StringUtility.StringToUTF8Bytes("测试玩家");
        matchInfo.astPlayer[0].szOpenid = StringUtility.StringToUTF8Bytes("测试账号一");
        matchInfo.astPlayer[1].dwSvrAreaId = 1;
        matchInfo.astPlayer[1].szNickname = StringUtility.StringToUTF8Bytes("测试玩家");
        matchInfo.astPlayer[1].szOpenid = StringUtility.StringToUTF8Bytes("测试账号二");
        pvpMatchForm.showMatchDetail(matchInfo);
        enabelBtn(true);
    }



    public void OnCancelSignUpSuccess()
    {
        setCountDownEnabel(false);
        enabelBtn(true);
    }

    public static string GetTime(int seconds)
    {
        // e.g. 3725 seconds gives hour 1, min 2, sec 5, formatted as "01:02:05"; values under 10
        // get a leading zero, and hours above 99 print all their digits.
        int hour = seconds / 60 / 60;
        int min = seconds / 60 % 60;
        int sec = seconds % 60;
        return string.Format("{0}:{1}:{2}", hour > 9 ? hour.ToString() : "0" + hour, min > 9 ? min.ToString() : "0" + min, sec > 9 ? sec.ToString() : "0" + sec);
    }

    private void setCountDownEnabel(bool enabel)
    {
        // The flag is inverted: an enabled countdown shows the matching text, a disabled one shows
        // the plain match text.
        setSighupBtn(!enabel);
    }
    private void setSighupBtn(bool enabel)
    {
        if (!enabel)
        {
            lbl_match.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("匹配中...");
        }
        else
        {
            lbl_match.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("匹配");
        }
    }
    

    private void enabelBtn(bool enabel)
    {
        // The early return skips resetting the collider and sprite colors when the state is
        // unchanged.
        if (currentEnabal == enabel)
            return;

        currentEnabal = enabel;
        // Disabling the BoxCollider blocks clicks; every child sprite is tinted black to grey the
        // button, or white to restore it.
        btn_startlevel.GetComponent<BoxCollider>().enabled = enabel;
        UISprite[] sprites = btn_startlevel.GetComponentsInChildren<UISprite>();
        UnityEngine.Color clr;
        if (!enabel)
        {
            clr = UnityEngine.Color.black;
        }
        else
        {
            clr = UnityEngine.Color.white;
        }
        foreach (UISprite sprite in sprites)
        {
            sprite.color = clr;
        }
    }



    void OnClickGoBack(UnityEngine.GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

        // Outside the cjtest scene, the game mode is set to MainCity and that scene loads behind
        // LoadingForm; inside it, only the form switches to MainForm.
        if (UnityEngine.Application.loadedLevelName != "cjtest")
        {
            CurrentLevelInfo.GameMode = (int)MapGameMode.MainCity;
            SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", null, false, "LoadingForm");
        }
        else
        {
            MonoSingleton<FormManager>.Instance().SwitchForm("MainForm");
        }
    }
}
