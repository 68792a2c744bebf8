/*
 * Sends workshop repair requests to the server and applies the replies to the repair data and the
 * repair form. SetBuildinfo caches the workshop's BuildInfo, and every send method writes its Pos
 * into the request, so SetBuildinfo has to run before any send. The four send methods build the
 * same building-operation request. They differ in the operation code and in whether the caller's
 * count and element list are put on the request, and all four pass OnFixRes as the reply handler.
 * OnFixRes filters error codes and branches on the echoed operation, and every success branch
 * first calls Result to decode the workshop state and redraw the open form.
 */
using PkgCS;
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;

public class WearFixNet : MonoSingleton<WearFixNet>
{
    /// <summary>
    /// Workshop building info; every send method reads its Pos, and it stays null until
    /// SetBuildinfo runs.
    /// </summary>
    BuildInfo _info;
    public void SetBuildinfo()
    { 
        _info = SingleObj<CityMgr>.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP);
    }

    
    /// <summary>
    /// 立即修复
    /// </summary>
    public void SendImdtlFix(CSRepairData redata)
    {
        // With no login OpenID the request is dropped silently, so no reply comes back and
        // OnFixRes is not called for it.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
        CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
        req.bOp = (byte)BUILDING_OP_DEF.BUILDING_OP_REPAIR_IMD;
        // A fresh CSRepairData is put on the request instead of the caller's redata; only redata's
        // count and element list are carried over below.
        req.stLandInfo.stRepairData = new CSRepairData();
        req.stLandInfo.stRepairData.stLandBlock.bLandType = (byte)BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP;
        req.stLandInfo.stRepairData.stLandBlock.iLandPostion = _info.Pos;
        req.stLandInfo.stRepairData.bCnt = redata.bCnt;
        req.stLandInfo.stRepairData.astElements = redata.astElements;
        // The reply goes to OnFixRes, which reads the echoed operation code to tell which of the
        // four requests it answers.
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnFixRes);
    }
    public void SendFix(CSRepairData redata)
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
        CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
        req.bOp = (byte)BUILDING_OP_DEF.BUILDING_OP_REPAIR;
        req.stLandInfo.stRepairData = new CSRepairData();
        req.stLandInfo.stRepairData.stLandBlock.bLandType = (byte)BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP;
        req.stLandInfo.stRepairData.stLandBlock.iLandPostion = _info.Pos;
        req.stLandInfo.stRepairData.bCnt = redata.bCnt;
        req.stLandInfo.stRepairData.astElements = redata.astElements;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnFixRes);
    }
    /// <summary>
    /// 加速修理
    /// </summary>
    public void SendAccelerateFix(CSRepairData redata)
    {
        // Unlike the other senders, this one sets only the workshop block; redata's count and
        // elements are not put on the request.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
        CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
        req.bOp = (byte)BUILDING_OP_DEF.BUILDING_OP_REPAIR_FAST;
        req.stLandInfo.stRepairData = new CSRepairData();
        req.stLandInfo.stRepairData.stLandBlock.bLandType = (byte)BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP;
        req.stLandInfo.stRepairData.stLandBlock.iLandPostion = _info.Pos;
      
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnFixRes);
    }
    public void SendCleanEquipment(CSRepairData redata)
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BUILDING_OPERATION_REQ);
        CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
        req.bOp = (byte)BUILDING_OP_DEF.BUILDING_OP_CLEAN_EQUIPTMENT;
        req.stLandInfo.stRepairData = new CSRepairData();
        req.stLandInfo.stRepairData.stLandBlock.bLandType = (byte)BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP;
        req.stLandInfo.stRepairData.stLandBlock.iLandPostion = _info.Pos;
        req.stLandInfo.stRepairData.bCnt = redata.bCnt;
        req.stLandInfo.stRepairData.astElements = redata.astElements;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnFixRes);
    }


    /// <summary>
    /// The result argument is not consulted; only the response body decides what happens. Either of
    /// the two listed negative codes shows the out-of-currency box, 0 takes the success path, and
    /// any other code is ignored without feedback.
    /// </summary>
    public void OnFixRes(CSMsgResult result, CSPKG msg)
    {
        if (msg == null)
            return;
        CSBuildingOperationRes res = msg.stBody.stCSBuildingOperationRes;
        if (res.iRet == -109 || res.iRet == -158)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("货币不足!"), null);
        }
        else if (res.iRet == 0)
        {
            switch ((BUILDING_OP_DEF)res.bOp)
            {
                // Each success branch calls Result first. The branches then differ in tip, form
                // closing and mark hiding: plain repair shows no tip, fast repair leaves the mark,
                // and cleaning keeps the form open.
                case BUILDING_OP_DEF.BUILDING_OP_REPAIR_IMD:
                    Result(msg);
                    string ms ="你选择的装备修理完成";
                    MonoSingleton<WearFixData>.Instance().PopTips(ms,null);
                    MonoSingleton<FormManager>.Instance().PopForm();
                    WearFixForm.Instance.HideMark();
                    break;
                case BUILDING_OP_DEF.BUILDING_OP_REPAIR:
                    Result(msg);
                    WearFixForm.Instance.HideMark();
                    MonoSingleton<FormManager>.Instance().PopForm(); 
                    break;
                case BUILDING_OP_DEF.BUILDING_OP_REPAIR_FAST:
                    Result(msg);
                    string mes = "排队修理的装备全部修理完成";
                    MonoSingleton<WearFixData>.Instance().PopTips(mes,null);              
                    MonoSingleton<FormManager>.Instance().PopForm();
                    break;
                case BUILDING_OP_DEF.BUILDING_OP_CLEAN_EQUIPTMENT:
                    Result(msg);
                    MonoSingleton<WearFixData>.Instance().PopTips(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("选中的装备已经全部清除"),null);
                    break;
            }
        }
    }
    /// <summary>
    /// Applies a successful reply: decodes the returned workshop state when present, empties the
    /// bag selection so the next operation starts from none, then redraws the form if one exists.
    /// </summary>
    public void Result(CSPKG msg)
    {
        CSBuildingOperationRes res = msg.stBody.stCSBuildingOperationRes;
        if (res.stRes.stWorkshop != null)
            MonoSingleton<WearFixData>.Instance().Decode(res.stRes.stWorkshop);
        MonoSingleton<WearFixData>.Instance().ClickBagList.Clear();
        if (WearFixForm.Instance != null)
        {
            // The hero-select panel's visibility picks which list to redraw: the card list while
            // it is shown, the equipment list otherwise.
            if (WearFixForm.Instance.HeroSelect.activeInHierarchy)
                WearFixForm.Instance.UpdatemNeedWearCard();
            else
                WearFixForm.Instance.UpdatemNeedWearEquipt();
            WearFixForm.Instance.UpdateBottom();
        }
    }
}
