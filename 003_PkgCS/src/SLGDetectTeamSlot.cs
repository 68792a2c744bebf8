/*
 * Shows one detected team as a collapsible row whose header gives owner name, tower count and army
 * count; clicking the row scales a detail panel open or shut to list the team's towers. OnReset
 * collapses the panel and clears both flags. OnClickSlot starts the scale tween and fills the
 * tower grid the first time it opens after a reset. OnTweenFinish releases the click guard and
 * hides the panel once it is fully collapsed. TowerArmyData copies one tower entry out of either
 * of two network structures.
 */
using System.Collections.Generic;
using GameRes;
using UnityEngine;

public class SLGDetectTeamSlot : UITableSlot
{
    #region Fields

    private readonly List<UIItemData> teamDatas = new List<UIItemData>();
    private UISprite _goDetail;
    private UIItemGrid _gridTeam;
    private Transform _slot_SLGTowerArmySlot;
    private UISprite _sprArrow;
    private UILabel _lblArmyNum;
    private UILabel _lblTowerNum;
    private UILabel _lblName;
    /// <summary>
    /// True once the tower grid has been filled for the current data; OnReset clears it so the next
    /// expansion rebuilds the list.
    /// </summary>
    private bool _isInitGrid;
    /// <summary>
    /// Set while a scale tween runs; clicks are ignored until OnTweenFinish clears it.
    /// </summary>
    private bool _tweentPlaying;
    private SLGDetectTeamData _teamData;

    #endregion

    #region Properties

    public UISprite goDetail
    {
        get { return _goDetail; }
    }

    public UIItemGrid gridTeam
    {
        get { return _gridTeam; }
    }

    public Transform slot_SLGTowerArmySlot
    {
        get { return _slot_SLGTowerArmySlot; }
    }

    public UISprite sprArrow
    {
        get { return _sprArrow; }
    }

    public UILabel lblArmyNum
    {
        get { return _lblArmyNum; }
    }

    public UILabel lblTowerNum
    {
        get { return _lblTowerNum; }
    }

    public UILabel lblName
    {
        get { return _lblName; }
    }

    #endregion

    #region Methods

    private void DoRegisterItem()
    {
        _goDetail = Util.Get<UISprite>(gameObject, "out_goDetail");
        _gridTeam = Util.Get<UIItemGrid>(gameObject, "out_goDetail/out_gridTeam");
        _slot_SLGTowerArmySlot = Util.Get<Transform>(gameObject, "out_goDetail/out_gridTeam/out_slot_SLGTowerArmySlot");
        _sprArrow = Util.Get<UISprite>(gameObject, "out_sprArrow");
        _lblArmyNum = Util.Get<UILabel>(gameObject, "out_lblArmyNum");
        _lblTowerNum = Util.Get<UILabel>(gameObject, "out_lblTowerNum");
        _lblName = Util.Get<UILabel>(gameObject, "out_lblName");
    }

    private void Awake()
    {
        DoRegisterItem();
        // The grid's first child becomes the row template, with an SLGTowerArmySlot added so each
        // cloned row can render a TowerArmyData.
        Util.Add<SLGTowerArmySlot>(gridTeam.transform.GetChild(0).gameObject);

        gridTeam.m_template = gridTeam.transform.GetChild(0).gameObject;

        UIEventListener.Get(gameObject).onClick = OnClickSlot;
    }

    void RefreshGrid()
    {
        if (_isInitGrid == false)
        {
            _isInitGrid = true;

            teamDatas.Clear();
            foreach (var item in _teamData.TowerDatas)
            {
                teamDatas.Add(item);
            }

            gridTeam.DataProvider = teamDatas;

            // The panel's background sprite is disabled when the team has no towers.
            goDetail.enabled = gridTeam.DataProvider.Count > 0;
            // Panel height is 20 plus one cell per tower; with a cell height of 40 and 3 towers it
            // is 20 + 120 = 140.
            goDetail.height = 20 + (int) gridTeam.cellHeight * teamDatas.Count;
        }
    }

