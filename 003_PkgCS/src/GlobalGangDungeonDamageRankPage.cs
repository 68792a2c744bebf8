/*
 * Global damage ranking page. It mirrors the guild page but has no own damage or rank, and all ten
 * RankList slots are created at construction.
 */
using Assets.Scripts.Common;

public class GlobalGangDungeonDamageRankPage
{
    public byte Count = 0;                                             //排行表长度
    public GangMemberDungeonDamageInfo[] RankList = new GangMemberDungeonDamageInfo[10];    //副本排行

    public GlobalGangDungeonDamageRankPage()
    {
        for (int i = 0; i < 10; i++)
        {
            RankList[i] = new GangMemberDungeonDamageInfo();
        }
    }
}
