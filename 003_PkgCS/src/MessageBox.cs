/*
 * Modal message box form with a title, a description and one or two generated buttons. The
 * Construct and ConstructCurrencyBox overloads clear the button panel, set the localized title and
 * description, and append MessageButton instances. After each append, ResetMsgButtonPosition
 * spreads every panel child evenly across ButtonAreaMaxWith. Clicking the background, pressing
 * escape when the form manager allows it, or clicking a button closes the box through SafeClose.
 * Opening calls TriggerTutorial with 5 and this form's type.
 */
using UnityEngine;
using System;
using PkgCS;

public partial class MessageBox: Form
{
    void Awake()
    {
        // Clicking the background closes the box without calling any button listener.
        UIEventListener.Get(Bg).onClick = OnClickBg;
    }

    /// <summary>
    /// form类型
    /// </summary>
    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_MESSAGEBOX;
    }

    protected override void OnOpen()
    {
        Assets.Scripts.Common.MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(5, (int)this.GetFormType(), 0);
    }


    /// <summary>
    /// Total width the buttons are spread over. A value of 0 stacks every button at x = 0.
    /// </summary>
    public float ButtonAreaMaxWith = 0f;

    public UILabel Title = null;
    public UILabel Description = null;
    public GameObject ButtonPanel = null;
    public GameObject Bg = null;

    public void Construct(string title, string des, string button1Str, Response button1Listener, bool wishClickButton1=true)
    {
        // Clears first so that buttons from an earlier Construct call are not kept.
        ClearButton();

        Title.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(title);
        Description.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(des);

        AppendButton(button1Str, button1Listener, "btn_first", wishClickButton1);
    }

    /// <summary>
    /// Cost data filled by the two-button Construct. The same object is shared across calls, so
    /// each such call overwrites all six amounts.
    /// </summary>
    Coin coin = new Coin();
	
    public void Construct(string title, string des, string button1Str, Response  button1Listener, string button2Str, Response button2Listener, 
        bool wishClickButton1 = false, int NeedDiamond = 0, int NeedWood = 0, int NeedIron = 0, int NeedExpeditionCoin = 0, int NeedMoney = 0,
		int NeedCrystal = 0)
    {
        coin.mNeedDiamond = NeedDiamond;
        coin.mNeedWood = NeedWood;
        coin.mNeedIron = NeedIron;
        coin.mNeedExpeditionCoin = NeedExpeditionCoin;
        coin.mNeedMoney = NeedMoney;
        coin.mNeedCrystal = NeedCrystal;
        // The one-button overload runs first and clears the panel, so it must come before
        // appending the second button.
        Construct(title, des, button1Str, button1Listener, wishClickButton1);

        AppendButton(button2Str, button2Listener, "btn_second", wishClickButton1);
    }
    public void ConstructCurrencyBox(string title, string des, string buttonStr, ITEM_TYPE itemType, int itemCost, Response buttonListener)
    {
        ClearButton();
        Title.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(title);
        Description.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(des);
        AppendCurrencyButton(buttonStr, itemType, itemCost, buttonListener, "btn_first");
    }

    public void ConstructCurrencyBox(string title, string des, string button1Str, ITEM_TYPE item1Type, int item1Cost, Response button1Listener, string button2Str, ITEM_TYPE item2Type, int item2Cost, Response button2Listener)
    {
        // Reuses the one-button overload, which clears the panel and adds btn_first, then adds
        // btn_second.
        ConstructCurrencyBox(title, des, button1Str, item1Type, item1Cost, button1Listener);

        AppendCurrencyButton(button2Str, item2Type, item2Cost, button2Listener, "btn_second");
    }
    void AppendCurrencyButton(string str, ITEM_TYPE itemType, int itemCost, Response listener, string btnname)
    {
        ResPrefabObj MsgBtnObj = Util.LoadPrefabObj("MessageButton");

        // Returns without adding a button if the instantiated object is not a GameObject.
        GameObject MsgBtn = (UnityEngine.Object.Instantiate(MsgBtnObj.resObj)) as GameObject;
        if (null == MsgBtn)
            return;

        if (null == MsgBtn.GetComponent<MessageButton>())
            MsgBtn.AddComponent<MessageButton>();

        MessageButton MsgBtnParam = MsgBtn.GetComponent<MessageButton>();
        MsgBtnParam.SetCurrencyPro(str, itemType, itemCost, listener, this);

        MsgBtn.gameObject.name = btnname;
        // Scale is reset after parenting because setting the parent keeps the world transform,
        // which would otherwise change the local scale under ButtonPanel.
        MsgBtn.transform.parent = ButtonPanel.transform;
        MsgBtn.transform.localScale = new Vector3(1f, 1f, 1f);

        // Layout is redone after every append, since each new child changes the spacing of all
        // buttons.
        ResetMsgButtonPosition(); 

        NGUITools.SetActive(MsgBtn, true); 
    }
    void AppendButton(string str, Response listener, string btnName, bool wishClick, Coin coin = null)
    {
        ResPrefabObj MsgBtnObj = Util.LoadPrefabObj("MessageButton");

        GameObject MsgBtn = (UnityEngine.Object.Instantiate(MsgBtnObj.resObj))  as GameObject;
        if(null == MsgBtn )
            return;

        if(null == MsgBtn.GetComponent<MessageButton>() )
           MsgBtn.AddComponent<MessageButton>();

        MessageButton MsgBtnParam = MsgBtn.GetComponent<MessageButton>();
        MsgBtnParam.SetPro(str, btnName, listener, this, wishClick, coin);

        MsgBtn.gameObject.name = btnName;
        MsgBtn.transform.parent = ButtonPanel.transform;
        MsgBtn.transform.localScale = new Vector3(1f, 1f, 1f);

        ResetMsgButtonPosition();  

        NGUITools.SetActive(MsgBtn, true);
    }

    void ResetMsgButtonPosition()
    { 
        Transform ButtonsTransform = ButtonPanel.transform;
	    // Children are counted directly, so this relies on ClearButton having detached the old
	    // buttons.
	    float fButtonNum = ButtonsTransform.childCount;

		if (fButtonNum <= 0) {
			return;
		}

        // Each button gets an equal slot and is centered in it. Example: width 400 with 2 buttons
        // gives step 200 and first x -100, placing the buttons at -100 and 100. A single button
        // lands at 0.
        float fButtonStep = ButtonAreaMaxWith / fButtonNum;

        float fFirstButtonX = (fButtonStep - ButtonAreaMaxWith) /   2f;
        for (int btnIndex = 0; btnIndex < ButtonsTransform.childCount; btnIndex++)
        {
            Transform ButtonTransform = ButtonsTransform.GetChild(btnIndex); 
            ButtonTransform.transform.localPosition = new Vector3(fFirstButtonX + btnIndex * fButtonStep,0f,-255f);
        }
    }

    void ClearButton()
    {
        if (null == ButtonPanel)
            return;
		
        Transform ButtonsTransform = ButtonPanel.transform;
        for (int btnIndex = 0; btnIndex < ButtonsTransform.childCount; btnIndex++)
         {
            // Destroy takes effect only later in the frame, so the children still exist and the
            // index loop visits every one of them.
            UnityEngine.Object.Destroy(ButtonsTransform.GetChild(btnIndex).gameObject);
         }

         // Detaching removes the pending-destroy buttons from the panel at once. The childCount
         // read by ResetMsgButtonPosition then counts only the new buttons.
         ButtonsTransform.DetachChildren();
    }

    void OnClickClose()
    {
        Form.SafeClose(FormType.FORM_TYPE_MESSAGEBOX);
    }

    void OnClickBg(GameObject btn)
    {
        Form.SafeClose(FormType.FORM_TYPE_MESSAGEBOX);
    }

    protected override void Update()
    {
        base.Update();

        // Closes when the form manager reports that this form should answer the escape key.
        if (Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            Form.SafeClose(FormType.FORM_TYPE_MESSAGEBOX);
        }
    }
}
