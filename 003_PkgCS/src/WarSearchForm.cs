/*
 * Backs a search window with a search area, a scrollable result grid, and a panel holding a count
 * label, a slider and a time label. Awake resolves the widgets from their child paths and makes
 * the grid's template slot carry a WarSearchSlot. The close button pops the window off the
 * FormManager stack. Unlike WarInfoForm, it keeps no static instance.
 */
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;

public class WarSearchForm : Form {

    private Transform _objSearch;
    public Transform objSearch
    {
        get
        {
            return _objSearch;
        }
    }

    private UILabel _lblSearch;
    public UILabel lblSearch
    {
        get
        {
            return _lblSearch;
        }
    }

    private UIButton _btnClose;
    public UIButton btnClose
    {
        get
        {
            return _btnClose;
        }
    }

    private UILabel _lblNoInfo;
    public UILabel lblNoInfo
    {
        get
        {
            return _lblNoInfo;
        }
    }

    private UIButton _btnSearch;
    public UIButton btnSearch
    {
        get
        {
            return _btnSearch;
        }
    }

    private Transform _objList;
    public Transform objList
    {
        get
        {
            return _objList;
        }
    }

    private UIItemGrid _mGrid;
    public UIItemGrid mGrid
    {
        get
        {
            return _mGrid;
        }
    }

    private Transform _slot_WarSearchSlot;
    public Transform slot_WarSearchSlot
    {
        get
        {
            return _slot_WarSearchSlot;
        }
    }

    private Transform _objFree;
    public Transform objFree
    {
        get
        {
            return _objFree;
        }
    }

    private UILabel _lblFreeNum;
    public UILabel lblFreeNum
    {
        get
        {
            return _lblFreeNum;
        }
    }

    private UISlider _sldProtect;
    public UISlider sldProtect
    {
        get
        {
            return _sldProtect;
        }
    }

    private UILabel _lblFreeTime;
    public UILabel lblFreeTime
    {
        get
        {
            return _lblFreeTime;
        }
    }


    #region uiform事件

	/// <summary>
	/// Each widget is found under its parent's path, so out_objFree/out_sldProtect/out_lblFreeTime
	/// is the label inside the slider inside the free panel. Renaming a parent in the prefab means
	/// changing every path below it. The close and search buttons get their handlers bound as they
	/// are found.
	/// </summary>
	private void DoRegisterItem()
	{
		this._objSearch = Util.Get<Transform>(gameObject, ("out_objSearch"));

		this._lblSearch = Util.Get<UILabel>(gameObject, ("out_objSearch/out_lblSearch"));

		this._btnClose = Util.Get<UIButton>(gameObject, ("out_btnClose"));
		UIEventListener.Get(this._btnClose.gameObject).onClick = btnCloseClick;
		this._lblNoInfo = Util.Get<UILabel>(gameObject, ("out_lblNoInfo"));

		this._btnSearch = Util.Get<UIButton>(gameObject, ("out_btnSearch"));
		UIEventListener.Get(this._btnSearch.gameObject).onClick = btnSearchClick;
		this._objList = Util.Get<Transform>(gameObject, ("out_objList"));

		this._mGrid = Util.Get<UIItemGrid>(gameObject, ("out_objList/scrollView/out_mGrid"));

		this._slot_WarSearchSlot = Util.Get<Transform>(gameObject, ("out_objList/scrollView/out_mGrid/out_slot_WarSearchSlot"));

		this._objFree = Util.Get<Transform>(gameObject, ("out_objFree"));

		this._lblFreeNum = Util.Get<UILabel>(gameObject, ("out_objFree/out_lblFreeNum"));

		this._sldProtect = Util.Get<UISlider>(gameObject, ("out_objFree/out_sldProtect"));

		this._lblFreeTime = Util.Get<UILabel>(gameObject, ("out_objFree/out_sldProtect/out_lblFreeTime"));
	}

    // -- Awake(...) 激发来自系统.
	void Awake()
	{
		this.DoRegisterItem();
        // DoRegisterItem must run first, since mGrid and slot_WarSearchSlot are null before it.
        // The template's WarSearchSlot is added only when missing, so one already on the prefab is
        // kept.
        mGrid.m_template = slot_WarSearchSlot.gameObject;
        if (mGrid.m_template.GetComponent<WarSearchSlot>() == null)
            mGrid.m_template.AddComponent<WarSearchSlot>();
	}

    void btnCloseClick(GameObject button)
    {
        // Closes by popping the FormManager's form stack, the same way WarInfoForm closes.
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    void btnSearchClick(GameObject button)
    {

    }

	#endregion
}
