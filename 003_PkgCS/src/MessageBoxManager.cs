/*
 * Singleton that opens the MessageBox form. Each PopMsgBox variant fetches the form named
 * MessageBox from FormManager and returns null if that form is not a MessageBox. It then sets the
 * description label to grow in height from a 364 by 24 size, fills the box through a MessageBox
 * overload, pushes it onto the form stack and returns it. The PopMsgBoxDefualtML overloads first
 * look up each string through MultiLangDataManager, then delegate to the matching PopMsgBox or
 * PopCurrencyMsgBox.
 */
using PkgCS;
using UnityEngine;

public class MessageBoxManager
{
    /// <summary>
    /// Eagerly created instance returned by Instance.
    /// </summary>
    private static readonly MessageBoxManager MInstance = new MessageBoxManager();

    public static MessageBoxManager Instance
    {
        get
        {
            return MInstance;
        }
    }

    public MessageBox PopMsgBox(string title, string des, string button1Str, Response button1Listener, bool wishClickButton1 = true)
    {
        Form form =Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().GetForm("MessageBox");
        MessageBox MsgBoxForm = form as MessageBox;
        if (null == MsgBoxForm)
            return null;

        // ResizeHeight keeps the width at 364 and lets long text grow the label's height instead
        // of being cut off; 24 is only the starting height.
        MsgBoxForm.Description.overflowMethod = UILabel.Overflow.ResizeHeight;
        MsgBoxForm.Description.SetDimensions(364, 24);
        // Construct runs before PushForm, so the box already holds its text and buttons when it is
        // pushed.
        MsgBoxForm.Construct(title, des, button1Str, button1Listener, wishClickButton1);

        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm(MsgBoxForm, true);
        return MsgBoxForm;
    }
    public MessageBox PopMsgBox(string title, string des, string button1Str, Response button1Listener, string button2Str, Response button2Listener, bool wishClickButton1 = false, int NeedDiamond = 0, int NeedWood = 0, int NeedIron = 0, int NeedExpeditionCoin = 0, int NeedMoney = 0,
		int NeedCrystal = 0)
    {
        Form form = Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().GetForm("MessageBox");
        MessageBox MsgBoxForm = form as MessageBox;
        if (null == MsgBoxForm)
            return null;

        // Unlike the one-button overload, this one also sets the alignment to Automatic.
        MsgBoxForm.Description.alignment = NGUIText.Alignment.Automatic;
        MsgBoxForm.Description.overflowMethod = UILabel.Overflow.ResizeHeight;
        MsgBoxForm.Description.SetDimensions(364, 24);

        // The six cost amounts are handed to Construct, which stores them in the box's coin field.
        MsgBoxForm.Construct(title, des, button1Str, button1Listener, button2Str, button2Listener, wishClickButton1, NeedDiamond, NeedWood, NeedIron, NeedExpeditionCoin, NeedMoney, NeedCrystal);
        
        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm(MsgBoxForm, true);
       

        return MsgBoxForm;
    }

    /// <summary>
    /// Maps the options onto the two-button overload: an empty title, the options text as the
    /// description, didFinishCallback on the first button and no listener on the second. With no
    /// listener, clicking the second button only closes the box with the back sound.
    /// </summary>
    public MessageBox PopMsgBox(eMessageBoxType type, MessageBox.ShowMessageBoxOptions options)
    {
        return PopMsgBox("", options.text, options.button1Info.text, options.didFinishCallback, options.button2Info.text, null);
    }

    /// <summary>
    /// Same setup as the two-button PopMsgBox, but the buttons show a currency icon and cost
    /// through ConstructCurrencyBox.
    /// </summary>
    public MessageBox PopCurrencyMsgBox(string title, string des, string button1Str, ITEM_TYPE item1Type, int item1Cost, Response button1Listener, string button2Str, ITEM_TYPE item2Type, int item2Cost, Response button2Listener)
    {
        Form form = Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().GetForm("MessageBox");
        MessageBox MsgBoxForm = form as MessageBox;
        if (null == MsgBoxForm)
            return null;

        MsgBoxForm.Description.alignment = NGUIText.Alignment.Automatic;
        MsgBoxForm.Description.overflowMethod = UILabel.Overflow.ResizeHeight;
        MsgBoxForm.Description.SetDimensions(364, 24);

        MsgBoxForm.ConstructCurrencyBox(title, des, button1Str, item1Type, item1Cost, button1Listener, button2Str, item2Type, item2Cost, button2Listener);

        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm(MsgBoxForm, true);


        return MsgBoxForm;
    }

    public MessageBox PopMsgBoxDefualtML(string title, string des, string button1Str, Response button1Listener, bool wishClickButton1 = true)
    {
        // Title, description and button text are looked up in MultiLangDataManager before being
        // handed on; the listener and flag pass through unchanged.
        string NewTitle = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(title);
        string NewDes = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(des);
        string NewButton1Str = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(button1Str);

        return PopMsgBox(NewTitle, NewDes, NewButton1Str, button1Listener, wishClickButton1);
    }
	
    public MessageBox PopMsgBoxDefualtML(string title, string des, string button1Str, Response button1Listener, string button2Str, Response button2Listener, 
        bool wishClickButton1=false, int NeedDiamond = 0, int NeedWood = 0, int NeedIron = 0, int NeedExpeditionCoin = 0, int NeedMoney = 0,
		int NeedCrystal = 0)
    {
        string NewTitle =  ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(title);
        string NewDes = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(des);
        string NewButton1Str = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(button1Str);
        string NewButton2Str = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(button2Str);

        return PopMsgBox(NewTitle, NewDes, NewButton1Str, button1Listener, NewButton2Str, button2Listener, wishClickButton1, NeedDiamond, NeedWood, NeedIron, NeedExpeditionCoin, NeedMoney, NeedCrystal);
    }

    /// <summary>
    /// Currency variant: item types, costs and listeners pass through unchanged, and only the four
    /// strings are looked up.
    /// </summary>
    public MessageBox PopMsgBoxDefualtML(string title, string des, string button1Str, ITEM_TYPE item1Type, int item1Cost, Response button1Listener, string button2Str, ITEM_TYPE item2Type, int item2Cost, Response button2Listener)
    {
        string NewTitle = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(title);
        string NewDes = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(des);
        string NewButton1Str = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(button1Str);
        string NewButton2Str = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(button2Str);

        return PopCurrencyMsgBox(NewTitle, NewDes, NewButton1Str, item1Type, item1Cost, button1Listener, NewButton2Str, item2Type, item2Cost, button2Listener);
    }
}
