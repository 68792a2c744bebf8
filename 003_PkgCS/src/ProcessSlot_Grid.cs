/*
 * Renders one node of the grid-style progress strip from a UIActivityProgressData: its title, its
 * first award in an equipment slot, and markers for its state. OnReset hides every marker before
 * choosing which to show, since slots are rebound with new data. OnSelected and UnSelected toggle
 * the award's highlight and the title colour. The state shown is the snapshot stored in the data,
 * not a live query.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Info.Activity;
using PkgCS;
using RESINFO;
using AwardItem = RESINFO.AwardItem;
using UnityEngine;

public class ProcessSlot_Grid : UIItemSlot
{
    private Transform _canFinishEff;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform canFinishEff
    {
        get
        {
            return _canFinishEff;
        }
    }

    private Transform _processAward;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform processAward
    {
        get
        {
            return _processAward;
        }
    }

    private UISprite _now;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public UISprite now
    {
        get
        {
            return _now;
        }
    }

    private Transform _processSlotFinish;
    /// <summary>
    /// Auto Generated Code
    /// </summary>
    public Transform processSlotFinish
    {
        get
        {
            return _processSlotFinish;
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
        _canFinishEff = Util.Get<Transform>(gameObject, "out_canFinishEff");
        _processAward = Util.Get<Transform>(gameObject, "out_processAward");
        _now = Util.Get<UISprite>(gameObject, "out_now");
        _processSlotFinish = Util.Get<Transform>(gameObject, "out_processSlotFinish");
        _processSlotTitle = Util.Get<UILabel>(gameObject, "out_processSlotTitle");
    }

    UIActivityProgressData _progressData;
    
    private UIEquipmentSlot  itemslot;

    private void Awake()
    {
        DoRegisterItem();

        // Reuses an existing child named EqupmentItem or creates a 0.9-scale slot with that name,
        // so the node holds one award slot.
        itemslot = Util.Get<UIEquipmentSlot>(_processAward.transform, "EqupmentItem");
        if (null == itemslot)
        {
            itemslot = ItemMgr.Inst.GetEquipmentSlot(_processAward.gameObject, Vector3.zero, 0.9f, true, false, false);
            itemslot.name = "EqupmentItem";
        }            
        


    }

    protected override void OnReset()
    {
        base.OnReset();
        _progressData = this.GetItemData<UIActivityProgressData>();
        if (_progressData == null) 
            return;

        _processSlotTitle.text = _progressData.title;
        // Markers start hidden so a rebound slot does not keep the previous entry's state.
        now.gameObject.SetActive(false);
        canFinishEff.gameObject.SetActive(false);
        processSlotFinish.gameObject.SetActive(false);

        // An entry with no awards keeps whatever the award slot showed before.
        if (0 != _progressData.progressData.dwAwardCount)
        {           
            AwardItem item = _progressData.progressData.astAwards[0];
            // Only the first award is shown on the node; a count of 0 is shown as 1.
            itemslot.SetInfo((ITEM_TYPE)item.bType, item.dwId, item.dwNum > 0 ? item.dwNum : 1u);
        }


        // Claimed entries get a disabled award slot and the finished marker. Other entries get an
        // enabled slot, the current marker when the state is Finish, and the effect when
        // bIsImportant is 1.
        if (_progressData.state == ActivityProgressState.Awarded)
        {
            Util.SetButtonEnable(itemslot.gameObject, false, true);
            _processSlotFinish.gameObject.SetActive(true);
        }
        else
        {
            Util.SetButtonEnable(itemslot.gameObject, true, true);
                                
            if (_progressData.state == ActivityProgressState.Finish)
            {        
                this.now.gameObject.SetActive(true);
            }           

            if (1 == _progressData.progressData.bIsImportant)
                canFinishEff.gameObject.SetActive(true);

        }

            
        if (null != itemslot)
        {
            // The highlight is turned off on every reset; OnSelected turns it back on for the
            // chosen node.
            itemslot.sprSelect.alpha = 0;
        }
                
    }

    protected override void OnSelected()
    {
        base.OnSelected();

        if(null != itemslot)
        {
            itemslot.sprSelect.alpha = 1f;
            // Selected nodes get a custom tinted title colour, which UnSelected turns back to
            // white.
            this._processSlotTitle.color = new Color(245.0f / 255.0f, 221.0f / 255.0f, 155.0f / 255.0f);
        }            
    }

    protected override void UnSelected()
    {
        base.UnSelected();
        if (null != itemslot)
        {
            itemslot.sprSelect.alpha = 0;
            this._processSlotTitle.color = Color.white;
        }           
    }

    /// <summary>
    /// Auto Generated Code
    /// </summary>
    /// <param name="button"></param>
    private void processAwardClick(GameObject button)
    {
    }
}
