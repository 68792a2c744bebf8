/*
 * Shows a war hall building's details and one action button whose meaning depends on the building
 * state. SetBuildInfo stores the building and fills the name, description, level and attack team
 * labels. It also fills the grid with one WarHallUpData per war-hall config, then RefreshBtnState
 * renames and relabels btn_Ok. OnClickOk picks the request by that name: cancel an upgrade, cancel
 * a removal, or remove. Removal replies close this form and the city form; a successful
 * cancel-upgrade reply marks the building normal locally and refreshes the button. Instance is set
 * only between OnOpen and OnClose.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Common;
using PkgCS;
public class WarHallDetailForm : Form {
    public UILabel lbl_NameLevel = null;
    public UILabel lbl_NameDetail = null;
    public UILabel lbl_Detail = null;
    public UIItemGrid mDetailGrid = null;
    public GameObject mGridTemplete = null;
    public UILabel lbl_level = null;
    public UILabel lbl_heroNum = null;


    public GameObject btn_Ok = null;
    public GameObject btn_back = null;    
    private static WarHallDetailForm mInstance;
    public static WarHallDetailForm Instance
    {
        get { return mInstance; }
    }

    BuildInfo _buildInfo = null;


    void Awake()
    {
        // The template must be assigned before SetBuildInfo gives the grid its data.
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
        // The button name is the state marker written by RefreshBtnState, so SetBuildInfo must run
        // before any click.
        if (this.btn_Ok.name.Equals("btn_lvup"))
        {
            // Refuses when the building is no longer upgrading or its end time has passed; EndTime
            // 1000 with server time 1001 is refused.
            if (_buildInfo.State != PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP || _buildInfo.EndTime < HeartBeat.Instance.CurrentServerSec)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该土地状态以改变，操作失败"));
               
                return;
            }
            // Sends a cancel-level-up operation with the building's type and position; the reply
            // goes to OnLvUpRes.
            PkgCS.CSPKG package = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
            PkgCS.CSBuildingOperationReq req = package.stBody.stCSBuildingOperationReq;
            req.bOp = (byte)OPERATION1_DEF.OPERATION_CANCEL_LVUP;
            PkgCS.CSLandBlock block = new CSLandBlock();
            block.bLandType = (byte)_buildInfo.Type;
            block.iLandPostion = _buildInfo.Pos;
            req.stLandInfo.stLandBlock = block;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref package, this.OnLvUpRes);
        }
        else if (this.btn_Ok.name.Equals("btn_cancleremove"))
        {
            // Same request shape and op code as the upgrade branch, but the reply goes to
            // OnRemoveRes, which closes the forms on success.
            PkgCS.CSPKG package = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
            PkgCS.CSBuildingOperationReq req = package.stBody.stCSBuildingOperationReq;
            req.bOp = (byte)OPERATION1_DEF.OPERATION_CANCEL_LVUP;
            PkgCS.CSLandBlock block = new CSLandBlock();
            block.bLandType = (byte)_buildInfo.Type;
            block.iLandPostion = _buildInfo.Pos;
            req.stLandInfo.stLandBlock = block;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref package, this.OnRemoveRes);
        }
        else//btn_remove
        {
            // A negative worker id means no worker is free, so no request is sent and a tip is
            // shown instead.
            if (SingleObj<CityMgr>.Inst.GetWorkerId() >= 0)
            {
                PkgCS.CSPKG package = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
                PkgCS.CSBuildingOperationReq req = package.stBody.stCSBuildingOperationReq;
                req.bOp = (byte)OPERATION1_DEF.OPERATION_SILENT;
                PkgCS.CSLandBlock block = new CSLandBlock();
                block.bLandType = (byte)_buildInfo.Type;
                block.iLandPostion = _buildInfo.Pos;
                req.stLandInfo.stLandBlock = block;
                MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref package, this.OnRemoveRes);
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("工人正在工作，不能拆除该建筑!"));
            }
        }
    }

    protected override void Update()
    {
        base.Update();
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(this.GetFormType()))
        {
            OnClickBack(null);
        }
    }
    void OnRemoveRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result == CSMsgResult.Success && msg != null)
        {
            MonoSingleton<FormManager>.Instance().PopForm();
            if (null != CityForm.Instance)
                CityForm.Instance.OnClickClose(null);
        }
    }


    void OnLvUpRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        // Needs both a successful send and iRet ERR_BUILDING_SUCCESSFUL; any other iRet shows a
        // generic tip, and a failed send shows nothing.
        if (result == CSMsgResult.Success && msg != null)
        {
            PkgCS.CSBuildingOperationRes res = msg.stBody.stCSBuildingOperationRes;
            if (res.iRet == (int)ERROR_CODE.ERR_BUILDING_SUCCESSFUL)
            {
                // The state is changed locally rather than read from the reply, so the button
                // switches to remove right away.
                _buildInfo.State = PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_NORMAL;
                RefreshBtnState();
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("不满足条件!"));
            }

        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Set on open and cleared on close, so other code sees null while the form is closed.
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
        RESINFO.BuildConfig cfg = SingleObj<CityMgr>.Inst.GetBuildConfig((ushort)info.Type);
        // Without a config, the labels and grid keep their earlier content, but the button is
        // still refreshed below.
        if (cfg != null)
        {
            string szName = StringUtility.UTF8BytesToString(cfg.szName);
            // NGUI bold markup; name "Hall" at level 3 gives "[b]Hall Lv3[/b]".
            lbl_NameLevel.text = string.Format("[b]{0} Lv{1}[/b]", szName, info.Level);
            lbl_NameDetail.text = string.Format("{0} 细节",szName);
            RESINFO.BuildUpConfig buildUpCfg = SingleObj<CityMgr>.Inst.GetBuildUpConfig(info.Type, info.Level);
            if (buildUpCfg != null)
                lbl_Detail.text = StringUtility.UTF8BytesToString(buildUpCfg.szUpgradDesc);

            lbl_level.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]当前等级 {0}"),info.Level);
            lbl_heroNum.text = SingleObj<WarMgr>.Inst.GetTeamNumForAttack().ToString();

           // Every config row becomes a grid entry that carries the current level for comparison.
           List<RESINFO.ResWarHallConfig> configs = ResDataSingleton<WarDataMgr>.Instance().GetResWarHallConfigs();
           List<UIItemData> datas = new List<UIItemData>();
           foreach (RESINFO.ResWarHallConfig confi in configs)
           {
               WarHallUpData data = new WarHallUpData();
               data.currentLevel = info.Level;
               data.config = confi;
               datas.Add(data);
           }
           mDetailGrid.DataProvider = datas;
            
        }
        RefreshBtnState();
    }
    void RefreshBtnState()
    {
        // In the destroy branch only the label and name change, so the sprite keeps whatever the
        // previous state set.
        if (_buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
        {
            btn_Ok.GetComponent<UISprite>().spriteName = "interface_329";
            btn_Ok.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "取消升级";
            btn_Ok.name = "btn_lvup";
        }
        else if (_buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_DESTROY)
        {
            btn_Ok.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "取消拆除";
            btn_Ok.name = "btn_cancleremove";
        }
        else
        {
            btn_Ok.GetComponent<UISprite>().spriteName = "interface_057";
            btn_Ok.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "拆除";
            btn_Ok.name = "btn_remove";
        }
    }
}
