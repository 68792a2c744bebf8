using System;
using System.Collections.Generic;
using System.Linq;
using Debugger;
using PkgCS;
using UnityEngine;


public class SlgMonsterInfo : SLGGOInfo
{
    public SlgMonsterConfig config;
    /// <summary>
    /// UInt64.MaxValue means no exit is scheduled, so Update never removes the monster until
    /// SetExitTime is called.
    /// </summary>
    public UInt64 exitFrame;
    private UInt16 ang;
    public UInt16 wCfgID
    {
        get
        {
            return ang;
        }
        set
        {
            ang = value;
        }
    }

    public SlgMonsterInfo(MapBaseData data) : base(data, EGridsType.eOne)
    {
        MapMonsterBaseData monsterinfo;
        monsterinfo = data.stMapBaseDataUnion.stMapMonsterBaseData;
        wCfgID = monsterinfo.wMonCfgID;
        level = 1;
        config = ResDataSingleton<GangDataManager>.Instance().GetSlgMonsterConfigById(wCfgID);
        if (null != config)
        {
            level = config.MonsterLevel;
        }
        bgName = "";
        exitFrame = UInt64.MaxValue;
    }
    /// <summary>
    /// The key is "x_y" built from the centre cell, for example "12_7".
    /// </summary>
    public string GetResKey(MapResBaseData data)
    {
        return data.stCenter.bPosX + "_" + data.stCenter.bPosY;
    }

    protected override string GetMeshBundleName()
    {
        if (null != config)
        {
            return config.IdleAnimation;
        }

        // "cb001" is used when no monster config was found for wCfgID.
        return "cb001";
    }

    protected override string GetDieAnimationSpriteName()
    {
        if(null != config)
        {
            return config.DieAnimation;
        }
        return string.Empty;
    }

    protected override string GetGOName()
    {
        return "Res_" + wCfgID;
    }

    public override void CreateMesh()
    {
        resBuildMesh = Util.LoadPrefabObj("cb");
        resBuildTexture = Util.LoadTextureImmediate(buildName);
        GameObject strWnd = resBuildMesh.resObj;
        Texture tex = resBuildTexture.texture;

        if (tex != null)
        {

            SpriteRenderer spRender = Util.Get<SpriteRenderer>(strWnd, "cbtocamera/cb");

            if (spRender != null)
            {
                spRender.material.shader = Shader.Find("Custom/SpriteUvAnimation");
                Transform spRDTrans = Util.Get<Transform>(strWnd, "cbtocamera/cb");
                if (spRDTrans != null)
                {
                    spRDTrans.gameObject.AddComponent<UvAnimationController>();
                }
            }
        }

        // Monsters set bgName to empty in the constructor, so resBgTexture stays null here unless
        // bgName is changed first.
        if (!string.IsNullOrEmpty(bgName))
        {
            resBgTexture = Util.LoadTextureImmediate(bgName);
        }
        else
        {
            resBgTexture = null;
        }

        GameObject strWnd2 = resBuildMesh.resObj;
        Texture tex2 = resBuildTexture.texture;

        if (null != strWnd2 && null != tex2)
        {
            strWnd2.SetActive(true);

            strWnd2.name = "cb_" + this.name;

            Transform tUI3DCamera = Util.Get<Transform>(strWnd2, "cbtocamera");
            if (null != tUI3DCamera)
            {
                // Faces the billboard away from the main camera's forward direction so the sprite
                // is turned toward the camera.
                tUI3DCamera.forward = Camera.main.transform.forward * -1;
                // Scales the billboard to 1 unit per 100 texture pixels. For example, a 200x300
                // texture gives a scale of 2x3.
                tUI3DCamera.localScale = new Vector3((float)tex2.width / 100, (float)tex2.height / 100, 1);
            }

            SpriteRenderer tUISprite = Util.Get<SpriteRenderer>(strWnd2, "bg");
            if (null != tUISprite && null != resBgTexture)
            {
                Texture2D texture = resBgTexture.texture as Texture2D;
                tUISprite.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                tUISprite.transform.localScale = new Vector3((float)tex2.width / 100, (float)tex2.height / 100, 1);
                tUISprite.enabled = true;
            }
            else
            {
                tUISprite.enabled = false;
            }

            SpriteRenderer tUISprite3 = Util.Get<SpriteRenderer>(strWnd2, "cbtocamera/cb");
            if (null != tUISprite3)
            {
                Texture2D texture = tex2 as Texture2D;
                if (texture != null)
                {
                    // The pivot is bottom-centre so the sprite stands on the ground point. The
                    // child scale is divided by the parent scale, so a 2x3 parent gives
                    // 0.25x0.166.., keeping a net scale of 0.5.
                    tUISprite3.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0f));
                    tUISprite3.transform.localScale = new Vector3(0.5f / tUI3DCamera.transform.localScale.x, 0.5f / tUI3DCamera.transform.localScale.y, 1.0f / tUI3DCamera.transform.localScale.z);

                }

            }

