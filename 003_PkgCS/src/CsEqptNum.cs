/*
 * Lets the player choose how many copies of the equipment held in WearFixData.ClickEquipt go into
 * the repair bag list. Init shows that item in a WearEquipSlot on the hero node and derives the
 * count from the slider. Dragging or pressing the slider recomputes the count, while plus and
 * minus step it by one and move the slider to match. Confirm checks the count, appends one WearBag
 * per copy to ClickBagList, hands over to WearFixForm and pops the form. Awake must run before
 * Init, which reads hero and saleBar.
 */
using UnityEngine;
using Assets.Scripts.Common;

public class CsEqptNum : Form
{

    #region 变量
    public   GameObject hero;                           //显示物件的父物件
    private  UILabel saleNum = null;                    //要出售的数量
    /// <summary>
    /// Reset to 1 on close and otherwise taken from the slider; confirm accepts only 1 up to the
    /// stack count.
    /// </summary>
    private  uint    uSaleNum = 1;                      //实际出售的数量
    private  ItemCell itemCell = null;
    private  UISlider saleBar = null;
    
    #endregion


    #region 实例
    static CsEqptNum mInstance;

    public static CsEqptNum Instance
    {
        get
        {
            return mInstance;
        }
    }
    #endregion

    public override FormType
    GetFormType()
    {
        return FormType.FORM_TYPE_CSEQPTNUM;
    }

    private GameObject BG;                  
    private GameObject buttonOn;            //确定按钮
    private GameObject buttonOff;           //取消按钮

    /// <summary>
    ///  窗口初始化，加载游戏物体，设置相关事件。
    /// </summary>    
    private void Awake()
    {
        mInstance = this;
        Transform ff = this.gameObject.transform;
        hero = this.transform.Find("hero").gameObject;
        BG = this.transform.Find("Bg").gameObject;
        UIEventListener.Get(BG).onClick = OnClickBack;
        buttonOn = this.transform.Find("btn_on").gameObject;
        UIEventListener.Get(buttonOn).onClick = OnClickOn;
        buttonOff = this.transform.Find("btn_off").gameObject;
        UIEventListener.Get(buttonOff).onClick = OnClickOff;
        saleNum = ff.FindChild("spr_Sell/Num").GetComponent<UILabel>();
        saleBar = ff.FindChild("spr_Sell/Bar").GetComponent<UISlider>();
        UIEventListener.Get(saleBar.gameObject).onDrag = OnDragBar;
        UIEventListener.Get(saleBar.gameObject).onPress = OnPressBar;
        GameObject plus = ff.FindChild("spr_Sell/btn_plus").gameObject;
        UIEventListener.Get(plus).onClick = OnClickPlus;
        plus = ff.FindChild("spr_Sell/btn_reduction").gameObject;
        UIEventListener.Get(plus).onClick = OnClickReduction;
        // Init also runs in OnOpen, so the shown item follows the current ClickEquipt each time
        // the form opens.
        Init();
    }
    private void OnDestroy()
    {
        // Cleared so Instance does not return a destroyed form.
        mInstance = null;
    }


    protected override void OnOpen()
    {
        Init();
    }


    #region BUT EVENT  
    /// <summary>
    /// 确定
    /// </summary>
    void OnClickOn(GameObject button)
    {
        // Rejects zero and counts above the stack; a slider at 0.1 on a stack of 5 gives 0 and
        // shows the message.
        if (uSaleNum < 1 || itemCell.Count < uSaleNum)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("选择的数量不对！"));
            return;
        }
        
        // One bag entry is queued per copy, each with its own cell of count 1, so the selected
        // item keeps its stack count.
        for (int i = 0; i < uSaleNum; i++)
        {
            ItemCell cell = new ItemCell(this.itemCell.Index, 1, this.itemCell.Level, 0, PkgCS.ITEM_TYPE.ITEM_TYPE_NONE);
            WearStruct.WearBag wearBag = new WearStruct.WearBag(cell, null, 0, -1, 0, 0);
            MonoSingleton<WearFixData>.Instance().ClickBagList.Add(wearBag);
        }
        // Runs only after every copy has been queued, so WearFixForm sees the full selection.
        WearFixForm.Instance.EquiptClick();
        this.PopForm();
    }
    /// <summary>
    /// 取消
    /// </summary>
    void OnClickOff(GameObject button)
    {
        this.PopForm();
    }

    /// <summary>
    /// 返回
    /// </summary>
    void OnClickBack(GameObject button)
    {
        this.PopForm();
    }

    private void PopForm(MessageBox messgaeBox = null)
    {
        // The back sound plays on every close path; the pop happens only when this form is
        // topmost.
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(this.GetFormType()))
            MonoSingleton<FormManager>.Instance().PopForm();
    }
    #endregion
    #region

    /// <summary>
    /// 显示Eqpt的Item
    /// </summary>
    public void  Init()
    {
        WearEquipSlot EqptItem;
        // The slot component is reused if present and added once otherwise; both branches then
        // load the same item.
        if (hero.gameObject.GetComponent<WearEquipSlot>() != null)
        {
            EqptItem = hero.gameObject.GetComponent<WearEquipSlot>();
            EqptItem.Init();
            EqptItem.SetInit(MonoSingleton<WearFixData>.Instance().ClickEquipt);
        }
        else
        {
            EqptItem = hero.gameObject.AddComponent<WearEquipSlot>();
            EqptItem.Init();
            EqptItem.SetInit(MonoSingleton<WearFixData>.Instance().ClickEquipt);
        }
        itemCell = MonoSingleton<WearFixData>.Instance().ClickEquipt;
        // Slider fraction times stack size, truncated: 0.5 on a stack of 5 gives 2. The slider is
        // not reset on close, so the count starts from its last position.
        uSaleNum = ((uint)(saleBar.value * itemCell.Count));
        saleNum.text = uSaleNum.ToString();
    }
    #endregion

    #region UI函数
    private void OnPressBar(GameObject bar,bool bP)
    {
        // Pressing and dragging use the same calculation, so the label follows the slider either
        // way.
        uSaleNum = (uint)(saleBar.value * itemCell.Count);
        saleNum.text = uSaleNum.ToString();
    }
    private void OnDragBar(GameObject bar , Vector2 delta)
    {
        uSaleNum = ((uint)(saleBar.value * itemCell.Count));
        saleNum.text = uSaleNum.ToString();
    }
    protected override void OnClose()
    {
        base.OnClose();
        itemCell = null;
        uSaleNum = 1;
    }
    #endregion

    private void OnClickPlus(GameObject button)
    {
            // Capped at the stack size; the slider moves to the new fraction, so 3 of 4 sets it to
            // 0.75.
            if (uSaleNum < itemCell.Count)
            {
                uSaleNum = uSaleNum + 1;
                saleNum.text = uSaleNum.ToString();
                saleBar.value = (float)uSaleNum / (float)itemCell.Count;
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
            }
    }
    private void OnClickReduction(GameObject button)
    {
        // Floor of 1, matching the lowest count that confirm accepts.
        if (uSaleNum > 1)
        {
            uSaleNum = uSaleNum - 1;
            saleNum.text = uSaleNum.ToString();
            saleBar.value = (float)uSaleNum / (float)itemCell.Count;
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        }
    }
}
