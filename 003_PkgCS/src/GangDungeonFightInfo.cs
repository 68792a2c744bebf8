/*
 * Holds one guild dungeon fight: the dungeon and level, the attempt counts and a pool of fifty
 * monster records. The constructor and Reset both build a fresh array of fifty entries.
 */
using Assets.Scripts.Common;

public class GangDungeonFightInfo
{
    public uint DungeonId;                              //副本id
    public uint LevelId;                                //关卡id 
    public uint RemainChance;                           //剩余次数
    public uint TotalChance;                            //总次数
    public byte GroupMonsterCount;                      //怪物组
    public PkgCS.GangDungeonMonsterInfo[] MonInfo;      //怪物信息
    
    public GangDungeonFightInfo()
    {
        DungeonId = 0;
        LevelId = 0;
        GroupMonsterCount = 0;
        RemainChance = 0;
        TotalChance = 0;
        MonInfo = new PkgCS.GangDungeonMonsterInfo[50];
        for (int i = 0; i < 50; i++)
        {
            MonInfo[i] = new PkgCS.GangDungeonMonsterInfo();
            // Each slot's wTag equals its index; for example, MonInfo[7].wTag is 7.
            MonInfo[i].wTag = (ushort)i;
            MonInfo[i].iHp = 0;
        }
    }

    /// <summary>
    /// Unlike the constructor, Reset leaves RemainChance and TotalChance as they were. It also
    /// swaps in a new MonInfo array instead of clearing the old one, so a reference still held to
    /// the old array keeps the old values.
    /// </summary>
    public void Reset()
    {
        DungeonId = 0;
        LevelId = 0;
        GroupMonsterCount = 0;
        MonInfo = new PkgCS.GangDungeonMonsterInfo[50];
        for (int i = 0; i < 50; i++)
        {
            MonInfo[i] = new PkgCS.GangDungeonMonsterInfo();
            MonInfo[i].wTag = (ushort)i;
            MonInfo[i].iHp = 0;
        }
    }
}
