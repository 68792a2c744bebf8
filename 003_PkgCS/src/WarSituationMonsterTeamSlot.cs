/*
 * Defines one row of the monster team table and the data it shows: a header with name, level,
 * icon, tower count and army count, plus a collapsible detail panel listing the row's towers.
 * OnReset refills the header and collapses the panel whenever the row gets new data. Clicking the
 * row animates the panel open or closed with a scale tween, filling the tower grid on the first
 * expand after each reset. _tweenPlaying blocks clicks until OnTweenFinish runs, and OnTweenFinish
 * hides the panel once it has shrunk to zero height.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Info.Activity;

public class WarSituationMonsterTeamData : UIItemData
{
    public string PlayerName;
    public ushort Level;
    public byte VipLevel;
    public string GangShortName;
    public int ArmyNum;
    /// <summary>
    /// Each entry becomes one row of the detail grid; its Count is also the tower number in the
    /// header.
    /// </summary>
    public List<WarSituationMonsterTowerInfo> MonsterTowerData;
}

public class WarSituationMonsterTeamSlot : UITableSlot
{
    #region 变量部分

    private UILabel _lblMonsterLevel;

    private UISprite _sprMonsterIcon;

    private UISprite _goMonsterDetail;

    private UIItemGrid _gridMonsterTeam;

    private Transform _slot_WarSituationMonsterTowerSlot;

    private UISprite _sprArrow;

    private UILabel _lblMonsterArmyNum;

    private UILabel _lblMonsterTowerNum;

    private UILabel _lblMonsterName;


    public UILabel lblMonsterLevel
    {
        get { return _lblMonsterLevel; }
    }

    public UISprite sprMonsterIcon
    {
        get { return _sprMonsterIcon; }
    }

    public UISprite goMonsterDetail
    {
        get { return _goMonsterDetail; }
    }

    public UIItemGrid gridMonsterTeam
    {
        get { return _gridMonsterTeam; }
    }

    public Transform slot_WarSituationMonsterTowerSlot
    {
        get { return _slot_WarSituationMonsterTowerSlot; }
    }

    public UISprite sprArrow
    {
        get { return _sprArrow; }
    }

    public UILabel lblMonsterArmyNum
    {
        get { return _lblMonsterArmyNum; }
    }

    public UILabel lblMonsterTowerNum
    {
        get { return _lblMonsterTowerNum; }
    }

    public UILabel lblMonsterName
    {
        get { return _lblMonsterName; }
    }

    #endregion

    #region 方法

    private void DoRegisterItem()
    {
        _lblMonsterLevel = Util.Get<UILabel>(gameObject, "out_lblMonsterLevel");

        _sprMonsterIcon = Util.Get<UISprite>(gameObject, "head/out_sprMonsterIcon");

        _goMonsterDetail = Util.Get<UISprite>(gameObject, "out_goMonsterDetail");

        _gridMonsterTeam = Util.Get<UIItemGrid>(gameObject, "out_goMonsterDetail/out_gridMonsterTeam");

        _slot_WarSituationMonsterTowerSlot =
            Util.Get<Transform>(gameObject, "out_goMonsterDetail/out_gridMonsterTeam/out_slot_WarSituationMonsterTowerSlot");

        _sprArrow = Util.Get<UISprite>(gameObject, "out_sprArrow");

        _lblMonsterArmyNum = Util.Get<UILabel>(gameObject, "out_lblMonsterArmyNum");

        _lblMonsterTowerNum = Util.Get<UILabel>(gameObject, "out_lblMonsterTowerNum");

        _lblMonsterName = Util.Get<UILabel>(gameObject, "out_lblMonsterName");
    }

    void Awake()
    {
        DoRegisterItem();

        // The grid's first child is the tower row template; it gets the tower slot component
        // before being set as m_template.
        Util.Add<WarSituationMonsterTowerSlot>(gridMonsterTeam.GetChild(0));

        gridMonsterTeam.m_template = gridMonsterTeam.transform.GetChild(0).gameObject;

        // The whole row is the click target for expanding and collapsing.
        UIEventListener.Get(gameObject).onClick = OnClickSlot;
    }

    #endregion

    #region UITableSlot

    /// <summary>
    /// 监听数据刷新事件
    /// </summary>
    protected override void OnReset()
    {
        base.OnReset();

        // Start collapsed, with zero vertical scale and inactive and the arrow flipped, which is
        // the state OnClickSlot treats as closed.
        goMonsterDetail.transform.localScale = new Vector3(1,0,1);

        goMonsterDetail.gameObject.SetActive(false);

        sprArrow.transform.localScale = new Vector3(1, -1, 1);

        // Clearing both flags makes the next expand rebuild the tower grid for the new data, and
        // releases the click lock even if a tween was running.
        _isInitGrid = false;

        _tweenPlaying = false;

        _teamData = this.GetItemData<WarSituationMonsterTeamData>();

        // With no team data the labels keep their old text, though the panel has already been
        // collapsed.
        if (_teamData == null)
        {
            return;

        }

        // Gang short name and player name are joined with no separator.
        lblMonsterName.text = _teamData.GangShortName + _teamData.PlayerName;

        lblMonsterTowerNum.text = _teamData.MonsterTowerData.Count.ToString();

        lblMonsterArmyNum.text = _teamData.ArmyNum.ToString();

        lblMonsterLevel.text = "LV " + _teamData.Level;

        sprMonsterIcon.spriteName =
            ResDataSingleton<ActivityDataManager>.Instance().GetDarkKnightResInfo(_teamData.Level).DarkKnightHead;
    }

    /// <summary>
    /// True once the tower grid has been filled for the current data; cleared by OnReset.
    /// </summary>
    private bool _isInitGrid;

    /// <summary>
    /// Click lock held from the start of a tween until OnTweenFinish.
    /// </summary>
    private bool _tweenPlaying;

    private WarSituationMonsterTeamData _teamData;

    /// <summary>
    /// Reused as the grid's data provider; cleared and refilled rather than replaced.
    /// </summary>
    private List<UIItemData> teamDatas = new List<UIItemData>();

    private void OnClickSlot(GameObject btn)
    {
        if (_teamData == null)
            return;

        if (_tweenPlaying)
            return;

        _tweenPlaying = true;

        // An active panel counts as open or opening, so this click collapses it; an inactive one
        // is expanded.
        var showDetail = goMonsterDetail.gameObject.activeSelf;

        sprArrow.transform.localScale = new Vector3(1,showDetail?-1:1,1);

        // Activated in both directions so the collapse animation stays visible; OnTweenFinish
        // deactivates it afterwards.
        goMonsterDetail.gameObject.SetActive(true);

        if (!showDetail && !_isInitGrid)
        {
            _isInitGrid = true;

            teamDatas.Clear();

            foreach (var monsterTowerData in _teamData.MonsterTowerData)
            {
                teamDatas.Add(monsterTowerData);
            }

            gridMonsterTeam.DataProvider = teamDatas;

            // The panel height fits every row plus 20: for cellHeight 90 and 3 towers it becomes
            // 20 + 270 = 290.
            goMonsterDetail.height = 20 + (int)gridMonsterTeam.cellHeight * teamDatas.Count;
        }

        var twenn = TweenScale.Begin(goMonsterDetail.gameObject, 0.2f, new Vector3(1, showDetail ? 0:1, 1));

        // updateTable makes the tween reposition the parent table while it runs, so the rows below
        // follow the panel's changing size.
        twenn.updateTable = true;
        twenn.ResetToBeginning();
        // TweenScale.Begin reuses the component, so clearing onFinished stops OnTweenFinish from
        // being added again on every click.
        twenn.onFinished.Clear();

        EventDelegate.Add(twenn.onFinished, OnTweenFinish);

        twenn.enabled = true;

    }

    private void OnTweenFinish()
    {
        _tweenPlaying = false;

        // Only a fully collapsed panel is hidden; after an expand it stays active.
        if (goMonsterDetail.transform.localScale.y <= 0)
        {
            goMonsterDetail.gameObject.SetActive(false);
        }
    }
    #endregion
}
