/*
 * Shows one monster's fight result as a table row with a collapsible detail panel that lists
 * per-tower results. OnReset fills the header labels from the row's DarkKnightMonsterFightInfo and
 * collapses the panel. The arrow button then tweens the panel's vertical scale open or shut. The
 * tower grid is built the first time the panel opens after each reset. The _tweentPlaying flag,
 * cleared by OnTweenFinish, blocks further arrow clicks until the running tween ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Info.Activity;
using UnityEngine;

/// <summary>
/// TowerDetails must be non-null when the panel first opens, because RefreshGrid casts it without a
/// check.
/// </summary>
public class DarkKnightMonsterFightInfo : UIItemData
{
    public ushort MonsterId;
    public byte Level;
    public string Name;
    public UInt32 ArmyAmount;
    public UInt32 ArmyLoss;
    public List<DarkKnightMonsterTowerInfo> TowerDetails;
};

public class DarkKnightMonsterTowerInfo : UIItemData
{
    public DarkKnightResInfo DarkKnightConfig;
    public byte ArmyLevel;
    public UInt32 ArmyAmount;
    public UInt32 ArmyLoss;
    public UInt32 KillArmyNum;
};


public class DarkKnightMonsterFightSlot : UITableSlot
{
    #region 构造变量

    private UILabel _lblMonsterInjureNum;
    private UISprite _sprMonsterIcon;
    private UISprite _goDetail;
    private UIItemGrid _gridTeam;
    private Transform _slot_DarkKnightMonsterTowerSlot;
    private UIButton _btnArrow;
    private UILabel _lblMonsterEquipNum;
    private UILabel _lblMonsterArmyNum;
    private UILabel _lblMonsterName;
    private UILabel _lblMonsterLevel;

    #endregion

    #region property

    public UILabel lblMonsterInjureNum
    {
        get { return this._lblMonsterInjureNum; }
    }
    public UISprite sprMonsterIcon
    {
        get { return this._sprMonsterIcon; }
    }
    public UISprite goDetail
    {
        get { return this._goDetail; }
    }
    public UIItemGrid gridTeam
    {
        get { return this._gridTeam; }
    }
    public Transform slot_DarkKnightMonsterTowerSlot
    {
        get { return this._slot_DarkKnightMonsterTowerSlot; }
    }
    public UIButton btnArrow
    {
        get { return this._btnArrow; }
    }
    public UILabel lblMonsterEquipNum
    {
        get { return this._lblMonsterEquipNum; }
    }
    public UILabel lblMonsterArmyNum
    {
        get { return this._lblMonsterArmyNum; }
    }
    public UILabel lblMonsterName
    {
        get { return this._lblMonsterName; }
    }
    public UILabel lblMonsterLevel
    {
        get { return this._lblMonsterLevel; }
    }

    #endregion

    #region 构造item

    private void DoRegisterItem()
    {
        this._lblMonsterInjureNum = Util.Get<UILabel>(this.gameObject, "out_lblMonsterInjureNum");
        this._sprMonsterIcon = Util.Get<UISprite>(this.gameObject, "head/out_sprMonsterIcon");
        this._goDetail = Util.Get<UISprite>(this.gameObject, "out_goDetail");
        this._gridTeam = Util.Get<UIItemGrid>(this.gameObject, "out_goDetail/out_gridTeam");
        this._slot_DarkKnightMonsterTowerSlot = Util.Get<Transform>(this.gameObject, "out_goDetail/out_gridTeam/out_slot_DarkKnightMonsterTowerSlot");
        this._btnArrow = Util.Get<UIButton>(this.gameObject, "out_btnArrow");
        UIEventListener.Get(this._btnArrow.gameObject).onClick = btnArrowClick;
        this._lblMonsterEquipNum = Util.Get<UILabel>(this.gameObject, "out_lblMonsterEquipNum");
        this._lblMonsterArmyNum = Util.Get<UILabel>(this.gameObject, "out_lblMonsterArmyNum");
        this._lblMonsterName = Util.Get<UILabel>(this.gameObject, "out_lblMonsterName");
        this._lblMonsterLevel = Util.Get<UILabel>(this.gameObject, "out_lblMonsterLevel");
    }

    #endregion

    void Awake()
    {
        DoRegisterItem();
        // The grid's first child is the row template: it gets a DarkKnightMonsterTowerSlot
        // component and is then set as the grid's template.
        Util.Add<DarkKnightMonsterTowerSlot>(this.gridTeam.GetChild(0).gameObject);
        this.gridTeam.m_template = this.gridTeam.GetChild(0).gameObject;
    }

    private void OnTweenFinish()
    {
        this._tweentPlaying = false;
        // A y scale of 0 means the collapse tween has finished, so the panel is deactivated; after
        // an expand it stays active.
        if (this.goDetail.transform.localScale.y <= 0)
            this.goDetail.gameObject.SetActive(false);
    }

    private DarkKnightMonsterFightInfo _fightInfo;

    protected override void OnReset()
    {
        // Both flags are cleared because a reused slot may hold a different row, so the grid must
        // be rebuilt and any leftover tween state dropped.
        this._isInitGrid = false;
        this._tweentPlaying = false;
        base.OnReset();
        this._fightInfo = this.GetItemData<DarkKnightMonsterFightInfo>();
        // Starts collapsed, with y scale 0 and the panel inactive, which btnArrowClick reads as
        // closed; the arrow is unflipped.
        this.goDetail.transform.localScale = new Vector3(1, 0, 1);
        this.goDetail.gameObject.SetActive(false);
        this.btnArrow.transform.localScale = new Vector3(1, 1, 1);
        this._lblMonsterLevel.text = "Lv " + this._fightInfo.Level;
        this._lblMonsterName.text = this._fightInfo.Name;
        // Shows the loss as a negative figure, e.g. ArmyLoss 120 gives "-120".
        this._lblMonsterArmyNum.text = "-" + this._fightInfo.ArmyLoss;
        this.sprMonsterIcon.spriteName = ResDataSingleton<ActivityDataManager>.Instance().GetDarkKnightResInfo(this._fightInfo.MonsterId).DarkKnightHead;
    }

    private bool _isInitGrid;
    private bool _tweentPlaying;
    private void RefreshGrid()
    {
        if (!this._isInitGrid)
        {
            this._isInitGrid = true;
            // Built once per reset, so closing and reopening the panel reuses the rows already in
            // the grid.
            this.gridTeam.DataProvider = this._fightInfo.TowerDetails.Cast<UIItemData>().ToList();
            this.goDetail.enabled = this.gridTeam.DataProvider.Count > 0;
            // Panel height is a fixed 45 plus one cell per tower, e.g. cellHeight 60 with 3 towers
            // gives 45 + 180 = 225; with no towers the background sprite is disabled.
            this.goDetail.height = 45 + (int)this.gridTeam.cellHeight * this.gridTeam.DataProvider.Count;
        }
    }

    private void btnArrowClick(GameObject button)
    {
        if (this._tweentPlaying)
            return;
        this._tweentPlaying = true;
        // The panel's active state decides the direction: active means open, so this click
        // collapses it.
        var isOpen = this.goDetail.gameObject.activeSelf;
        // A y scale of -1 flips the arrow vertically while the panel is open.
        this.btnArrow.transform.localScale = new Vector3(1, isOpen ? 1 : -1, 1);
        // Activated even when closing so the collapse tween stays visible; OnTweenFinish hides it
        // at the end.
        this.goDetail.gameObject.SetActive(true);
        if (!isOpen)
        {
            RefreshGrid();
        }
        var scale = TweenScaleUpdateTable.Begin(this.goDetail.gameObject, 0.2f, new Vector3(1, isOpen ? 0 : 1, 1));
        scale.updateTable = true;
        scale.ResetToBeginning();
        // Clearing onFinished before adding keeps exactly one OnTweenFinish callback per run.
        scale.onFinished.Clear();
        EventDelegate.Add(scale.onFinished, this.OnTweenFinish);
        scale.enabled = true;
    }
}
