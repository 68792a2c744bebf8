/*
 * Shows one PvP study map at a time, lets the player page through the map list, and lets them set
 * the shown map as their defend or combat map. Awake looks up the widgets, sets the two grid
 * templates and hides every map preview. OnOpen loads the war-college building and the map list,
 * fetches the player's PvP data first if either team is missing, then Init opens on the combat
 * map. _selectIndex is the shared selection: SetShowMapId and the left and right buttons change
 * it, and OnRefreshMyMap redraws everything from it. RefreshPvpMsg compares the shown map with the
 * player's defend and combat map ids to set the lock, the buttons and the status text.
 */
#region

using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using PkgCS;
using RESINFO;
using UnityEngine;

#endregion

/// <summary>
///     地图详细信息界面
/// </summary>
public class MapDetailForm : Form
{
    /// <summary>
    /// Map list from PvpDotaDataMgr, filled in OnOpen before Init or any refresh indexes it with
    /// _selectIndex.
    /// </summary>
    private List<ResStudyMap> _mapCofig;
    /// <summary>
    /// Index into _mapCofig of the shown map; the left and right handlers wrap it so it stays
    /// within 0 to Count-1.
    /// </summary>
    private int _selectIndex;
    /// <summary>
    /// War-college building info; RefreshPvpMsg passes it to GetMapIsEnabel to decide whether the
    /// shown map is unlocked.
    /// </summary>
    private BuildInfo _buildInfo;

    /// <summary>
    /// Reused list: RefreshMonsterInfos clears and refills it for each map before it is assigned to
    /// monsterGrid.DataProvider.
    /// </summary>
    private readonly List<UIItemData> _mMapMonsters = new List<UIItemData>();

    /// <summary>
    /// Reused list of MapAtbInfo entries, cleared and refilled by RefreshMapAtbInfos and then
    /// handed to proGrid.
    /// </summary>
    private readonly List<UIItemData> _mMapPros = new List<UIItemData>();

    #region 变量声明

    private UIButton _btnSetDef;

    public UIButton btnSetDef
    {
        get { return _btnSetDef; }
    }

    private UIButton _btnSetAtk;

    public UIButton btnSetAtk
    {
        get { return _btnSetAtk; }
    }

    private UILabel _lblMapStatus;

    public UILabel lblMapStatus
    {
        get { return _lblMapStatus; }
    }

    private UILabel _lblTime;

    public UILabel lblTime
    {
        get { return _lblTime; }
    }

    private UIButton _btnRight;

    public UIButton btnRight
    {
        get { return _btnRight; }
    }

    private UIButton _btnLeft;

    public UIButton btnLeft
    {
        get { return _btnLeft; }
    }

    private Transform _objMaps;

    public Transform objMaps
    {
        get { return _objMaps; }
    }

    private UIItemGrid _monsterGrid;

    public UIItemGrid monsterGrid
    {
        get { return _monsterGrid; }
    }

    private UISprite _ignore_monsterSlot;

    public UISprite ignore_monsterSlot
    {
        get { return _ignore_monsterSlot; }
    }

    private UILabel _lblPro;

    public UILabel lblPro
    {
        get { return _lblPro; }
    }

    private UILabel _atkValue;

    public UILabel atkValue
    {
        get { return _atkValue; }
    }

    private UIItemGrid _proGrid;

    public UIItemGrid proGrid
    {
        get { return _proGrid; }
    }

    private Transform _ignore_mapatbInfo;

    public Transform ignore_mapatbInfo
    {
        get { return _ignore_mapatbInfo; }
    }

    private UILabel _lblName;

    public UILabel lblName
    {
        get { return _lblName; }
    }

    private UISprite _sprLock;

    public UISprite sprLock
    {
        get { return _sprLock; }
    }

    private UILabel _lblUnlock;

    public UILabel lblUnlock
    {
        get { return _lblUnlock; }
    }

    private UILabel _lblTitle;

    public UILabel lblTitle
    {
        get { return _lblTitle; }
    }

