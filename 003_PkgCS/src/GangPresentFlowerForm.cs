/*
 * Lets the player give flowers to a gang member at three tiers: free, money and diamond.
 * SetPresentFlowerTarget must set the target first; while it is null every button and confirmation
 * does nothing. The labels show each tier's gain and cost from the gang config. A confirm closes
 * the form and calls RequestGangWorship with tier 0, 1 or 2, and the GangWorshipDelegate result
 * shows a gain tip and refreshes the labels. That subscription is removed only in OnDestroy, not
 * in OnClose.
 */
using Assets.Scripts.Common;
using PkgCS;
using UnityEngine;

public class GangPresentFlowerForm : Form
{ 
    public GameObject btn_normalPresent;

    public GameObject btn_mediumPresent;

    public GameObject btn_highPresent;

    public UILabel lbl_normalGainVigor;

    public UILabel lbl_mediumGainVigor;

    public UILabel lbl_highGainVigor;

    public UILabel lbl_normalCost;

    public UILabel lbl_mediumCost;

    public UILabel lbl_highCost;



    /// <summary>
    /// Kept across close and reopen until SetPresentFlowerTarget replaces it.
    /// </summary>
    private GangMemberRankExploit _target;

    public static GangPresentFlowerForm Instance { get; private set; }

    private void Awake()
    {
        Instance = this;
        UIEventListener.Get(btn_normalPresent).onClick = OnClickNormalPresent;
        UIEventListener.Get(btn_mediumPresent).onClick = OnClickMediumPresent;
        UIEventListener.Get(btn_highPresent).onClick = OnClickHighPresent;
    }

    private void OnDestroy()
    {
        GangInfo.GangWorshipDelegate -= OnGangWorshipDelegate;
        Instance = null;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        RefreshButtonStatus();
        // Removing before adding keeps exactly one subscription even when the form is opened
        // repeatedly.
        GangInfo.GangWorshipDelegate -= OnGangWorshipDelegate;
        GangInfo.GangWorshipDelegate += OnGangWorshipDelegate;
        MonoSingleton<FormManager>.Instance().PushShortcut(gameObject, OnClickClose, false);
    }

    /// <summary>
    /// Reads all three gains and the two paid costs from the gang config on each call. A cost above
    /// the player's current money or diamonds is wrapped in a red color tag; for example, a cost of
    /// 500 against 300 money shows "[FF0000]500[-]". The labels only signal the shortage; the click
    /// handlers do the actual blocking.
    /// </summary>
    private void RefreshButtonStatus()
    {
        lbl_normalGainVigor.text = ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().FreeWorshipGainHeart.ToString();
        lbl_mediumGainVigor.text = ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().NormalWorshipGainHeart.ToString();
        lbl_highGainVigor.text = ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().SuperWorshipGainHeart.ToString();

        lbl_normalCost.text = "免费";
        uint mediumWorshipCost = ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().NormalWorshipCostMoney;
        if (mediumWorshipCost <= Singleton<PlayerGameInfo>.Instance().Money.Value)
        {
            lbl_mediumCost.text = mediumWorshipCost.ToString();
        }
        else
        {
            lbl_mediumCost.text = "[FF0000]" + mediumWorshipCost + "[-]";
        }
        uint highWorshipCost = ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().SuperWorshipCostDiamond;
        if (highWorshipCost <= Singleton<PlayerGameInfo>.Instance().Diamond.Value)
        {
            lbl_highCost.text = highWorshipCost.ToString();
        }
        else
        {
            lbl_highCost.text = "[FF0000]" + highWorshipCost + "[-]";
        }
    }
    /// <summary>
    /// Left empty, so the worship subscription survives closing the form.
    /// </summary>
    protected override void OnClose()
    {
    }

    protected override void Update()
    {
        base.Update();
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickClose(null);
        }
    }

    private void OnGangWorshipDelegate(GANG_WORSHIP_TYPE worshipType)
    {
        GangConfigData configData = ResDataSingleton<GangDataManager>.Instance().GetGangConfigData();
        // With no config loaded the handler exits before both the tip and the label refresh.
        if (configData == null)
        {
            return;
        }
        // A worship type outside these three shows no tip, but the labels are still refreshed
        // below.
        switch (worshipType)
        {
            case GANG_WORSHIP_TYPE.GWT_FREE:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("献花成功，获得{0}点体力"), configData.FreeWorshipGainHeart), null);
                break;
            case GANG_WORSHIP_TYPE.GWT_MONEY:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("献花成功，获得{0}点体力"), configData.NormalWorshipGainHeart), null);
                break;
            case GANG_WORSHIP_TYPE.GWT_DIAMOND:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("献花成功，获得{0}点体力"), configData.SuperWorshipGainHeart), null);
                break;
        }
        RefreshButtonStatus();
    }

    public void SetPresentFlowerTarget(GangMemberRankExploit info)
    {
        _target = info;
    }
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_GANGPRESENTFLOWER;
    }

    private void OnClickNormalPresent(GameObject button)
    {
        if (_target == null)
            return;
        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认献花?"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnConfirmNormalPresent);
    }

    private void OnConfirmNormalPresent(MessageBox mb)
    {
        if (_target == null)
            return;
        Form.SafeClose(FormType.FORM_TYPE_GANGPRESENTFLOWER);
        // The free, money and diamond confirms send tiers 0, 1 and 2 respectively, and each closes
        // the form before sending.
        GangInfo.RequestGangWorship(_target.OpenId, 0);
    }

    private void OnClickMediumPresent(GameObject button)
    {
        if (_target == null)
            return;

        uint mediumPresentGold = ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().NormalWorshipCostMoney;

        // The balance check uses strictly greater, so a balance equal to the cost is allowed; a
        // cost of 500 with 500 money goes ahead.
        if (mediumPresentGold > Singleton<PlayerGameInfo>.Instance().Money.Value)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("金币不足"), null);
            return;
        }
        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认献花? \n本次献花需要消耗{0}金币"), mediumPresentGold), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnConfirmMediumPresent);
    }

    private void OnConfirmMediumPresent(MessageBox mb)
    {
        if (_target == null)
            return;
        Form.SafeClose(FormType.FORM_TYPE_GANGPRESENTFLOWER);
        GangInfo.RequestGangWorship(_target.OpenId, 1);
    }

    private void OnClickHighPresent(GameObject button)
    {
        if (_target == null)
            return;

        uint highPresentDiamond = ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().SuperWorshipCostDiamond;

        // Same rule as the money tier, applied to the diamond balance and SuperWorshipCostDiamond.
        if (highPresentDiamond > Singleton<PlayerGameInfo>.Instance().Diamond.Value)
        {

            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石不足"), null);
            return;
        }
        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认献花? \n本次献花需要消耗{0}钻石"), highPresentDiamond), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnConfirmHighPresent);
    }

    private void OnConfirmHighPresent(MessageBox mb)
    {
        if (_target == null)
            return;
        Form.SafeClose(FormType.FORM_TYPE_GANGPRESENTFLOWER);
        GangInfo.RequestGangWorship(_target.OpenId, 2);
    }
    /// <summary>
    /// Closing does not clear _target.
    /// </summary>
    private void OnClickClose(GameObject button)
    {
        Form.SafeClose(FormType.FORM_TYPE_GANGPRESENTFLOWER);
    }
}
