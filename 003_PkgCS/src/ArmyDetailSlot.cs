/*
 * Renders one expandable table row that sums up a player's troops. OnReset fills in the name, hero
 * count and army count from TroopinfoDetailSlotData, binds its list of GridTeamSlotData to the
 * nested team grid, and sizes the detail panel to fit. The arrow button tweens that panel's
 * vertical scale between 0 and 1 to collapse or expand it. GridTeamSlotData and HeadSlotData carry
 * the nested per-team and per-hero values.
 */
using System;
using System.Linq;
using PkgCS;
using RESINFO;
using UnityEngine;
using System.Collections.Generic;
public class ArmyDetailSlot : UITableSlot
{
    private UIButton _btnArrow;
    private UILabel _lblarmynum;
    private UILabel _lblheronum;
    private UILabel _lblname;
    private UISprite _goDetail;
    private UIItemGrid _goDetail_gridTeam;
    private Transform _goDetail_gridTeam_slot_gridArmySlot;
    private bool _activeSelf = false;
    public UIButton btnArrow
    {
        get
        {
            return _btnArrow;
        }
    }
    public UILabel lblarmynum
    {
        get
        {
            return _lblarmynum;
        }
    }
    public UILabel lblheronum
    {
        get
        {
            return _lblheronum;
        }
    }
    public UILabel lblname
    {
        get
        {
            return _lblname;
        }
    }
    public UISprite goDetail
    {
        get
        {
            return _goDetail;
        }
    }
    public UIItemGrid goDetail_gridTeam
    {
        get
        {
            return _goDetail_gridTeam;
        }
    }
    public Transform goDetail_gridTeam_slot_gridArmySlot
    {
        get
        {
            return _goDetail_gridTeam_slot_gridArmySlot;
        }
    }
    private void DoRegisterItem()
    {
        _btnArrow = Util.Get<UIButton>(gameObject, "out_btnArrow");
        UIEventListener.Get(_btnArrow.gameObject).onClick = btnArrowClick;
        _lblarmynum = Util.Get<UILabel>(gameObject, "out_lblarmynum");
        _lblheronum = Util.Get<UILabel>(gameObject, "out_lblheronum");
        _lblname = Util.Get<UILabel>(gameObject, "out_lblname");
        _goDetail = Util.Get<UISprite>(gameObject, "out_goDetail");
        _goDetail_gridTeam = Util.Get<UIItemGrid>(gameObject, "out_goDetail/out_gridTeam");
        _goDetail_gridTeam_slot_gridArmySlot = Util.Get<Transform>(gameObject, "out_goDetail/out_gridTeam/out_slot_gridArmySlot");
    }
    private void Awake()
    {
        DoRegisterItem();
        // The first child under the team grid becomes the grid's template, so the prefab needs at
        // least one child there or GetChild(0) fails.
        goDetail_gridTeam.m_template = goDetail_gridTeam.GetChild(0).gameObject;
    }
    protected override void OnReset()
    {
        base.OnReset();
        TroopinfoDetailSlotData a = GetItemData<TroopinfoDetailSlotData>();
        lblname.text = a.PlayerName;
        lblheronum.text = a.HeroNum + "";
        lblarmynum.text = a.ArmyNum + "";
        // Cast turns the List<GridTeamSlotData> into a List<UIItemData>, because generic lists are
        // not covariant and DataProvider takes the base item type.
        goDetail_gridTeam.DataProvider = System.Linq.Enumerable.Cast<UIItemData>(a.DetailinfoSlot).ToList();
        UISprite com = goDetail.GetComponent<UISprite>();
        // The panel grows 110 units per team entry; for example, three entries make it 330 high.
        com.height =System.Linq.Enumerable.Cast<UIItemData>(a.DetailinfoSlot).ToList().Count * 110;

    }

    private void OnTweenFinish()
    {
    }

    private void btnArrowClick(GameObject button)
    {
        // A panel already at y scale 0 or less gives _activeSelf false, which tweens it to y 1 and
        // turns the arrow to 0 degrees. An open panel tweens to y 0 over 0.2 seconds and turns the
        // arrow to 180 degrees.
        if (goDetail.transform.localScale.y <= 0)
        {
            _activeSelf = false;
        }
        else
        {
            _activeSelf = true;
        }

        TweenScaleUpdateTable tweenScale = TweenScaleUpdateTable.Begin(goDetail.gameObject, 0.2f, new Vector3(1.0f, _activeSelf ? 0 : 1, 1.0f));
        btnArrow.transform.rotation = Quaternion.Euler(0.0f, 0.0f, _activeSelf ? 180.0f : 0.0f);
        tweenScale.updateTable = true;
        tweenScale.ResetToBeginning();

        // Clearing before adding keeps exactly one OnTweenFinish callback on the tween, however
        // many times the arrow is clicked.
        tweenScale.onFinished.Clear();
        EventDelegate.Add(tweenScale.onFinished, OnTweenFinish);
    }
    private void goDetail_gridTeam_slot_gridArmySlotClick(GameObject button)
    {
    }
}
public class TroopinfoDetailSlotData : UIItemData
{
    public System.String PlayerName;
    public uint HeroNum;
    public uint ArmyNum;
    public System.Collections.Generic.List<GridTeamSlotData> DetailinfoSlot;
}
public class GridTeamSlotData : UIItemData
{
    public int ArmyNum;
    public byte ArmyLevel;
    public ArmyConfig armyConfig;
    public System.Collections.Generic.List<HeadSlotData> HeadinfoSlot;
    public System.Collections.Generic.List<TowerCard> LeadCards;
}
