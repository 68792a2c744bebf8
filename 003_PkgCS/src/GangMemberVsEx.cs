/*
 * Shows one camp of a gang fight in a row of widgets: name, player count, coordinates, a head
 * grid, an attack or defend icon and an add button. Awake finds the child widgets by path and
 * wires the button handlers. SetPlayerData then stores the camp, map id and callback and refreshes
 * the widgets, and the buttons act on those stored values.
 */
using System;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using UnityEngine;

public class GangMemberVsEx : UBehaviorEx
{
    #region Collection nodes
    private UIButton _btnPos;

    public UIButton btnPos
    {
        get
        {
            return _btnPos;
        }
    }

    private UILabel _lblTargetPos;

    public UILabel lblTargetPos
    {
        get
        {
            return _lblTargetPos;
        }
    }

    private UILabel _lblPlayerCnt;

    public UILabel lblPlayerCnt
    {
        get
        {
            return _lblPlayerCnt;
        }
    }

    private UIItemGrid _gridHead;

    public UIItemGrid gridHead
    {
        get
        {
            return _gridHead;
        }
    }

    private UIButton _btnAdd;

    public UIButton btnAdd
    {
        get
        {
            return _btnAdd;
        }
    }

    private Transform _slot_HeadSlot;

    public Transform slot_HeadSlot
    {
        get
        {
            return _slot_HeadSlot;
        }
    }

    private UILabel _lblName;

    public UILabel lblName
    {
        get
        {
            return _lblName;
        }
    }

    private UISprite _sprFight;

    public UISprite sprFight
    {
        get
        {
            return _sprFight;
        }
    }
    #endregion

    #region Methods

    /// <summary>
    /// These child paths must match the prefab hierarchy. The click handlers are attached here, so
    /// they work only after Awake has run.
    /// </summary>
    private void DoRegisterItem()
    {
        this._btnPos = Util.Get<UIButton>(base.gameObject, "out_btnPos");
        UIEventListener.Get(this._btnPos.gameObject).onClick=btnPosClick;
        this._lblTargetPos = Util.Get<UILabel>(base.gameObject, "out_btnPos/out_lblTargetPos");
        this._lblPlayerCnt = Util.Get<UILabel>(base.gameObject, "out_lblPlayerCnt");
        this._gridHead = Util.Get<UIItemGrid>(base.gameObject, "out_gridHead");
        this._btnAdd = Util.Get<UIButton>(base.gameObject, "out_gridHead/out_btnAdd");
        UIEventListener.Get(this._btnAdd.gameObject).onClick=btnAddClick;
        this._slot_HeadSlot = Util.Get<Transform>(base.gameObject, "out_gridHead/out_slot_HeadSlot");
        this._lblName = Util.Get<UILabel>(base.gameObject, "out_lblName");
        this._sprFight = Util.Get<UISprite>(base.gameObject, "out_sprFight");
    }

    private void Awake()
    {
        DoRegisterItem();
        // A HeadSlot component is added to the grid's first child before that child becomes the
        // grid's item template.
        Util.Add<HeadSlot>(gridHead.transform.GetChild(0));
        gridHead.m_template = gridHead.transform.GetChild(0).gameObject;
    }

    #endregion

    private GangFightCampData _playerData;
    private uint _mapId;
    private Action _addCallBack;
    public void SetPlayerData(GangFightCampData data, uint mapId, Action addCallBack)
    {
        _addCallBack = addCallBack;
        _playerData = data;
        _mapId = mapId;
        // The fields are stored even for null data. The position click then returns early, but the
        // add callback can still run.
        if(data == null)
            return;
        lblName.text = _playerData.GetUnionName();
        // The count label shows only for more than one player, e.g. a count of 3 shows "3" and a
        // count of 1 hides it.
        lblPlayerCnt.gameObject.SetActive(_playerData.PlayerCnt > 1);
        if(lblPlayerCnt.gameObject.activeSelf)
            lblPlayerCnt.text = _playerData.PlayerCnt.ToString();
        lblTargetPos.text = string.Format("X : {0}  Y : {1}", _playerData.Pos.bPosX, _playerData.Pos.bPosY);
        gridHead.DataProvider = _playerData.PlayerHeadDatas.Cast<UIItemData>().ToList();
        // IsAttak, set by GangFightData, picks the attack sprite or the defend sprite.
        sprFight.spriteName = _playerData.IsAttak ? "interface_504" : "interface_505";
        // The add button is visible only when a callback was passed.
        btnAdd.gameObject.SetActive(_addCallBack != null);
    }

    private void btnPosClick(GameObject button)
    {
        if (_playerData == null)
            return;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        // Always enters the personal map type with the stored map id, whatever type the territory
        // had.
        SLGMapLevel.EnterMapPos(PkgCS.eMapType.eMapTypePerson, _mapId,
        new GridCoord( _playerData.Pos.bPosX,_playerData.Pos.bPosY));
    }

    private void btnAddClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        if (_addCallBack != null)
            _addCallBack();
    }
}
