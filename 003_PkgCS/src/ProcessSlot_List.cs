/*
 * Binds the widgets of one list-style progress row by path in Awake and attaches the claim
 * button's click handler during that binding; the row fills in no data itself.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Info.Activity;
using PkgCS;
using UnityEngine;

public class ProcessSlot_List : UIItemSlot
{
    private Transform _activelySlotState;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform activelySlotState
    {
        get
        {
            return _activelySlotState;
        }
    }

    private UIButton _getAward;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UIButton getAward
    {
        get
        {
            return _getAward;
        }
    }

    private UIItemGrid _awardGrid;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UIItemGrid awardGrid
    {
        get
        {
            return _awardGrid;
        }
    }

    private UILabel _processSlotTitle;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UILabel processSlotTitle
    {
        get
        {
            return _processSlotTitle;
        }
    }




    /// <summary>
    /// Auto Generated Code
    /// </summary>
    private void DoRegisterItem()
    {
        // All paths are relative to this row's object, so each row finds its own copies of the
        // widgets and gets its own button listener.
        _activelySlotState = Util.Get<Transform>(gameObject, "out_activelySlotState");
        _getAward = Util.Get<UIButton>(gameObject, "out_getAward");
        UIEventListener.Get(_getAward.gameObject).onClick = getAwardClick;
        _awardGrid = Util.Get<UIItemGrid>(gameObject, "out_awardGrid");
        _processSlotTitle = Util.Get<UILabel>(gameObject, "out_processSlotTitle");
    }

    private void Awake()
    {
        DoRegisterItem();
    }

    private void getAwardClick(GameObject button)
    {
    }
}