            float scale = Mathf.Max(tex2.width, tex2.height);
            strWnd2.transform.localScale = Vector3.one;
            Vector3 pos = GetPosition();
            // The offset uses half the texture height in pixels, for example 150 for a
            // 300-pixel-high texture.
            pos += CalPostionOffset(tex2.height / 2);
            strWnd2.transform.position = control.slgMaplevel.gridMap.GetGroundPoint(pos);
        }
        ShowLevel(this, true);

        ShowProtect(false);
    }

    public override void Update(UInt64 frame)
    {
        base.Update(frame);
        // Removal goes through the shared map data, so this entry is taken out of the monster
        // table as well as losing its visuals.
        if (nowFrame > exitFrame)
        {
            if (null != SLGMapLevel.slgMapData)
            {
                SLGMapLevel.slgMapData.DeleteMonsterGo(wObjectID);
            }
        }
    }

    /// <summary>
    /// Sets exitFrame to the current frame plus the given seconds converted to frames. This also
    /// advances nowFrame by the same amount.
    /// </summary>
    public void SetExitTime(float time)
    {
        exitFrame = nowFrame = nowFrame + Const.secondToFrame(time);
    }
}


public class SlgPortalInfo : SLGGOInfo
{
    public UInt64 PortalId;

    public GameObject GoParticle=null;

    public SLGMapForm.ItemFollowUICam uiInfoObj = null;
    public ResEffect ResEffect = null;
    public SlgPortalInfo(MapBaseData data) : base(data, EGridsType.eOne)
    {
        MapDoorBaseData portalInfo;
        portalInfo = data.stMapBaseDataUnion.stMapDoorBaseData;
        PortalId = data.wObjectID;
        bgName = "";
    }
    public string GetResKey(MapDoorBaseData data)
    {
        return data.stCenter.bPosX + "_" + data.stCenter.bPosY;
    }

    protected override string GetMeshBundleName()
    {
        return "cb001";
    }

    protected override string GetDieAnimationSpriteName()
    {
         return string.Empty;
    }

    protected override string GetGOName()
    {
        return "Res_";
    }

    /// <summary>
    /// Besides the base reset, this removes the follow-camera UI item, releases the effect resource
    /// and destroys the particle object.
    /// </summary>
    public override void Reset()
    {
        base.Reset();
        if (null != uiInfoObj)
        {
            DeleteItemFollowUICam(uiInfoObj);
        }
        if(GoParticle!=null)
        {
            GameObject.Destroy(GoParticle);
        }
    }

