using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;

/// <summary>
/// Hospital form: the cure slots of the hospital and the hurt heroes that can be chosen for
/// curing. The cure request itself is sent by the form's Lua side, which reads GetSelectList.
/// </summary>
public class HospitalForm : Form
{
    /// <summary>
    /// Set only while the form is open.
    /// </summary>
    public static HospitalForm Instance { get; private set; }

    /// <summary>
    /// The cure slots (DrillSolt), open ones up to the hospital level's cure count.
    /// </summary>
    public UIItemGrid CostGrid;
    /// <summary>
    /// The hurt heroes not yet in the cure queue, highest level first.
    /// </summary>
    public UIItemGrid GridTowers;
    public AnimationClip alphaClip;
    public GameObject cureObjs;
    /// <summary>
    /// Seconds left until the cure queue is done.
    /// </summary>
    public float endTime;

    private readonly List<uint> _selectList = new List<uint>();

    public List<uint> GetSelectList
    {
        get { return _selectList; }
    }

    public GameObject GetCureObjs
    {
        get { return cureObjs; }
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_HOSPITAL;
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        Instance = this;
        _selectList.Clear();
        Refresh();
    }

    protected override void OnClose()
    {
        Instance = null;
        base.OnClose();
    }

    public void Refresh()
    {
        ClinicMgr clinic = SingleObj<ClinicMgr>.Inst;
        endTime = clinic.GetCureListTime();
        List<uint> cureList = clinic.GetCureList();
        int openNum = clinic.GetMaxCureNum();
        int slotNum = openNum;
        foreach (RESINFO.ClinicConfig config in clinic.ClinicConfigList.Values)
            slotNum = Mathf.Max(slotNum, config.wNum);

        List<UIItemData> slots = new List<UIItemData>();
        for (int i = 0; i < slotNum; i++)
        {
            slots.Add(new Drilldata
            {
                Index = i,
                IsOpen = i < openNum,
                level = clinic.GetPosLevel(i + 1),
                resId = i < cureList.Count ? (int)cureList[i] : 0,
            });
        }
        CostGrid.DataProvider = slots;

        List<UIItemData> heroes = new List<UIItemData>();
        foreach (TowerCard card in CardPack.GetAllOwnedTowerCards())
        {
            if (card.GetHaveArmyNum() < card.GetMaxArmyNum() && !cureList.Contains(card.ResID))
                heroes.Add(new HospitalTowerData { card = card });
        }
        heroes.Sort(new TowerCardLvCompare());
        _selectList.RemoveAll(id => !heroes.Exists(h => ((HospitalTowerData)h).card.ResID == id));
        GridTowers.DataProvider = heroes;
    }

    /// <summary>
    /// Selects or unselects the hero of the clicked slot, while free cure slots remain.
    /// </summary>
    public void OnClickHero(GameObject caller)
    {
        UIItemSlot slot = caller.GetComponent<UIItemSlot>();
        HospitalTowerData data = slot != null ? slot.GetItemData<HospitalTowerData>() : null;
        if (data == null)
            return;
        uint id = data.card.ResID;
        if (_selectList.Contains(id))
            _selectList.Remove(id);
        else if (_selectList.Count + SingleObj<ClinicMgr>.Inst.ClinicList.Count < SingleObj<ClinicMgr>.Inst.GetMaxCureNum())
            _selectList.Add(id);
        slot.Dirty(true);
    }

    /// <summary>
    /// Tutorial step: selects the first hero of the list.
    /// </summary>
    public void GuideFunc()
    {
        List<UIItemSlot> slots = GridTowers.getComponentsInChildren();
        if (slots != null && slots.Count > 0)
            OnClickHero(slots[0].gameObject);
    }
}
