/*
 * A resource point on the SLG map. The constructor takes the config id and remaining amount from
 * the map data and looks up its battle config; when found, the config supplies the level and mesh
 * name. Other behaviour is left to the base class.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Assets.Scripts.Common;
using Assets.Scripts.Game;

public class SlgResInfo : SLGGOInfo
{
    private byte bLockState;
    public uint LastResNum;
    public RESINFO.BattleResConfig config = null;
    private ushort _wCfgID;
    public ushort wCfgID
    {
        get { return _wCfgID; }
        set { _wCfgID = value; }
    }

    public SlgResInfo(PkgCS.MapBaseData data) : base(data, EGridsType.eOne)
    {
        PkgCS.MapResBaseData resData = data.stMapBaseDataUnion.stMapResBaseData;
        wCfgID = resData.wResCfgID;
        LastResNum = resData.dwLastResNum;
        level = 1;
        // Level stays 1 when no config matches the id.
        config = ResDataSingleton<GangDataManager>.Instance().GetBattleResConfigById(wCfgID);
        if (!(null == config))
            level = config.bResLevel;
        bgName = "";
    }

    public string GetResKey(PkgCS.MapResBaseData data)
    {
        return data.stCenter.bPosX + "_" + data.stCenter.bPosY;
    }

    /// <summary>
    /// The mesh name comes from the config's UTF-8 bytes, falling back to "cb001" when there is no
    /// config.
    /// </summary>
    protected override string GetMeshBundleName()
    {
        if (null != config)
        {
            return StringUtility.UTF8BytesToString(config.szMeshName);
        }
        return "cb001";
    }

    protected override string GetDieAnimationSpriteName()
    {
        return string.Empty;
    }

    public override void Reset()
    {
        base.Reset();
    }

    protected override string GetGOName()
    {
        return "Res_" + wCfgID;
    }

    public override void CreateMesh()
    {
        base.CreateMesh();
    }

}