    public void DeleteItemFollowUICam(SLGMapForm.ItemFollowUICam uidata)
    {

        if (null != uidata)
        {
            SingletonObj<LevelMgr>.Get().RemoveUIItem(uidata);
            if (null != uidata.uRoot)
            {
                GameObject.Destroy(uidata.uRoot.gameObject);
            }
        }

        if (null != ResEffect)
        {
            SingletonObj<ResManager>.Get().DestroyRes(ResEffect, false);
            ResEffect = null;
        }
    }
    public override void CreateMesh()
    {
        // Reuses a pooled "chuansongmen" effect when available, otherwise creates a new one. The
        // actual bundle load finishes in the callback below.
        ResEffect = SingletonObj<ResManager>.Get().ActiveRes("chuansongmen", "chuansongmen") as ResEffect;
        if (ResEffect == null)
            ResEffect = new ResEffect("chuansongmen");
        ResEffect.needScale = true;
        SingletonObj<ResManager>.Get().LoadResObject("chuansongmen", delegate (ResBundle bundle)
        {
            
            ResBundle go = bundle;
            // A bundle that failed to load leaves the effect uninitialised and GoParticle unset.
            if (go.GetBundle() == null)
            {
                return;
            }
            ResEffect.Init(go, Vector3.one * 1f, null);

            Vector3 objPos = GetPosition();
            // Moves the effect a quarter of the first cell's x size toward +x and -z. For example,
            // a cell size of 4 shifts it by 1 on each axis.
            objPos.x += this.cells[0].gridCell.size.x / 4;
            objPos.z -= this.cells[0].gridCell.size.x / 4;
            ResEffect._obj.transform.position = control.slgMaplevel.gridMap.GetGroundPoint(objPos);
            GoParticle = ResEffect._obj;

        }, true, ResType.Res_Bundle);
    }
}
public class SLGMapData
{
    private UInt32 _mapId;
    private string _mapName;

    private Dictionary<UInt16, CityInfo> _gangCityInfoDic = null;
    private Dictionary<UInt16, SlgResInfo> _slgResInfoDic = null;
    private Dictionary<UInt16, SlgMonsterInfo> _slgMonsterInfoDic = null;
    private Dictionary<UInt64, SlgPortalInfo> _slgPortalInfoDic;
    private Dictionary<UInt32, BaseGangInfo> _GangsInMapDic = null;
    private UInt32 _mapGangId;
    public BaseGangInfo MyGangInfo;
    //当前军队数据
    private Dictionary<UInt64, TroopsInfo> _troopsInfo = null;
    //当前军队行军路线
    public Dictionary<UInt64, Marchs> allMarchs = new Dictionary<ulong, Marchs>();
    #region get/set
    public UInt32 mapId
    {
        get
        {
            return _mapId;
        }
    }
    public string mapName
    {
        get
        {
            if (MyGangInfo == null)
                return _mapName;
            return "(" + MyGangInfo.szGangShortName + ")" + MyGangInfo.szGangName;
        }
    }
    public UInt16 mapFlagIndex
    {
        get
        {
            if (MyGangInfo == null )
                return 0;
            return MyGangInfo.wGangIconIndex;
        }
    }
    private CityInfo _MyCity = null;
    public CityInfo MyCity
    {
        get
        {
            return _MyCity;
        }
    }
    public UInt32 GangMapId
    {
        get
        {
            return _mapGangId;
        }
    }
    #endregion
    //对方主城中心点位置
    public CityInfo mapCenter = null;
    public SLGMapData()
    {
        _gangCityInfoDic = new Dictionary<UInt16, CityInfo>();
        _slgResInfoDic = new Dictionary<UInt16, SlgResInfo>();
        _slgMonsterInfoDic = new Dictionary<UInt16, SlgMonsterInfo>();
        _slgPortalInfoDic = new Dictionary<ulong, SlgPortalInfo>();
        _troopsInfo = new Dictionary<UInt64, TroopsInfo>();
        _GangsInMapDic = new Dictionary<UInt32, BaseGangInfo>();
    }
    public List<CityInfo> GetGangCityInfo()
    {
        return _gangCityInfoDic.Values.ToList<CityInfo>();
    }

