/*
 * Prosperity ranking screen. Awake binds widgets by path, puts a BoomValueRankSlot on the grid's
 * row template and adds a separate slot for the player's own entry outside the grid. OnOpen shows
 * the manager's cached own entry and rank list, then scrolls back to the start. The close button
 * plays a sound and pops the form.
 */
using System.Linq;
using UnityEngine;
using Assets.Scripts.Common;

public class BoomValueRankForm : Form
{
    private Transform _ignore_BoomValueRankSlot;
    private UIItemGrid _gridBoomValue;
    private Transform _slot_BoomValueRankSlot;
    private UIButton _btnClose;

    private BoomValueRankSlot _myRankSlot;

    public Transform ignore_BoomValueRankSlot { get { return _ignore_BoomValueRankSlot; } }
    public UIItemGrid gridBoomValue { get { return _gridBoomValue; } }
    public Transform slot_BoomValueRankSlot { get { return _slot_BoomValueRankSlot; } }
    public UIButton btnClose { get { return _btnClose; } }

    private void DoRegisterItem()
    {
        _ignore_BoomValueRankSlot = Util.Get<Transform>(gameObject, "drag/drag_panel/out_ignore_BoomValueRankSlot");
        _gridBoomValue = Util.Get<UIItemGrid>(gameObject, "drag/drag_panel/out_gridBoomValue");
        _slot_BoomValueRankSlot = Util.Get<Transform>(gameObject, "drag/drag_panel/out_gridBoomValue/out_slot_BoomValueRankSlot");
        _btnClose = Util.Get<UIButton>(gameObject, "out_btnClose");

        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
    }

    private void Awake()
    {
        DoRegisterItem();

        Util.Add<BoomValueRankSlot>(slot_BoomValueRankSlot);
        // The grid is handed the template object that now carries a BoomValueRankSlot.
        gridBoomValue.m_template = slot_BoomValueRankSlot.gameObject;
        _myRankSlot = Util.Add<BoomValueRankSlot>(ignore_BoomValueRankSlot);
        _myRankSlot.IgnoreContainer = true;
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        // This is null if no rank notification has arrived yet. BoomValueRankSlot.OnReset skips
        // all updates when its data is null.
        _myRankSlot.SetItemData(SingleObj<BoomValueMgr>.Inst.MyBoomValueRankData);
        _myRankSlot.Dirty(true);

        // ToList builds a new list of UIItemData, so a later clear of the manager's list does not
        // empty the grid's provider.
        gridBoomValue.DataProvider = SingleObj<BoomValueMgr>.Inst.GetBoomValueRankDatas().Cast<UIItemData>().ToList();

        //重设回原点
        var dragPanel = gridBoomValue.transform.parent.GetComponent<UIScrollView>();
        dragPanel.enabled = true;
        dragPanel.ResetPosition();
    }

    private void btnCloseClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        FormManager.Instance().PopForm();
    }
}