    void OnClickSlot(GameObject btn)
    {
        SoundManager.Instance().PlayAudioEffect("common_flip01");
        if (_teamData == null)
            return;

        if (_tweentPlaying)
            return;

        _tweentPlaying = true;
        // The panel is active only while open or animating, because OnTweenFinish deactivates it
        // at zero height, so activeSelf tells the current state.
        bool wasExpanded = goDetail.gameObject.activeSelf;

        // The arrow is flipped vertically (y = -1) while the panel opens and set back to 1 while
        // it closes.
        sprArrow.transform.localScale = new Vector3(1f, (wasExpanded ? 1 : -1), 1f);
        goDetail.gameObject.SetActive(true);
        if (!wasExpanded)
        {
            RefreshGrid();
        }

        var tween = TweenScale.Begin(goDetail.gameObject, 0.2f, new Vector3(1f, wasExpanded ? 0 : 1, 1f));
        tween.updateTable = true;
        // TweenScale.Begin can hand back a tween already on the object, so old finish callbacks
        // are cleared before OnTweenFinish is added, leaving exactly one.
        tween.ResetToBeginning();
        tween.onFinished.Clear();
        EventDelegate.Add(tween.onFinished, OnTweenFinish);
        tween.enabled = true;
    }

    protected override void OnReset()
    {
        base.OnReset();
        _isInitGrid = false;
        _tweentPlaying = false;

        _teamData = GetItemData<SLGDetectTeamData>();
        if (_teamData == null)
            return;

        // Every reset starts collapsed: zero height, inactive, arrow unflipped.
        goDetail.transform.localScale = new Vector3(1f, 0f, 1f);
        goDetail.gameObject.SetActive(false);
        sprArrow.transform.localScale = new Vector3(1f, 1f, 1f);

        // A gang short name goes in parentheses before the player name: "XY" and "Player" give
        // "(XY)Player"; with no gang, only the name appears.
        lblName.text = (string.IsNullOrEmpty(_teamData.GangShortName) ? "" : "(" + _teamData.GangShortName + ")") + _teamData.PlayerName;
        lblTowerNum.text = _teamData.TowerDatas.Count.ToString();
        lblArmyNum.text = _teamData.ArmyNum.ToString();
    }

    void OnTweenFinish()
    {
        _tweentPlaying = false;
        if (goDetail.transform.localScale.y <= 0f)
            goDetail.gameObject.SetActive(false);
    }

    #endregion
}

public class SLGDetectTeamData : UIItemData
{
    #region Fields

    public string PlayerName;
    public string GangShortName;
    public int ArmyNum;
    public List<TowerArmyData> TowerDatas;

    #endregion
}

public class TowerArmyData : UIItemData
{
    #region Fields

    public TowerCard Card;
    public ushort ArmyId;
    public int ArmyNum;
    public byte ArmyLevel;

    #endregion

    #region Methods

    public void CopyFrom(PkgCS.HitHeroDetail netWorkData)
    {
        // If the created card is not a TowerCard, ArmyId keeps its previous value while level and
        // count are still copied.
        var cardData = CardCreator.BuildCardData(1, netWorkData.wHeroID, netWorkData.bHeroLevel, netWorkData.bHeroStar, netWorkData.bHeroQuality);
        Card = CardCreator.CreateCard(cardData) as TowerCard;
        if (Card != null)
        {
            ArmyId = Card.GetArmyId();
        }
        ArmyLevel = netWorkData.bTroopLevel;
        ArmyNum = netWorkData.wLeadSoldierNum;
    }

    public void CopyFrom(PkgCS.DETECT_TROOPS_INFO netWorkData)
    {
        var cardData = CardCreator.BuildCardData(1, netWorkData.wHeroId, netWorkData.bHeroLv, netWorkData.bHeroStars, netWorkData.bHeroQuality);
        Card = CardCreator.CreateCard(cardData) as TowerCard;
        if (Card != null)
        {
            ArmyId = Card.GetArmyId();
        }
        ArmyLevel = netWorkData.bSoldierLv;
        ArmyNum = netWorkData.wArmyAmount;
    }

    #endregion
}
