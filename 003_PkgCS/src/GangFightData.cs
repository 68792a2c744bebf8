/*
 * Turns one combat list entry into display data by working out whether the local player's side
 * attacked or defended. It then fills the two camp objects to match, builds a localized fight
 * state label and a territory name, and exposes a map id taken from the news id.
 */
using Assets.Scripts.Common;
using PkgCS;

public class GangFightData : UIItemData
{
    public ulong NewsId;
    public string TerritaryName;
    public uint GatherEndTime;
    public uint MarchEndTime;
    public string FightState;
    public GangFightCampData MyTeamInfo;
    public GangFightCampData OtherTeamInfo;
    public bool IsGatherAttack;
    public bool AtkOrDef;
    public GangFightData()
    {
        MyTeamInfo = new GangFightCampData();
        OtherTeamInfo = new GangFightCampData();
    }

    public void CopyFrom(CombatListInfo info)
    {
        NewsId = info.ullNewsId;
        GatherEndTime = info.dwGatherOverTime;
        MarchEndTime = info.dwWalkOverTime;
        AtkOrDef = false;
        // In a gang, the local side attacks when the player's gang short name equals the
        // attacker's gang short name. Without a gang, the player's nickname is compared to the
        // attacker's name instead. In every other case the local side is the defender.
        if (GangInfo.GangId > 0 && GangInfo.MyGang != null)
        {
            string attGangName = StringUtility.UTF8BytesToString(info.stAttPlayer.szGangShortName);
            if (GangInfo.MyGang.GangShortName.Equals(attGangName))
                AtkOrDef = true;
        }
        else if (Singleton<PlayerGameInfo>.Instance().Nickname.Equals(StringUtility.UTF8BytesToString(info.stAttPlayer.szName)))
            AtkOrDef = true;
        if(AtkOrDef)
        {
            MyTeamInfo.CopyFrom(info.stAttPlayer);
            OtherTeamInfo.CopyFrom(info.stDefPlayer);
        }
        else
        {
            OtherTeamInfo.CopyFrom(info.stAttPlayer);
            MyTeamInfo.CopyFrom(info.stDefPlayer);
        }
        MyTeamInfo.IsAttak = AtkOrDef;
        OtherTeamInfo.IsAttak = !AtkOrDef;
        // A nonzero gather end time marks a gathered attack, which selects the gather text over
        // the attack text. A defending side always gets the defend text.
        IsGatherAttack = GatherEndTime != 0;
        FightState = ResDataSingleton<MultiLangDataManager>.Instance()
                .GetLangString(AtkOrDef ? IsGatherAttack ? "集结" : "进攻" : "防守");
        TerritaryName = StringUtility.UTF8BytesToString(info.szTerritoryName);
        // Only personal and gang territory types wrap the decoded name in a localized format. Any
        // other type keeps the plain decoded name.
        switch ((eMapType) info.chTerritoryType)
        {
            case eMapType.eMapTypePerson:
                TerritaryName = string.Format(ResDataSingleton<MultiLangDataManager>.Instance()
                    .GetLangString("{0}的[fbab41]个人领地[-]"), TerritaryName);
                break;
            case eMapType.eMapTypeGang:
                TerritaryName = string.Format(ResDataSingleton<MultiLangDataManager>.Instance()
                    .GetLangString("{0}的[fbab41]联盟领地[-]"), TerritaryName);
                break;
        }
    }

    /// <summary>
    /// Returns the high 32 bits of the news id, e.g. NewsId 0x0000000500000001 gives 5.
    /// </summary>
    public uint GetMapId()
    {
        return (uint)(NewsId >> 32);
    }
}
