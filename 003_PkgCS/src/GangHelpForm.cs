/*
 * Shows the alliance help list. Awake binds the child controls by path, makes the slot under the
 * grid the row template with a GangHelpSlot component, and records the static instance that
 * EmbassyHelpDateMgr uses to push refreshes. ReFresh wraps each cached HelpDate in a
 * GangHelpSlotDate for the grid. The description label appears only when the list is empty, and
 * the help-all button is hidden when no ally request exists.
 */
using System;
using UnityEngine;
using Assets.Scripts.UI;
using Assets.Scripts.Common;
using System.Collections.Generic;

public class GangHelpForm : Form
{
    private UILabel _lblDes;
    public UILabel lblDes
    {
        get { return _lblDes; }
    }
    private UIItemGrid _mGrid;
    public UIItemGrid mGrid
    {
        get { return _mGrid; }
    }
    private Transform _slot_GangHelpSlot;
    public Transform slot_GangHelpSlot
    {
        get { return _slot_GangHelpSlot; }
    }
    private UIButton _btnHelpAll;
    public UIButton btnHelpAll
    {
        get { return _btnHelpAll; }
    }
    private UIButton _btnClose;
    public UIButton btnClose
    {
        get { return _btnClose; }
    }
    /// <summary>
    /// Paths are relative to the form's GameObject. The slot found here becomes the template that
    /// the grid clones.
    /// </summary>
    private void DoRegisterItem()
    {
        _lblDes = Util.Get<UILabel>(gameObject, "out_lblDes");
        _mGrid = Util.Get<UIItemGrid>(gameObject, "List/scrollView/out_mGrid");
        _slot_GangHelpSlot = Util.Get<Transform>(gameObject, "List/scrollView/out_mGrid/out_slot_GangHelpSlot");
        UIEventListener.Get(_slot_GangHelpSlot.gameObject).onClick = slot_GangHelpSlotClick;
        _btnHelpAll = Util.Get<UIButton>(gameObject, "out_btnHelpAll");
        UIEventListener.Get(_btnHelpAll.gameObject).onClick = btnHelpAllClick;
        _btnClose = Util.Get<UIButton>(gameObject, "out_btnClose");
        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
    }
    private static GangHelpForm mInstance;
    private void Awake()
    {
        DoRegisterItem();
        // Set in Awake rather than OnOpen, so GetInstance returns this form from the moment the
        // object wakes.
        mInstance = this;

        mGrid.m_template = slot_GangHelpSlot.gameObject;
        // Adds GangHelpSlot only when the template lacks one, so each clone carries exactly one.
        if(mGrid.m_template.GetComponent<GangHelpSlot>() == null)
            mGrid.m_template.AddComponent<GangHelpSlot>();
    }

    protected override void OnOpen()
    {
        ReFresh();
    }

    private List<UIItemData> mDataList = new List<UIItemData>();

    public void ReFresh()
    {
        // Both widgets are reset to their default visibility first, and the checks below then
        // switch them on or off.
        NGUITools.SetActive(lblDes.gameObject,false);
        NGUITools.SetActive(btnHelpAll.gameObject, true);
        mDataList.Clear();
        foreach (HelpDate date in SingleObj<EmbassyHelpDateMgr>.Inst.HelpDateList)
        {
            mDataList.Add(new GangHelpSlotDate(date));
        }
        // The same mDataList object is cleared, refilled and assigned again on every refresh.
        mGrid.DataProvider = mDataList;
        if (mDataList.Count <= 0)
            NGUITools.SetActive(lblDes.gameObject, true);
        if(!SingleObj<EmbassyHelpDateMgr>.Inst.IsCanUseAllHelp())
            NGUITools.SetActive(btnHelpAll.gameObject, false);
    }

    //获取实例
    public static GangHelpForm GetInstance()
    {
        return mInstance;
    }

    #region UI控件
    void btnCloseClick(GameObject button)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
        // GangInfo.RefreshBtnGangHelp is a callback, invoked only if something assigned it; it
        // runs after the form is popped.
        if (GangInfo.RefreshBtnGangHelp != null)
        {
            GangInfo.RefreshBtnGangHelp();
        }
    }

    void btnHelpAllClick(GameObject button)
    {
        // Checks again at click time, so a list that is empty or holds only the player's own
        // requests shows a tip and sends nothing.
        if (SingleObj<EmbassyHelpDateMgr>.Inst.IsCanUseAllHelp())
            SingleObj<EmbassyHelpNet>.Inst.SeedHelpAll();
        else
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("没有需要帮助的盟友"));
    }
    #endregion

    void slot_GangHelpSlotClick(GameObject button)
    {
    }
}
