/*
 * Guild damage ranking page. The constructor fills all ten RankList slots with empty entries, so
 * callers can write into them without allocating. MyDamage, MyRank and Count start at 0.
 */
using Assets.Scripts.Common;

public class GangDungeonDamageRankPage         //公会副本排行
{
    public ulong MyDamage = 0;                                         //自己的伤害
    public byte MyRank = 0;                                            //自己的排名
    public byte Count = 0;                                             //排行表长度
    public GangMemberDungeonDamageInfo[] RankList = new GangMemberDungeonDamageInfo[10];    //副本排行

    public GangDungeonDamageRankPage()
    {
        for (int i = 0; i < 10; i++)
        {
            RankList[i] = new GangMemberDungeonDamageInfo();
        }
    }
}
