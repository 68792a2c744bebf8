/*
 * Keeps the client-side picture of one SLG map, holding gangs, cities, resource points, monsters,
 * portals, troops and march lines in dictionaries keyed by object or troop id. Init loads a
 * CSGetWorldMapRes response, and PushMapData then routes each MapBaseData to a typed push method
 * by whichever union member is non-null. A push replaces an existing entry with the same id: the
 * old entry's map object is reset first, then the new entry is built through its control. Troops
 * and marches are linked by the same 64-bit id, so deleting a troop also tears down its march.
 * Show rebuilds every stored entry on screen, and Reset clears the visuals but keeps the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Debugger;
using PkgCS;
using UnityEngine;

public class SLGMapData
{
    private UInt32 _mapId;
    private string _mapName;

    /// <summary>
    /// City dictionaries are keyed by wObjectID. DeleMapData checks the same id against all four
    /// object dictionaries, so one id can clear entries in several of them.
    /// </summary>
    private Dictionary<UInt16, CityInfo> _gangCityInfoDic = null;
    private Dictionary<UInt16, SlgResInfo> _slgResInfoDic = null;
    private Dictionary<UInt16, SlgMonsterInfo> _slgMonsterInfoDic = null;
    private Dictionary<UInt64, SlgPortalInfo> _slgPortalInfoDic;
    private Dictionary<UInt32, BaseGangInfo> _GangsInMapDic = null;
    private UInt32 _mapGangId;
    /// <summary>
    /// Null when the map's gang id is 0 or that gang is not listed in the response; mapName and
    /// mapFlagIndex fall back to the raw map name and icon 0 in that case.
    /// </summary>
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
            // Init copies the raw map name into MyGangInfo.szGangName, so a response with short
            // name "AB" and map name "Fort" gives "(AB)Fort".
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
    /// Fills the map from a world-map response. The gang list must be pushed before MyGangInfo is
    /// looked up, because that lookup reads _GangsInMapDic. The existing dictionaries are added to
    /// rather than cleared here.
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

        if (_mapGangId == 0)
            MyGangInfo = null;
        else
        {
            MyGangInfo = GetGangInfo(_mapGangId);//myself

            if (MyGangInfo != null)
                MyGangInfo.szGangName = _mapName;
        }
        if(null != worldmapres.stMapBaseData)
        {
            // The centre city gets priority 100 and goes through PushCity like any other city. If
            // its level is 0, PushCity logs and refuses it, but mapCenter still points at it.
            mapCenter = new CityInfo(worldmapres.stMapBaseData);
            mapCenter.priority = 100;
            PushCity(mapCenter);
        }
        else   mapCenter = null;
        // Army state from any previous map is cleared after the new map data is in place.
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
    /// Replacing a troop keeps the old extInfo and records the old byTroopProgress as
    /// byPreTroopProgress. For example, a stored troop at progress 2 replaced by one at progress 3
    /// ends with byPreTroopProgress 2. DeleteTroopInfo then destroys the old object and also
    /// removes the march stored under the same id.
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
    /// The type argument is matched against byTroopState and the state argument against
    /// byTroopProgress. A null dictionary value is skipped rather than added.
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
    /// Returns true for a new city and false when an existing city with the same id was replaced. A
    /// level-0 city is rejected without touching the dictionary.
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
        if (cityDic.ContainsKey(city.wObjectID))
        {
            // The old city object is reset with the exit effect. The incoming city is then marked
            // showProcess = true, overriding the value PushMapData set.
            DeleteMapGO(cityDic[city.wObjectID],true);
            cityDic.Remove(city.wObjectID);
            city.showProcess = true;
            bSuc = false;
        }

        // For the player's own city, the map uid and position are recorded globally, the map UI is
        // refreshed in combat, world or personal maps, and the camera moves to the city when a
        // main camera and dungeon camera exist.
        if (city.IsMyCity())
        {
            _MyCity = city;

            SLGMapLevel.NowMapUid = mapId;
            PkgCS.PosData posdata = new PkgCS.PosData();
            // The casts to byte keep only the low 8 bits of the first coordinate, so a grid
            // position is assumed to fit in 0–255.
            posdata.bPosX = (byte)city.coordsGet[0].x;
            posdata.bPosY = (byte)city.coordsGet[0].y;
           
            SLGMapLevel.NowMapPos = posdata;

            if (SLGMapLevel.nowMapType == eMapType.eMapTypeCombat || SLGMapLevel.nowMapType == eMapType.eMapTypeWorld || SLGMapLevel.nowMapType == eMapType.eMapTypePerson)
            {
                if(SLGMapLevel.Instance!=null && null != SLGMapLevel.Instance.slgMapForm)
                    SLGMapLevel.Instance.slgMapForm.UpdateChangeUI();
                
            }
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
    /// Creates and registers an empty gang when the id is unknown, then sets its fields on the
    /// stored object, so both paths end with the dictionary entry updated.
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
    /// Rebuilds map objects from stored data, for example after the map view is recreated. A
    /// missing map control is logged, but cities, resources, monsters and portals are still built.
    /// Troop refreshes are skipped in that case, because they go through the control.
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
            // Cities redrawn here are built without the show process, unlike fresh pushes of a
            // replaced city.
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
    /// Only resets the on-map presentation and drops all march entries. The info dictionaries and
    /// troop data stay, so a later Show can rebuild them.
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
    /// The same replace-then-build pattern as PushCity, but without the level check or own-city
    /// handling, and a replaced resource gets showProcess = false.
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
    /// Exactly one branch runs, checked in the order city, resource, monster, portal. Data with
    /// none of these union members set is ignored and returns false. Each info is stamped with the
    /// current _mapId before it is stored.
    /// </summary>
    public bool PushMapData(MapBaseData data, bool showprocess)
    {
        if (null != data.stMapBaseDataUnion.stMapMemberBaseData)
        {
            CityInfo info = new CityInfo(data);

                // showprocess is applied here, but PushCity forces it to true when the city
                // replaces an existing one.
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
    /// Returns true if the id was found in any dictionary.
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
        // Monsters are not removed here: the entry stays while a 2.5-second exit time and death
        // animation run, and DeleteMonsterGo removes it.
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
    /// The castle exit effect only plays when the object is a CityInfo, effect is true and its
    /// position passes Util.IsValidVector3. Reset runs for every non-null object either way.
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
    /// <summary>
    /// The march is reset and its line resource destroyed before it leaves the dictionary. A key
    /// whose value is null is left in place.
    /// </summary>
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
    /// Any existing march under the id is torn down first, so its line resource is released before
    /// the new march is stored.
    /// </summary>
    public void PushMarch(UInt64 id, Marchs march)
    {
        RemoveMarch(id);
        allMarchs[id] = march;
    }
}
