/*
 * Runs the alliance world map level and its server traffic. GetWorldMapData asks the server for a
 * map, and the reply goes to EnterSLGMap. EnterSLGMap builds the static slgMapData and loads the
 * map scene. The constructor then sets Instance, and InitFSM builds the grid, collider and camera
 * on top of that data. Static notification handlers update the shared slgMapData and forward to
 * Instance for camera and form work, so each one first checks that both exist. The exit flow runs
 * from DoExistMap through confirmation boxes and exit requests, and ends either by loading the
 * exit map or by returning to the main city scene.
 */
using LuaFramework;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using Assets.Scripts.Info;
using GameRes.Common;
using PkgCS;
using UnityEngine;

public class SLGMapLevel : BaseLevel
{
    /// <summary>
    /// Set by the constructor and cleared by EnterSLGMap before a scene load; static handlers read
    /// it to reach the live level.
    /// </summary>
    public static SLGMapLevel Instance = null;
    /// <summary>
    /// Shared map state built by EnterSLGMap from the server reply; it outlives the level object
    /// and is reset before it is replaced.
    /// </summary>
    public static SLGMapData slgMapData;
    public static eMapType nowMapType;
    private static string[] controlNames = new string[] { "Center", "Left", "Right" };
    /// <summary>
    /// Grid to focus on after the next map load; GetWorldMapData stores it and InitCameraPos reads
    /// it.
    /// </summary>
    public static GridCoord _defualtGrid = null;
    public static int cnt = 1;
    public GridMap gridMap = null;
    BoxCollider gridMapBox;
    public DungeonCameraOrthGrid dungeonCamera
    {
        get { return _dungeonCamera; }
    }
    DungeonCameraOrthGrid _dungeonCamera;
    public static uint NowMapUid;
    public static PosData NowMapPos;
    SLGMapForm _slgMapForm = null;
    /// <summary>
    /// Sent as the move type whenever MoveCityReqNew has a destination.
    /// </summary>
    public ePosType moveCityType = ePosType.ePosTypeFixedByItem;
    /// <summary>
    /// Server second of the latest troop update, written by RefreshTroopData.
    /// </summary>
    long pretroopmsg;
    public SLGMapForm slgMapForm
    {
        set { _slgMapForm = value; }
        get { return _slgMapForm; }
    }
    /// <summary>
    /// Runs when the map scene loads, after EnterSLGMap has prepared slgMapData, so handlers that
    /// need Instance work again from here on.
    /// </summary>
    public SLGMapLevel()
        : base(0)
    {
        Instance = this;
        this.gridMap = Util.CreateUObj<GridMap>();
    }

