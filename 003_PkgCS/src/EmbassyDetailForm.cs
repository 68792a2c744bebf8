/*
 * Shows the embassy building's detail panel. SetBuildInfo stores the BuildInfo, fills the header
 * labels from the build config and from the embassy config for the current level, and gives the
 * grid one EmbassyUpData per configured embassy level. RefreshBtnState restyles and renames the OK
 * button while the building is upgrading. OnClickOk branches on that button name and sends a
 * building-operation request, and the reply arrives in OnLvUpRes or OnRemoveRes. mInstance is set
 * in OnOpen and cleared in OnClose, so Instance is null whenever the form is not open.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.UI;
using Assets.Scripts.Common;

public class EmbassyDetailForm : Form
{
	public UILabel lbl_NameLevel = null;
	public UILabel lbl_NameDetail = null;
	public UILabel lbl_Detail = null;
	public UIItemGrid mDetailGrid = null;
	public GameObject mGridTemplete = null;
	public UILabel lbl_level = null;
	public UILabel lbl_heroNum = null;
	public UILabel lbl_time = null;
    public UILabel lbl_helpNum = null; //盟友帮助数量
	public GameObject btn_Ok = null;
    public GameObject btn_back = null;
	
	/// <summary>
	/// Set by SetBuildInfo and read by the click handler, the reply handlers and RefreshBtnState,
	/// so SetBuildInfo has to run before any of them.
	/// </summary>
	private BuildInfo _buildInfo = null;

    private static EmbassyDetailForm mInstance;

    public static EmbassyDetailForm Instance
    {
        get
        {
            return mInstance;
        }
    }
	private void Awake()
	{
		// Sets the row template that the grid clones for each item later assigned to DataProvider
		// in SetBuildInfo.
		mDetailGrid.m_template = mGridTemplete;

		UIEventListener.Get(btn_Ok).onClick = OnClickOk;
        UIEventListener.Get(btn_back).onClick = OnClickBack;
	}

    private void OnClickBack(GameObject btn)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }

	void OnClickOk(GameObject btn)
	{
        // The button's GameObject name decides what a click does. RefreshBtnState renames it to
        // btn_lvup while the building upgrades, and btn_cancleremove takes the second branch. Any
        // other name makes the click do nothing.
        if (btn_Ok.name.Equals("btn_lvup"))
        {
            // Checks locally before sending. If the cached building is no longer upgrading, or its
            // EndTime is already earlier than HeartBeat's server seconds, a localized tip is shown
            // and no request is sent.
            if (_buildInfo.State != PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP
                || _buildInfo.EndTime < HeartBeat.Instance.CurrentServerSec)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该土地状态以改变，操作失败"));
            }
            else
            {
                // Builds a CS_BUILDING_OPERATION_REQ with the cancel-upgrade op code, and
                // identifies the building by its land type and position. SendCSMsgWaitting sends
                // it and routes the reply to OnLvUpRes.
                PkgCS.CSPKG csCancelLvup = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
                PkgCS.CSBuildingOperationReq build = csCancelLvup.stBody.stCSBuildingOperationReq;
                build.bOp = (byte)PkgCS.BUILDING_OPETAION_TYPE.BUILDING_OPETAION_TYPE_CANCENEL_LVUP;
                PkgCS.CSLandBlock landInfo = new PkgCS.CSLandBlock();
                landInfo.bLandType = (byte)_buildInfo.Type;
                landInfo.iLandPostion = _buildInfo.Pos;
                build.stLandInfo.stLandBlock=landInfo;
                MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref csCancelLvup, new CSMsgDelegate(OnLvUpRes));
            }
        }
        else if (btn_Ok.name.Equals("btn_cancleremove"))
        {
            // Sends the same cancel-upgrade operation for this land block without the local state
            // check. The reply goes to OnRemoveRes, which closes forms instead of updating the
            // button.
            PkgCS.CSPKG csCancelLvup = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
            PkgCS.CSBuildingOperationReq build = csCancelLvup.stBody.stCSBuildingOperationReq;
            build.bOp = (byte)PkgCS.BUILDING_OPETAION_TYPE.BUILDING_OPETAION_TYPE_CANCENEL_LVUP;
            PkgCS.CSLandBlock landInfo = new PkgCS.CSLandBlock();
            landInfo.bLandType = (byte)_buildInfo.Type;
            landInfo.iLandPostion = _buildInfo.Pos;
            build.stLandInfo.stLandBlock=landInfo;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref csCancelLvup, new CSMsgDelegate(OnRemoveRes));
        }
	}

    protected override void Update()
    {
        base.Update();

        // Lets the escape key close the form the same way the back button does, whenever
        // FormManager says this form type should respond.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickBack(null);
        }
    }

    /// <summary>
    /// On a successful, non-null reply, pops this form and closes CityForm's panel if CityForm has
    /// an instance. It does not read iRet. Other results leave the UI unchanged.
    /// </summary>
    void OnRemoveRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result == CSMsgResult.emCSRC_Success)
        {
            if (msg != null)
            {
                MonoSingleton<FormManager>.Instance().PopForm();
                //如果打开的回退更新
                if (null != CityForm.Instance)
                    CityForm.Instance.OnClickClose(null);	//关闭盖楼后的底部面板
            }
        }
    }

    void OnLvUpRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result == CSMsgResult.emCSRC_Success)
        {
            if (msg != null)
            {
                PkgCS.CSBuildingOperationRes res = msg.stBody.stCSBuildingOperationRes;
                // An iRet of 0 means the server accepted the cancel. The cached state becomes
                // NORMAL locally, so a later btn_lvup click fails the LVUP check. Any other value
                // shows a localized tip.
                if (res.iRet == 0)
                {
                    //升级取消成功
                    _buildInfo.State = PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_NORMAL;
                    RefreshBtnState();
                }
                else
                {
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("不满足条件!"));
                }
            }
        }
    }

	protected override void OnOpen()
	{
		base.OnOpen();

        // Instance is valid only while the form is open. OnClose clears it before calling
        // base.OnClose.
        mInstance = this;
	}

	protected override void OnClose()
	{
        mInstance = null;
		base.OnClose();
	}

	public void SetBuildInfo(BuildInfo info)
	{
		_buildInfo = info;

        // When the building type has no config, the labels and the grid keep their earlier
        // content, and only RefreshBtnState runs.
        RESINFO.BuildConfig config = SingleObj<CityMgr>.Inst.GetBuildConfig((ushort)info.Type);
		if(config != null)
		{
            string name = StringUtility.UTF8BytesToString(config.szName);

		    // For a level-3 building the title reads the decoded name followed by Lv3, in bold
		    // markup.
		    lbl_NameLevel.text = string.Format("[b]{0} Lv{1}[/b]",name,info.Level);
		    lbl_NameDetail.text = string.Format("{0} 细节",name);
            RESINFO.BuildUpConfig buildInfo = SingleObj<CityMgr>.Inst.GetBuildUpConfig(info.Type,info.Level);
		    if(buildInfo!=null)
			    lbl_Detail.text = StringUtility.UTF8BytesToString(buildInfo.szUpgradDesc);

		    lbl_level.text = string.Format("[b]当前等级 {0}",info.Level);
            // The current level's embassy config supplies the team count, help count and per-help
            // time; for example, a dwLessTime of 30 shows as 30s/次.
            RESINFO.ResEmbassyConfig cfg = ResDataSingleton<WarDataMgr>.Instance().GetResEmbassyConfigByLevel(info.Level);
            lbl_heroNum.text = cfg.dwTeamNum.ToString();
            lbl_helpNum.text = cfg.dwHelpNum.ToString();
            lbl_time.text = string.Format("{0}s/次", cfg.dwLessTime);

            // Every configured embassy level becomes one row, and each row carries the building's
            // current level so that EmbassyItemSlot can mark the matching row.
            List<RESINFO.ResEmbassyConfig> datas = ResDataSingleton<WarDataMgr>.Instance().GetResEmbassyConfigs();

		    List<UIItemData> itemList = new List<UIItemData>();
            foreach (var data in datas)
            {
			    EmbassyUpData d = new EmbassyUpData();
			    d.currentLevel = info.Level;
			    d.config = data;
			    itemList.Add(d);
            }
		    mDetailGrid.DataProvider = itemList;
		}

		RefreshBtnState();
	}

	/// <summary>
	/// Handles only the upgrading state. The button gets the interface_329 sprite and the
	/// cancel-upgrade caption, and is renamed btn_lvup so OnClickOk takes the cancel branch. Other
	/// states leave the button unchanged.
	/// </summary>
	void RefreshBtnState()
	{
		if(_buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
		{
            btn_Ok.GetComponent<UISprite>().spriteName = "interface_329";
            btn_Ok.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "取消升级";
            btn_Ok.name = "btn_lvup";
        }
	}
}
