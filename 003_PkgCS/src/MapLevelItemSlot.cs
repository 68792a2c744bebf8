/*
 * A clickable map entry that looks up its level configuration by level_index when reset. On click
 * it hands EnterMap to the PvP manager's sign-up check, and EnterMap moves to the level
 * preparation form only when that check passes true. A second path sends a cancel-sign-up request.
 * A successful reply clears the sign-up flag and enters the map only if the reply's result code is
 * zero.
 */
using System;
using UnityEngine;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using PkgCS;

/// <summary>
/// 地图关卡选择项
/// </summary>
public class MapLevelItemSlot : UIItemSlot
{
    /// <summary>
    /// 关卡数据
    /// </summary>
    public int level_index = 0;

    /// <summary>
    /// 关卡名
    /// </summary>
    public UILabel lbl_levelname;

    public UISprite spr_icon = null;

    public ResLevelCryptoConfig config = null;

    protected override void OnReset() 
    {
        // When the lookup succeeds, config holds the entry that OnClick and EnterMap depend on;
        // the cast keeps only the low 16 bits of level_index.
        if (ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue((UInt16)this.level_index, out config))
        {
        }
    }

    private void OnClick()
    {
        if (null == config)
        {
            return;
        }

        // EnterMap is passed as the callback, so the level is entered only if the PvP check
        // reports true.
        ResDataSingleton<PvpManager>.Instance().checkPvpIsSighUpCancel(EnterMap);
    }


    private void cancelSighUp(bool cancel)
    {
        if (false == cancel)
            return;

        this.CancelSighup();
    }

    //取消报名
    private void CancelSighup()
    {
        MenuPopUpWatting.Show(true);

        PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_RTPVP_CANCEL_SIGNUP_REQ);


        //请求取消报名
        SSNetwork.Instance().SendCSMsg(ref msg, PVPCancelSignupResponse);
    }

    public void PVPCancelSignupResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        MenuPopUpWatting.Show(false);

        // Only a successful result carrying the cancel-sign-up response command is handled; any
        // other reply just closes the waiting popup.
        if (result == CSMsgResult.ssResult_Success && msg != null && msg.stHead.dwCmd == (uint)PkgCS.CSCMDID.CS_RTPVP_CANCEL_SIGNUP_RES)
        {
            CSRTPvpCancelSignupRes rsp = msg.stBody.stCSRTPvpCancelSignupRes;

            // The sign-up flag is cleared for any handled reply, even when chResult is nonzero and
            // the map is not entered.
            ResDataSingleton<PvpManager>.Instance().isPvpSighUp = false;
            if (rsp.chResult == 0)
            {
                EnterMap(true);
            }
            else
            {
                EnterMap(false);
            }
        }

    }

    //进入
    private void EnterMap(bool res)
    {
        if (false == res)
            return;            
        
        // The current level is recorded before the form switch, so the preparation form is then
        // filled with the same config.wLevel.
        CurrentLevelInfo.SetCurrentLevel(config.wLevel);
        FormManager.Instance().SwitchForm("LevelPrepare");
        LevelPrepareForm.Instance.ShowLevelForm(config.wLevel);
    }
}
