/*
 * Shows a detail panel for one city building. SetBuildInfo fills the name, level, description and
 * hero-count labels, adds one grid row per nonzero-level school field config, and sets up the
 * single action button. The button's GameObject name doubles as its mode: RefreshBtnState writes
 * it and OnClickOk reads it to choose a cancel-upgrade, cancel-removal or destroy request to the
 * server. Replies go to OnLvUpRes, which updates the cached build state and rebuilds the button,
 * or to OnRemoveRes, which pops this form and closes the city form. Instance is non-null only
 * between OnOpen and OnClose.
 */
using System.Collections.Generic;
using UnityEngine;
using RESINFO;
using Assets.Scripts.Common;

public class SchoolFieldDetailForm : Form
{
    /// <summary>
    /// Set in OnOpen and cleared in OnClose, so Instance is null whenever the form is not open.
    /// </summary>
    static SchoolFieldDetailForm mInstance;

    public UILabel lbl_NameLevel = null;
    public UILabel lbl_NameDetail = null;
    public UILabel lbl_Detail = null;

    public UIItemGrid mDetailGrid = null;
    public GameObject mGridTemplete = null;

    public UILabel lbl_level = null;
    public UILabel lbl_heroNum = null;

    public GameObject btn_Ok = null;
    public GameObject btn_back = null;

    public static SchoolFieldDetailForm Instance
    {
        get { return mInstance; }
    }

    void Awake()
    {
        // Grid rows are cloned from mGridTemplete, so it must be assigned before SetBuildInfo sets
        // DataProvider.
        mDetailGrid.m_template = mGridTemplete;

        UIEventListener.Get(btn_Ok).onClick = OnClickOk;
        UIEventListener.Get(btn_back).onClick = OnClickBack;
    }
    
