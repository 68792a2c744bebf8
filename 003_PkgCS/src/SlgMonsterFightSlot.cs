/*
 * Table row for one SlgMonsterFightInfo. It works like the player fight row: widgets are bound in
 * Awake, the summary is drawn and the detail panel is collapsed in OnReset, and the panel is
 * opened or closed by a scale tween from the arrow button. Its grid is built on the first open
 * after each reset. Compared with the player row, it has no null-data check and no click sound. It
 * takes its head icon from the monster config for MonsterId and never sets its equipment or
 * injured labels.
 */
using Assets.Scripts.Common;
using PkgCS;
using System.Linq;
using UnityEngine;

public class SlgMonsterFightSlot : UITableSlot
{
    public UILabel lblMonsterInjureNum
    {
        get
        {
            return this._lblMonsterInjureNum;
        }
    }

    public UISprite sprMonsterIcon
    {
        get
        {
            return this._sprMonsterIcon;
        }
    }

    public UISprite goDetail
    {
        get
        {
            return this._goDetail;
        }
    }

    public UIItemGrid gridTeam
    {
        get
        {
            return this._gridTeam;
        }
    }

    public Transform slot_SlgMonsterTowerSlot
    {
        get
        {
            return this._slot_SlgMonsterTowerSlot;
        }
    }

    public UIButton btnArrow
    {
        get
        {
            return this._btnArrow;
        }
    }

    public UILabel lblMonsterEquipNum
    {
        get
        {
            return this._lblMonsterEquipNum;
        }
    }

    public UILabel lblMonsterArmyNum
    {
        get
        {
            return this._lblMonsterArmyNum;
        }
    }

    public UILabel lblMonsterName
    {
        get
        {
            return this._lblMonsterName;
        }
    }

    public UILabel lblMonsterLevel
    {
        get
        {
            return this._lblMonsterLevel;
        }
    }

    private void DoRegisterItem()
    {
        this._lblMonsterInjureNum = Util.Get<UILabel>(base.gameObject, "out_lblMonsterInjureNum");
        this._sprMonsterIcon = Util.Get<UISprite>(base.gameObject, "head/out_sprMonsterIcon");
        this._goDetail = Util.Get<UISprite>(base.gameObject, "out_goDetail");
        this._gridTeam = Util.Get<UIItemGrid>(base.gameObject, "out_goDetail/out_gridTeam");
        this._slot_SlgMonsterTowerSlot = Util.Get<Transform>(base.gameObject, "out_goDetail/out_gridTeam/out_slot_SlgMonsterTowerSlot");
        this._btnArrow = Util.Get<UIButton>(base.gameObject, "out_btnArrow");
        UIEventListener.Get(this._btnArrow.gameObject).onClick = new UIEventListener.VoidDelegate(this.btnArrowClick);
        this._lblMonsterEquipNum = Util.Get<UILabel>(base.gameObject, "out_lblMonsterEquipNum");
        this._lblMonsterArmyNum = Util.Get<UILabel>(base.gameObject, "out_lblMonsterArmyNum");
        this._lblMonsterName = Util.Get<UILabel>(base.gameObject, "out_lblMonsterName");
        this._lblMonsterLevel = Util.Get<UILabel>(base.gameObject, "out_lblMonsterLevel");
    }

    /// <summary>
    /// Takes the grid's first child through UIItemGrid's own GetChild, adds the monster tower slot
    /// script to it and makes it the template.
    /// </summary>
    private void Awake()
    {
        this.DoRegisterItem();
        Util.Add<SlgMonsterTowerSlot>(this.gridTeam.GetChild(0).gameObject);
        this.gridTeam.m_template = this.gridTeam.GetChild(0).gameObject;
    }

    private void OnTweenFinish()
    {
        this._tweentPlaying = false;
        if (this.goDetail.transform.localScale.y <= 0f)
        {
            this.goDetail.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Unlike the player row, this does not check for missing data. The label writes below need a
    /// bound SlgMonsterFightInfo, and the icon line needs a config for its MonsterId.
    /// </summary>
    protected override void OnReset()
    {
        this._isInitGrid = false;
        this._tweentPlaying = false;
        base.OnReset();
        this._fightInfo = base.GetItemData<SlgMonsterFightInfo>();
        this.goDetail.transform.localScale = new Vector3(1f, 0f, 1f);
        this.goDetail.gameObject.SetActive(false);
        this.btnArrow.transform.localScale = new Vector3(1f, 1f, 1f);
        this._lblMonsterLevel.text = "Lv " + this._fightInfo.Level;
        this._lblMonsterName.text = this._fightInfo.Name;
        // The minus sign is always added, so a loss of 0 shows "-0".
        this._lblMonsterArmyNum.text = "-" + this._fightInfo.ArmyLoss;
        this.sprMonsterIcon.spriteName = ResDataSingleton<GangDataManager>.Instance().GetSlgMonsterConfigById(this._fightInfo.MonsterId).DisplayHead;
    }

    /// <summary>
    /// Builds the grid at most once per bound data. The panel height is 45 plus one cell per grid
    /// item, so a cell height of 60 with 2 items gives 165.
    /// </summary>
    private void RefreshGrid()
    {
        if (this._isInitGrid)
        {
            return;
        }
        this._isInitGrid = true;
        this.gridTeam.DataProvider = Enumerable.Cast<UIItemData>(this._fightInfo.TowerDetails).ToList<UIItemData>();
        this.goDetail.enabled = (this.gridTeam.DataProvider.Count > 0);
        this.goDetail.height = 45 + (int)this.gridTeam.cellHeight * this.gridTeam.DataProvider.Count;
    }

    /// <summary>
    /// Closed panels are activated, filled and scaled up to height 1. Open panels are scaled to 0
    /// and then hidden by OnTweenFinish. Clicks made while a tween runs are ignored.
    /// </summary>
    private void btnArrowClick(GameObject button)
    {
        if (this._tweentPlaying)
        {
            return;
        }
        this._tweentPlaying = true;
        bool activeSelf = this.goDetail.gameObject.activeSelf;
        this.btnArrow.transform.localScale = new Vector3(1f, activeSelf ? 1 : -1, 1f);
        this.goDetail.gameObject.SetActive(true);
        if (!activeSelf)
        {
            this.RefreshGrid();
        }
        TweenScaleUpdateTable tweenScaleUpdateTable = TweenScaleUpdateTable.Begin(this.goDetail.gameObject, 0.2f, new Vector3(1f, activeSelf ? 0 : 1, 1f));
        tweenScaleUpdateTable.updateTable = true;
        tweenScaleUpdateTable.ResetToBeginning();
        tweenScaleUpdateTable.onFinished.Clear();
        EventDelegate.Add(tweenScaleUpdateTable.onFinished, new EventDelegate.Callback(this.OnTweenFinish));
        tweenScaleUpdateTable.enabled = true;
    }

    private UILabel _lblMonsterInjureNum;

    private UISprite _sprMonsterIcon;

    private UISprite _goDetail;

    private UIItemGrid _gridTeam;

    private Transform _slot_SlgMonsterTowerSlot;

    private UIButton _btnArrow;

    private UILabel _lblMonsterEquipNum;

    private UILabel _lblMonsterArmyNum;

    private UILabel _lblMonsterName;

    private UILabel _lblMonsterLevel;

    private bool _isInitGrid;

    private bool _tweentPlaying;

    private SlgMonsterFightInfo _fightInfo;
}
