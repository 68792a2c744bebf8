/*
 * Exposes the title and value labels of one attribute row, found by child name when the slot
 * wakes.
 */
using UnityEngine;

//属性显示选项
public class ArmyProSlot : UIItemSlot
{
    // Label
    private UILabel _lblValue;
    private UILabel _lblTitle;
    public UILabel lblValue
    {
        get
        {
            return this._lblValue;
        }
    }
    public UILabel lblTitle
    {
        get
        {
            return this._lblTitle;
        }
    }


    #region 只有该界面开启时这些东西才存在,只有开启时才会去拿取与访问这些控件的引用

    /// <summary>
    /// Runs from Awake, so both getters stay null until the object first becomes active.
    /// </summary>
    void DoRegisterItem()
    {
        this._lblValue = Util.Get<UILabel>(this.gameObject, "out_lblValue");
        this._lblTitle = Util.Get<UILabel>(this.gameObject, "out_lblTitle");
    }
    #endregion
    void Awake()
    {
        DoRegisterItem();
    }
}
