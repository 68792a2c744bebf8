/*
 * Confirmation form whose button advances a tutorial step. If the player holds item 8004 it spends
 * one unit and closes once the server replies; otherwise it closes right away.
 */
using UnityEngine;
using Assets.Scripts.Common;
using LuaInterface;
using LuaFramework;
using AssemblyCSharp;
using PkgCS;
using protocol = PkgCS;


//强制用户使用vip物品

public class ForceUseVipItemForm : Form
{
    public GameObject btn_confirm;

    private static CSMsgDelegate _csUseItemResponse;

    private void Awake()
    {
        UIEventListener.Get(btn_confirm).onClick = OnClickClose;
    }
    
    protected override void OnOpen()
    {
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_FORCEUSEVIPITEM;
    }
    

    private void OnClickClose(UnityEngine.GameObject button)
    {
        // Tutorial trigger 5 runs before the inventory check, so it fires whether or not the item
        // is used.
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, (int)GetFormType());
        if (ItemMgr.Inst.GetItemCount(8004) != 0)
        {
            UseItem();
            return;
            
        }
        else
        {
            SafeClose(FormType.FORM_TYPE_FORCEUSEVIPITEM);
        }
    }

    private void UseItem()
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BAGITEM_USE_REQ);
        PkgCS.CSBagItemUseReq item = msg.stBody.stCSBagItemUseReq;
         protocol.BagItem BagItem = new protocol.BagItem();
        BagItem.bType = (byte)(protocol.BAG_TYPE.BAG_TYPE_SPECIFIC_ITEM);
        BagItem.wResID = 8004;
        BagItem.nCount = 1;
        item.iCnt = 1;
        // iCnt is set to match the single entry placed in astItem.
        item.astItem[0] = BagItem;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg,delegate(CSMsgResult result, CSPKG rspMsg)
            {

                // The form closes on any reply, without checking the result code.
                SafeClose(FormType.FORM_TYPE_FORCEUSEVIPITEM);
            });
    }
}