    void OnClickBack(GameObject btn)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    void OnClickOk(GameObject btn)
    {
        // The button name is the mode tag written by RefreshBtnState. _buildInfo must already be
        // set by SetBuildInfo, because every branch reads it.
        if (btn_Ok.name.Equals("btn_lvup"))
        {
            // Checks locally before sending. The upgrade must still be running and its EndTime
            // must not be earlier than the server clock; otherwise a localized failure message is
            // shown and nothing is sent.
            if (_buildInfo.State != PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP || _buildInfo.EndTime < HeartBeat.Instance.CurrentServerSec)
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该土地状态以改变，操作失败"));
            else
            {
                PkgCS.CSPKG pkg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
                PkgCS.CSBuildingOperationReq req = pkg.stBody.stCSBuildingOperationReq;
                req.bOp = (byte)PkgCS.BUILDING_OPERATION_DEF.OP_LVUP_CANCEL;
                PkgCS.CSLandBlock block = new PkgCS.CSLandBlock();
                block.bLandType = (byte)_buildInfo.Type;
                block.iLandPostion = _buildInfo.Pos;
                req.stLandInfo.stLandBlock = block;

                // SendCSMsgWaitting takes the package by ref, and the reply goes to OnLvUpRes,
                // which resets the cached state on success.
                MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref pkg, OnLvUpRes);
            }
        }
        else if (btn_Ok.name.Equals("btn_cancleremove"))
        {
            PkgCS.CSPKG pkg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
            PkgCS.CSBuildingOperationReq req = pkg.stBody.stCSBuildingOperationReq;
            req.bOp = (byte)PkgCS.BUILDING_OPERATION_DEF.OP_LVUP_CANCEL;
            PkgCS.CSLandBlock block = new PkgCS.CSLandBlock();
            block.bLandType = (byte)_buildInfo.Type;
            block.iLandPostion = _buildInfo.Pos;
            req.stLandInfo.stLandBlock = block;

            // Reply handling is shared with destroy: on success this form and the city view close.
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref pkg, OnRemoveRes);
        }
        else
        {
            // Destroying requires GetWorkerId() to return zero or more. A negative value shows the
            // localized busy-worker message instead of sending.
            if (SingleObj<CityMgr>.Inst.GetWorkerId() >= 0)
            {
                PkgCS.CSPKG pkg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
                PkgCS.CSBuildingOperationReq req = pkg.stBody.stCSBuildingOperationReq;
                req.bOp = (byte)PkgCS.BUILDING_OPERATION_DEF.OP_DESTROY;
                PkgCS.CSLandBlock block = new PkgCS.CSLandBlock();
                block.bLandType = (byte)_buildInfo.Type;
                block.iLandPostion = _buildInfo.Pos;
                req.stLandInfo.stLandBlock = block;

                MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref pkg, OnRemoveRes);
            }
            else
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("工人正在工作，不能拆除该建筑!"));
        }
    }

    protected override void Update()
    {
        base.Update();

        //Esc 退出键
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            // Escape takes the same path as the back button, and FormManager decides when this
            // form should respond.
            OnClickBack(null);
        }
    }

    void OnRemoveRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        // A failed or empty reply is ignored and the form stays open.
        if (result == CSMsgResult.kSucceed && msg != null)
        {
            MonoSingleton<FormManager>.Instance().PopForm();
            // CityForm may already be closed, so its Instance is checked before closing it.
            if (null != CityForm.Instance)
                CityForm.Instance.OnClickClose(null);
        }
    }

    void OnLvUpRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result == CSMsgResult.kSucceed && msg != null)
        {
            PkgCS.CSBuildingOperationRes res = msg.stBody.stCSBuildingOperationRes;
            // An iRet of zero means success. The state is set to normal locally, so
            // RefreshBtnState switches the button into removal mode without a fresh fetch.
            if (res.iRet == 0)
            { 
                _buildInfo.State = PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_NORMAL;
                RefreshBtnState();
            }
            else
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("不满足条件!"));
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        mInstance = this;
    }

    protected override void OnClose()
    {
        mInstance = null;
        base.OnClose();
    }

    BuildInfo _buildInfo = null;

    public void SetBuildInfo(BuildInfo info)
    {
        _buildInfo = info;
        // If no BuildConfig exists for the type, the labels and grid keep their previous content,
        // but _buildInfo is still stored and the button is still refreshed.
        RESINFO.BuildConfig config = SingleObj<CityMgr>.Inst.GetBuildConfig((ushort)info.Type);
        if (config != null)
        {
            string name = StringUtility.UTF8BytesToString(config.szName);
            // For example, a building named X at level 3 shows "[b]X Lv3[/b]", using bold markup.
            lbl_NameLevel.text = string.Format("[b]{0} Lv{1}[/b]", name, info.Level);
            lbl_NameDetail.text = string.Format("{0} 细节", name);
            RESINFO.BuildUpConfig buildUpConfig = SingleObj<CityMgr>.Inst.GetBuildUpConfig(info.Type, info.Level);
            // The description label is left unchanged when no upgrade config exists for this type
            // and level.
            if (buildUpConfig != null) lbl_Detail.text = StringUtility.UTF8BytesToString(buildUpConfig.szUpgradDesc);
            lbl_level.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]当前等级 {0}")), info.Level);
            lbl_heroNum.text = SingleObj<WarMgr>.Inst.GetCanSendTowerNum().ToString();

            // Each row pairs a school field config with the building's current level so the slot
            // can mark the matching row. Level-0 configs are already dropped by
            // GetResSchoolFieldConfigs.
            List<RESINFO.ResSchoolFieldConfig> datas_src = ResDataSingleton<WarDataMgr>.Instance().GetResSchoolFieldConfigs();
            List<UIItemData> datas_dst = new List<UIItemData>();
            foreach (RESINFO.ResSchoolFieldConfig model in datas_src)
            {
                SchoolFieldUpData data = new SchoolFieldUpData();
                data.currentLevel = info.Level;
                data.config = model;
                datas_dst.Add(data);
            }
            mDetailGrid.DataProvider = datas_dst;
        }

        RefreshBtnState();
    }

    /// <summary>
    /// Chooses the button's sprite, label and name from _buildInfo.State. An upgrading building
    /// gives cancel-upgrade mode, one being destroyed gives cancel-removal mode, and any other
    /// state gives removal mode.
    /// </summary>
    private void RefreshBtnState()
    {
        if (_buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
        {
            btn_Ok.GetComponent<UISprite>().spriteName = "interface_329";
            btn_Ok.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消升级");
            btn_Ok.name = "btn_lvup";
        }
        else if (_buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_DESTROY)
        {
            // This branch keeps whatever sprite the button already had; only its label and name
            // change.
            btn_Ok.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消拆除");
            btn_Ok.name = "btn_cancleremove";
        }
        else
        {
            btn_Ok.GetComponent<UISprite>().spriteName = "interface_057";
            btn_Ok.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("拆除");
            btn_Ok.name = "btn_remove";
        }
    }
}

/// <summary>
/// Row data for the detail grid: one config level plus the building's current level.
/// </summary>
public class SchoolFieldUpData : UIItemData
{
    public ushort currentLevel;
    public RESINFO.ResSchoolFieldConfig config;
}

public class SchoolFieldItemSlot : UIItemSlot
{
    public UILabel lbl_Level = null;
    public UILabel lbl_HeroNum = null;
    public UISprite spr_State = null;

    protected override void OnReset()
    {
        base.OnReset();

        SchoolFieldUpData data = this.GetItemData<SchoolFieldUpData>();
        if (data != null)
        {
            // The state sprite is shown only on the row whose config level equals the current
            // level. For example, with currentLevel 2, only the wLevel 2 row shows it.
            spr_State.gameObject.SetActive(data.currentLevel == data.config.wLevel);
            lbl_Level.text = data.config.wLevel.ToString();
            lbl_HeroNum.text = data.config.dwTeamNum.ToString();
        }
    }
}
