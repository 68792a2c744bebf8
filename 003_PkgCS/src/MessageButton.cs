/*
 * Component on each generated message box button. MessageBox calls SetPro for a plain text button
 * or SetCurrencyPro for a button showing a currency icon and cost. Both store the listener and
 * owning box, choose the background sprite and bind a click handler. On click, OnResponsed closes
 * the message box. Then, when a listener exists and any coin costs are covered by the player's
 * resources, it plays the button sound and calls the listener with the owning box.
 */
using UnityEngine;
using PkgCS;

public class MessageButton:MonoBehaviour
{
    #region 成员变量

    /// <summary>
    /// Called with mParent on click. Null means the button only closes the box.
    /// </summary>
    Response mListener;
    MessageBox mParent;
    #endregion

    #region 组件

    public  UISprite CurrencyIcon;
    public UILabel CurrencyCost;
    public UILabel CurrencyEffect;
    public UILabel Description = null;

    public UISprite BackGround = null;
    /// <summary>
    /// Costs checked by CoinCheck. Only SetPro sets it, and only for buttons not named btn_first. A
    /// null value skips the check.
    /// </summary>
    public Coin CoinNum;

    #endregion

    #region 接口函数
    /// <summary>
    /// The wished button gets sprite interface_042 and the other gets interface_057. With
    /// wishClickFirstButton true the first button gets interface_042; with false the second one
    /// does.
    /// </summary>
    public void SetPro(string des, string buttonName, Response listener, MessageBox parent, bool wishClickFirstButton,Coin coin=null)
    {
        mListener = listener;

        NGUITools.SetActive(this.CurrencyIcon.gameObject, false);
        NGUITools.SetActive(this.CurrencyCost.gameObject, false);
        NGUITools.SetActive(this.CurrencyEffect.gameObject, false);
        // Plain buttons hide every currency widget and show only the localized text.
        NGUITools.SetActive(this.Description.gameObject, true);

        Description.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(des);

        mParent = parent;
        if (string.Equals("btn_first", buttonName))
        {
            if (wishClickFirstButton)
            {
                BackGround.spriteName = "interface_042";
            }
            else
            {
                BackGround.spriteName = "interface_057";
            }
        }
        else
        {
            CoinNum = coin;
            if (wishClickFirstButton)
            {
                BackGround.spriteName = "interface_057";
            }
            else
            {
                BackGround.spriteName = "interface_042";
            }
        }

        UIEventListener.Get(this.gameObject).onClick = OnResponsed;
    }
    public void SetCurrencyPro(string des, ITEM_TYPE itemType, int itemCost, Response listener, MessageBox parent)
    {
        mListener = listener;
        mParent = parent;
        //如果不是货币时,不显示货币图标
        if (string.Equals("取消", des) || string.Equals("我先想想", des) || string.Equals("退出", des))
        {
            BackGround.spriteName = "interface_057";
            NGUITools.SetActive(this.CurrencyIcon.gameObject, false);
            NGUITools.SetActive(this.CurrencyCost.gameObject, false);
            NGUITools.SetActive(this.CurrencyEffect.gameObject, false);
            NGUITools.SetActive(this.Description.gameObject, true);

            Description.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(des);
        }
        else
        {
            BackGround.spriteName = "interface_042";
            NGUITools.SetActive(this.CurrencyIcon.gameObject, true);
            NGUITools.SetActive(this.CurrencyCost.gameObject, true);
            NGUITools.SetActive(this.CurrencyEffect.gameObject, true);
            NGUITools.SetActive(this.Description.gameObject, false);

            // Item types without a case here keep whatever icon sprite the button already has.
            switch (itemType)
            {
                case ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                    CurrencyIcon.spriteName = "interface_054";
                    break;
                case ITEM_TYPE.ITEM_TYPE_DIAMOND:
                    CurrencyIcon.spriteName = "interface_053";
                    break;
                case ITEM_TYPE.ITEM_TYPE_WOOD:
                    CurrencyIcon.spriteName = "interface_463";
                    break;
                case ITEM_TYPE.ITEM_TYPE_IRON:
                    CurrencyIcon.spriteName = "interface_465";
                    break;
                case ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                    CurrencyIcon.spriteName = "interface_464";
                    break;
                case ITEM_TYPE.ITEM_TYPE_NONE:
                    CurrencyIcon.spriteName = "";
                    break;
            }

            // A cost of 0 shows an empty label rather than 0.
            CurrencyCost.text = itemCost == 0 ? "" : itemCost.ToString();
            CurrencyEffect.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(des);
        }
        UIEventListener.Get(this.gameObject).onClick = OnResponsed;
    }
    #endregion

    #region 成员函数
    void OnResponsed(GameObject button)
    {
        // The box is closed first, so it closes even when the coin check below fails and the
        // listener is never called.
        Form.SafeClose(FormType.FORM_TYPE_MESSAGEBOX);

        if (null != mListener)
        {
            if (!CoinCheck())
                return;
            Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            // The listener receives the owning message box, not the button.
            mListener(mParent);
           
        }
        else
        {
            Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        }

        // Runs for buttons with no listener and after a listener has been called, but not when the
        // coin check returns early.
        Assets.Scripts.Common.MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(7, 5, 0);
    }
    /// <summary>
    /// Checks each cost against the player's current amount in a fixed order: diamond, crystal,
    /// expedition coin, iron, money, wood. The first shortfall shows one floating tip and returns
    /// false, so later shortages are not reported. A cost equal to the amount held passes: needing
    /// 10 diamonds with 10 passes, while having 9 fails.
    /// </summary>
    private bool CoinCheck()
    {
        if (CoinNum == null)
            return true;
        else if (CoinNum.mNeedDiamond > Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Diamond.Value)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石不足"), null);
            return false;
        }
        else if (CoinNum.mNeedCrystal > Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Crystal)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("水晶不足"), null);
            return false;
        }
        else if (CoinNum.mNeedExpeditionCoin > Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().ExpeditionCoin)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("远征币不足"), null);
            return false;
        }
        else if (CoinNum.mNeedIron > Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Iron)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("铁不足"), null);
            return false;
        }
        else if (CoinNum.mNeedMoney > Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Money.Value)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("金钱不足"), null);
            return false;
        }
        else if (CoinNum.mNeedWood > Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Wood)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("木材不足"), null);
            return false;
        }
        return true;
    }
    #endregion
}