    private UIButton _btnClose;

    public UIButton btnClose
    {
        get { return _btnClose; }
    }

    /// <summary>
    /// Finds each widget by its path under this form's game object and hooks the click handlers of
    /// the five buttons. It must run before anything reads the widget properties, which is why
    /// Awake calls it first.
    /// </summary>
    void DoRegisterItem()
    {
        _btnSetDef = Util.Get<UIButton>(this.gameObject, "out_btnSetDef");
        UIEventListener.Get(_btnSetDef.gameObject).onClick = btnSetDefClick;
        _btnSetAtk = Util.Get<UIButton>(this.gameObject, "out_btnSetAtk");
        UIEventListener.Get(_btnSetAtk.gameObject).onClick = btnSetAtkClick;
        _lblMapStatus = Util.Get<UILabel>(this.gameObject, "Center/out_lblMapStatus");
        _lblTime = Util.Get<UILabel>(this.gameObject, "Center/out_lblTime");
        _btnRight = Util.Get<UIButton>(this.gameObject, "Center/out_btnRight");
        UIEventListener.Get(_btnRight.gameObject).onClick = btnRightClick;
        _btnLeft = Util.Get<UIButton>(this.gameObject, "Center/out_btnLeft");
        UIEventListener.Get(_btnLeft.gameObject).onClick = btnLeftClick;
        _objMaps = Util.Get<Transform>(this.gameObject, "Center/Map/out_objMaps");
        _monsterGrid = Util.Get<UIItemGrid>(this.gameObject, "Center/Map/out_monsterGrid");
        // This slot sits inside the monster grid and Awake makes it the grid's template.
        _ignore_monsterSlot = Util.Get<UISprite>(this.gameObject, "Center/Map/out_monsterGrid/out_ignore_monsterSlot");
        _lblPro = Util.Get<UILabel>(this.gameObject, "Center/Map/info/out_lblPro");
        _atkValue = Util.Get<UILabel>(this.gameObject, "Center/Map/info/out_atkValue");
        _proGrid = Util.Get<UIItemGrid>(this.gameObject, "Center/Map/info/out_proGrid");
        _ignore_mapatbInfo =
            Util.Get<Transform>(this.gameObject, "Center/Map/info/out_proGrid/out_ignore_mapatbInfo");
        _lblName = Util.Get<UILabel>(this.gameObject, "Center/Map/title/out_lblName");
        _sprLock = Util.Get<UISprite>(this.gameObject, "Center/Map/out_sprLock");
        _lblUnlock = Util.Get<UILabel>(this.gameObject, "Center/Map/out_sprLock/out_lblUnlock");
        _lblTitle = Util.Get<UILabel>(this.gameObject, "obj_title/out_lblTitle");
        _btnClose = Util.Get<UIButton>(this.gameObject, "out_btnClose");
        UIEventListener.Get(_btnClose.gameObject).onClick = btnCloseClick;
    }

    #endregion

    /// <summary>
    /// The child of _objMaps that is currently active; ShowMapInfo compares its name with the next
    /// map id to avoid switching to the same preview.
    /// </summary>
    private Transform _traCurrentShowMap;
    /// <summary>
    /// Set in Awake and cleared in DoDestroy, so Instance is null once the form is destroyed.
    /// </summary>
    private static MapDetailForm _Instance;

    public static MapDetailForm Instance
    {
        get { return _Instance; }
        private set { _Instance = value; }
    }

