/*
 * Handles alliance help on the network side. Incoming data is either forwarded to
 * EmbassyHelpDateMgr or shown as a tip, and outgoing invite and help requests are packed into
 * CSPKG messages sent through SSNetwork. SeedHelpAll converts every cached request not owned by
 * the logged-in player into an EmbassyHelpAlly record and sends them all in one help-ally request
 * through SeedHelpAlly.
 */
using Assets.Scripts.UI;
using Assets.Scripts.Common;
using System.Collections.Generic;
using UnityEngine;

public class EmbassyHelpNet : SingleObj<EmbassyHelpNet>
{
    #region 接受服务器协议
    /// <summary>
    /// Only passes the packet on; the manager rebuilds the list, refreshes the form and places the
    /// tip.
    /// </summary>
    public void ReflashDate(PkgCS.EmbassyHelpDate date)
    {
        SingleObj<EmbassyHelpDateMgr>.Inst.ReflashDate(date);
    }
    /// <summary>
    /// 被帮助了
    /// </summary>
    /// <param name="date"></param>
    public void GetHelped(PkgCS.EmbassyHelped date)
    {
        // GetHelpedDecs may return null for an unknown help type, and that null is what
        // GetLangString then receives.
        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(SingleObj<EmbassyHelpDateMgr>.Inst.GetHelpedDecs(date)));
    }
    #endregion
    #region 请求服务器协议
    /// <summary>
    /// 邀请加入帮助
    /// </summary>
    public void SeedInviteHelp(PkgCS.EmbassyHelp date)
    {
        PkgCS.CSPKG stCSPkg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_EMBASSY_INVITEHELP_REQ);
        PkgCS.CSEmbassyInviteHelpReq InviteDate = stCSPkg.stBody.stCSEmbassyInviteHelpReq;
        InviteDate.stInviteHelpDate = date;
        // The reply is handled by OnInviteHelpRes.
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref stCSPkg, OnInviteHelpRes);
    }
    public void OnInviteHelpRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (msg == null)
            return;

        PkgCS.CSEmbassyInviteHelpRes InviteDate = msg.stBody.stCSEmbassyInviteHelpRes;
        // Only iRet -1 is reported, as a not-in-alliance tip; every other result stays silent.
        if (InviteDate.iRet == -1)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("当前没有加入联盟"));
        }
    }
    /// <summary>
    /// 帮助所有
    /// </summary>
    private List<PkgCS.EmbassyHelpAlly> mListHelpDate = new List<PkgCS.EmbassyHelpAlly>();


    /// <summary>
    /// Reuses mListHelpDate, clearing it first. Each request from another player contributes its
    /// help type, land position and type, player id as UTF-8 bytes, and BeginTime. The success tip
    /// appears immediately after sending, before any reply.
    /// </summary>
    public void SeedHelpAll()
    {
        mListHelpDate.Clear();
        foreach(HelpDate date in SingleObj<EmbassyHelpDateMgr>.Inst.HelpDateList)
        {
            if( date.PlayerID == MonoSingleton<SSNetwork>.Instance().LoginOpenID)
                continue;
            PkgCS.EmbassyHelpAlly helpDate = new PkgCS.EmbassyHelpAlly();
            helpDate.bHelpType = (byte)date.HelpType;
            helpDate.stBuildinfo.iLandPostion = date.BuildInfoPos;
            helpDate.stBuildinfo.bLandType = (byte)date.BuildInfoType;
            helpDate.szPlayerId =StringUtility.StringToUTF8Bytes( date.PlayerID);
            helpDate.dwTime = date.BeginTime;
            mListHelpDate.Add(helpDate);
        }

        SingleObj<EmbassyHelpNet>.Inst.SeedHelpAlly(mListHelpDate);
        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你帮助了所有盟友"));
    }

    /// <summary>
    /// 帮助盟友
    /// </summary>
    public void SeedHelpAlly(List<PkgCS.EmbassyHelpAlly> date)
    {
        PkgCS.CSPKG stCSPkg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_EMBASSY_HELPALLY_REQ);
        PkgCS.CSEmbassyHelpAllyReq helpDate = stCSPkg.stBody.stCSEmbassyHelpAllyReq;
        // The array and iCnt both come from the same list, so they always agree. GangHelpSlot also
        // calls this with a one-entry list.
        helpDate.astHelpAllyDate = date.ToArray();
        helpDate.iCnt = date.Count;

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref stCSPkg, OnHelpAllyRes);
    }
    public void OnHelpAllyRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (msg == null)
            return;
    }
    #endregion


}
