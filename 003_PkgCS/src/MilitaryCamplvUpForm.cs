/*
 * Drives the camp level-up popup. It binds NGUI widgets at fixed hierarchy paths, fills them from
 * the MilitaryCampData passed to SetCampInfo, and sends upgrade requests through MilitaryMgr.
 * SetCampInfo works out several things: the next level, whether the playground building is high
 * enough, whether a camp upgrade is already running (which shows a countdown panel with a free or
 * speed-up button), and the diamond prices for missing resources and for finishing instantly. The
 * click handlers read those cached flags and costs, so SetCampInfo must run before any click is
 * handled. While enabled, the form listens to MilitaryMgr's camp level-up event, and a static
 * Instance points at the live form between Awake and DoDestroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;

public class MilitaryCamplvUpForm : Form
{
    /// <summary>
    /// Widget references filled by DoRegisterItem from child paths of this form's GameObject; they
    /// are unset until Awake has run.
    /// </summary>
    private UIButton _btnLvUp;
    private UILabel _lblLvTime;
    private UIButton _btnLvUpNow;
    private UILabel _lblLvNowCost;
    private UIItemGrid _gridLimit;
    private Transform _slot_LvUpLimitSlot;
    private Transform _objCampLv;
    private UIButton _btnFree;
    private UIButton _btnAccCamp;
    private UILabel _lblCampLvTime;
    private UISprite _sprLvCamp;
    private Transform _bbjBuildLv;
    private UISprite _sprbuildState;
    private UILabel _lblNeedBuildLv;
    private UISprite _sprBuilding;
    private UILabel _lblDesc;
    private UILabel _lblLevel;
    private UILabel _lblName;
    private UIButton _btnClose;
    public UIButton btnLvUp { get { return _btnLvUp; } }
    public UILabel lblLvTime { get { return _lblLvTime; } }
    public UIButton btnLvUpNow { get { return _btnLvUpNow; } }
    public UILabel lblLvNowCost { get { return _lblLvNowCost; } }
    public UIItemGrid gridLimit { get { return _gridLimit; } }
    public Transform slot_LvUpLimitSlot { get { return _slot_LvUpLimitSlot; } }
    public Transform objCampLv { get { return _objCampLv; } }
    public UIButton btnFree { get { return _btnFree; } }
    public UIButton btnAccCamp { get { return _btnAccCamp; } }
    public UILabel lblCampLvTime { get { return _lblCampLvTime; } }
    public UISprite sprLvCamp { get { return _sprLvCamp; } }
    public Transform bbjBuildLv { get { return _bbjBuildLv; } }
    public UISprite sprbuildState { get { return _sprbuildState; } }
    public UILabel lblNeedBuildLv { get { return _lblNeedBuildLv; } }
    public UISprite sprBuilding { get { return _sprBuilding; } }
    public UILabel lblDesc { get { return _lblDesc; } }
    public UILabel lblLevel { get { return _lblLevel; } }
    public UILabel lblName { get { return _lblName; } }
    public UIButton btnClose { get { return _btnClose; } }

    /// <summary>
    /// Looks up each widget by its path under the form's root and hooks the five buttons to their
    /// click handlers, so every path string must match the prefab hierarchy.
    /// </summary>
    void DoRegisterItem()
    {
        this._btnLvUp = Util.Get<UIButton>(gameObject, "Sprite/out_btnLvUp");
        UIEventListener.Get(this._btnLvUp.gameObject).onClick = this.btnLvUpClick;

        this._lblLvTime = Util.Get<UILabel>(gameObject, "Sprite/out_btnLvUp/spr/Sprite/out_lblLvTime");

        this._btnLvUpNow = Util.Get<UIButton>(gameObject, "Sprite/out_btnLvUpNow");
        UIEventListener.Get(this._btnLvUpNow.gameObject).onClick = this.btnLvUpNowClick;

        this._lblLvNowCost = Util.Get<UILabel>(gameObject, "Sprite/out_btnLvUpNow/spr/Sprite/out_lblLvNowCost");

        this._gridLimit = Util.Get<UIItemGrid>(gameObject, "Sprite/list/scro/out_gridLimit");

        // This slot becomes the grid's item template in Awake; the countdown panel and the
        // building-level row below also sit under out_gridLimit.
        this._slot_LvUpLimitSlot = Util.Get<Transform>(gameObject, "Sprite/list/scro/out_gridLimit/out_slot_LvUpLimitSlot");

        this._objCampLv = Util.Get<Transform>(gameObject, "Sprite/list/scro/out_gridLimit/out_objCampLv");

        this._btnFree = Util.Get<UIButton>(gameObject, "Sprite/list/scro/out_gridLimit/out_objCampLv/out_btnFree");
        UIEventListener.Get(this._btnFree.gameObject).onClick = this.btnFreeClick;

        this._btnAccCamp = Util.Get<UIButton>(gameObject, "Sprite/list/scro/out_gridLimit/out_objCampLv/out_btnAccCamp");
        UIEventListener.Get(this._btnAccCamp.gameObject).onClick = this.btnAccCampClick;

        this._lblCampLvTime = Util.Get<UILabel>(gameObject, "Sprite/list/scro/out_gridLimit/out_objCampLv/out_lblCampLvTime");

        this._sprLvCamp = Util.Get<UISprite>(gameObject, "Sprite/list/scro/out_gridLimit/out_objCampLv/out_sprLvCamp");

        this._bbjBuildLv = Util.Get<Transform>(gameObject, "Sprite/list/scro/out_gridLimit/out_bbjBuildLv");

        this._sprbuildState = Util.Get<UISprite>(gameObject, "Sprite/list/scro/out_gridLimit/out_bbjBuildLv/out_sprbuildState");

        this._lblNeedBuildLv = Util.Get<UILabel>(gameObject, "Sprite/list/scro/out_gridLimit/out_bbjBuildLv/out_lblNeedBuildLv");

        this._sprBuilding = Util.Get<UISprite>(gameObject, "Sprite/list/scro/out_gridLimit/out_bbjBuildLv/out_sprBuilding");

        this._lblDesc = Util.Get<UILabel>(gameObject, "Sprite/out_lblDesc");

        this._lblLevel = Util.Get<UILabel>(gameObject, "Sprite/out_lblLevel");

        this._lblName = Util.Get<UILabel>(gameObject, "Sprite/out_lblName");

        this._btnClose = Util.Get<UIButton>(gameObject, "Sprite/out_btnClose");
        UIEventListener.Get(this._btnClose.gameObject).onClick = this.btnCloseClick;

    }

    /// <summary>
    /// True while a camp upgrade is running and its remaining time is within the VIP free window;
    /// written only in Awake and SetCampInfo, and read by btnLvUpClick to point the player at the
    /// free button instead.
    /// </summary>
    bool _bFree = false;
    public bool bFree
    {
        get { return _bFree; }
        private set { _bFree = value; }
    }

	//升级弹窗
    private List<UIItemData> _dataProvider = new List<UIItemData>();

#region MonoBehaviour Function
	/// <summary>
	/// _lvUpCost is the diamond price of the missing resources; _lvUpNowCost is that plus the
	/// diamond price of the upgrade time. _isDiamondEnough is recomputed in the click handlers just
	/// before a confirm path reads it.
	/// </summary>
	int _lvUpNowCost = 0;
    int _lvUpCost = 0;
    bool _isDiamondEnough = true;

	// Use this for initialization
	void Awake () 
    {
        // Widgets must be bound first, because the template setup below uses slot_LvUpLimitSlot
        // and gridLimit.
        DoRegisterItem();
        Instance = this;
        // Makes sure the template carries a LvUpLimitSlot component before the grid uses it as its
        // template.
        if(slot_LvUpLimitSlot.GetComponent<LvUpLimitSlot>()==null)
            slot_LvUpLimitSlot.gameObject.AddComponent<LvUpLimitSlot>();
        gridLimit.m_template = slot_LvUpLimitSlot.gameObject;
        // Free window in seconds for the player's current VIP level, read once when the form
        // wakes.
        _freeTime = (int)SingleObj<CityMgr>.Inst.CityConfig.astVipFreeTime[PlayerVipInfo.CurrentVipLv].dwFreeTime;
        bFree = false; ;
	}
    /// <summary>
    /// Clears the static Instance so it no longer points at a destroyed form.
    /// </summary>
    public override void DoDestroy()
    {
        Instance = null;
        base.DoDestroy();
    }
    private MilitaryCampData _campData;

    /// <summary>
    /// Subscribes only while enabled; DoDisable removes the same handler, so enable and disable
    /// must stay paired to avoid duplicate notifications.
    /// </summary>
    public override void DoEnable()
    {
        base.DoEnable();
        SingleObj<MilitaryMgr>.Inst.OnCampLvUpAction += OnCampLevelChange;
    }

    public override void DoDisable()
    {
        base.DoDisable();
        SingleObj<MilitaryMgr>.Inst.OnCampLvUpAction -= OnCampLevelChange;
    }

    /// <summary>
    /// Called by MilitaryMgr when a camp levels up. For the camp shown here, it stores the new
    /// level and rebuilds the view. For the camp whose upgrade countdown is shown, it rebuilds the
    /// view so the panel and free state refresh. Other camps are ignored.
    /// </summary>
    private void OnCampLevelChange(ushort campId, ushort level)
    {
        if (_campData.CampId == campId)
        {
            _campData.CampLevel = level;
            SetCampInfo(_campData);
        }
        else if (_currentLvupCampId == campId)
        {
            SetCampInfo(_campData);
        }
    }

    /// <summary>
    /// Server-second time at which the running camp upgrade ends; TimeCountDown counts down to it.
    /// </summary>
    long _campLvUpEndTime;
    //是否满足建筑等级
    bool _buildLevelEnough = false;
    /// <summary>
    /// Set while any camp upgrade is running, which blocks a normal level-up; _currentLvupCampId
    /// holds that camp's id, or 0 when none is running.
    /// </summary>
    bool _haveCampLvup = false;
    private BuildInfo _buildInfo;
    private ushort _nextLevel;

    /// <summary>
    /// Per-resource shortfalls passed to ResMsgBoxForm; reset to 0 whenever SetCampInfo finds
    /// upgrade config for the next level.
    /// </summary>
    private int _lackMoney;
    private int _lackWood;
    private int _lackIron;
    private int _lackCystal;
    private int _lackFood;
    private ushort _currentLvupCampId;
    private int _freeTime;
    /// <summary>
    /// Rebuilds the whole view for campData and recomputes every value the click handlers read.
    /// Passing null stores null and returns early, leaving the widgets as they were.
    /// </summary>
    public void SetCampInfo(MilitaryCampData campData)
    {
        _campData = campData;

        if (_campData == null)
            return;

        lblName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(_campData.config.szName));
        lblLevel.text = "Lv." + _campData.CampLevel;
        lblDesc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(_campData.config.szDesc));
        // A camp at level 4 targets level 5, and the playground building must then be at least
        // level 5 for _buildLevelEnough to be true.
        _nextLevel = (ushort)(_campData.CampLevel + 1);

        _buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_PLAYGROUND);
        lblNeedBuildLv.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(string.Format("{0}等级{1}级", _buildInfo.Name, _nextLevel));
        SetSprState(sprbuildState, _buildInfo.Level >= _nextLevel);
        _buildLevelEnough = _buildInfo.Level >= _nextLevel;

        MilitaryCampUpgradeData lvData = SingleObj<MilitaryMgr>.Inst.GetUpgradeCampInfo();
        // Stops any countdown from an earlier call so that at most one runs; stopping by name
        // matches the coroutine because it is also started by name below.
        StopCoroutine("TimeCountDown");
        // An upgrade counts as running only if its end time is still ahead of server time; an
        // expired record takes the else branch and hides the panel.
        if (lvData != null && lvData.UpgradeEndTime > HeartBeat.Instance.CurrentServerSec)
        {
            int leftTime = (int)(lvData.UpgradeEndTime - HeartBeat.Instance.CurrentServerSec);
            _currentLvupCampId = lvData.CampId;
            _haveCampLvup = true;
            _campLvUpEndTime = (long)lvData.UpgradeEndTime;
            RESINFO.MilitaryCampConfig config = ResDataSingleton<MilitaryDataMgr>.Instance().GetMilitaryCampConfigId(lvData.CampId);
            if (config != null)
            {
                sprLvCamp.spriteName = StringUtility.UTF8BytesToString(config.szIcon);
            }
            // With 300 seconds left and a 600-second free window, the free button shows instead of
            // the speed-up button.
            if (leftTime <= _freeTime)
            {
                bFree = true;
                btnFree.gameObject.SetActive(true);
                btnAccCamp.gameObject.SetActive(false);
            }
            else
            {
                bFree = false;
                btnFree.gameObject.SetActive(false);
                btnAccCamp.gameObject.SetActive(true);
            }
            objCampLv.gameObject.SetActive(true);
            StartCoroutine("TimeCountDown");
        }
        else
        {
            _currentLvupCampId = 0;
            bFree = false;
            _haveCampLvup = false;
            objCampLv.gameObject.SetActive(false);
        }

        //本地数据清空
        _dataProvider.Clear();

        //Data
        RESINFO.MilitaryCampUpgradeConfig data = ResDataSingleton<MilitaryDataMgr>.Instance().GetMilitaryCampUpgradeConfigIdAndLevel(_campData.CampId, _nextLevel);
        // Without config for the next level, the costs, shortfalls and labels keep their previous
        // values, and the grid receives an empty list.
        if (data != null)
        {
            //clear record
            _lvUpCost = 0;
            _lackWood = 0;
            _lackMoney = 0;
            _lackIron = 0;
            _lackCystal = 0;
            _lackFood = 0;

            // The instant price starts as upgrade seconds times the diamond ratio, rounded up: 100
            // seconds at 0.25 gives 25.
            _lvUpNowCost = Mathf.CeilToInt(data.dwUpgradeTime * SingleObj<CityMgr>.Inst.CityConfig.fRatioDiamond);
            for (int i = 0; i < data.wCostResNum; i++)
            {
                // tItemData.Count is treated as the required amount of this resource, and
                // GetHaveItemNum as what the player holds.
                ItemData tItemData = (ItemData)SingleObj<ItemMgr>.Inst.GetBaseItemData((PkgCS.ITEM_TYPE)data.astResDatas[i].bResType, 0, (uint)data.astResDatas[i].iResNum);
                uint iCount = tItemData.GetHaveItemNum();
                // Only a shortfall adds to the cost; holding more than needed contributes nothing.
                if (iCount < tItemData.Count)
                {
                    // Count and iCount are unsigned, so the difference is taken only after the
                    // check above guarantees it is positive.
                    int lackCount = (int)(tItemData.Count - iCount);
                    switch ((PkgCS.ITEM_TYPE)data.astResDatas[i].bResType)
                    {
                        case PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                            _lackMoney = lackCount;
                            break;
                        case PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD:
                            _lackWood = lackCount;
                            break;
                        case PkgCS.ITEM_TYPE.ITEM_TYPE_IRON:
                            _lackIron = lackCount;
                            break;
                        case PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                            _lackCystal = lackCount;
                            break;
                        case PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN:
                            _lackFood = lackCount;
                            break;
                        // This type has no shortfall field, but its diamond price is still added
                        // below.
                        case PkgCS.ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT:
                            break;
                    }

                    // Each shortfall is priced on its own and rounded to the nearest diamond:
                    // lacking 150 wood at a rate of 0.1 adds 15.
                    _lvUpCost += Mathf.RoundToInt((tItemData.Count - iCount) * tItemData.GetToDiamondRate());
                }
                _dataProvider.Add(tItemData);
            }

            // Finishing instantly pays for both the upgrade time and the missing resources.
            _lvUpNowCost += _lvUpCost;

            lblLvTime.text = Util.GetTime((int)data.dwUpgradeTime);
            lblLvNowCost.text = _lvUpNowCost.ToString();
        }

        // Hands the rebuilt list to the grid, even when no config was found.
        gridLimit.DataProvider = this._dataProvider;
    }

    /// <summary>
    /// Updates the countdown label once a second from server time. At zero or below, it hides the
    /// panel, requests a grid reposition and ends. Inside the free window, it calls Dirty on every
    /// tick until SetCampInfo sets bFree.
    /// </summary>
    IEnumerator TimeCountDown()
    {
        while (true)
        {
            int leftTime = (int)(_campLvUpEndTime - (long)HeartBeat.Instance.CurrentServerSec);
            lblCampLvTime.text = Util.GetTime(leftTime);
            if (leftTime <= 0)
            {
                objCampLv.gameObject.SetActive(false);
                gridLimit.repositionNow = true;
                break;
            }
            else if(leftTime<=_freeTime)
            {
                if (!bFree)
                {
                    Dirty();
                }
            }
            yield return new WaitForSeconds(1f);
        }
    }
    #endregion

    /// <summary>
    /// Shows one of two atlas sprites for met or unmet, then resizes the widget to that sprite's
    /// native size; the resize is skipped when the atlas lacks the sprite.
    /// </summary>
    void SetSprState(UISprite sprite, bool enable)
    {
        sprite.spriteName = enable ? "interface_021_yuren" : "interface_021_xukong";
        if (sprite.GetAtlasSprite() != null)
        {
            sprite.width = sprite.GetAtlasSprite().width;
            sprite.height = sprite.GetAtlasSprite().height;
        }
    }

    //快速完成升级
    void OnLvUpImdRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        // Reply to the instant level-up. On iRet 0, the form is popped before MilitaryMgr applies
        // the new level. A failed result or null message does nothing.
        if (result == CSMsgResult.Success && msg != null)
        {
            PkgCS.CSBuildingOperationRes res = msg.stBody.stCSBuildingOperationRes;
            if (res.iRet == 0)
            {
                FormManager.Instance().PopForm();
                SingleObj<MilitaryMgr>.Inst.OnCampLevelUpImd(_campData.CampId);
                SoundManager.Instance().PlayAudioEffect("common_hero_upgrade");
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox("升级失败", null);
            }
        }
    }
    /// <summary>
    /// Shows a cancel/confirm box in which only confirm acts. The diamond check reads
    /// _isDiamondEnough as the caller set it before this call, not at the moment confirm is
    /// pressed.
    /// </summary>
    void OnConfirmToLvup(PkgCS.BUILDING_OP_DEF type, string msg, CSMsgDelegate callBack)
    {
        MessageBoxManager.Instance.PopMsgBox("", msg,
            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"),
            (box) =>
            {
                if (_isDiamondEnough)
                {
                    SoundManager.Instance().PlayAudioEffect("common_lose_diamond");
                    SingleObj<MilitaryMgr>.Inst.RequestMilitaryAction(_campData.CampId, type, callBack);
                }
                else
                {
                    SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
                    FloatingTipManager.Instance.PopMsgBox("钻石不足", null);
                }
            });

    }
    /// <summary>
    /// Reply to the timed level-up; on iRet 0 it closes the form and passes the camp id to
    /// MilitaryMgr.CampLvUpByTime.
    /// </summary>
    void OnLvUpRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result == CSMsgResult.Success && msg != null)
        {
            PkgCS.CSBuildingOperationRes res = msg.stBody.stCSBuildingOperationRes;
            if (res.iRet == 0)
            {
                FormManager.Instance().PopForm();
                SingleObj<MilitaryMgr>.Inst.CampLvUpByTime(_campData.CampId);
            }
            else
            {
                FloatingTipManager.Instance.PopMsgBox("升级失败", null);
            }
        }
    }

    #region UI
    /// <summary>
    /// Checks run in this order: a login id must exist; a pending free finish shakes the free
    /// button instead; the building level must suffice; no camp may be upgrading; missing resources
    /// go through ResMsgBoxForm. Only with nothing missing is the level-up sent directly.
    /// </summary>
    void btnLvUpClick(GameObject button)
    {
        if (string.IsNullOrEmpty(SSNetwork.Instance().LoginOpenID)) return;

        if (bFree)
        {
            ShakeBtn(btnFree.gameObject);
            return;
        }

        if (!_buildLevelEnough)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(string.Format("需要{0}等级{1}级", _buildInfo.Name, _nextLevel)), null);
            return;
        }

        if (_haveCampLvup)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("有其他营地在升级，不能进行此操作"), null);
            return;
        }

        if (_lvUpCost>0)
        {
            _isDiamondEnough = _lvUpCost <= Singleton<PlayerGameInfo>.Instance().Diamond.Value;
            string msg = string.Format("你的资源不足以升级该营地，花费[465AE1]{0}钻石[-]可以补齐资源，是否确认这样做？\n缺少以下资源:", _lvUpCost);

            // Confirming in this box calls ConfirmLvupImd.
            FormManager.Instance().PushForm("ResMsgBoxForm");
            ResMsgBoxForm.Instance.ShowMsg(msg, _lackWood, _lackIron, _lackCystal, _lackMoney, _lackFood);
            ResMsgBoxForm.Instance.SetCallBack(null, ConfirmLvupImd);
            return;
        }

        SingleObj<MilitaryMgr>.Inst.RequestMilitaryAction(_campData.CampId, PkgCS.BUILDING_OP_DEF.BUILDING_OP_CAMPSITE_LVUP, OnLvUpRes);
    }

    /// <summary>
    /// Confirm callback of the resource box; sends the same timed level-up request as the direct
    /// path in btnLvUpClick.
    /// </summary>
    private void ConfirmLvupImd()
    {
        SingleObj<MilitaryMgr>.Inst.RequestMilitaryAction(_campData.CampId, PkgCS.BUILDING_OP_DEF.BUILDING_OP_CAMPSITE_LVUP, OnLvUpRes);
    }
    /// <summary>
    /// Stops any running tween and resets rotation and scale first, so repeated taps restart the
    /// shake from rest instead of stacking on a shaken pose.
    /// </summary>
    void ShakeBtn(GameObject btn)
    {
        if (null == btn)
        {
            return;
        }

        iTween.Stop(btn);
        btn.transform.localRotation = Quaternion.identity;
        btn.transform.localScale = Vector3.one;
        iTween.ShakeScale(btn, new Vector3(0.3f, 0.3f, 1), 0.8f);
        iTween.ShakeRotation(btn, new Vector3(0, 0, 10), 0.8f);
    }

    /// <summary>
    /// Unlike btnLvUpClick, this skips the login, free and running-upgrade checks. With a positive
    /// cost it asks for confirmation; with zero cost it sends the request at once.
    /// </summary>
    void btnLvUpNowClick(GameObject button)
    {
        if (!_buildLevelEnough)
        {
            SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(string.Format("需要{0}等级{1}级", _buildInfo.Name, _nextLevel)), null);
            return;
        }

        SoundManager.Instance().PlayAudioEffect("common_button");

        if (_lvUpNowCost>0)
        {
            _isDiamondEnough = _lvUpNowCost <= Singleton<PlayerGameInfo>.Instance().Diamond.Value;
            OnConfirmToLvup(PkgCS.BUILDING_OP_DEF.BUILDING_OP_CAMPSITE_IMMD_LVUP, string.Format("立即完成升级，需要花费[465AE1]{0}钻石[-]，是否确认？", _lvUpNowCost), OnLvUpImdRes);

            return;
        }

        SingleObj<MilitaryMgr>.Inst.RequestMilitaryAction(_campData.CampId, PkgCS.BUILDING_OP_DEF.BUILDING_OP_CAMPSITE_IMMD_LVUP, OnLvUpImdRes);
    }

    void btnCloseClick(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_back");
        FormManager.Instance().PopForm();
    }

    /// <summary>
    /// Speeds up whichever camp is currently upgrading, which need not be the camp shown.
    /// </summary>
    void btnAccCampClick(GameObject button)
    {
        SoundManager.Instance().PlayAudioEffect("common_button");
        SingleObj<MilitaryMgr>.Inst.RequestCurrentLvupNow();
    }

    /// <summary>
    /// Free finish for the running upgrade; the button is visible only while bFree is true.
    /// </summary>
    void btnFreeClick(GameObject button)
    {
        SingleObj<MilitaryMgr>.Inst.CampsiteFree();
    }
    #endregion

    /// <summary>
    /// Set in Awake and cleared in DoDestroy; if two forms were alive, the later Awake would win.
    /// </summary>
    static MilitaryCamplvUpForm _instance;
    public static MilitaryCamplvUpForm Instance
    {
        get { return _instance; }
        private set { _instance = value; }
    }
}