    /// <summary>
    /// Gangs must be pushed before MyGangInfo is looked up below, because the lookup reads
    /// _GangsInMapDic. Only the first wGangCnt entries of astMapGangBaseData are read. Previous
    /// army data is cleared last, after the map centre city is pushed.
    /// </summary>
    public void Init(CSGetWorldMapRes worldmapres)
    {

        _mapId = worldmapres.dwMapUID;
        _mapName = StringUtility.UTF8BytesToString(worldmapres.szMapName);
        _mapGangId = worldmapres.dwGangID;
        //帮派信息
        for (int i = 0; i < worldmapres.wGangCnt; ++i)
        {
            BaseGangInfo tmpGang = new BaseGangInfo();
            tmpGang.iGangID = worldmapres.astMapGangBaseData[i].dwGangID;
            tmpGang.wGangIconIndex = worldmapres.astMapGangBaseData[i].wGangIconIndex;
            tmpGang.szGangShortName = StringUtility.UTF8BytesToString(worldmapres.astMapGangBaseData[i].szGangShortName);
            PushGangInfo(tmpGang);
        }

        // A gang id of 0 means the map has no own gang, so mapName falls back to the raw map name
        // and mapFlagIndex returns 0.
        if (_mapGangId == 0)
            MyGangInfo = null;
        else
        {
            MyGangInfo = GetGangInfo(_mapGangId);//myself

            // The gang's full name is taken from the map name, so mapName shows "(short)" followed
            // by the map name.
            if (MyGangInfo != null)
                MyGangInfo.szGangName = _mapName;
        }
        if(null != worldmapres.stMapBaseData)
        {
            mapCenter = new CityInfo(worldmapres.stMapBaseData);
            // The centre city gets priority 100. PushCity may still reject it if its level is 0,
            // but mapCenter keeps the reference either way.
            mapCenter.priority = 100;
            PushCity(mapCenter);
        }
        else   mapCenter = null;
        SingleObj<ArmyMgr>.Inst.ClearAll();
    }
    public CityInfo GetCityById(UInt16 objid)
    {
        Dictionary<UInt16, CityInfo> cityDic = _gangCityInfoDic;

        CityInfo info = null;
        if (cityDic.ContainsKey(objid))
            info = cityDic[objid];
        return info;
    }
    /// <summary>
    /// A replaced troop keeps the old entry's extInfo, and the old progress becomes
    /// byPreTroopProgress. DeleteTroopInfo then destroys the old entry and also removes any march
    /// with the same id. A march pushed for this id before the troop update is therefore dropped.
    /// </summary>
    public void PushTroopInfo(TroopsInfo info)
    {
        if (_troopsInfo.ContainsKey(info.TroopId)
         && null != _troopsInfo[info.TroopId])
        {
            info.extInfo = _troopsInfo[info.TroopId].extInfo;
            info.byPreTroopProgress = _troopsInfo[info.TroopId].byTroopProgress;
            DeleteTroopInfo(info.TroopId);
        }
        _troopsInfo[info.TroopId] = info;
    }
    public TroopsInfo GetTroopInfo(UInt64 id)
    {
        return _troopsInfo.ContainsKey(id) ? _troopsInfo[id] : null;
    }
    public void DeleteTroopInfo(UInt64 id)
    {
        if (_troopsInfo.ContainsKey(id))
        {
            _troopsInfo[id].Destory();
            _troopsInfo.Remove(id);
        }
        RemoveMarch(id);
    }

