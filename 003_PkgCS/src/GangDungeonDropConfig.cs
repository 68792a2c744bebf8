/*
 * Holds one RESINFO.ResGangDungeonDropConfig record. CopyFrom copies its five numbers across
 * unchanged with no checks, so a zero NextDungeonId or MonsterTotalHp stays zero.
 */
using System.Collections.Generic;

public class GangDungeonDropConfig : UIItemData
{
    public uint ChapterId;
    public uint DungeonId;
    public uint NextDungeonId;
    public uint MonsterTotalHp;
    public uint LastHitGetMoney;

    public void CopyFrom(RESINFO.ResGangDungeonDropConfig config)
    {
        ChapterId = config.dwChapterId;
        DungeonId = config.dwDungeonId;
        NextDungeonId = config.dwNextDungeonId;
        MonsterTotalHp = config.dwMonsterTotalHp;
        LastHitGetMoney = config.dwLastHitGetMoney;
    }
}
