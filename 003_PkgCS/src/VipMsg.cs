/*
 * Sends a diamond purchase request for a VIP shop item and reports the server's answer in a
 * floating message box, refreshing the open player and level forms on success.
 */
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using PkgCS;
//买vip礼包
public class VipMsg
{
    public static void VipBuyGoodsCommon(VIPShopDiamondData shopdata)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_DIAMOND_PURCHASE_REQ);
        CSDiamondPurchaseReq createReq = msg.stBody.stCSDiamondPurchaseReq;
        // Purchase type 1 is sent with the regular shop block zeroed; only the VIP shop block is
        // copied from shopdata.
        createReq.chPurchaseType = 1;
        createReq.stShopDiamondData.iHeart = 0;
        createReq.stShopDiamondData.iMoney = 0;
        createReq.stShopDiamondData.iPrice = 0;
        createReq.stShopDiamondData.iPurchaseId = 0;
        createReq.stVIPShopDiamondData.iUseNum = shopdata.iUseNum;
        createReq.stVIPShopDiamondData.iPrice = shopdata.iPrice;
        createReq.stVIPShopDiamondData.iQuantity = shopdata.iQuantity;
        createReq.stVIPShopDiamondData.nType = shopdata.nType;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnBuyGoodsCommonRsp);
    }
    public static void OnBuyGoodsCommonRsp(CSMsgResult result, CSPKG msg)
    {
        if (CSMsgResult.Result_Ok == result && null != msg)
        {
            CSDiamondPurchaseRes res = msg.stBody.stCSDiamondPurchaseRes;
            // Any nonzero iResult is a failure; -147 gets its own message about the stamina
            // storage cap, and all other codes get a generic purchase-failed message.
            if (0 != res.iResult)
            {
                if (-147 == res.iResult)
                {
                    FloatingTipManager.Instance.PopMsgBox("体力已达到存储上限", null);
                }
                else
                {
                    FloatingTipManager.Instance.PopMsgBox("购买失败", null);
                }
            }
            else
            {
                // On success, the player info form is refreshed if it exists, and an open level
                // prepare form is redrawn for its current level.
                if(null != PlayerGameInfoForm.GetInstance())
                PlayerGameInfoForm.GetInstance().RefreshPlayerInfo();
                FloatingTipManager.Instance.PopMsgBox("购买成功", null);
                if (null != LevelPrepareForm.Instance)
                {
                    ushort levelId = LevelPrepareForm.Instance.LevelId;
                    LevelPrepareForm.Instance.ShowLevelForm(levelId);
                }
            }
        }
    }
}
