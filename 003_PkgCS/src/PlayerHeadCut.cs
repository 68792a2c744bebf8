/*
 * Drives the player header: RefreshPlayInfo copies level, experience, heart count, VIP level and
 * name into the widgets, and clicking the head toggles the player info form. While enabled it
 * listens to BoomValueMgr; a rise in boom value plays a timed pop-up before the label catches up,
 * while a drop shows at once.
 */
using UnityEngine;
using System.Collections;
using Assets.Scripts.Common;
using LuaFramework;

public class PlayerHeadCut : Form
{
    public UILabel lbl_playerlevel = null;
    public UISprite spr_playerheadicon = null;
    public UILabel lbl_tili = null;
    public UISprite spr_ex = null;
    public UISlider sli_tili = null;
    public UILabel lbl_Vip = null;
    public GameObject Game_Vip = null;
    public UILabel Player_Name = null;
    public GameObject btn_playerhead = null;

    public UILabel lbl_boomValue = null;
    public UISprite spr_boomValue = null;
    public GameObject go_boomValue = null;
    public UITweener tw_BoomValueIcon = null;
    public UILabel lbl_boomAdd = null;
    public GameObject go_boomEffect = null;
    public GameObject go_boomBar = null;
  
    private void Awake()
    {
        UIEventListener.Get(btn_playerhead).onClick = OnClickPlayerHead;
        UIEventListener.Get(go_boomBar).onClick = OnClickBoomValue;
        UIPanel panel = go_boomValue.GetComponent<UIPanel>();
        // In NGUI a higher panel depth draws on top, so adding 200 lifts the boom pop-up above
        // neighbouring panels.
        panel.depth += 200;

    }

    void OnClickPlayerHead(GameObject button)
    {
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        // Acts as a toggle: if the player info form is already topmost it is popped, otherwise
        // lord info is requested with the login OpenID as UTF-8 bytes.
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_PLAYERGAMEINFO))
        {
            MonoSingleton<FormManager>.Instance().PopForm();//点击关闭玩家信息界面
        }
        else
        {
            Singleton<PlayerGameInfo>.Instance().RequestLordInfo(StringUtility.StringToUTF8Bytes(MonoSingleton<SSNetwork>.Instance().LoginOpenID));
        }
    }


    private void OnClickBoomValue(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        SingleObj<BoomValueMgr>.Inst.OpenBoomValueRankForm();
    }

    public override void DoEnable()
    {
        base.DoEnable();

        // Undone in DoDisable; the snapshot taken here is the baseline that later changes are
        // compared against.
        SingleObj<BoomValueMgr>.Inst.OnBoomValueUpdate += OnBoomValueChange;
        _currentBoomValue = SingleObj<BoomValueMgr>.Inst.TotalBoomValue;
        SetShowBoomValue(_currentBoomValue);
    }

    public override void DoDisable()
    {
        SingleObj<BoomValueMgr>.Inst.OnBoomValueUpdate -= OnBoomValueChange;

        base.DoDisable();
    }

    /// <summary>
    /// 刷新信息
    /// </summary>
    public void RefreshPlayInfo()
    {
        lbl_playerlevel.text = Singleton<PlayerGameInfo>.Instance().Level.Value.ToString();
        spr_ex.fillAmount = (float)Singleton<PlayerGameInfo>.Instance().Exp.Value / Singleton<PlayerGameInfo>.Instance().LevelUpExp * 0.96f;

        // The float cast avoids integer division, so 30 of 60 hearts gives 0.5.
        sli_tili.value = (float)Singleton<PlayerGameInfo>.Instance().Heart.HeartNumber / Singleton<PlayerGameInfo>.Instance().Heart.MaxHeartCount;
        lbl_tili.text = Singleton<PlayerGameInfo>.Instance().Heart.HeartNumber.ToString() + "/" + Singleton<PlayerGameInfo>.Instance().Heart.MaxHeartCount.ToString();

        lbl_Vip.text = "[b][i]" + PlayerVipInfo.CurrentVipLv + "[/i][/b]";

        Player_Name.text = Singleton<PlayerGameInfo>.Instance().Nickname;

        Game_Vip.SetActive(PlayerVipInfo.CurrentVipLv> 0);
    }

    #region BoomValue
    private void SetShowBoomValue(uint value)
    {
        _currentShowBoomValue = value;
        lbl_boomValue.text = _currentShowBoomValue.ToString();
    }

    public void OnBoomValueChange(ushort pos)
    {
        var currentValue = SingleObj<BoomValueMgr>.Inst.TotalBoomValue;
        // A rise restarts the animation with only the difference, e.g. 100 to 130 passes 30; a
        // drop updates the label at once; an equal value changes nothing. The string form of
        // StartCoroutine lets the string StopCoroutine cancel a running animation, and the uint
        // subtraction runs only when the new value is larger, so it cannot wrap.
        if (_currentBoomValue < currentValue)
        {
            //加载数字
            StopCoroutine("AddBoomValue");
            StartCoroutine("AddBoomValue", currentValue - _currentBoomValue);
        }
        else if (_currentBoomValue > currentValue)
        {
            SetShowBoomValue(currentValue);
        }

        // Stored even while the animation runs, so the label set at its end shows the newest
        // total.
        _currentBoomValue = currentValue;
    }

    /// <summary>
    /// Lasts about 2.9 seconds (1.4 + 0.3 + 0.7 + 0.5): the '+value' pop-up scales in, the effect
    /// turns on, the pop-up hides, then the main label scales down from 1.5 and takes the current
    /// total.
    /// </summary>
    private IEnumerator AddBoomValue(uint value)
    {
        go_boomEffect.gameObject.SetActive(false);
        lbl_boomAdd.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("繁荣度 +") + value;
        go_boomValue.SetActive(true);
        TweenScale tween =    UITweener.Begin<TweenScale>(lbl_boomAdd.gameObject, 0.2f);
        tween.from = Vector3.one * 1.5f;
        tween.to = Vector3.one;
        tween.ResetToBeginning();
        tween.enabled = true;
        tw_BoomValueIcon.ResetToBeginning();
        tw_BoomValueIcon.enabled = true;
        yield return new WaitForSeconds(1.4f);
        go_boomEffect.gameObject.SetActive(true);
        var rend = lbl_boomValue.gameObject.GetComponent<SetRenderQueue>();
        if (rend != null)
            rend.ResetRenderQueue();
        yield return new WaitForSeconds(0.3f);
        go_boomValue.SetActive(false);
        yield return new WaitForSeconds(0.7f);

        TweenScale tween2 = UITweener.Begin<TweenScale>(lbl_boomValue.gameObject, 0.2f);
        tween2.from = new Vector3(1.5f, 1.5f, 1.5f);
        tween2.to = new Vector3(1f, 1f, 1f);
        tween2.ResetToBeginning();
        tween2.enabled = true;
        SetShowBoomValue(_currentBoomValue);
        yield return new WaitForSeconds(0.5f);
        go_boomEffect.gameObject.SetActive(false);
    }
    #endregion
    /// <summary>
    /// _currentBoomValue is the last total received; _currentShowBoomValue is what the label shows,
    /// and it lags during a rise animation.
    /// </summary>
    private uint _currentBoomValue = 0;
    private uint _currentShowBoomValue = 0;
}