    /// <summary>
    /// Matches byTroopState against type and byTroopProgress against state. Null entries are
    /// skipped.
    /// </summary>
    public List<TroopsInfo> GetTroopByTypeAndState(byte type, byte state)
    {
        List<TroopsInfo> retList = new List<TroopsInfo>();
        TroopsInfo tmpInfo = null;
        foreach (var pair in _troopsInfo)
        {
            tmpInfo = pair.Value;
            if (null == tmpInfo)
                continue;
            if (tmpInfo.byTroopState == type && tmpInfo.byTroopProgress == state)
            {
                retList.Add(tmpInfo);
            }
        }
        return retList;
    }
    public List<TroopsInfo> GetTroopByType(byte type)
    {
        List<TroopsInfo> retList = new List<TroopsInfo>();
        TroopsInfo tmpInfo = null;
        foreach (var pair in _troopsInfo)
        {
            tmpInfo = pair.Value;
            if (null == tmpInfo)
                continue;
            if (tmpInfo.byTroopState == type)
            {
                retList.Add(tmpInfo);
            }
        }
        return retList;
    }
    /// <summary>
    /// Returns true for a new city and false for a replacement or a rejected one. A city with level
    /// 0 is logged and never stored.
    /// </summary>
    private bool PushCity(CityInfo city)
    {
        if (city.level == 0)
        {
            ssLogger.LogError("error city info  level is 0 : " + city.wObjectID);
            return false;
        }
        Dictionary<UInt16, CityInfo> cityDic = _gangCityInfoDic;
        bool bSuc = true;
        // The old city's visuals are reset, with the exit effect, before the new entry is added.
        // Removing the old key first keeps Add from throwing on a duplicate id.
        if (cityDic.ContainsKey(city.wObjectID))
        {
            DeleteMapGO(cityDic[city.wObjectID],true);
            cityDic.Remove(city.wObjectID);
            city.showProcess = true;
            bSuc = false;
        }

        // The first coordinate of the player's own city is cast to byte for NowMapPos, so
        // coordinates are expected to fit in 0..255.
        if (city.IsMyCity())
        {
            _MyCity = city;

            SLGMapLevel.NowMapUid = mapId;
            PkgCS.PosData posdata = new PkgCS.PosData();
            posdata.bPosX = (byte)city.coordsGet[0].x;
            posdata.bPosY = (byte)city.coordsGet[0].y;
           
            SLGMapLevel.NowMapPos = posdata;

            if (SLGMapLevel.nowMapType == eMapType.eMapTypeCombat || SLGMapLevel.nowMapType == eMapType.eMapTypeWorld || SLGMapLevel.nowMapType == eMapType.eMapTypePerson)
            {
                if(SLGMapLevel.Instance!=null && null != SLGMapLevel.Instance.slgMapForm)
                    SLGMapLevel.Instance.slgMapForm.UpdateChangeUI();
                
            }
            // The camera only moves when a main camera and a dungeon camera exist. Otherwise the
            // position is still recorded in NowMapPos.
            if (null != Camera.main && SLGMapLevel.Instance != null  && null != SLGMapLevel.Instance.dungeonCamera)
            {
                SLGMapLevel.Instance.MoveToGrid(new GridCoord(posdata.bPosX, posdata.bPosY), false);
            }
        }

        cityDic.Add(city.wObjectID, city);
        if (null != city.control)
            city.control.Build(city);
        return bSuc;
    }
    //推送联盟信息
    public bool PushGangInfo(BaseGangInfo info)
    {
        bool bSuc = false;
        if (_GangsInMapDic.ContainsKey(info.iGangID))
        {
            _GangsInMapDic[info.iGangID] = info;
        }
        else
        {
            _GangsInMapDic.Add(info.iGangID, info);
            bSuc = true;
        }

        return bSuc;
    }
    public BaseGangInfo GetGangInfo(UInt32 id)
    {
        BaseGangInfo info = null;
        if (_GangsInMapDic.ContainsKey(id))
        {
            info = _GangsInMapDic[id];
        }
        return info;
    }
    /// <summary>
    /// An unknown id creates and registers a new gang entry, so later calls update the same object.
    /// </summary>
    public void UpdateGangInfo(uint id, string gangShortName, UInt16 gangIcon, string gangName)
    {
        BaseGangInfo info = GetGangInfo(id);
        if (info == null)
        {
            info = new BaseGangInfo();
            info.iGangID = id;
            PushGangInfo(info);
        }
        info.szGangShortName = gangShortName;
        info.wGangIconIndex = gangIcon;
        info.szGangName = gangName;
    }
    /// <summary>
    /// Rebuilds every stored object that has a control. Cities are rebuilt without the appear
    /// process. Troops are refreshed only when the map control exists. A missing control is logged
    /// but does not stop the object rebuilds.
    /// </summary>
    public void Show()
    {
        
        GridMapControl tWrold = SLGMapLevel.Instance.GetMapControl();
        if (null == tWrold)
            ssLogger.LogError("error  contorl is null");

        foreach (var pair in _gangCityInfoDic)
        {
            if (null == pair.Value.control)
                continue;
            pair.Value.showProcess = false;
            pair.Value.control.Build(pair.Value);
        }

        foreach (var pair in _slgResInfoDic)
        {
            if (null == pair.Value.control)
                continue;
            pair.Value.control.Build(pair.Value);
        }
        foreach (var pair in _slgMonsterInfoDic)
        {
            if (null == pair.Value.control)
                continue;
            pair.Value.control.Build(pair.Value);
        }
        foreach (var pair in _slgPortalInfoDic)
        {
            if (null == pair.Value.control)
                continue;
            pair.Value.control.Build(pair.Value);
        }
        foreach (var pair in _troopsInfo)
        {
            if (null == tWrold)
                continue;
            tWrold.RefreshTroopData(pair.Value);
        }
        if (null == tWrold)
            return;
        tWrold.RefreshGetingResTroopData();
    }
    /// <summary>
    /// Resets the visuals of cities, resources, monsters and portals, but keeps their data. The
    /// march table is cleared without resetting each march or destroying its line.
    /// </summary>
    public void Reset()
    {
        foreach (var pair in _gangCityInfoDic)
        {
            pair.Value.Reset();
        }
        foreach (var pair in _slgResInfoDic)
        {
            pair.Value.Reset();
        }
        foreach (var pair in _slgMonsterInfoDic)
        {
            pair.Value.Reset();
        }
        foreach (var pair in _slgPortalInfoDic)
        {
            pair.Value.Reset();
        }
        allMarchs.Clear();
    }