    void Awake()
    {
        DoRegisterItem();
        Instance = this;

        // The grid clones this template for each entry, so the slot component is added here if the
        // template lacks one.
        proGrid.m_template = ignore_mapatbInfo.gameObject;
        if (proGrid.m_template.GetComponent<MapAtbSlot>() == null)
            proGrid.m_template.AddComponent<MapAtbSlot>();

        monsterGrid.m_template = ignore_monsterSlot.gameObject;
        if (monsterGrid.m_template.GetComponent<MonsterSlot>() == null)
            monsterGrid.m_template.AddComponent<MonsterSlot>();

        // Every preview starts hidden, and ShowMapInfo hides the previous one before activating
        // the next, so at most one preview is visible.
        for (int i = 0; i < _objMaps.childCount; i++)
        {
            _objMaps.GetChild(i).gameObject.SetActive(false);
        }
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        _buildInfo = SingleObj<CityMgr>.Inst.GetBuildInfo(BUILDING_TYPE_DEF.BUILDING_TYPE_WARCOLLEGE);
        _mapCofig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetResStudyMaps();

        // When either team is missing, the PvP data is requested and Init runs as its callback, so
        // Init reads MyPvpMapIdCombat only after that data exists.
        if (ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamDefend == null ||
            ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpTeamCombat == null)
        {
            ResDataSingleton<PvpDotaDataMgr>.Instance().RequestMyPvpMsg(Init, true);
        }
        else
        {
            Init();
        }
    }


    /// <summary>
    ///     按地图Id显示地图信息
    /// </summary>
    public void ShowById(uint ShowId)
    {
        // An id of 0 is treated as map 1. SetShowMapId already redraws the map; RefreshPvpMsg then
        // runs again for the selected config.
        SetShowMapId(ShowId == 0 ? 1 : ShowId);
        ResStudyMap mapConfig = _mapCofig[_selectIndex];
        if (mapConfig == null) return;
        RefreshPvpMsg(mapConfig);
    }

    private void Init()
    {
        // Opens on the player's combat map. For example, if MyPvpMapIdCombat is 0, SetShowMapId(1)
        // selects the config with dwID 1, or index 0 if no config has that id.
        uint mapId = ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdCombat;
        SetShowMapId(mapId == 0 ? 1 : mapId);
        ResStudyMap mapConfig = _mapCofig[_selectIndex];
        if (mapConfig == null) return;
        RefreshPvpMsg(mapConfig);
    }

    /// <summary>
    /// Returns the position of the first config whose dwID matches. With no match it returns 0,
    /// the first index.
    /// </summary>
    private int GetMapConfigIndex(uint mapId)
    {
        // TakeWhile counts the configs before the first match. With dwIDs [1, 2, 3] and mapId 3 it
        // counts 2. With mapId 9 the count is 3, which equals Count, so the next line returns 0.
        int index = _mapCofig.TakeWhile(config => config.dwID != mapId).Count();
        return index < _mapCofig.Count ? index : 0;
    }

