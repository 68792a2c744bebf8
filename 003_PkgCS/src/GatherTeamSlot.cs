/*
 * Drives one expandable row in a gather team table. OnReset copies a GatherPlayerData into the
 * header labels and head slot, sets the state text, and starts a per-second countdown while the
 * gather end time is still ahead. Clicking the row opens or closes a detail panel with a 0.2 s
 * vertical scale tween, and the army grid inside is filled only on the first open after each
 * reset. Under leader rules the panel shows a send-back button, which asks ArmyMgr to recall the
 * row's troop and then tells GatherDetailForm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Game;
using UnityEngine;
using PkgCS;

public class GatherTeamSlot : UITableSlot
{
    /// <summary>
    /// Binds every widget by child path and hooks the send-back click; Awake calls it first,
    /// because the properties are null until it runs.
    /// </summary>
    private void DoRegisterItem()
    {
		_sprDetail = Util.Get<UISprite>(gameObject, "out_sprDetail");
		_btnSendBack = Util.Get<UIButton>(gameObject, "out_sprDetail/out_btnSendBack");
		UIEventListener.Get(_btnSendBack.gameObject).onClick = btnSendBackClick;
		_gridArmy = Util.Get<UIItemGrid>(gameObject, "out_sprDetail/out_gridArmy");
		_ignore_RFMArmyDetailSlot = Util.Get<Transform>(gameObject, "out_sprDetail/out_gridArmy/out_ignore_RFMArmyDetailSlot");
		_sprArr = Util.Get<UISprite>(gameObject, "out_sprArr");
		_lblTime = Util.Get<UILabel>(gameObject, "out_lblTime");
		_lblState = Util.Get<UILabel>(gameObject, "out_lblState");
		_lblArmyNum = Util.Get<UILabel>(gameObject, "out_lblArmyNum");
		_lblTowerNum = Util.Get<UILabel>(gameObject, "out_lblTowerNum");
		_lblName = Util.Get<UILabel>(gameObject, "out_lblName");
		_lblLevel = Util.Get<UILabel>(gameObject, "out_lblLevel");
		_goHeadSlot = Util.Get<Transform>(gameObject, "out_goHeadSlot");
		_sprVip = Util.Get<UISprite>(gameObject, "out_goHeadSlot/out_sprVip");
		_gridVip = Util.Get<UIGrid>(gameObject, "out_goHeadSlot/out_sprVip/out_gridVip");
		_sprVip2 = Util.Get<UISprite>(gameObject, "out_goHeadSlot/out_sprVip/out_gridVip/out_sprVip2");
		_sprVip1 = Util.Get<UISprite>(gameObject, "out_goHeadSlot/out_sprVip/out_gridVip/out_sprVip1");
		_sprIcon = Util.Get<UISprite>(gameObject, "out_goHeadSlot/out_sprIcon");
    }

	#region UI specific code. Don't modify manually! Generated from UIItemRegister
    private UISprite _sprDetail;
    private UIButton _btnSendBack;
    private UIItemGrid _gridArmy;
    private Transform _ignore_RFMArmyDetailSlot;
    private UISprite _sprArr;
    private UILabel _lblTime;
    private UILabel _lblState;
    private UILabel _lblArmyNum;
    private UILabel _lblTowerNum;
    private UILabel _lblName;
    private UILabel _lblLevel;
    private Transform _goHeadSlot;
    private UISprite _sprVip;
    private UIGrid _gridVip;
    private UISprite _sprVip2;
    private UISprite _sprVip1;
    private UISprite _sprIcon;

    public UISprite sprDetail { get { return _sprDetail; } }
    public UIButton btnSendBack { get { return _btnSendBack; } }
    public UIItemGrid gridArmy { get { return _gridArmy; } }
    public Transform ignore_RFMArmyDetailSlot { get { return _ignore_RFMArmyDetailSlot; } }
    public UISprite sprArr { get { return _sprArr; } }
    public UILabel lblTime { get { return _lblTime; } }
    public UILabel lblState { get { return _lblState; } }
    public UILabel lblArmyNum { get { return _lblArmyNum; } }
    public UILabel lblTowerNum { get { return _lblTowerNum; } }
    public UILabel lblName { get { return _lblName; } }
    public UILabel lblLevel { get { return _lblLevel; } }
    public Transform goHeadSlot { get { return _goHeadSlot; } }
    public UISprite sprVip { get { return _sprVip; } }
    public UIGrid gridVip { get { return _gridVip; } }
    public UISprite sprVip2 { get { return _sprVip2; } }
    public UISprite sprVip1 { get { return _sprVip1; } }
    public UISprite sprIcon { get { return _sprIcon; } }
	#endregion

    private GatherPlayerData _playerData;
    private HeadSlot _headSlot;
    /// <summary>
    /// True once the army grid has been filled for the current data; OnReset clears it.
    /// </summary>
    private bool _isInitGrid;
    /// <summary>
    /// Set while the open/close tween runs, so clicks during the tween are ignored.
    /// </summary>
    private bool _tweentPlaying;

    private void Awake()
    {
        DoRegisterItem();

        UIEventListener.Get(gameObject).onClick = OnClickSlot;

        Util.Add<RFMArmyDetailSlot>(gridArmy.transform.GetChild(0));
        gridArmy.m_template = gridArmy.transform.GetChild(0).gameObject;

        _headSlot = Util.Add<HeadSlot>(goHeadSlot);
        _headSlot.IgnoreContainer = true;
    }

    protected override void OnReset()
    {
        base.OnReset();

        // On null data the method returns and the widgets keep whatever they last showed.
        _playerData = GetItemData<GatherPlayerData>();
        if (_playerData == null)
            return;

        // Makes RefreshGrid rebuild the army grid for the new data on the next open.
        _isInitGrid = false;

        _headSlot.SetItemData(_playerData.HeadData);
        _headSlot.Dirty(true);

        lblLevel.text = "Lv " + _playerData.PlayerLevel;
        lblName.text = _playerData.GetUnionName();
        lblTowerNum.text = _playerData.TowerCnt.ToString();
        lblArmyNum.text = _playerData.ArmyNum.ToString();

        // Stops a countdown left over from earlier data, so a reused slot never runs two at once;
        // stopping by name matches the name-based start below.
        StopCoroutine("CountDown");
        if (HeartBeat.Instance.CurrentServerSec < _playerData.GatherEndTime)
        {
            lblState.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("正在集结");
            StartCoroutine("CountDown", _playerData.GatherEndTime);
        }
        else
        {
            lblState.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("已集结");
            lblTime.text = "";
        }

        // Every reset leaves the detail collapsed: zero vertical scale, inactive, and the arrow
        // not mirrored.
        _tweentPlaying = false;
        sprDetail.transform.localScale = new Vector3(1, 0, 1);
        sprDetail.gameObject.SetActive(false);
        sprArr.transform.localScale = new Vector3(1, 1, 1);
    }

    private void RefreshGrid()
    {
        if (_isInitGrid)
            return;

        _isInitGrid = true;

        gridArmy.DataProvider = _playerData.ArmyList.Cast<UIItemData>().ToList();
        // An empty army list hides the panel sprite, but the height logic below still runs.
        sprDetail.enabled = gridArmy.DataProvider.Count > 0;
        bool show = false;
        // Send-back shows only when the local player is in a gang, the gather end time has passed,
        // the local nickname equals the form's leader name, and this row belongs to another
        // player.
        if (GangInfo.MyGang != null)
        {
            if (HeartBeat.Instance.CurrentServerSec > _playerData.GatherEndTime)
            {
                if (Singleton<PlayerGameInfo>.Instance().Nickname.Equals(GatherDetailForm.Instance.GetLeaderName()))
                {
                    if (!_playerData.PlayerName.Equals(Singleton<PlayerGameInfo>.Instance().Nickname))
                        show = true;
                }
            }
        }
        btnSendBack.gameObject.SetActive(show);
        // Panel height is 80 with the button or 30 without, plus one cell per army. With
        // cellHeight 40 and 3 armies, showing the button gives 200, which places the button at y
        // 35 - 200 = -165.
        sprDetail.height = (show ? 80 : 30) + (int)gridArmy.cellHeight * _playerData.ArmyList.Count;
        if (show)
        {
            btnSendBack.transform.localPosition = new Vector3(-10, 35 - sprDetail.height, 0);
        }

    }

    /// <summary>
    /// Shows the remaining seconds once a second. The loop condition keeps endTime minus now
    /// positive, e.g. 1060 - 1000 = 60 is passed to Util.GetTime. At the end it sets the same state
    /// text and empty time that OnReset uses for a gather that has passed.
    /// </summary>
    private IEnumerator CountDown(uint endTime)
    {
        while (HeartBeat.Instance.CurrentServerSec < endTime)
        {
            lblTime.text = Util.GetTime((int)(endTime - HeartBeat.Instance.CurrentServerSec));
            yield return new WaitForSeconds(1);
        }
        lblState.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("已集结");
        lblTime.text = "";
    }

    private void OnClickSlot(GameObject btn)
    {
        if (_tweentPlaying)
            return;

        _tweentPlaying = true;

        // The panel's active flag is the open/closed state; the arrow is mirrored while the panel
        // is open.
        bool open = sprDetail.gameObject.activeSelf;

        sprArr.transform.localScale = new Vector3(1, open ? 1 : -1, 1);

        // Activated before the tween in both directions, so the panel stays visible while
        // shrinking; OnTweenFinish deactivates it after a close.
        sprDetail.gameObject.SetActive(true);
        if (!open)
        {
            RefreshGrid();
        }
        // Scales to y 1 when opening and to y 0 when closing. The finish handlers are cleared
        // first, so only OnTweenFinish runs when the tween ends.
        TweenScaleUpdateTable tween = TweenScaleUpdateTable.Begin(sprDetail.gameObject, 0.2f, new Vector3(1, open ? 0 : 1, 1));
        tween.updateTable = true;
        tween.ResetToBeginning();
        tween.onFinished.Clear();
        EventDelegate.Add(tween.onFinished, OnTweenFinish);
        tween.enabled = true;
    }

    private void OnTweenFinish()
    {
        _tweentPlaying = false;
        if (sprDetail.transform.localScale.y <= 0)
            sprDetail.gameObject.SetActive(false);
    }

    private void btnSendBackClick(GameObject button)
    {
        // Refuses with a message box when the form's gather end time is already before the current
        // server second.
        if (GatherDetailForm.Instance.GetGatherEndTime() < HeartBeat.Instance.CurrentServerSec)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("行军中，不能遣返"),
                null);
            return;
        }

        uint playerId;
        ushort mapId, towerid;
        // Splits the row's news id into player, map and tower ids; only the map and tower ids go
        // into the recall request.
        SingleObj<ArmyMgr>.Inst.ResolveTroopInfo(_playerData.NewsId, out playerId, out mapId, out towerid);
        SingleObj<ArmyMgr>.Inst.RequestTroopBack(TROOP_STATE.TROOP_STATE_GATHER,
            TROOP_PROGRESS.TROOP_PROGRESS_DOING,
            eComeBackType.eComeBackType_Gather,
            mapId,
            (byte)towerid,
            () =>
            {
                GatherDetailForm.Instance.OnTroopBack(_playerData.NewsId);
            });
    }
}
