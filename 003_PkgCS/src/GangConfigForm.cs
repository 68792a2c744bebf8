/*
 * Edits a gang's settings (name, abbreviation, icon, join permission and minimum player level) and
 * submits the changed ones in one request. RefreshGangConfig copies GangInfo.MyGang into the
 * labels and working fields and resets the diamond cost state. The edit panels and buttons then
 * change only those labels and fields, and keep a running diamond total through three per-field
 * flags. OnClickConfirmModify builds a bitmask of what differs from MyGang and asks for
 * confirmation. OnClickProcessModify then sends the request, and the server's answer comes back
 * through GangInfo.ChangeSettingDelegate to OnChangeSetting. Handlers are wired in Awake, and the
 * GangInfo delegates are subscribed only between OnOpen and OnClose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PkgCS;
using Assets.Scripts.Common;


public class GangConfigForm : Form {
	//用于界面控制的控件
	//关闭按钮，
	public GameObject btn_close;
	//确认修改配置
	public GameObject btn_confirmModify;
	public GameObject btn_previousPermission;
	public GameObject btn_nextPermission;
	public GameObject btn_minusMinRequiredLevel;
	public GameObject btn_plusMinRequiredLevel;
	//联盟名称,联盟缩称,联盟图标,联盟权限,联盟最低等级要求，
	public UILabel lbl_gangName;
	public UILabel lbl_gangAbbreviation;
	
	public UILabel lbl_gangPermission;
	public UILabel lbl_gangMinRequiredLevel;
	
	public UISprite spr_gangIcon;
	public UILabel lbl_cost;
	public GameObject btn_changeName;
	public GameObject btn_changeAbbreviation;
	public GameObject btn_changeIcon;
	public GameObject panel_gangIconPanel;
	public GameObject panel_preview;
	public GameObject btn_closeGangIconPanel;
	public GameObject btn_confirmSelectIcon;
	public UIItemGrid grid_gangIcons;
	public UISprite spr_iconSelected;
	/// <summary>
	/// Id of the icon last picked in the grid. It changes on selection, before the icon panel is
	/// confirmed, so closing the panel without confirming still leaves it set.
	/// </summary>
	uint selectIconIndex = 0;
	/// <summary>
	/// Id whose diamond cost is currently counted in _totalCostDiamond. RefreshGangConfig sets it
	/// to 0, which means nothing is counted yet.
	/// </summary>
	uint _lastSelectIconIndex = 0;
	public GameObject panel_changeGangName;
	public UIInput input_gangName;
	public List<UIItemData> list_gangIcons = new List<UIItemData>();
	public GameObject btn_confirmEditGangName;
	public GameObject btn_abortEditGangName;
	public GameObject panel_changeGangAbbreviation;
	public UIInput input_gangAbbreviation;
	public GameObject btn_confirmEditGangAbbreviation;
	public GameObject btn_abortEditGangAbbreviation;
	
	/// <summary>
	/// Working copy of the level limit, kept between 1 and 90 by the plus and minus buttons.
	/// </summary>
	uint _gangRequiredMinLevel;
	/// <summary>
	/// Working copy of the join permission, kept between 0 and 2 by the previous and next buttons.
	/// </summary>
	uint _gangPermission;
	
	
	private static GangConfigForm mInstance = null;
	/// <summary>
	/// Each flag records whether that field's cost is already in _totalCostDiamond, so repeated
	/// edits add it once and reverting subtracts it once.
	/// </summary>
	bool _addedModifyGangNameCost = false;
	bool _addedModifyGangAbbreviationCost = false;
	bool _addedModifyGangIconCost = false;
	uint _totalCostDiamond = 0;

    /// <summary>
    /// Effect handle for the icon currently shown. It is destroyed through ResManager before any
    /// new effect is created, so only one exists at a time.
    /// </summary>
    ResEffect _gangFlagEffect;


	public static GangConfigForm Instance {
		get{
			return mInstance;
		}
	}
	void Awake() {
		// Singleton set on Awake and cleared in OnDestroy, so Instance is null while no form
		// exists.
		mInstance = this;
		//添加界面上控件的事件处理
		//关闭按钮响应
		UIEventListener.Get( btn_close ).onClick = OnClickClose;
		UIEventListener.Get( btn_changeIcon ).onClick = OnClickChangeIcon;
		UIEventListener.Get( btn_changeName ).onClick = OnClickChangeName;
		UIEventListener.Get( btn_changeAbbreviation ).onClick = OnClickChangeAbbreviation;
		
		UIEventListener.Get( btn_confirmModify ).onClick = OnClickConfirmModify;
		UIEventListener.Get( btn_previousPermission ).onClick = OnClickPreviousPermission;
		UIEventListener.Get( btn_nextPermission ).onClick = OnClickNextPermission;
		UIEventListener.Get( btn_minusMinRequiredLevel ).onClick = OnClickMinusMinRequiredLevel;
		UIEventListener.Get( btn_plusMinRequiredLevel ).onClick = OnClickPlusMinRequiredLevel;
		UIEventListener.Get( btn_closeGangIconPanel ).onClick = OnClickCloseGangIconPanel;
		UIEventListener.Get( btn_confirmSelectIcon ).onClick = OnClickConfirmSelectIcon;

		UIEventListener.Get( btn_confirmEditGangName ).onClick = OnClickConfirmEditGangName;
		UIEventListener.Get( btn_abortEditGangName ).onClick = OnClickAbortEditGangName;
		UIEventListener.Get( btn_confirmEditGangAbbreviation ).onClick = OnClickConfirmEditGangAbbreviation;
		UIEventListener.Get( btn_abortEditGangAbbreviation ).onClick = OnClickAbortEditGangAbbreviation;

		//添加为GridItem
		grid_gangIcons.m_template = grid_gangIcons.gameObject.transform.GetChild( 0 ).gameObject;
		grid_gangIcons._OnSelect += OnSelectGangIcon;
		
		EventDelegate.Add(input_gangName.onChange, OnGangNameInputChange);
		EventDelegate.Add(input_gangAbbreviation.onChange, OnGangAbbreviationInputChange);
	}

	void OnDestroy() {
		grid_gangIcons._OnSelect -= OnSelectGangIcon;
		mInstance = null;
	}

	public override FormType GetFormType() {
		return FormType.FORM_TYPE_GANGCONFIG;
	}

	protected override void OnOpen() {
		// While the form is open, RefreshGangConfig runs whenever CheckMyGangDetailDelegate is
		// raised, and server results for the settings change go to OnChangeSetting.
		GangInfo.CheckMyGangDetailDelegate += RefreshGangConfig;
		GangInfo.ChangeSettingDelegate += OnChangeSetting;

		NGUITools.SetActive( panel_gangIconPanel, false );
		NGUITools.SetActive( panel_changeGangName, false );
		NGUITools.SetActive( panel_changeGangAbbreviation, false );

		_totalCostDiamond = 0;
		// A GangId of 0 means no gang data is loaded yet, so the form asks for it instead of
		// showing stale values.
		if( 0 == GangInfo.GangId ) {
			GangInfo.RequestMyGangBriefInfo();
		}
		else {
			RefreshGangConfig();
		}
	}

	protected override void OnClose() {
		GangInfo.ChangeSettingDelegate -= OnChangeSetting;
		GangInfo.CheckMyGangDetailDelegate -= RefreshGangConfig;
	}

	void OnGangNameInputChange() {
		// Removes every whitespace character, then drops characters from the end until the byte
		// length measured by StringUtility fits characterLimit. A characterLimit of 0 or less
		// skips the length check.
		string testStr = input_gangName.value;
		testStr = System.Text.RegularExpressions.Regex.Replace(testStr, @"\s", "");
		if (input_gangName.characterLimit > 0 && StringUtility.GetStringByteLength(testStr) > input_gangName.characterLimit)
		{
			while (StringUtility.GetStringByteLength(testStr) > input_gangName.characterLimit)
			{
				testStr = testStr.Substring(0, testStr.Length - 1);
			}
		}
		input_gangName.value=testStr;
	}
	
	void OnGangAbbreviationInputChange()
	{
		// Same whitespace removal and byte-length trimming as the name input, applied to the
		// abbreviation input.
		string testStr = input_gangAbbreviation.value;
		testStr = System.Text.RegularExpressions.Regex.Replace(testStr, @"\s", "");
		if (input_gangAbbreviation.characterLimit > 0 && StringUtility.GetStringByteLength(testStr) > input_gangAbbreviation.characterLimit)
		{
			while (StringUtility.GetStringByteLength(testStr) > input_gangAbbreviation.characterLimit)
			{
				testStr = testStr.Substring(0, testStr.Length - 1);
			}
		}
		input_gangAbbreviation.value=testStr;
	}

	/// <summary>
	/// Returns the saved icon id from MyGang, not the one picked in the grid.
	/// </summary>
	public uint GetChosenIconIndex() {
		return GangInfo.MyGang.GangIcon;
	}
	
	/// <summary>
	/// Only writes the total to the label; the callers change _totalCostDiamond before calling it.
	/// </summary>
	void ModCost()
    {
		lbl_cost.text = _totalCostDiamond.ToString();
    }

	/// <summary>
	/// Discards all unsaved edits. Labels and working fields are reloaded from MyGang, the cost
	/// total and the three flags are cleared, and the selection is reset to the saved icon. If the
	/// icon id has no config data, the sprite is blanked and no effect is created.
	/// </summary>
	public void RefreshGangConfig() {
		lbl_gangName.text = GangInfo.MyGang.GangName;
		lbl_gangAbbreviation.text = GangInfo.MyGang.GangShortName;
		lbl_gangMinRequiredLevel.text = GangInfo.MyGang.PlayerLevelLimit.ToString();
		lbl_gangPermission.text = GetGangPermissionDesc( ( GANGPRIVILEGE )GangInfo.MyGang.ProvingType );
		_gangRequiredMinLevel = GangInfo.MyGang.PlayerLevelLimit;
		_gangPermission = GangInfo.MyGang.ProvingType;
		if( null != ResDataSingleton<GangDataManager>.Instance().GetGangIconData( GangInfo.MyGang.GangIcon ) ) {
			spr_gangIcon.spriteName = ResDataSingleton<GangDataManager>.Instance().GetGangIconData( GangInfo.MyGang.GangIcon ).PicName;
			spr_gangIcon.width = spr_gangIcon.GetAtlasSprite().width;
			spr_gangIcon.height = spr_gangIcon.GetAtlasSprite().height;
		}
		else {
			spr_gangIcon.spriteName = "";
		}

		_totalCostDiamond = 0;
		_addedModifyGangAbbreviationCost = false;
		_addedModifyGangIconCost = false;
		_addedModifyGangNameCost = false;
		_lastSelectIconIndex = 0;
		lbl_cost.text = _totalCostDiamond.ToString();
		selectIconIndex = GangInfo.MyGang.GangIcon;
        
        if (null != _gangFlagEffect)
            SingletonObj<ResManager>.Get().DestroyRes(_gangFlagEffect, false);
        if (null != ResDataSingleton<GangDataManager>.Instance().GetGangIconData(GangInfo.MyGang.GangIcon))
            _gangFlagEffect = SingletonObj<UIEffectTool>.Get().ShowEffectHandle(ResDataSingleton<GangDataManager>.Instance().GetGangIconData(GangInfo.MyGang.GangIcon).SfxName, spr_gangIcon.gameObject.transform);
        else
            _gangFlagEffect = null;
	}
	/// <summary>
	/// 0 means success: the waiting popup is hidden, the form is closed and the brief info is
	/// requested again. The negative codes each map to a localized message, and any other code is
	/// shown inside a formatted failure message.
	/// </summary>
	void OnChangeSetting( sbyte result ) {
		switch( result ) {
			case -14:
			FloatingTipManager.Instance.PopMsgBox( ResDataSingleton<MultiLangDataManager>.Instance().GetLangString( "联盟简称重复" ), null );
			break;
			case -13:
			FloatingTipManager.Instance.PopMsgBox( ResDataSingleton<MultiLangDataManager>.Instance().GetLangString( "联盟名重复" ), null );
			break;
			case -6:
			FloatingTipManager.Instance.PopMsgBox( ResDataSingleton<MultiLangDataManager>.Instance().GetLangString( "联盟字符串非法" ), null );
			break;
			case -5:
			FloatingTipManager.Instance.PopMsgBox( ResDataSingleton<MultiLangDataManager>.Instance().GetLangString( "联盟名称包含非法字符" ), null );
			break;
			case 0:
			MenuPopUpWatting.Show( false );
				SafeClose(FormType.FORM_TYPE_GANGCONFIG);
			//刷新UI
			GangInfo.RequestMyGangBriefInfo();
			FloatingTipManager.Instance.PopMsgBox( ResDataSingleton<MultiLangDataManager>.Instance().GetLangString( "操作成功" ), null );
			break;
			case -1:
			FloatingTipManager.Instance.PopMsgBox( ResDataSingleton<MultiLangDataManager>.Instance().GetLangString( "未知错误" ), null );
			break;
			default:
			FloatingTipManager.Instance.PopMsgBox( string.Format( ResDataSingleton<MultiLangDataManager>.Instance().GetLangString( "修改设置失败,错误代码{0}" ), result ), null );
			break;
		}
	}
	/// <summary>
	/// Maps the three privilege values to text, and any other value gets the same text as
	/// GANGPRIVILEGE_CLOSE. The permission buttons pass the result to GetLangString as a key.
	/// </summary>
	string GetGangPermissionDesc( GANGPRIVILEGE provingType ) {
		switch( provingType ) {
			case GANGPRIVILEGE.GANGPRIVILEGE_FREE:
			return "所有人都可以加入";
			case GANGPRIVILEGE.GANGPRIVILEGE_WAIT:
			return "需要审核后才能加入";
			case GANGPRIVILEGE.GANGPRIVILEGE_CLOSE:
			return "不允许任何人加入";
			default:
			break;
		}
		return "不允许任何人加入";
	}
	protected override void Update() {
		base.Update();
		
		// Escape closes only the icon panel if it is open. Otherwise it hides any open name or
		// abbreviation panel and then closes the whole form.
		if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType())) {
			//处理开关界面的逻辑
			if( NGUITools.GetActive( panel_gangIconPanel ) ) {
				OnClickCloseGangIconPanel( null );
			}
			else {
				if( NGUITools.GetActive( panel_changeGangName ) ) {
					OnClickAbortEditGangName( null );
				}
				if( NGUITools.GetActive( panel_changeGangAbbreviation ) ) {
					OnClickAbortEditGangAbbreviation( null );
				}
				OnClickClose( null );
			}
		}
	}
	//关闭按钮响应
	void OnClickClose( GameObject button ) {
		SafeClose(FormType.FORM_TYPE_GANGCONFIG);
	}
	//确认修改响应
	void OnClickConfirmModify( GameObject button ) {
		Int32 keyBitsField = 0;
		GangInformation gangInfo = new GangInformation();
		string gangAbbreviation = System.Text.RegularExpressions.Regex.Replace(lbl_gangAbbreviation.text, @"\s", "");

		if( !string.Equals( gangAbbreviation, GangInfo.MyGang.GangShortName ) ) {
			keyBitsField += 4;
			gangInfo.GangShortName = gangAbbreviation;
		}
		else {
			gangInfo.GangShortName = GangInfo.MyGang.GangShortName;
		}
		string gangName = System.Text.RegularExpressions.Regex.Replace(lbl_gangName.text, @"\s", "");
		if( !string.Equals( gangName, GangInfo.MyGang.GangName ) ) {
			keyBitsField += 16;
			gangInfo.GangName = gangName;
		}
		else {
			gangInfo.GangName = GangInfo.MyGang.GangName;
		}
			// The notice is always copied from MyGang. Fields whose bit is not set keep their
			// GangInformation defaults.
			gangInfo.GangNotice = GangInfo.MyGang.GangNotice;
		if( _gangRequiredMinLevel != GangInfo.MyGang.PlayerLevelLimit ) {
			keyBitsField += 2;
			gangInfo.PlayerLevelLimit = ( ushort )_gangRequiredMinLevel;
		}
		if( _gangPermission != GangInfo.MyGang.ProvingType ) {
			keyBitsField += 1;
			gangInfo.ProvingType = _gangPermission;
		}
		if( selectIconIndex != GangInfo.MyGang.GangIcon ) {
			keyBitsField += 8;
			gangInfo.GangIcon = selectIconIndex;
		}
		if (keyBitsField == 0)
			return ;

		MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), String.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("修改需要花费{0}钻石, 是否继续?"), _totalCostDiamond), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), OnClickProcessModify);

	}
	/// <summary>
	/// Builds the mask and payload again from the current labels and fields, then sends it. The
	/// cost flags are left set; RefreshGangConfig clears them together with the total.
	/// </summary>
	void OnClickProcessModify( MessageBox mb )
    {
		// Unlike OnClickConfirmModify, the labels are compared and sent as they are, without
		// removing whitespace.
		Int32 keyBitsField = 0;
		GangInformation gangInfo = new GangInformation();
		if( !string.Equals( lbl_gangAbbreviation.text, GangInfo.MyGang.GangShortName ) ) {
			keyBitsField += 4;
			gangInfo.GangShortName = lbl_gangAbbreviation.text;
		}
		else {
			gangInfo.GangShortName = GangInfo.MyGang.GangShortName;
		}
		if( !string.Equals( lbl_gangName.text, GangInfo.MyGang.GangName ) ) {
			keyBitsField += 16;
			gangInfo.GangName = lbl_gangName.text;
		}
		else {
			gangInfo.GangName = GangInfo.MyGang.GangName;
		}
			gangInfo.GangNotice = GangInfo.MyGang.GangNotice;
		if( _gangRequiredMinLevel != GangInfo.MyGang.PlayerLevelLimit ) {
			keyBitsField += 2;
			gangInfo.PlayerLevelLimit = ( ushort )_gangRequiredMinLevel;
		}
		if( _gangPermission != GangInfo.MyGang.ProvingType ) {
			keyBitsField += 1;
			gangInfo.ProvingType = _gangPermission;
		}
		if( selectIconIndex != GangInfo.MyGang.GangIcon ) {
			keyBitsField += 8;
			gangInfo.GangIcon = selectIconIndex;
		}
		if( keyBitsField != 0 ) {
			GangInfo.RequestModifyGangConfig( ( uint )keyBitsField, gangInfo );
		}

	}
	//前一权限
	void OnClickPreviousPermission( GameObject button ) {
		// Decrements unless already 0. The uint never goes below 0 here.
		if( _gangPermission == 0 ) {
			_gangPermission = 0;
		}
		else {
			_gangPermission--;
		}
		lbl_gangPermission.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString( GetGangPermissionDesc( ( GANGPRIVILEGE )_gangPermission ) );
	}
	//后一权限
	void OnClickNextPermission( GameObject button ) {
		// Increments, then clamps to 2. From 2 it goes to 3 and back to 2.
		_gangPermission++;
		if( _gangPermission >= 2 ) {
			_gangPermission = 2;
		}
		lbl_gangPermission.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString( GetGangPermissionDesc( ( GANGPRIVILEGE )_gangPermission ) );
	}
	//增加最低等级要求
	void OnClickPlusMinRequiredLevel( GameObject button ) {
		// Level stays at 90 once reached. For example, 89 goes to 90, and 90 stays at 90.
		if (_gangRequiredMinLevel >= 90)
        {
            _gangRequiredMinLevel = 90;
		}
		else {
			_gangRequiredMinLevel++;
		}
		lbl_gangMinRequiredLevel.text = _gangRequiredMinLevel.ToString();
	}
	//减少最低等级要求
	void OnClickMinusMinRequiredLevel( GameObject button ) {
		// Level stays at 1. For example, 2 goes to 1, and 1 stays at 1.
		if( _gangRequiredMinLevel <= 1 ) {
            _gangRequiredMinLevel = 1;
		}
		else {
			_gangRequiredMinLevel--;
		}
		lbl_gangMinRequiredLevel.text = _gangRequiredMinLevel.ToString();
	}
	//关闭选择图标的面板
	void OnClickCloseGangIconPanel( GameObject button ) {
		NGUITools.SetActive( panel_gangIconPanel, false );
	}
	//关闭选择图标面板,并且加载已经确定的图标.
	void OnClickConfirmSelectIcon( GameObject button ) {
		NGUITools.SetActive( panel_gangIconPanel, false );
		// Assumes GetGangIconData returns data for selectIconIndex, because PicName is read
		// without a null check.
		spr_gangIcon.spriteName = ResDataSingleton<GangDataManager>.Instance().GetGangIconData( selectIconIndex ).PicName;
		spr_gangIcon.width = spr_gangIcon.GetAtlasSprite().width;
		spr_gangIcon.height = spr_gangIcon.GetAtlasSprite().height;
        if (null != _gangFlagEffect)
            SingletonObj<ResManager>.Get().DestroyRes(_gangFlagEffect, false);
        _gangFlagEffect = SingletonObj<UIEffectTool>.Get().ShowEffectHandle(ResDataSingleton<GangDataManager>.Instance().GetGangIconData(selectIconIndex).SfxName, spr_gangIcon.gameObject.transform);
		
		// Keeps exactly one icon's cost in the total. For example, with saved icon 1, picking 3
		// (cost 50) adds 50, so the total is 50. Then picking 5 (cost 80) removes 50 and adds 80,
		// so the total is 80. Picking 1 again removes 80, so the total is 0, and the flag is
		// cleared. Confirming the same non-saved icon twice changes nothing, because
		// _lastSelectIconIndex already equals it.
		if (selectIconIndex != GangInfo.MyGang.GangIcon && !_addedModifyGangIconCost && _lastSelectIconIndex != selectIconIndex)
        {
			_totalCostDiamond += ResDataSingleton<GangDataManager>.Instance().GetGangIconData(selectIconIndex).DiamondCost;
			_addedModifyGangIconCost = true;
			_lastSelectIconIndex = selectIconIndex;
			ModCost();
		}
        else if (selectIconIndex != GangInfo.MyGang.GangIcon && _addedModifyGangIconCost && _lastSelectIconIndex != selectIconIndex)
        {
			_totalCostDiamond -= ResDataSingleton<GangDataManager>.Instance().GetGangIconData(_lastSelectIconIndex).DiamondCost;
			_totalCostDiamond += ResDataSingleton<GangDataManager>.Instance().GetGangIconData(selectIconIndex).DiamondCost;
			_lastSelectIconIndex = selectIconIndex;
			_addedModifyGangIconCost = true;
			ModCost();
		}
        else if (selectIconIndex == GangInfo.MyGang.GangIcon && _addedModifyGangIconCost)
        {
			_totalCostDiamond -= ResDataSingleton<GangDataManager>.Instance().GetGangIconData(_lastSelectIconIndex).DiamondCost;
			_addedModifyGangIconCost = false;
			_lastSelectIconIndex = selectIconIndex;
			ModCost();
		}
        else if (selectIconIndex == GangInfo.MyGang.GangIcon && !_addedModifyGangIconCost)
        {
			_addedModifyGangIconCost = false;
			_lastSelectIconIndex = selectIconIndex;
			ModCost();
		}
	}
	/// <summary>
	/// An empty input is ignored and leaves the panel open. The rename cost is added on the first
	/// real change and removed when the name is set back to the saved one.
	/// </summary>
	void OnClickConfirmEditGangName( GameObject button ) {
		if( string.IsNullOrEmpty( input_gangName.value ) ) {
			return;
		}
		lbl_gangName.text = input_gangName.value;
		NGUITools.SetActive( panel_changeGangName, false );
		// Changing to a second new name does not add the cost again, because the flag is already
		// set.
		if( lbl_gangName.text != GangInfo.MyGang.GangName && !_addedModifyGangNameCost ) {
			_totalCostDiamond += ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().RenameCostDiamond;
			_addedModifyGangNameCost = true;
		}
		if( lbl_gangName.text == GangInfo.MyGang.GangName && _addedModifyGangNameCost ) {
			_totalCostDiamond -= ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().RenameCostDiamond;
			_addedModifyGangNameCost = false;
		}
		ModCost();
	}
	void OnClickAbortEditGangName( GameObject button ) {
		NGUITools.SetActive( panel_changeGangName, false );
	}
	void OnClickConfirmEditGangAbbreviation( GameObject button ) {
			// Empty input is ignored. Fewer than 3 characters shows a notice and keeps the panel
			// open.
			if( string.IsNullOrEmpty( input_gangAbbreviation.value ) ) {
				return;
			}
			if( input_gangAbbreviation.value.Length < 3 ) {
				MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("注意"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("联盟缩写只能为3位数字或字母"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null, true );
				return;
			}
			NGUITools.SetActive( panel_changeGangAbbreviation, false );
			lbl_gangAbbreviation.text = input_gangAbbreviation.value;
			
			if( lbl_gangAbbreviation.text != GangInfo.MyGang.GangShortName && !_addedModifyGangAbbreviationCost ) {
				// The change is free while ChangeShortNameCount is below
				// FreeChangeAbbreviationChance. For example, with one free chance, a count of 0
				// adds nothing and a count of 1 adds ChangeAbbreviationCostDiamond.
				if( GangInfo.MyGang.ChangeShortNameCount >= ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().FreeChangeAbbreviationChance ) {
					_totalCostDiamond += ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().ChangeAbbreviationCostDiamond;
					_addedModifyGangAbbreviationCost = true;
				}
			}
			// Reverting to the saved abbreviation subtracts the cost only if it was added, so free
			// changes never reduce the total.
			if( lbl_gangAbbreviation.text == GangInfo.MyGang.GangShortName ) {
				if( _addedModifyGangAbbreviationCost ) {
					_totalCostDiamond -= ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().ChangeAbbreviationCostDiamond;
					_addedModifyGangAbbreviationCost = false;
				}
			}
			ModCost();
	}
	void OnClickAbortEditGangAbbreviation( GameObject button ) {
		NGUITools.SetActive( panel_changeGangAbbreviation, false );
	}

	/// <summary>
	/// The preview stays hidden until a grid item is selected. The icon's current effect is
	/// destroyed here, and the list is rebuilt from config each time the panel opens.
	/// </summary>
	void OnClickChangeIcon( GameObject button ) {
		NGUITools.SetActive( panel_gangIconPanel, true );
		NGUITools.SetActive( panel_preview, false );

        if (null != _gangFlagEffect)
            SingletonObj<ResManager>.Get().DestroyRes(_gangFlagEffect, false);

		list_gangIcons.Clear();
		List<GangIconConfigData> allGangIcons = ResDataSingleton<GangDataManager>.Instance().GetGangIconConfigDatas();
		foreach( GangIconConfigData iconConfig in allGangIcons ) {
			list_gangIcons.Add( iconConfig );
		}
		// Assigning DataProvider gives the grid the rebuilt list to show.
		grid_gangIcons.DataProvider = list_gangIcons;
	}

	void OnClickChangeName( GameObject button ) {
		NGUITools.SetActive( panel_changeGangName, true );
	}
	void OnClickChangeAbbreviation( GameObject button ) {
		NGUITools.SetActive( panel_changeGangAbbreviation, true );
	}
	/// <summary>
	/// Only GangIconItemSlot selections are handled; other slot types are ignored.
	/// </summary>
	void OnSelectGangIcon( UIItemSlot selectedSlot ) {
		GangIconItemSlot iconSlot = selectedSlot as GangIconItemSlot;
		if( iconSlot == null ) {
			return;
		}
		NGUITools.SetActive( panel_preview, true );
		selectIconIndex = iconSlot.Data.Id;
		spr_iconSelected.spriteName = iconSlot.Data.PicName;
		spr_iconSelected.width = spr_iconSelected.GetAtlasSprite().width;
		spr_iconSelected.height = spr_iconSelected.GetAtlasSprite().height;
        if (null != _gangFlagEffect)
            SingletonObj<ResManager>.Get().DestroyRes(_gangFlagEffect, false);
        _gangFlagEffect = SingletonObj<UIEffectTool>.Get().ShowEffectHandle(iconSlot.Data.SfxName, spr_iconSelected.gameObject.transform);

		// The confirm button is disabled (black, collider off) when the pick is the saved icon.
		// Reverting to the saved icon therefore cannot go through OnClickConfirmSelectIcon from
		// the grid.
		if( selectIconIndex == GangInfo.MyGang.GangIcon ) {
			btn_confirmSelectIcon.GetComponent<UISprite>().color = Color.black;
			btn_confirmSelectIcon.GetComponent<BoxCollider>().enabled = false;
		}
		else {
			btn_confirmSelectIcon.GetComponent<UISprite>().color = Color.white;
			btn_confirmSelectIcon.GetComponent<BoxCollider>().enabled = true;
		}
	}
}
