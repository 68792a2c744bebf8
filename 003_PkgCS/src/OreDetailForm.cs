/*
 * Detail dialog for a resource building with a single action button. SetBuildInfo stores the
 * building, fills the name, description and a grid with one BuildUpData row per ore config of its
 * type, shows current-level output and capacity with the GetOreRate bonus, then sets up the button
 * through RefreshBtnState. RefreshBtnState records the mode in btn_Ok.name, and OnClickOk branches
 * on that name to send a building operation request for cancel upgrade, cancel removal or destroy.
 * Replies either pop the form and close CityForm, or mark the building normal and refresh the
 * button; Instance is set only between OnOpen and OnClose.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using LuaFramework;
using PkgCS;
using UnityEngine;


public class OreDetailForm : Form
{
    public UILabel lbl_NameLevel = null;
    public UILabel lbl_NameDetail = null;
    public UILabel lbl_Detail = null;
    public UIItemGrid mDetailGrid = null;
    public GameObject mGridTemplete = null;
    public GameObject curLevelInfoObj = null;
    public GameObject nextLevelInfoObj = null;
    public GameObject btn_Ok = null;
    public GameObject btn_back = null;
    private static OreDetailForm mInstance;

    public static OreDetailForm Instance
    {
        get { return mInstance; }
    }

    private BuildInfo _buildInfo = null;

    void Awake()
    {
        // The grid clones mGridTemplete for each data row.
        mDetailGrid.m_template = mGridTemplete;
        UIEventListener.Get(btn_Ok).onClick = OnClickOk;
        UIEventListener.Get(btn_back).onClick = OnClickBack;
    }

    void OnClickBack(GameObject btn)
    {
        FormManager.Instance().PopForm();
    }

    void OnClickOk(GameObject btn)
    {
        // The button's name, set by RefreshBtnState, selects which request is sent.
        if (btn_Ok.name.Equals("btn_lvup"))
        {
            // Checked locally before sending: the building must still be upgrading and its end
            // time not yet passed; EndTime 5000 with server second 5001 is refused.
            if (_buildInfo.State != BUILDING_STATE_DEF.BUILDING_STATE_LVUP || _buildInfo.EndTime<HeartBeat.Instance.CurrentServerSec)
            {
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该土地状态已改变，操作失败"));
                return;
            }

            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
            CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
            req.bOp = (byte)BUILDING_OP_DEF.BUILDING_OP_CANCEL_UPGRADE;
            CSLandBlock block = new CSLandBlock();
            block.bLandType = (byte)_buildInfo.Type;
            block.iLandPostion = _buildInfo.Pos;
            req.stLandInfo.stLandBlock = block;
            // The reply is handled in OnLvUpRes.
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnLvUpRes);
        }
        else if(btn_Ok.name.Equals("btn_cancleremove"))
        {
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
            CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
            req.bOp = (byte)BUILDING_OP_DEF.BUILDING_OP_CANCEL_UPGRADE;
            CSLandBlock block = new CSLandBlock();
            block.bLandType = (byte)_buildInfo.Type;
            block.iLandPostion = _buildInfo.Pos;
            req.stLandInfo.stLandBlock = block;
            // The reply goes to OnRemoveRes, which closes the dialogs on success.
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnRemoveRes);
        }
        else
        {
            // A negative worker id means no worker is free, so the destroy request is not sent.
            if (SingleObj<CityMgr>.Inst.GetWorkerId() >= 0)
            {
                CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
                CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
                req.bOp = (byte)BUILDING_OP_DEF.BUILDING_OP_DESTROY;
                CSLandBlock block = new CSLandBlock();
                block.bLandType = (byte)_buildInfo.Type;
                block.iLandPostion = _buildInfo.Pos;
                req.stLandInfo.stLandBlock = block;
                MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnRemoveRes);
            }
            else FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("工人正在工作，不能拆除该建筑!"));
        }
    }

    protected override void Update()
    {
        base.Update();
        if (FormManager.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickBack(null);
        }
    }

    void OnRemoveRes(CSMsgResult result, CSPKG msg)
    {
        // Needs both a successful result and a non-null package before closing anything.
        if (result == CSMsgResult.Success && msg != null)
        {
            FormManager.Instance().PopForm();
            // Also closes the city form when one is open.
            if (null != CityForm.Instance) CityForm.Instance.OnClickClose(null);
        }
    }

    void OnLvUpRes(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.Success && msg != null)
        {
            CSBuildingOperationRes res = msg.stBody.stCSBuildingOperationRes;
            // Zero means the server accepted; the local BuildInfo is then set to normal so the
            // button switches back to removal.
            if (res.iRet == 0)
            {
                _buildInfo.State = BUILDING_STATE_DEF.BUILDING_STATE_NORMAL;
                RefreshBtnState();
            }
            else FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("不满足条件!"));
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        // Instance is valid only while the form is open.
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

        // Without a build config the name, description and grid are left as they were, but the
        // level block below still runs.
        RESINFO.BuildConfig bconf = SingleObj<CityMgr>.Inst.GetBuildConfig((ushort)info.Type);

        if (bconf != null)
        {
            string nameStr = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(bconf.szName));
            // NGUI bold markup around name and level.
            lbl_NameLevel.text = string.Format("[b]{0} Lv{1}[/b]", nameStr, info.Level);
            lbl_NameDetail.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0} 细节"), nameStr);

            RESINFO.BuildUpConfig uconf = SingleObj<CityMgr>.Inst.GetBuildUpConfig(info.Type, info.Level);
            if (uconf != null) lbl_Detail.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(uconf.szUpgradDesc));

            // Each row carries the building's current level so its slot can mark the matching
            // config.
            List<RESINFO.ResOreConfig> configs = ResDataSingleton<OreMgr>.Instance().GetOreConfigsByType(info.Type);
            List<UIItemData> UIItemDataList = new List<UIItemData>();
            foreach (RESINFO.ResOreConfig config in configs)
            {
                BuildUpData data = new BuildUpData();
                data.currentLevel = info.Level;
                data.config = config;
                UIItemDataList.Add(data);
            }

            mDetailGrid.DataProvider = UIItemDataList;
        }

        // Multiplier for the output bonus; the bonus shown is (rate - 1) times the base value,
        // truncated: rate 1.2 with output 500 shows +100, rate 1 shows nothing.
        float rate = ResDataSingleton<OreMgr>.Instance().GetOreRate(info);
        RESINFO.ResOreConfig curConf = ResDataSingleton<OreMgr>.Instance().GetOreConfigByTypeAndLevel(info.Type, info.Level);
        RESINFO.ResOreConfig nectConf = ResDataSingleton<OreMgr>.Instance().GetOreConfigByTypeAndLevel(info.Type, (ushort)(info.Level + 1));

        //当前等级 
        curLevelInfoObj.transform.FindChild("level").gameObject.GetComponent<UILabel>().text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("当前等级 {0}"), info.Level);
        // A config for the current level is required; curConf is used without a null check.
        curLevelInfoObj.transform.FindChild("icon1/Label_num").gameObject.GetComponent<UILabel>().text = curConf.dwOutputNum.ToString();
        int value = (int)((rate - 1f) * curConf.dwOutputNum);
        curLevelInfoObj.transform.FindChild("icon1/Label_add").gameObject.GetComponent<UILabel>().text = value == 0 ? "" : string.Format("+{0}", value);
        curLevelInfoObj.transform.FindChild("icon1").gameObject.GetComponent<UISprite>().spriteName = ResDataSingleton<OreMgr>.Instance().GetIconNameByType(info.Type);

        curLevelInfoObj.transform.FindChild("icon2/Label_num").gameObject.GetComponent<UILabel>().text = curConf.dwContainNum.ToString();
        value = (int)((rate - 1f) * curConf.dwContainNum);
        curLevelInfoObj.transform.FindChild("icon2/Label_add").gameObject.GetComponent<UILabel>().text = value == 0 ? "" : string.Format("+{0}", value);

        // The next-level panel is always hidden in this dialog.
        nextLevelInfoObj.SetActive(false);

        RefreshBtnState();
    }

    void RefreshBtnState()
    {
        // Upgrading maps to cancel upgrade, removing to cancel removal, any other state to
        // removal.
        if (_buildInfo.State == BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
        {
            btn_Ok.GetComponent<UISprite>().spriteName = "interface_329";
            btn_Ok.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消升级");
            btn_Ok.name = "btn_lvup";
        }
        else if (_buildInfo.State == BUILDING_STATE_DEF.BUILDING_STATE_DESTROY)
        {
            // This branch keeps whatever sprite the button last had.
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
