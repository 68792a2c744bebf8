/*
 * Drives one collapsible row in a war situation list, together with the member data behind it.
 * WarSituationTeamData.CopyFrom turns a network player detail into a name, a level, a total army
 * count and a sorted list of TowerArmyData. WarSituationTeamSlot shows that summary in OnReset.
 * When the row is clicked, it fills its inner grid on first expand and scales the detail panel
 * open or shut with a short tween. A flag blocks clicks while a tween runs; OnTweenFinish clears
 * it and hides the panel once it has fully collapsed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RESINFO;

public class WarSituationTeamSlot : UITableSlot
{
    /// <summary>
    /// Reused backing list for the inner grid, filled once per bound item on first expand.
    /// </summary>
    private List<UIItemData> teamDatas = new List<UIItemData>();

    private UILabel _lblLevel;
    public UILabel lblLevel
    { get { return _lblLevel; } }
    private UISprite _sprVip;
    public UISprite sprVip
    { get { return _sprVip; } }
    private UIGrid _gridVip;
    public UIGrid gridVip
    { get { return _gridVip; } }
    private UISprite _sprVip2;
    public UISprite sprVip2
    { get { return _sprVip2; } }
    private UISprite _sprVip1;
    public UISprite sprVip1
    { get { return _sprVip1; } }
    private UISprite _sprIcon;
    public UISprite sprIcon
    { get { return _sprIcon; } }
    private UISprite _goDetail;
    public UISprite goDetail
    { get { return _goDetail; } }
    private UIItemGrid _gridTeam;
    public UIItemGrid gridTeam
    { get { return _gridTeam; } }
    private Transform _ignore_SLGTowerArmySlot;
    public Transform ignore_SLGTowerArmySlot
    { get { return _ignore_SLGTowerArmySlot; } }
    private UISprite _sprArrow;
    public UISprite sprArrow
    { get { return _sprArrow; } }
    private UILabel _lblArmyNum;
    public UILabel lblArmyNum
    { get { return _lblArmyNum; } }
    private UILabel _lblTowerNum;
    public UILabel lblTowerNum
    { get { return _lblTowerNum; } }
    private UILabel _lblName;
    public UILabel lblName
    { get { return _lblName; } }

    /// <summary>
    /// These lookups by child path must run before any property is read, since every property
    /// returns one of these cached fields.
    /// </summary>
    private void DoRegisterItem()
    {
        _lblLevel = Util.Get<UILabel>(gameObject, "out_lblLevel");
        _sprVip = Util.Get<UISprite>(gameObject, "head/out_sprVip");
        _gridVip = Util.Get<UIGrid>(gameObject, "head/out_sprVip/out_gridVip");
        _sprVip2 = Util.Get<UISprite>(gameObject, "head/out_sprVip/out_gridVip/out_sprVip2");
        _sprVip1 = Util.Get<UISprite>(gameObject, "head/out_sprVip/out_gridVip/out_sprVip1");
        _sprIcon = Util.Get<UISprite>(gameObject, "head/out_sprIcon");
        _goDetail = Util.Get<UISprite>(gameObject, "out_goDetail");
        _gridTeam = Util.Get<UIItemGrid>(gameObject, "out_goDetail/out_gridTeam");
        _ignore_SLGTowerArmySlot = Util.Get<Transform>(gameObject, "out_goDetail/out_gridTeam/out_ignore_SLGTowerArmySlot");
        _sprArrow = Util.Get<UISprite>(gameObject, "out_sprArrow");
        _lblArmyNum = Util.Get<UILabel>(gameObject, "out_lblArmyNum");
        _lblTowerNum = Util.Get<UILabel>(gameObject, "out_lblTowerNum");
        _lblName = Util.Get<UILabel>(gameObject, "out_lblName");
    }

	private void Awake()
	{
        DoRegisterItem();

        // The team grid's first child becomes its row template, with an SLGTowerArmySlot component
        // added so cloned rows can show TowerArmyData.
        Util.Add<SLGTowerArmySlot>(gridTeam.transform.GetChild(0));
        gridTeam.m_template = gridTeam.transform.GetChild(0).gameObject;

        UIEventListener.Get(gameObject).onClick = OnClickSlot;
	}

    /// <summary>
    /// _isInitGrid lets the inner grid fill only once per bound item, and _tweentPlaying rejects
    /// clicks until the current tween ends.
    /// </summary>
    bool _isInitGrid = false;
    bool _tweentPlaying = false;
    WarSituationTeamData _teamData;

    private void OnClickSlot(GameObject btn)
    {
        if (_teamData == null)
            return;
        if (_tweentPlaying)
            return;

        _tweentPlaying = true;
        // Current visibility decides the direction: visible means collapse and hidden means
        // expand. The arrow is flipped vertically when expanding.
        bool isShow = goDetail.gameObject.activeSelf;
        sprArrow.transform.localScale = new Vector3(1, isShow ? 1 : -1, 1);
        // The panel is activated even when collapsing so the shrink stays visible; OnTweenFinish
        // hides it afterwards.
        goDetail.gameObject.SetActive(true);

        if (!isShow && !_isInitGrid)
        {
            _isInitGrid = true;
            teamDatas.Clear();
            foreach (TowerArmyData armyData in _teamData.TowerDatas)
            {
                teamDatas.Add(armyData);
            }

            gridTeam.DataProvider = teamDatas;
            // Panel height is 20 plus one cell per troop. For example, a cell height of 60 and 3
            // troops give 200.
            goDetail.height = 20 + (int)gridTeam.cellHeight * teamDatas.Count;
        }

        // Tweens the vertical scale to 0 or 1 over 0.2 seconds. onFinished is cleared first so
        // that only OnTweenFinish runs at the end.
        TweenScale ts = TweenScale.Begin(goDetail.gameObject, 0.2f, new Vector3(1f, isShow ? 0f : 1f, 1f));
        ts.updateTable = true;
        ts.ResetToBeginning();
        ts.onFinished.Clear();
        EventDelegate.Add(ts.onFinished, OnTweenFinish);
        ts.enabled = true;
    }

    protected override void OnReset()
    {
        base.OnReset();
        // Every rebind starts collapsed, with the arrow upright and the grid unfilled, so a reused
        // row never shows a previous player's troops.
        goDetail.transform.localScale = new Vector3(1f, 0f, 1f);
        goDetail.gameObject.SetActive(false);
        sprArrow.transform.localScale = new Vector3(1f, 1f, 1f);
        _isInitGrid = false;
        _tweentPlaying = false;
        _teamData = this.GetItemData<WarSituationTeamData>();
        // Without data, the labels keep their previous text and clicks do nothing.
        if (_teamData == null)
            return;
        
        lblName.text = _teamData.GangShortName + _teamData.PlayerName;
        lblTowerNum.text = _teamData.TowerDatas.Count.ToString();
        lblArmyNum.text = _teamData.ArmyNum.ToString();
        lblLevel.text = "LV  " + _teamData.Level;
        RefreshDetectVip(_teamData.VipLevel);
    }

    private void RefreshDetectVip(int vip)
    {
        // Zero or a negative level hides the whole VIP badge.
        if (vip <= 0)
            sprVip.gameObject.SetActive(false);
        else
        {
            sprVip.gameObject.SetActive(true);
                
            // Two-digit levels are split into a tens sprite and a units sprite. For example, 12
            // gives suffixes 1 and 2, while 7 uses one sprite and hides the second.
            if (vip > 9)
            {
                sprVip1.spriteName = "interface_134_" + (vip / 10).ToString();

                sprVip2.gameObject.SetActive(true);
                sprVip2.spriteName = "interface_134_" + (vip % 10).ToString();
            }
            else
            {
                sprVip2.gameObject.SetActive(false);
                sprVip1.spriteName = "interface_134_" + vip.ToString();
            }

            // The grid is repositioned because the second digit may have just been shown or
            // hidden.
            gridVip.repositionNow = true;
        }
    }

    private void OnTweenFinish()
    {
        _tweentPlaying = false;
        // A vertical scale at or below zero means a collapse just finished, so the panel is
        // deactivated.
        if (goDetail.transform.localScale.y <= 0f)
            goDetail.gameObject.SetActive(false);
    }
}

/// <summary>
/// 成员数据
/// </summary>
public class WarSituationTeamData : UIItemData
{
    public string PlayerName;
    public ushort Level;
    public byte VipLevel;
    public string GangShortName;
    public int ArmyNum;
    public List<TowerArmyData> TowerDatas;

    /// <summary>
    /// Gang name and VIP level are reset to empty and zero rather than read from the network
    /// detail, and ArmyNum restarts at zero before summing.
    /// </summary>
    public void CopyFrom(PkgCS.CityHitInfoPlayerDetail netWorkData)
    {
        PlayerName = StringUtility.UTF8BytesToString(netWorkData.szName);
        GangShortName = "";
        Level = netWorkData.bLevel;
        VipLevel = 0;
        ArmyNum = 0;

        // An existing list is cleared and reused rather than replaced.
        if (TowerDatas != null)
        {
            TowerDatas.Clear();
        }
        else
        {
            TowerDatas = new List<TowerArmyData>();
        }
        // bTroopCnt bounds how many astHitHeroDetail entries are read. ArmyNum sums each troop's
        // ArmyNum, so troops of 100 and 250 give 350.
        for (int i = 0; i < netWorkData.bTroopCnt; ++i)
        {
            TowerArmyData towerArmyData = new TowerArmyData();
            towerArmyData.CopyFrom(netWorkData.astHitHeroDetail[i]);
            TowerDatas.Add(towerArmyData);
            ArmyNum += towerArmyData.ArmyNum;
        }

        // Order comes from ArmyDataMgr's hit-order comparison on army id and army level; a null
        // entry compares equal to anything.
        TowerDatas.Sort((data1, data2) => {
            if (data1 != null && data2 != null)
            {
                return ResDataSingleton<ArmyDataMgr>.Instance().CompareArmyHitOrder(data1.ArmyId, data1.ArmyLevel, data2.ArmyId, data2.ArmyLevel);
            }
            return 0;
        });
    }
}