    protected override void Update()
    {
        base.Update();
        // Escape closes the form through the same handler as the close button.
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(this.GetFormType()))
        {
            btnCloseClick(null);
        }
    }

    /// <summary>
    /// Redraws the whole view for _selectIndex in this order: the preview, the lock and status, the
    /// texts, and then each grid. Each grid's list is refilled before it is assigned as that grid's
    /// DataProvider.
    /// </summary>
    private void OnRefreshMyMap()
    {
        ResStudyMap mapConfig = _mapCofig[_selectIndex];
        if (mapConfig == null) return;

        ShowMapInfo(mapConfig);
        RefreshPvpMsg(mapConfig);

        // The name and description come from the map resource found by wMapID, while the player's
        // defend and combat choices are matched against dwID.
        ResDotaPvPMapConfig conf = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapConfigById(mapConfig.wMapID);
        lblName.text =
            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(conf.szDescription));
        lblPro.text = lblName.text + " " + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("属性");
        // dwPassTime is put into the localized pattern for seconds.
        lblTime.text =
            string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("{0}秒"), mapConfig.dwPassTime);
        atkValue.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("战斗力 ") +
                        mapConfig.dwFightScore;
        RefreshMapAtbInfos(mapConfig.wMapID);
        proGrid.DataProvider = _mMapPros;
        RefreshMonsterInfos(mapConfig.wMapID);
        monsterGrid.DataProvider = _mMapMonsters;
    }

    /// <summary>
    /// Shows the lock overlay with its required study-map level when the map is not enabled for the
    /// building. Each set button is enabled only when the map is unlocked and is not already in
    /// that role. The status line then names the role or roles this map holds.
    /// </summary>
    private void RefreshPvpMsg(ResStudyMap mapConfig)
    {
        bool mapIsEnabel = ResDataSingleton<PvpDotaDataMgr>.Instance().GetMapIsEnabel(_buildInfo, mapConfig);
        _sprLock.gameObject.SetActive(!mapIsEnabel);
        if (!mapIsEnabel)
        {
            lblUnlock.text =
                string.Format(
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("竞技测绘所{0}级解锁"),
                    mapConfig.bStudyMapLevel);
        }

        // A defend id of 0 counts as map 1, the same default Init uses for the combat id.
        uint defId = (ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdDefend > 0
            ? ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdDefend
            : 1);
        bool isDefMap = mapConfig.dwID == defId;
        uint combatId = (ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdCombat > 0
            ? ResDataSingleton<PvpDotaDataMgr>.Instance().MyPvpMapIdCombat
            : 1);
        bool isCombatMap = mapConfig.dwID == combatId;
        // Example: for a map with dwID 1, a defend id of 0 (taken as 1) and a combat id of 3,
        // isDefMap is true and isCombatMap is false. The defend button is disabled, the attack
        // button follows the unlock state, and the status names the defend role.
        Util.ButtonEnable(_btnSetAtk, isCombatMap ? false : mapIsEnabel);
        Util.ButtonEnable(_btnSetDef, isDefMap ? false : mapIsEnabel);
        // The same map holds both roles, so a single combined status string is shown.
        if (isDefMap && isCombatMap)
        {
            lblMapStatus.text =
                ResDataSingleton<MultiLangDataManager>.Instance()
                    .GetLangString("当前[01abff]防守/进攻[-]地图");
        }
        else if (isDefMap || isCombatMap)
        {
            lblMapStatus.text =
                string.Format(
                    ResDataSingleton<MultiLangDataManager>.Instance()
                        .GetLangString("当前[01abff]{0}[-]地图"),
                    ResDataSingleton<MultiLangDataManager>.Instance()
                        .GetLangString(isDefMap ? "防守" : "进攻"));
        }
        else
        {
            lblMapStatus.text = "";
        }
    }


    /// <summary>
    ///     显示地图信息
    /// </summary>
    /// <param name="mapConfig"></param>
    private void ShowMapInfo(ResStudyMap mapConfig)
    {
        // Preview children are named by wMapID. If the requested preview is already showing,
        // nothing changes. Otherwise the old one is hidden, and if no child matches, no preview is
        // shown and _traCurrentShowMap becomes null.
        if (_traCurrentShowMap != null)
        {
            if (_traCurrentShowMap.name.Equals(mapConfig.wMapID.ToString()))
                return;
            _traCurrentShowMap.gameObject.SetActive(false);
        }
        _traCurrentShowMap = _objMaps.FindChild(mapConfig.wMapID.ToString());
        if (_traCurrentShowMap != null)
        {
            _traCurrentShowMap.gameObject.SetActive(true);
        }
    }

    public override void DoDestroy()
    {
        // Clears the static reference before the base teardown runs.
        Instance = null;
        base.DoDestroy();
    }

    public void SetShowMapId(uint mapId)
    {
        // Goes through GetMapConfigIndex, so an id that is not in the list selects the first
        // map.
        _selectIndex = GetMapConfigIndex(mapId);
        OnRefreshMyMap();
    }

    /// <summary>
    ///     显示地图怪物有哪些
    /// </summary>
    /// <param name="mapId"></param>
    private void RefreshMonsterInfos(int mapId)
    {
        // The list is cleared first, so a map without a monster config ends up with an empty grid.
        _mMapMonsters.Clear();
        //获取这个地图的怪物信息
        PvpMapMonsterConfig cofig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetPvpMapMonsterConfigById(mapId);
        if (cofig == null)
            return;
        // Reads the first iMonsternum entries of astMonsterAtb and converts each byte string to
        // text.
        for (int j = 0; j < cofig.iMonsternum; j++)
        {
            Monsterdata mo = new Monsterdata();
            mo.szfarme = (StringUtility.UTF8BytesToString(cofig.astMonsterAtb[j].szFrame));
            // szHead is stored in szname, which MonsterSlot uses as the icon sprite name.
            mo.szname = ((StringUtility.UTF8BytesToString(cofig.astMonsterAtb[j].szHead)));
            mo.decs = ((StringUtility.UTF8BytesToString(cofig.astMonsterAtb[j].szDecs)));
            _mMapMonsters.Add(mo);
        }
    }


    /// <summary>
    ///     显示地图操作有哪些
    /// </summary>
    /// <param name="mapId"></param>
    private void RefreshMapAtbInfos(int mapId)
    {
        // Cleared first, so a map without an attribute config leaves the attribute grid empty.
        _mMapPros.Clear();
        //获取这个地图的属性
        PvpMapAttrConfig cofig = ResDataSingleton<PvpDotaDataMgr>.Instance().GetPvpMapAttrConfigById(mapId);
        if (cofig == null)
            return;
        // Copies the first bMapAttrCount buffs into MapAttr values, each one wrapped in a
        // MapAtbInfo for the grid.
        for (int j = 0; j < cofig.bMapAttrCount; j++)
        {
            MapAttr attr = new MapAttr
                           {
                               iFire = cofig.astMapBuff[j].iFire,
                               iId = cofig.astMapBuff[j].iId,
                               iLv = cofig.astMapBuff[j].iLv,
                               szDecs = cofig.astMapBuff[j].szDecs,
                               szIcon = cofig.astMapBuff[j].szIcon,
                               szNum = cofig.astMapBuff[j].szNum
                           };
            MapAtbInfo mAtb = new MapAtbInfo();
            mAtb.mapinfo = attr;
            _mMapPros.Add(mAtb);
        }
    }

    /// <summary>
    ///     1. 根据大世界类型，发送dota 操作请求 根据班级类型设置对应地图
    /// 2. 返回消息 刷新地图信息数据 UI
    /// </summary>
    private void SetMapIdByType(PvpDotaMapType type)
    {
        // Sends the selected map's dwID for the given role. The callback shows a success tip and
        // reruns RefreshPvpMsg with the config captured when the button was clicked.
        ResStudyMap myMapConfig = _mapCofig[_selectIndex];
        if (myMapConfig == null) return;
        ResDataSingleton<PvpDotaDataMgr>.Instance()
            .RequsesSetTeamDatas(type, myMapConfig.dwID, () =>
                                                         {
                                                             FloatingTipManager.Instance.PopMsgBox(
                                                                 ResDataSingleton<MultiLangDataManager>.Instance()
                                                                     .GetLangString("设置成功"));
                                                             RefreshPvpMsg(myMapConfig);
                                                         });
    }

    #region 事件处理

    private void btnSetDefClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        SetMapIdByType(PvpDotaMapType.map_defend);
    }

    private void btnSetAtkClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

        SetMapIdByType(PvpDotaMapType.map_combat);
    }


    private void btnRightClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("map_chapter");

        // Wraps forward. With 4 maps, index 3 goes to 4 and is reset to 0.
        _selectIndex++;
        if (_selectIndex >= _mapCofig.Count)
            _selectIndex = 0;
        OnRefreshMyMap();
    }

    private void btnLeftClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("map_chapter");

        // Wraps backward from 0 to the last index, Count - 1.
        _selectIndex--;
        if (_selectIndex < 0)
            _selectIndex = _mapCofig.Count - 1;
        OnRefreshMyMap();
    }

    void ignore_monsterSlotClick(GameObject button)
    {
    }

    void btnCloseClick(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

        // Closes this form by popping it from the form stack.
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    #endregion
}
