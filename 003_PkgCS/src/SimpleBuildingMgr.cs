/*
 * Builds and tracks the floating tips over simple buildings. A fixed table maps four building
 * types to BuildingState subclasses, and GeneralBuildingState creates one state per type on first
 * use and caches it. CreateSimpleBuildingTip hangs a BuildingNtf tip, named by the building's
 * position, under a shared BuildingTip node of the UI root and hands it that state. Clicks go
 * through IsSimpleBuildingClick, which only acts on types whose state is cached.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;

public class SimpleBuildingMgr : SingleObj<SimpleBuildingMgr>
{
    /// <summary>
    /// Type table filled once in the constructor; it decides which building types count as simple.
    /// </summary>
    private Dictionary<PkgCS.BUILDING_TYPE_DEF, Type> _simpleBuildings = new Dictionary<PkgCS.BUILDING_TYPE_DEF, Type>();
    /// <summary>
    /// Cache of created states, keyed by building type only. Buildings of the same type therefore
    /// share one instance, and the latest call sets its position.
    /// </summary>
    private Dictionary<PkgCS.BUILDING_TYPE_DEF, BuildingState> _mBuildingStates = new Dictionary<PkgCS.BUILDING_TYPE_DEF, BuildingState>();
    public SimpleBuildingMgr()
    {
        _simpleBuildings.Add(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_SHOP, typeof(ShopBuildingState));
        _simpleBuildings.Add(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TASKCENTER, typeof(TaskBuildingState));
        _simpleBuildings.Add(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TAVERN, typeof(LotteryBuildingState));
        _simpleBuildings.Add(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MAIL_BOX, typeof(MailBuildingState));
    }

    public void CreateSimpleBuildingTip(BuildInfo info, Transform parent)
    {
        Transform root = FormManager.Instance().UIRoot.transform;
        Transform uiRoot = root.FindChild("BuildingTip");
        if (uiRoot == null)
        {
            uiRoot = NGUITools.AddChild(root.gameObject).transform;
            uiRoot.name = "BuildingTip";
            uiRoot.transform.localPosition = Vector3.zero;
            uiRoot.transform.localRotation = Quaternion.Euler(Vector3.zero);
        }

        // Tips are named by position, so an existing one is reused and given a fresh state instead
        // of being loaded again.
        Transform tip = uiRoot.FindChild(info.Pos.ToString());
        if (tip == null)
        {
            ResPrefabObj prefab = Util.LoadPrefabObj("BuildingNtf");
            if (prefab.resObj != null)
                tip = prefab.resObj.transform;
        }
        // If the prefab gave no object, there is nothing to attach and the call ends quietly.
        if (tip == null)
            return;

        uiRoot.gameObject.SetActive(true);
        tip.parent = uiRoot;
        tip.name = info.Pos.ToString();
        tip.localPosition = Vector3.zero;
        tip.localRotation = Quaternion.Euler(Vector3.zero);
        tip.gameObject.SetActive(true);

        BuildingNtf bnf = Util.Add<BuildingNtf>(tip);
        bnf.SetBuildingState(GeneralBuildingState(info), parent);
    }

    public void DeleteBuildingTip(ushort pos)
    {
        Transform uiRoot = FormManager.Instance().UIRoot.transform.FindChild("BuildingTip");
        if (uiRoot == null)
            return;
        Transform tip = uiRoot.FindChild(pos.ToString());
        if (tip != null)
            UnityEngine.Object.Destroy(tip.gameObject);
    }

    public bool IsSimpleBuilding(PkgCS.BUILDING_TYPE_DEF building)
    {
        if (_simpleBuildings.ContainsKey(building))
            return true;
        return false;
    }
    /// <summary>
    /// A cached state is reset and reused; otherwise one is created with Activator, which needs a
    /// parameterless constructor. Either way, Init then runs and the type and position are set.
    /// Types missing from the table give null.
    /// </summary>
    public BuildingState GeneralBuildingState(BuildInfo buildInfo)
    {
        BuildingState bs = null;
        if (_mBuildingStates.ContainsKey(buildInfo.Type))
        {
            _mBuildingStates[buildInfo.Type].Reset();
            bs = _mBuildingStates[buildInfo.Type];
        }
        else if (_simpleBuildings.ContainsKey(buildInfo.Type))
        {
            bs = Activator.CreateInstance(_simpleBuildings[buildInfo.Type])as BuildingState ;
            _mBuildingStates[buildInfo.Type] = bs;
        }

        if (bs == null)
            return null;
        bs.Init();
        bs.BuildingType = buildInfo.Type;
        bs.BuildingPos = buildInfo.Pos;

        return bs;
    }
    /// <summary>
    /// Resets and drops the cached state so that the next GeneralBuildingState call builds a fresh
    /// one.
    /// </summary>
    public void RemoveBuildingState(PkgCS.BUILDING_TYPE_DEF building)
    {
        if (_mBuildingStates.ContainsKey(building))
        {
            _mBuildingStates[building].Reset();
            _mBuildingStates.Remove(building);
        }
    }
    /// <summary>
    /// Returns true only when a cached state asks to open a form and has opened it. For example,
    /// ShopBuildingState.NeedOpenForm returns false, so a shop click yields false here.
    /// </summary>
    public bool IsSimpleBuildingClick(PkgCS.BUILDING_TYPE_DEF building)
    {
        if (_mBuildingStates.ContainsKey(building))
        {
            if(_mBuildingStates[building].NeedOpenForm())
            {
                _mBuildingStates[building].OpenFunctionForm() ;
                return true;
            }
        }
        return false;
    }

}
