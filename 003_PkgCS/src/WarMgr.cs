/*
 * Returns team counts from the level of a city building. Each method reads a building level from
 * CityMgr, looks up WarDataMgr's config for that level and returns its dwTeamNum, or 0 when no
 * config exists for that level.
 */
using UnityEngine;
using Assets.Scripts.Common;
using PkgCS;

public class WarMgr : SingleObj<WarMgr> {

    public uint GetCanSendTowerNum()
    {
        // The hospital's level selects the school field config.
        ushort level = SingleObj<CityMgr>.Inst.GetBuildingLevel(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL);
        RESINFO.ResSchoolFieldConfig config = ResDataSingleton<WarDataMgr>.Instance().GetResSchoolFieldConfigByLevel(level);
        if (config != null)
        {
            return config.dwTeamNum;
        }
        return 0;
    }

    public uint GetTeamNumForDefend()
    {
        // The embassy's level sets the defence team count.
        ushort level = SingleObj<CityMgr>.Inst.GetBuildingLevel(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY);
        RESINFO.ResEmbassyConfig config = ResDataSingleton<WarDataMgr>.Instance().GetResEmbassyConfigByLevel(level);
        if (config != null)
        {
            return config.dwTeamNum;
        }
        return 0;
    }

    public uint GetTeamNumForAttack()
    {
        // The war fortress level selects the war hall config, whose team count WarHallDetailForm
        // shows.
        ushort level = SingleObj<CityMgr>.Inst.GetBuildingLevel(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARFORTRESS);
        RESINFO.ResWarHallConfig config = ResDataSingleton<WarDataMgr>.Instance().GetResWarHallConfigByLevel(level);
        if (config != null)
        {
            return config.dwTeamNum;
        }
        return 0;
    }
}