    /// <summary>
    /// Same replace rule as PushCity: returns false when an entry with the same id was replaced.
    /// </summary>
    private bool PushRes(SlgResInfo resinfo)
    {
        bool bSuc = true;
        if (_slgResInfoDic.ContainsKey(resinfo.wObjectID))
        {
            DeleteMapGO(_slgResInfoDic[resinfo.wObjectID],true);
            _slgResInfoDic.Remove(resinfo.wObjectID);
            resinfo.showProcess = false;
            bSuc = false;
        }
        _slgResInfoDic.Add(resinfo.wObjectID, resinfo);
        if (null != resinfo.control)
            resinfo.control.Build(resinfo);
        return bSuc;
    }
    private bool PushMonster(SlgMonsterInfo resInfo)
    {
        bool bSuc = true;
        if (_slgMonsterInfoDic.ContainsKey(resInfo.wObjectID))
        {
            DeleteMapGO(_slgMonsterInfoDic[resInfo.wObjectID],true);
            _slgMonsterInfoDic.Remove(resInfo.wObjectID);
            resInfo.showProcess = false;
            bSuc = false;
        }
        _slgMonsterInfoDic.Add(resInfo.wObjectID, resInfo);
        if (null != resInfo.control)
        {          
            resInfo.control.Build(resInfo);          
        }
        return bSuc;
    }