    /// <summary>
    /// Subscriptions here must mirror UnRegisterEvent, or the static GangInfo delegates keep this
    /// level alive after it is left. The apply list is requested only when the player has both a
    /// gang and a nonzero title.
    /// </summary>
    protected override void RegisterEvent()
    {
        GangInfo.PackRefreshDelegate += OnRefreshGang;
        GangInfo.CheckMyGangDetailDelegate += OnCheckMyGang;
        GangInfo.RefreshNewApplicantsDelegate += OnCheckMyGangApplyList;
        if (GangInfo.GangId != 0 && GangInfo.GangTitle != 0)
            GangInfo.RequestGangApplyList();
    }
    protected override void UnRegisterEvent()
    {
        GangInfo.PackRefreshDelegate -= OnRefreshGang;
        GangInfo.CheckMyGangDetailDelegate -= OnCheckMyGang;
        GangInfo.RefreshNewApplicantsDelegate -= OnCheckMyGangApplyList;
    }
    public void OnRefreshGang()
    {
        // The gang list opens only while the map main form is on top, so a refresh that arrives
        // behind another form does not push a new form over it.
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_SLGMAPMAIN))
        {
            MonoSingleton<FormManager>.Instance().PushForm("GangListForm", true);
        }
    }
    public void OnCheckMyGangApplyList(bool bShow)
    {
        if (GangInfo.GangId != 0 && GangInfo.GangTitle != 0)
        {
        }
    }
    public void OnCheckMyGang()
    {
        MonoSingleton<FormManager>.Instance().PushForm("GangMainForm", true);
    }
    /// <summary>
    /// Order matters. InitLevelInfo opens the form that InitGridMap writes the control into, and
    /// InitGridMap creates the collider and control that InitCamera needs. Camera placement comes
    /// after the data is shown.
    /// </summary>
    public override void InitFSM()
    {
        this.InitLevelInfo(true);
        InitGridMap();
        InitCamera(this.gridMapBox.transform);
        slgMapData.Show();

        InitCameraPos();
        SingleObj<ArmyMgr>.Inst.OnTroopInfoUpdata += RefreshTroopData;
    }
    /// <summary>
    /// Chooses the first camera target in priority order: the stored default grid, then the map
    /// centre if it is valid. With neither, the camera stays where InitCamera put it.
    /// </summary>
    public void InitCameraPos()
    {
        if (_defualtGrid != null)
        {
            this.MoveToGrid(_defualtGrid, true);
        }
        else if (null == slgMapData.mapCenter)
        {

        }
        else
        {
            var centerpos = slgMapData.mapCenter.GetPosition();

            if (Util.IsValidVector3(centerpos))
            {
                //永恒战场刚进入时定位到指定区域，之后定位到城堡，hack一下
                if (nowMapType == eMapType.eMapTypeOpera)
                {
                    // For the opera map type the camera jumps to cell (20, 18) at once, then pans
                    // to the map centre over 3 seconds.
                    this.MoveToGrid(new GridCoord(20, 18), false);
                    _dungeonCamera.MoveCamera(centerpos, 3f);
                }
                else
                {
                    _dungeonCamera.MoveCamera(centerpos, 0);
                }
            }
        }
    }

    /// <summary>
    /// Clears the shared map data and drops the troop subscription made in InitFSM, so a later
    /// level does not receive updates for this one.
    /// </summary>
    public override void ClearLevelInfo()
    {
        base.ClearLevelInfo();
        if (null != slgMapData)
            slgMapData.Reset();
        SingleObj<ArmyMgr>.Inst.OnTroopInfoUpdata -= RefreshTroopData;
    }

    protected override void InitLevelInfo(bool isMyself = true)
    {
        base.InitLevelInfo(isMyself);
        slgMapForm.Open(true);
    }

    /// <summary>
    /// A NoError result with a null message is ignored silently; only a real error code reaches the
    /// default network handler.
    /// </summary>
    public static void WorldMapDataNtf(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.NoError && msg != null)
        {
            CSGetWorldMapNtf rsp = msg.stBody.stCSGetWorldMapNtf;
            SLGMapLevel.PushWorldMapData(rsp);


        }
        else
        {
            if (result != CSMsgResult.NoError)
            {
                MonoSingleton<SSNetwork>.Instance().DefaultErrorHandler();
            }
        }
    }

    /// <summary>
    /// Gangs are pushed before members, so gang short names are already cached when the cities that
    /// refer to them are added. showprocess is true only for notices with fewer than two members: a
    /// notice with 1 member passes true, and a notice with 5 members passes false for every entry.
    /// </summary>
    public static void PushWorldMapData(CSGetWorldMapNtf mapdata)
    {
        var mapid = mapdata.dwMapUID;
        for (var i = 0; i < mapdata.wGangCnt; i++)
        {
            var gangInfo = new BaseGangInfo();
            var gang = mapdata.astMapGangBaseData[i];
            gangInfo.iGangID = gang.dwGangID;
            gangInfo.wGangIconIndex = gang.wGangIconIndex;
            gangInfo.szGangShortName = StringUtility.UTF8BytesToString(gang.szGangShortName);
            slgMapData.PushGangInfo(gangInfo);
        }

        for (var i = 0; i < mapdata.wMemberCnt; i++)
        {
            var md = mapdata.astMapBaseData[i];
            AddSlgGO(md, mapid, mapdata.wMemberCnt < 2);
        }
    }

    public static void WorldMapDataDelNtf(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.NoError && msg != null)
        {
            CSDelWorldMapDataNtf ntf = msg.stBody.stCSDelWorldMapDataNtf;
            // A deletion for a different map id is ignored, so late notices from a map already
            // left do not remove objects.
            if (slgMapData != null)
                if (slgMapData.mapId == ntf.dwMapUID)
                    slgMapData.DeleMapData(ntf.wObjectUID);
        }
    }

    public static void RecvCityStateByMapNtf(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.NoError && msg != null && null != slgMapData)
        {
            var ntf = msg.stBody.stCityStateByMapNtf;
            var cityinfo = slgMapData.GetCityById(ntf.wObjectID);
            // State changes for objects not in the local map data are dropped.
            if (null == cityinfo)
                return;

            cityinfo.UpdateState(ntf.bState);
        }
    }

    public void MoveCameraToMyCtiy(float time)
    {
        // Without a known city the camera pans to the world origin.
        Vector3 pos = Vector3.zero;
        if (null != slgMapData.MyCity)
            pos = slgMapData.MyCity.GetPosition();

        // Stops coroutines on the camera component first, so an earlier pan cannot keep driving
        // the camera against the new one.
        dungeonCamera.StopAllCoroutines();
        dungeonCamera.MoveCamera(pos, time);
    }

    /// <summary>
    /// mapid is not used here; the data goes into whatever map slgMapData currently holds.
    /// </summary>
    public static void AddSlgGO(MapBaseData data, uint mapid, bool showprocess)
    {
        if (null != slgMapData)
        {
            slgMapData.PushMapData(data, showprocess);
        }
    }

    /// <summary>
    /// With a destination, the request carries moveCityType and the coordinates narrowed to bytes.
    /// Without one, it carries type 2 and no position. It does nothing before any map data exists.
    /// </summary>
    public void MoveCityReqNew(GridCoord destcoord)
    {
        if (null == slgMapData)
            return;

        var sendPackage = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_CASTLE_MOVE_REQ);
        var moveMob = sendPackage.stBody.stCSCastleMoveReq;
        if (null != destcoord)
        {
            moveMob.bType = (byte)moveCityType;
            moveMob.stPos.bPosX = (byte)destcoord.x;
            moveMob.stPos.bPosY = (byte)destcoord.y;
        }
        else
            moveMob.bType = 2;

        moveMob.ullMapId = slgMapData.mapId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref sendPackage, OnMoveCityResNew);
    }

    private void OnMoveCityResNew(CSMsgResult result, CSPKG msg)
    {
        // Each known result code shows its own message box, and success plays a sound and a
        // floating tip. Codes outside the switch produce no feedback.
        if (result == CSMsgResult.NoError && msg != null && msg.stHead.dwCmd == (uint)CSCMDID.CS_CASTLE_MOVE_RES)
        {
            CSCastleMoveRes res = msg.stBody.stCSCastleMoveRes;
            switch ((CSUpdateWorldMapPosResult)res.nResult)
            {
                case CSUpdateWorldMapPosResult.e_Not_Move_Error_No_Diamond:
                    MessageBoxManager.Instance.PopMsgBoxDefualtML("迁城失败", "钻石不够，不能迁城", "确定", null);
                    break;
                case CSUpdateWorldMapPosResult.e_Not_Move_Error_No_item:
                    MessageBoxManager.Instance.PopMsgBoxDefualtML("迁城失败", "使用道具错误，不能迁城", "确定", null);
                    break;
                case CSUpdateWorldMapPosResult.e_Not_Move_Error_UnKnown:
                    MessageBoxManager.Instance.PopMsgBoxDefualtML("迁城失败", "数据非法，不能迁城", "确定", null);
                    break;
                case CSUpdateWorldMapPosResult.e_Not_Move_Error_Combat:
                    MessageBoxManager.Instance.PopMsgBoxDefualtML("迁城失败", "你的城堡正在受到攻击，不能迁城", "确定", null);
                    break;
                case CSUpdateWorldMapPosResult.e_Move_Ok:
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_build_office");
                    FloatingTipManager.Instance.PopMsgBox("迁城成功", null);
                    break;
                default:
                    break;
            }

        }
        else
        {
            if (result != CSMsgResult.NoError)
            {
                MonoSingleton<SSNetwork>.Instance().DefaultErrorHandler();
            }
        }
    }
    //离开大地图
    public void LeaveMapReq()
    {
        var sendPackage = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_LEAVE_WORLDMAP_REQ);
        var iteMob = sendPackage.stBody.stCSLeaveWorldMapReq;
        // The request is sent with SendCSMsg rather than SendCSMsgWaitting, and its reply handler
        // does nothing.
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref sendPackage, LeaveMapRes, false);
    }
    private void LeaveMapRes(CSMsgResult result, CSPKG msg)
    {

    }
    /// <summary>
    /// The default grid is stored before the request is sent, so that the scene load triggered by
    /// the reply can read it in InitCameraPos.
    /// </summary>
    public static void GetWorldMapData(eMapType maptype, uint dwMapId, GridCoord defualtGrid = null)
    {
        _defualtGrid = defualtGrid;
        var sendPackage = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GANG_GET_WORLD_MAP_DATA_REQ);
        var getMob = sendPackage.stBody.stCSGetWorldMapReq;
        getMob.bMapType = (byte)maptype;
        getMob.dwMapUID = dwMapId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref sendPackage, OnWorldMapDataRes);
    }

    public static void EnterMapPos(eMapType maptype, uint dwMapId, GridCoord defualtGrid)
    {
        // When the map scene is already loaded with the same map id, no reload happens: forms
        // above the map main form are popped and the camera moves to the grid with its popup. Any
        // other case fetches the map from the server, which reloads the scene.
        if (UnityEngine.Application.loadedLevelName == "lianmeng_bigmap" && Instance != null && slgMapData != null && slgMapData.mapId == dwMapId)
        {
            MonoSingleton<FormManager>.Instance().PopAllFormUntilType(FormType.FORM_TYPE_SLGMAPMAIN);
            Instance.MoveToGrid(defualtGrid, true);
        }
        else
        {
            GetWorldMapData(maptype, dwMapId, defualtGrid);
        }

    }

    public GridMapControl GetMapControl()
    {
        return gridMap.GetControl();
    }

    /// <summary>
    /// A null grid is a no-op. When popUp is true, the form gets the same OnGridClick call a tap on
    /// that cell would make.
    /// </summary>
    public void MoveToGrid(GridCoord grid, bool popUp, float time = 0.0f)
    {
        if (null == grid)
            return;

        FRI_CellItem item = this.GetMapControl().GetCellItem(grid);
        if (item != null)
        {
            this._dungeonCamera.MoveCamera(item.GetCellPosition(), time);
            if (popUp && SLGMapForm.Instance != null)
                SLGMapForm.Instance.OnGridClick(item);
        }
        else
        {
            ssLogger.LogError("错误的相机初始位置");
        }
    }

    static void OnWorldMapDataRes(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.NoError && msg != null && msg.stHead.dwCmd == (uint)CSCMDID.CS_GANG_GET_WORLD_MAP_DATA_RES)
        {
            CSGetWorldMapRes res = msg.stBody.stCSGetWorldMapRes;
            SLGMapLevel.EnterSLGMap(res);
        }
        else
        {
            if (result != CSMsgResult.NoError)
            {
                MonoSingleton<SSNetwork>.Instance().DefaultErrorHandler();
            }
        }
    }
    /// <summary>
    /// Old data is reset before the new SLGMapData replaces it. The game mode is set before
    /// LoadLevel, so that the level built by the load sees the world map mode.
    /// </summary>
    public static void EnterSLGMap(CSGetWorldMapRes res)
    {
        if (null != slgMapData)
            slgMapData.Reset();

        // Instance is cleared before the new scene loads. Notification handlers such as
        // ExitCombatmapNtf ignore a notification that arrives before the new level's constructor
        // sets it again.
        Instance = null;
        slgMapData = new SLGMapData();
        slgMapData.Init(res);
        nowMapType = (eMapType)res.bMapType;
        CurrentLevelInfo.GameMode = (int)GAME_MODE.GAME_MODE_GANGMAP;
        SingletonObj<LevelMgr>.Get().LoadLevel("scene/lianmeng_bigmap", "lianmeng_bigmap", null, false, "LoadingForm");
    }
    /// <summary>
    /// Picks one of two display paths. DelayShowTroop is used when progress is 5, bit 0 of bParam
    /// is clear and the state is 8, 3 or 5; every other update refreshes the control directly.
    /// Nothing happens when the control or the troop info is missing, although the timestamp is
    /// still recorded.
    /// </summary>
    public void RefreshTroopData(ulong id)
    {
        TroopsInfo troopinfo = slgMapData.GetTroopInfo(id);
        var ctrl = this.GetMapControl();
        pretroopmsg = (long)HeartBeat.Instance.CurrentServerSec;
        if (ctrl != null && null != troopinfo)
        {
            if (troopinfo.byTroopProgress == 5 && (troopinfo.bParam & 0x01) == 0 && (troopinfo.byTroopState == 8 || troopinfo.byTroopState == 3 || troopinfo.byTroopState == 5))
            {
                this.gridMap.DelayShowTroop(troopinfo);
            }
            else
                ctrl.RefreshTroopData(troopinfo);
        }
    }

    /// <summary>
    /// Gives the control a back reference to this level and registers it as the grid map's only
    /// controller, which GetMapControl then returns.
    /// </summary>
    private GridMapControl CreateGridMapControl(string name, Vector3 center, Quaternion rotation, Vector3 scale, int width, int height, Vector3 gridsize)
    {
        GridMapControl control = new GridMapControl();
        control.InitGridMap(name, center, rotation, scale, width, height, gridsize);
        control.slgMaplevel = this;
        this.gridMap.SetGridMapController(control);

        return control;
    }


    /// <summary>
    /// Casts a ray from the main camera 200 units long, against the Ground layer only. It returns
    /// false with wpos at zero when there is no main camera or nothing is hit.
    /// </summary>
    public bool ScreenToWorld(Vector2 spos, out Vector3 wpos)
    {
        bool found = false;
        wpos = Vector3.zero;

        if (null != Camera.main)
        {
            Ray ray = Camera.main.ScreenPointToRay(spos);
            RaycastHit hit;
            int layer = 1 << LayerMask.NameToLayer("Ground");
            if (Physics.Raycast(ray, out hit, 200, layer))
            {
                wpos = hit.point;
                found = true;
            }
        }

        return found;
    }
    /// <summary>
    /// Builds a 60 by 60 grid of 2.3-unit cells, centred on the object named "box" if it exists and
    /// on the origin otherwise. The collider is then sized to the whole grid: 60 × 2.3 = 138 units
    /// on each side and 5 high.
    /// </summary>
    public void InitGridMap()
    {
        if (null == gridMapBox)
            gridMapBox = new GameObject().Add<BoxCollider>();
        gridMapBox.name = "dragbox";
        gridMapBox.transform.position = Vector3.zero;
        gridMapBox.transform.rotation = Quaternion.Euler(0, 0, 0);

        var width1 = 60;
        var height1 = 60;
        var gridSize1 = new Vector3(1, 0, 1) * 2.3f;
        var scale1 = Vector3.one;

        var colliderhigh = Vector3.one;
        colliderhigh.y = 5f;
        var terrianGridRoot = Util.FindObj("box", true);
        Vector3 center = Vector3.zero;
        if (null != terrianGridRoot)
            center = terrianGridRoot.transform.position;
        // The grid control is placed at height 0.1. Later the same centre is raised to 2.5, half
        // of the collider height, so that the collider sits on the ground plane; the control must
        // be created before that change.
        center.y = 0.1f;

        _slgMapForm.gridMapControl = CreateGridMapControl(controlNames[0], center, Quaternion.Euler(0, 0, 0), scale1, width1, height1, gridSize1);

        colliderhigh = new Vector3(width1 * gridSize1.x, 5f, height1 * gridSize1.z);
        center.y = colliderhigh.y / 2f;
        gridMapBox.center = center;
        gridMapBox.size = colliderhigh;
    }

    /// <summary>
    /// The collider's transform is at the origin, so its local center is also the world point the
    /// camera starts on. MoveBuildCall links camera movement to the grid control, so InitGridMap
    /// must run before this.
    /// </summary>
    private void InitCamera(Transform dragbox)
    {
        _dungeonCamera = dragbox.gameObject.AddComponent<DungeonCameraOrthGrid>();
        _dungeonCamera.MoveCamera(gridMapBox.center, 0);

        _dungeonCamera.MoveCallback += GetMapControl().MoveBuildCall;
    }

    /// <summary>
    /// Pans to a cell the control reports as free and sets the build position there once the pan
    /// ends. DoneCall is cleared inside the callback so it runs only once. The return skips the
    /// fallback conversation, which plays only when no control, coordinate or cell is found.
    /// </summary>
    public void DoAutoMoveToEmptyPlace()
    {
        var control = this.GetMapControl();
        if (null != control)
        {
            var coord = control.FindCanMovePlace();
            if (null != coord)
            {
                var cellItem = control.GetCellItem(coord);
                if (null != cellItem)
                {
                    dungeonCamera.MoveCamera(cellItem.GetCellPosition(), 0.5f);
                    dungeonCamera.DoneCall = () =>
                    {
                        control.SetBuildPos(coord, true);
                        dungeonCamera.DoneCall = null;
                    };
                    return;
                }
            }
        }

        SingleObj<ConversationManager>.Inst.CreatePlaymakerObj("Conversation_movecity02", null);
    }

    /// <summary>
    /// The tutorial is ended at the end on every path. When a resource cell is found, the callback
    /// ends it again after the pan, selects the cell and opens its ore info.
    /// </summary>
    public void DoAutoMoveToResPlace()
    {
        GridMapControl control = GetMapControl();
        if (null != control)
        {
            GridCoord coord = control.FindCanGetRes();
            if (null != coord)
            {
                FRI_CellItem item = control.GetCellItem(coord);
                if (null != item)
                {
                    dungeonCamera.MoveCamera(item.GetCellPosition(), 0.5f);
                    dungeonCamera.DoneCall = () =>
                    {
                        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
                        _slgMapForm.SetNowCell(item);
                        _slgMapForm.OpenOreInfo(item);
                        dungeonCamera.DoneCall = null;
                    };
                }
            }
        }

        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
    }

    /// <summary>
    /// Works like DoAutoMoveToResPlace, but targets a cell from FindOneLevelMonster and opens the
    /// monster info.
    /// </summary>
    public void DoAutoMoveToMonsterPlace()
    {
        GridMapControl control = GetMapControl();
        if (null != control)
        {
            GridCoord coord = control.FindOneLevelMonster();
            if (null != coord)
            {
                FRI_CellItem item = control.GetCellItem(coord);
                if (null != item)
                {
                    dungeonCamera.MoveCamera(item.GetCellPosition(), 0.5f);
                    dungeonCamera.DoneCall = () =>
                    {
                        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
                        _slgMapForm.SetNowCell(item);
                        _slgMapForm.OpenMonsterInfo(item);
                        this.dungeonCamera.DoneCall = null;

                    };
                }
            }
        }

        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
    }

    /// <summary>
    /// Nothing happens without map data and a city of the player's own. The first troop found in
    /// state 8 gets the box with the diamond cost and the paid exit request. The first found in
    /// state 3 or 5 gets the box without the cost and the normal exit request.
    /// </summary>
    public void DoExistMap()
    {
        if (slgMapData == null || null == slgMapData.MyCity)
            return;

        // The exit map is asked for below, after the troop scan, only when no troop raises a
        // confirmation box; otherwise the box's confirm sends the exit request, whose reply asks
        // for the exit map.
        foreach (var c in SingleObj<ArmyMgr>.Inst.GetMyTroopsInfo())
        {
            if (c.byTroopState == 8)
            {
                MessageBox.ShowMessageBoxOptions optionsIm = new MessageBox.ShowMessageBoxOptions();
                optionsIm.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("打开地图将撤退所有到达永恒战场的部队。") + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("尽快迁城更加安全！") + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("执行此操作将消耗") + ResDataSingleton<GlobalDataManager>.Instance().ResData.wExitBattleCost.ToString() + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石。");
                optionsIm.didFinishCallback = ExitCombatmapReqIm;
                optionsIm.button1Info.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定");
                optionsIm.button2Info.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消");

                MessageBoxManager.Instance.PopMsgBox(eMessageBoxType.Immediately, optionsIm);

                return;
            }

            if (c.byTroopState == 3 || c.byTroopState == 5)
            {
                MessageBox.ShowMessageBoxOptions optionsIm = new MessageBox.ShowMessageBoxOptions();
                optionsIm.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("打开地图将撤退所有到达永恒战场的部队。") + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("尽快迁城更加安全！");
                optionsIm.didFinishCallback = ExitCombatmapReqNormal;
                optionsIm.button1Info.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定");
                optionsIm.button2Info.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消");

                MessageBoxManager.Instance.PopMsgBox(eMessageBoxType.Immediately, optionsIm);
                return;
            }
        }
        GetWorldMapData(eMapType.eMapTypeExit, 0);
    }

    /// <summary>
    /// The diamond check happens before the request. For example, with a cost of 50, a player
    /// holding 50 diamonds sends the request, while one holding 49 sees only the tip.
    /// </summary>
    void ExitCombatmapReqIm(MessageBox mb)
    {
        if (ResDataSingleton<GlobalDataManager>.Instance().ResData.wExitBattleCost > Singleton<PlayerGameInfo>.Instance().Diamond.Value)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您的钻石不足"), null);
            return;
        }
        var sendPackage = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_EXIT_COMBATMAP_REQ);
        var moveMob = sendPackage.stBody.stCSExitCombatMapReq;
        moveMob.bExitType = 2;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref sendPackage, ExitCombatmapRes);
    }

    void ExitCombatmapReqNormal(MessageBox mb)
    {
        var sendPackage = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_EXIT_COMBATMAP_REQ);
        var moveMob = sendPackage.stBody.stCSExitCombatMapReq;
        moveMob.bExitType = 1;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref sendPackage, ExitCombatmapRes);
    }
    /// <summary>
    /// On result 0, the leave request is sent only while the map scene is loaded. The exit map is
    /// requested in both cases, and its reply loads the new scene. Nonzero results are only logged.
    /// </summary>
    private void ExitCombatmapRes(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.NoError && msg != null && msg.stHead.dwCmd == (uint)CSCMDID.CS_EXIT_COMBATMAP_RES)
        {
            CSExitCombatMapRes res = msg.stBody.stCSExitCombatMapRes;
            if (res.nResult == 0)
            {
                MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
                if (UnityEngine.Application.loadedLevelName == "lianmeng_bigmap")
                {
                    if (null != Instance)
                        Instance.LeaveMapReq();
                }

                SLGMapLevel.GetWorldMapData(eMapType.eMapTypeExit, 0);
                ssLogger.LogError("success ");
            }
            else
            {
                ssLogger.LogError("MoveCity error  code : " + res.nResult);
            }
        }
        else
        {
            if (result != CSMsgResult.NoError)
            {
                MonoSingleton<SSNetwork>.Instance().DefaultErrorHandler();
            }
        }
    }

    /// <summary>
    /// Notices for another map are ignored. The player's own city goes to DoMyCityExit, and any
    /// other object goes to DoOtherCityExit.
    /// </summary>
    public static void ExitCombatmapNtf(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.NoError && msg != null && msg.stHead.dwCmd == (uint)CSCMDID.CS_EXIT_COMBATMAP_NTF)
        {
            if (null == slgMapData || null == Instance)
                return;

            ExitMapNtf ntf = msg.stBody.stExitMapNtf;
            if (null != ntf && ntf.dwMapUID == slgMapData.mapId)
            {
                if (null != slgMapData.MyCity && ntf.wObjectID == slgMapData.MyCity.wObjectID)
                {
                    Instance.DoMyCityExit(ntf);
                }
                else
                {
                    Instance.DoOtherCityExit(ntf);
                }
            }
        }
    }

    /// <summary>
    /// Unlike ExitCombatmapNtf, this handler does not compare map ids before choosing between the
    /// player's city and other cities.
    /// </summary>
    public static void CancleExitCombatMapNtf(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.NoError && msg != null && msg.stHead.dwCmd == (uint)CSCMDID.CS_CANCLE_EXIT_MAP_NTF)
        {
            if (null == slgMapData || null == Instance)
                return;

            var ntf = msg.stBody.stCancleExitMapNtf;
            if (null == ntf)
                return;

            if (null != slgMapData.MyCity && ntf.wObjectID == slgMapData.MyCity.wObjectID)
            {
                Instance.DoMyCityCancleExit(ntf);
            }
            else
            {
                Instance.DoOtherCityCancleExit(ntf);
            }
        }
    }

    /// <summary>
    /// 我的城堡收到回城通知
    /// </summary>
    /// <param name="exitntf"></param>
    public void DoMyCityExit(ExitMapNtf exitntf)
    {
        // A nonzero dwTime starts the shown countdown on the city and on the form, and 0 sends the
        // player back to the main city at once. A city missing from the map data is skipped.
        if (exitntf.dwTime != 0)
        {
            var cityInfo = GetCityById(exitntf.wObjectID);
            if (null != cityInfo)
            {
                cityInfo.SetExitTime(exitntf.dwTime);
                cityInfo.ShowExitEffect(exitntf.dwTime);
                if (SLGMapForm.Instance != null)
                    SLGMapForm.Instance.SetExitTime(exitntf.dwTime);
            }
        }
        else
        {
            ReturnToMainCity();
        }
    }

    /// <summary>
    /// 返回主城
    /// </summary>
    public void ReturnToMainCity()
    {

        // The steps run in order: end the tutorial, tell the server the map is being left, switch
        // the game mode, then load the main city scene.
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        LeaveMapReq();
        CurrentLevelInfo.GameMode = (int)MapGameMode.MainCity;
        SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", null, false, "LoadingForm");
    }

    /// <summary>
    /// 发给其他人城堡正在回城
    /// </summary>
    /// <param name="exitntf"></param>
    public void DoOtherCityExit(ExitMapNtf exitntf)
    {
        // A nonzero dwTime shows the countdown on that city, and 0 removes the object from the map
        // data.
        if (exitntf.dwTime != 0)
        {
            var cityInfo = GetCityById(exitntf.wObjectID);
            if (null != cityInfo)
            {
                cityInfo.SetExitTime(exitntf.dwTime);
                cityInfo.ShowExitEffect(exitntf.dwTime);
            }
        }
        else
        {
            slgMapData.DeleMapData(exitntf.wObjectID);
        }

    }

    /// <summary>
    /// 我的城堡收到回城取消
    /// </summary>
    /// <param name="exitntf"></param>
    public void DoMyCityCancleExit(CancleExitMapNtf exitntf)
    {
        // Resets the city's exit time to its maximum and passes 0 to ShowExitEffect. The form's
        // countdown is cancelled only when the city is found.
        var cityInfo = GetCityById(exitntf.wObjectID);
        if (null != cityInfo)
        {
            FloatingTipManager.Instance.PopMsgBox("有人对你发起了进攻，回城失败。", null);
            cityInfo.SetExitTimeMax();
            cityInfo.ShowExitEffect(0);
            if (SLGMapForm.Instance != null)
                SLGMapForm.Instance.CancleExitTime();
        }
    }

    /// <summary>
    /// 发给其他人城堡回城进攻失败，中断回城
    /// </summary>
    /// <param name="exitntf"></param>
    public void DoOtherCityCancleExit(CancleExitMapNtf exitntf)
    {
        var cityInfo = GetCityById(exitntf.wObjectID);
        if (null != cityInfo)
        {
            cityInfo.SetExitTimeMax();
            cityInfo.ShowExitEffect(0);
        }
    }

    /// <summary>
    /// Returns null when no map data exists or the id is unknown.
    /// </summary>
    public CityInfo GetCityById(ushort uid)
    {
        CityInfo city = null;
        if (null != slgMapData)
            city = slgMapData.GetCityById(uid);

        return city;
    }

    /// <summary>
    /// The name and level are always replaced. Gang fields change only when the gang id differs.
    /// Gang 0 clears the short name and flag, and a gang missing from the cache updates the id but
    /// keeps the old name and flag. The mesh is rebuilt at the end so the display matches.
    /// </summary>
    public static void WorldMapCityInfoChangeNtf(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.NoError && msg != null)
        {
            var ntf = msg.stBody.stUpdateWorldMapPlayerDataNtf;
            if (null == slgMapData) return;
            var cityInfo = slgMapData.GetCityById(ntf.wObjectUID);
            if (null != cityInfo)
            {
                cityInfo.playerName = StringUtility.UTF8BytesToString(ntf.szName);
                if (cityInfo.iGangID != ntf.dwGangId)
                {
                    cityInfo.iGangID = ntf.dwGangId;
                    if (ntf.dwGangId == 0)
                    {
                        cityInfo.szGangShortName = null;
                        cityInfo.flag = 0;
                    }
                    else
                    {
                        var gangInfo = slgMapData.GetGangInfo(ntf.dwGangId);
                        if (gangInfo != null)
                        {
                            cityInfo.szGangShortName = gangInfo.szGangShortName;
                            cityInfo.flag = gangInfo.wGangIconIndex;
                        }
                    }
                }
                cityInfo.level = ntf.bCityLevel;
                cityInfo.UpdateMeshInfo();
            }


        }
    }

    /// <summary>
    /// The gang cache is updated first. Every city of that gang then gets the new short name and
    /// icon, and the map title is redrawn only when this gang is the one recorded as the map's
    /// gang.
    /// </summary>
    public static void WorldMapGangInfoChangeNtf(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.NoError && msg != null)
        {
            var ntf = msg.stBody.stUpdateWorldMapGangDataNtf;
            if (null == slgMapData)
                return;

            var gangShortName = StringUtility.UTF8BytesToString(ntf.szShortName);
            var gangName = StringUtility.UTF8BytesToString(ntf.szGangName);
            slgMapData.UpdateGangInfo(ntf.dwGangId, gangShortName, ntf.wGangIconIndex, gangName);

            var infolist = slgMapData.GetGangCityInfo();

            foreach (var cityinfo in infolist.Where(cityinfo => ntf.dwGangId == cityinfo.iGangID))
            {
                cityinfo.szGangShortName = gangShortName;
                cityinfo.flag = ntf.wGangIconIndex;
                cityinfo.UpdateMeshInfo();
            }

            if (slgMapData.GangMapId == ntf.dwGangId)
            {
                if (SLGMapForm.Instance != null)
                    SLGMapForm.Instance.ShowMapName();
            }

        }
    }
}

/// <summary>
/// Extra display data kept alongside a troop's info.
/// </summary>
public class TroopsInfoExt
{
    public string GangShortName;
    public string NickName;
    public string OpenId;
    public List<ItemData> ItemDatas;
    public List<ushort> TowerIds;
    public List<uint> ArmyNums;

    /// <summary>
    /// The strings are shared, since they are immutable, while TowerIds and ArmyNums are rebuilt as
    /// new lists in parallel. ArmyNums is read by tower index, so data.ArmyNums needs at least as
    /// many entries as data.TowerIds; otherwise indexing throws ArgumentOutOfRangeException. A null
    /// TowerIds throws on the foreach, and ItemDatas on this instance is left unchanged.
    /// </summary>
    public void Copy(TroopsInfoExt data)
    {
        GangShortName = data.GangShortName;
        NickName = data.NickName;
        OpenId = data.OpenId;

        TowerIds = new List<ushort>();
        ArmyNums = new List<uint>();
        int index = 0;
        foreach (var key in data.TowerIds)
        {
            TowerIds.Add(key);
            ArmyNums.Add(data.ArmyNums[index]);
            index++;
        }

    }
}
