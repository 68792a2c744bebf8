/*
 * A popup form that lists the configured gather durations and passes the one the player picks to a
 * callback set by the caller. Awake registers the slot template, the background close click and
 * the grid selection handler, and publishes the instance through a static property that DoDestroy
 * clears. OnOpen rebuilds the list from the gang config each time the form opens.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;

public class GatherChooseTimeForm : Form
{
    #region Collection nodes
    private UIItemGrid _gridTime;

    public UIItemGrid gridTime
    {
        get
        {
            return _gridTime;
        }
    }

    private UIButton _slot_GatherTimeSlot;

    public UIButton slot_GatherTimeSlot
    {
        get
        {
            return _slot_GatherTimeSlot;
        }
    }
    #endregion

    #region Methods

    private void DoRegisterItem()
    {
        this._gridTime = Util.Get<UIItemGrid>(base.gameObject, "Sprite/Sprite/out_gridTime");
        this._slot_GatherTimeSlot = Util.Get<UIButton>(base.gameObject, "Sprite/Sprite/out_gridTime/out_slot_GatherTimeSlot");
        UIEventListener.Get(this._slot_GatherTimeSlot.gameObject).onClick=slot_GatherTimeSlotClick;
    }

    /// <summary>
    /// Holds the form that last ran Awake. It is null before that and again after DoDestroy.
    /// </summary>
    private static GatherChooseTimeForm _instance;
    public static GatherChooseTimeForm Instance
    {
        get { return _instance; }
        private set { _instance = value; }
    }

    private void Awake()
    {
        DoRegisterItem();
        Instance = this;
        Util.Add<GatherTimeSlot>(slot_GatherTimeSlot.transform);
        gridTime.m_template = slot_GatherTimeSlot.gameObject;
        UIEventListener.Get(this.transform.FindChild("Bg").gameObject).onClick = OnClickClose;
        gridTime._OnSelect = OnTimeSelect;
    }

    private void OnTimeSelect(UIItemSlot slot)
    {
        if (slot == null)
            return;
        var data = slot.GetItemData<GatherTimeData>();
        if (data == null)
            return;
        // Without a callback, a selection does nothing and the form stays open. With one, the form
        // is popped before the callback runs.
        if (_chooseCallBack != null)
        {
            MonoSingleton<FormManager>.Instance().PopForm();
            // The uint time is cast to ushort, so only its low 16 bits pass, e.g. 65536 becomes 0.
            _chooseCallBack((ushort) data.GaterTime);
        }
        
    }

    public override void DoDestroy()
    {
        Instance = null;
        base.DoDestroy();
    }

    private List<UIItemData> _dataProvider = new List<UIItemData>();
    protected override void OnOpen()
    {
        base.OnOpen();
        // The list is cleared first so that reopening does not duplicate entries. A missing config
        // leaves the grid empty.
        _dataProvider.Clear();
        var config = ResDataSingleton<GangDataManager>.Instance().GetGangConfigData();
        if (config != null)
        {
            foreach (var time in config.GatherTimes)
            {
                var data = new GatherTimeData()
                {
                    GaterTime = time,
                };
                _dataProvider.Add(data);
            }
        }
        gridTime.DataProvider = _dataProvider;
    }

    private Action<ushort> _chooseCallBack;
    public void SetCallBack(Action<ushort> callBack)
    {
        _chooseCallBack = callBack;
    }

    void OnClickClose(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    private void slot_GatherTimeSlotClick(GameObject button)
    {

    }

    #endregion
}
