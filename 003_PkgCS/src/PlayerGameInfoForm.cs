/*
 * Player profile window that shows name, level, experience, stamina, login ID and VIP level from
 * the player singletons, and routes its buttons to other forms. Awake wires all six button
 * handlers and records the instance for GetInstance. OnOpen fills the labels through
 * RefreshPlayerInfo, which is public so it can be run again through that instance. Buying stamina
 * looks up the VIP shop entry, checks the diamond price, and then asks for confirmation in a
 * message box before the purchase is sent.
 */
using PkgCS;
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;

public class PlayerGameInfoForm : Form
{
    public UILabel lbl_playername;
    public GameObject btn_changename;
    public UILabel lbl_level;
    public UILabel lbl_exp;
	
	public UILabel lbl_towermaxlevel;
    public UILabel lbl_playerid;
    public UISprite spr_playericon;
    public GameObject btn_changeicon;
    public GameObject btn_setting;
    public GameObject btn_showHeroSetting;
    public GameObject btn_close;
    public GameObject btn_AddPower;
    public UILabel lbl_Power;
	public UILabel lbl_Playerlevel;
	
	private string _nicknameToChange;
    private static PlayerGameInfoForm m_instance;
	
	public UILabel lbl_Vip = null;
	public GameObject Game_Vip = null;
	
    /// <summary>
    /// Returns the most recently awakened instance, or null if no instance has run Awake yet.
    /// </summary>
    public static PlayerGameInfoForm GetInstance()
    {
        if (m_instance != null)
        {
            return m_instance;
        }

        return null;
    }

    void Awake()
    {
        m_instance = this;

        UIEventListener.Get(btn_changeicon).onClick = this.OnClickChangeIcon;
        UIEventListener.Get(btn_changename).onClick = this.OnClickRename;
        UIEventListener.Get(btn_setting).onClick = this.OnClickShowSettingPanel;
        UIEventListener.Get(btn_close).onClick = this.OnClickClose;
        UIEventListener.Get(btn_showHeroSetting).onClick = this.OnClickShowHeroSetting;
        UIEventListener.Get(btn_AddPower).onClick = this.OnClickAddPower;
    }

    protected override void OnOpen()
    {
        RefreshPlayerInfo();
    }

    public void RefreshPlayerInfo()
    {
        lbl_playername.text = StringUtility.ShortString(Singleton<PlayerGameInfo>.Instance().Nickname,12);
        lbl_level.text = Singleton<PlayerGameInfo>.Instance().Level.Value.ToString();
		lbl_Playerlevel.text = Singleton<PlayerGameInfo>.Instance().Level.Value.ToString();
        lbl_exp.text = Singleton<PlayerGameInfo>.Instance().Exp.Value + "/" + Singleton<PlayerGameInfo>.Instance().LevelUpExp;
		lbl_Power.text = Singleton<PlayerGameInfo>.Instance().Heart.HeartNumber + "/" + Singleton<PlayerGameInfo>.Instance().Heart.MaxHeartCount;
        // The tower max level label is filled with the player level.
        lbl_towermaxlevel.text = Singleton<PlayerGameInfo>.Instance().Level.Value.ToString();
        lbl_playerid.text = MonoSingleton<SSNetwork>.Instance().LoginOpenID;
        spr_playericon.spriteName = "fever_103";
		
		// The VIP object is only switched on here, for VIP levels above zero; otherwise it keeps
		// whatever state it already had.
		lbl_Vip.text = "[b][i]"+ PlayerVipInfo.CurrentVipLv +"[/i][/b]";
		if(PlayerVipInfo.CurrentVipLv > 0)
			Game_Vip.SetActive(true);
    }

    protected override void Update()
    {
        base.Update();
        // Escape closes the form through the same path as the close button; OnClickClose does not
        // use its button argument, so passing null is harmless.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(this.GetFormType()))
        {
            this.OnClickClose(null);
        }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_PLAYERGAMEINFO;
    }

    private void OnClickChangeIcon(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
    }

    private void OnClickShowSettingPanel(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PushForm("GameConfigForm");
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
    }

    private void OnClickClose(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        Form.SafeClose(FormType.FORM_TYPE_PLAYERGAMEINFO);
    }

    private void OnClickShowHeroSetting(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PushForm("GangHeroShowConfigForm");
    }

    private void OnClickAddPower(GameObject button)
    {
        string szMsg;

		VIPShopDiamondData data = this.GetShopData(VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYHEART);
		// A null shop entry is treated as the purchase limit being reached, so a tip is shown and
		// nothing is bought.
		if (data == null)
		{
			FloatingTipManager.Instance.PopMsgBox("今日购买次数达到上限！");
			return;
		}

		
		// Stops here when Util.CoinCheck rejects the diamond price.
		if (!Util.CoinCheck(data.iPrice, 0, 0, 0, 0, 0))
			return;
		
		// The count shown is iUseNum minus one, or 1 when that would be negative: iUseNum 3 shows
		// 2 and iUseNum 0 shows 1. The limit comes from the buy-stamina privilege of the current
		// VIP level.
		szMsg = string.Format("花费[465AE1]{0}钻石[-]购买点[465AE1]{1}[-]体力,  是否继续？(购买次数 {2}/{3})", data.iPrice, 
			data.iQuantity, data.iUseNum-1 < 0 ? 1 : data.iUseNum-1, 
			ResDataSingleton<VipDataManager>.Instance().getVipPrivilegeTimes(PlayerVipInfo.CurrentVipLv, 
			VIP_PRIVILEGE_TYPE.VIP_PRIVILEGE_BUYHEART));
		
		// Cancel has no callback; only confirm sends the purchase, using the shop entry captured
		// above.
		MessageBoxManager.Instance.PopMsgBox("", szMsg, "取消", null, "确定", delegate(MessageBox box)
		{
			VipMsg.VipBuyGoodsCommon(data);
		});
    }

	private VIPShopDiamondData GetShopData(VIP_PRIVILEGE_TYPE eType)
	{
		return PlayerVipInfo.GetBuyGoodsData(eType);
	}

    private void OnClickRename(GameObject button)
    {
        // Renaming requires level 107 to be passed; this form is closed before the rename form is
        // pushed.
        if (ResDataSingleton<LevelDataManager>.Instance().GetIsLevelPassed(107))
        {
            Form.SafeClose(FormType.FORM_TYPE_PLAYERGAMEINFO);
            MonoSingleton<FormManager>.Instance().PushForm("PlayerRenameForm");
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("第1章荒漠谷地尚未通关，暂无法更改名字！"));
        }
    }
}
