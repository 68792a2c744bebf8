/*
 * Backs a window listing war entries in a scrollable item grid, with a protection bar, a close
 * button and a search button. Awake stores the window in a static field, resolves every widget
 * from its child path and makes the grid's template slot carry a WarInfoSlot. Close pops the form
 * stack through FormManager, and search pushes the WarSearchForm window on top.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.GameSystem;
using Assets.Scripts.Common;

public class WarInfoForm : Form {

    private UILabel _lblNoInfo;
    public UILabel lblNoInfo
    {
        get
        {
            return _lblNoInfo;
        }
    }

    private UIButton _btnFightLog;
    public UIButton btnFightLog
    {
        get
        {
            return _btnFightLog;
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

    private UIItemGrid _mGrid;
    public UIItemGrid mGrid
    {
        get
        {
            return _mGrid;
        }
    }

    private Transform _slot_WarInfoSlot;
    public Transform slot_WarInfoSlot
    {
        get
        {
            return _slot_WarInfoSlot;
        }
    }

    private Transform _objProtect;
    public Transform objProtect
    {
        get
        {
            return _objProtect;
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

    private UILabel _lblProtect;
    public UILabel lblProtect
    {
        get
        {
            return _lblProtect;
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

    #region uiform事件

	/// <summary>
	/// Buttons get their click handlers bound here as they are found; the grid and its template
	/// slot come from the nested List/scrollView path.
	/// </summary>
	private void DoRegisterItem()
	{
		this._lblNoInfo = Util.Get<UILabel>(gameObject, ("out_lblNoInfo"));

		this._btnFightLog = Util.Get<UIButton>(gameObject, ("out_btnFightLog"));
		UIEventListener.Get(this._btnFightLog.gameObject).onClick = btnFightLogClick;
		this._btnSearch = Util.Get<UIButton>(gameObject, ("out_btnSearch"));
		UIEventListener.Get(this._btnSearch.gameObject).onClick = btnSearchClick;
		this._mGrid = Util.Get<UIItemGrid>(gameObject, ("List/scrollView/out_mGrid"));

		this._slot_WarInfoSlot = Util.Get<Transform>(gameObject, ("List/scrollView/out_mGrid/out_slot_WarInfoSlot"));

		this._objProtect = Util.Get<Transform>(gameObject, ("out_objProtect"));

		this._sldProtect = Util.Get<UISlider>(gameObject, ("out_objProtect/out_sldProtect"));

		this._lblProtect = Util.Get<UILabel>(gameObject, ("out_objProtect/out_sldProtect/out_lblProtect"));

		this._btnClose = Util.Get<UIButton>(gameObject, ("out_btnClose"));
		UIEventListener.Get(this._btnClose.gameObject).onClick = btnCloseClick;
	}

    // -- Awake(...) 激发来自系统.
    static WarInfoForm mInstance = null;
    /// <summary>
    /// Returns the most recent WarInfoForm whose Awake has run. It is null before any has run, and
    /// a later window replaces an earlier one.
    /// </summary>
    public static WarInfoForm Instance
    {
        get
        {
            return mInstance;
        }
    }

    void Awake()
    {
        mInstance = this;
        this.DoRegisterItem();

        // DoRegisterItem must come first, since mGrid and slot_WarInfoSlot are null until it runs.
        // The template gets a WarInfoSlot only when it lacks one, so a prefab that already has it
        // is not given a second.
        mGrid.m_template = slot_WarInfoSlot.gameObject;
        if (mGrid.m_template.GetComponent<WarInfoSlot>() == null)
            mGrid.m_template.AddComponent<WarInfoSlot>();
    }

    void btnCloseClick(GameObject button)
    {
        // Closes the window by popping the FormManager's form stack.
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    void btnFightLogClick(GameObject button)
    {

    }

    void btnSearchClick(GameObject button)
    {
        // Opens the search window by name through FormManager.
        MonoSingleton<FormManager>.Instance().PushForm("WarSearchForm", true);
    }



	#endregion
}
