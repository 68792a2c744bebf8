/*
 * Monster config row for UI use. CopyFrom turns the resource entry's byte-array text fields into
 * strings and copies the ids, costs and the fixed army and award tables.
 */
using System.Collections.Generic;

public class SlgMonsterConfig : UIItemData
{
    public ushort MonsterId;
    public ushort MonsterLevel;
    public string MonsterName;
    public string MonsterDesc;
    public string DisplayModel;
    public string DisplayHead;
    public string IdleAnimation;
    public string DieAnimation;
    public ushort HeartCost;
    public uint GainExp;
    /// <summary>
    /// Fixed sizes: fifteen army groups and ten award entries, allocated up front and filled slot
    /// by slot in CopyFrom.
    /// </summary>
    public RESINFO.ArmyGroup[] ArmyGroups = new RESINFO.ArmyGroup[15];
    public RESINFO.AwardDesc[] AwardGroups = new RESINFO.AwardDesc[10];

    public void CopyFrom(RESINFO.ResSlgMonsterConfig config)
    {
        MonsterId = config.wMonsterId;
        MonsterLevel = config.wMonsterLevel;
        MonsterName = StringUtility.UTF8BytesToString(config.szMonsterName);
        MonsterDesc = StringUtility.UTF8BytesToString(config.szDescription);
        DisplayModel = StringUtility.UTF8BytesToString(config.szDisplayModel);
        DisplayHead = StringUtility.UTF8BytesToString(config.szDisplayHead);
        IdleAnimation = StringUtility.UTF8BytesToString(config.szIdleAnimation);
        DieAnimation = StringUtility.UTF8BytesToString(config.szDieAnimation);
        HeartCost = config.wHeartCost;
        GainExp = config.dwGainExp;

        // The loop bounds are hard-coded to the array sizes, so the config's arrays need at least
        // as many entries.
        for (int i = 0; i < 15; i++)
        {
            ArmyGroups[i] = config.astArmyGroup[i];
        }

        for (int i = 0; i < 10; i++)
        {
            AwardGroups[i] = config.astAwardDesc[i];
        }
    }
}