    private bool PushPortal(SlgPortalInfo resInfo)
    {
        bool bSuc = true;
        if (_slgPortalInfoDic.ContainsKey(resInfo.wObjectID))
        {
            DeleteMapGO(_slgPortalInfoDic[resInfo.wObjectID],true);
            _slgPortalInfoDic.Remove(resInfo.wObjectID);
            resInfo.showProcess = false;
            bSuc = false;
        }
        _slgPortalInfoDic.Add(resInfo.wObjectID, resInfo);
        if (null != resInfo.control)
        {
            resInfo.control.Build(resInfo);
        }
        return bSuc;
    }
    /// <summary>
    /// Exactly one union member is expected to be set. Cities are checked first. Data with no known
    /// member returns false and is not stored.
    /// </summary>
    public bool PushMapData(MapBaseData data, bool showprocess)
    {
        if (null != data.stMapBaseDataUnion.stMapMemberBaseData)
        {
            CityInfo info = new CityInfo(data);

                info.mapId = _mapId;
                info.showProcess = showprocess;
                return PushCity(info);                               
        }
        else if (null != data.stMapBaseDataUnion.stMapResBaseData)
        {
            SlgResInfo info = new SlgResInfo(data);
            info.mapId = _mapId;
            return PushRes(info);
        }
        else if (null != data.stMapBaseDataUnion.stMapMonsterBaseData)
        {
            SlgMonsterInfo info = new SlgMonsterInfo(data);
            info.mapId = _mapId;
            return PushMonster(info);
        }
        else if (null != data.stMapBaseDataUnion.stMapDoorBaseData)
        {
            SlgPortalInfo info = new SlgPortalInfo(data);
            info.mapId = _mapId;
            return PushPortal(info);
        }

        return false;
    }
    /// <summary>
    /// The same id is looked up in every table, so an object present in several tables is removed
    /// from all of them.
    /// </summary>
    public bool DeleMapData(UInt16 openid)
    {
        bool bSuc = false;
        if (_slgResInfoDic.ContainsKey(openid))
        {
            DeleteMapGO(_slgResInfoDic[openid],true);
            _slgResInfoDic.Remove(openid);
            
            bSuc = true;
        }
        if (_gangCityInfoDic.ContainsKey(openid))
        {
            DeleteMapGO(_gangCityInfoDic[openid], true);
            _gangCityInfoDic.Remove(openid);
           
            bSuc = true;
        }
        // Monsters are not removed here. Their death animation plays, and the entry stays until
        // Update sees the exit frame pass 2.5 seconds later and calls DeleteMonsterGo.
        if (_slgMonsterInfoDic.ContainsKey(openid))
        {
            _slgMonsterInfoDic[openid].SetExitTime(2.5f);
            _slgMonsterInfoDic[openid].PlayMonsterDieAnimation();
            
            bSuc = true;
        }
        if (_slgPortalInfoDic.ContainsKey(openid))
        {
            DeleteMapGO(_slgPortalInfoDic[openid], true);
            _slgPortalInfoDic.Remove(openid);
            bSuc = true;
        }
        return bSuc;
    }
    public void DeleteMonsterGo(UInt16 openid)
    {
        if (_slgMonsterInfoDic.ContainsKey(openid))
        {
            DeleteMapGO(_slgMonsterInfoDic[openid],true);
            _slgMonsterInfoDic.Remove(openid);
        }

    }
    /// <summary>
    /// The "castle_eff_out" exit effect is played only for cities, only when effect is true, and
    /// only at a valid position. Every other type is just reset.
    /// </summary>
    private void DeleteMapGO(SLGGOInfo go ,bool effect=false)
    {
        if (null == go)  return;       
        Vector3 mapInfoPos = go.GetPosition();
        CityInfo city = go as CityInfo;
        if (city != null && effect!=false)
        {
            if (Util.IsValidVector3(mapInfoPos))
                SingletonObj<LevelMgr>.Get().DoEffect("castle_eff_out", "castle_eff_out", mapInfoPos, -1f, 1f);
        }
        go.Reset();
    }
    public void RemoveMarch(Marchs march)
    {
        if (null != march)
        {
            RemoveMarch(march.uid);
        }
    }
    public void RemoveMarch(UInt64 uid)
    {

        if (allMarchs.ContainsKey(uid))
        {
            Marchs march = allMarchs[uid];
            if (null != march)
            {
                march.Reset();
                SingletonObj<ResManager>.Get().DestroyRes(march.resMarchLine, true);
                allMarchs.Remove(uid);
            }
        }
    }

    public void DeleteMarchAndData(UInt64 uid)
    {
        RemoveMarch(uid);
        DeleteTroopInfo(uid);
    }

    public Marchs GetMarchById(UInt64 id)
    {
        Marchs march = null;
        if (allMarchs.ContainsKey(id))
            march = allMarchs[id];
        return march;
    }
    /// <summary>
    /// Any existing march with this id is reset and its line resource destroyed before the new one
    /// takes its place.
    /// </summary>
    public void PushMarch(UInt64 id, Marchs march)
    {
        RemoveMarch(id);
        allMarchs[id] = march;
    }
}


public class SlgGOCoordInfo
{
    public byte bMapType;
    public byte bPosCnt;   
    public GridCoord[] astCastlePos;//根据bPosCnt决定 有效数组个数
}
