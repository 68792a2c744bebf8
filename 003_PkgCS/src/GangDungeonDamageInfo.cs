/*
 * Bundles three ranking pages; none is created here, so each starts null.
 */
using Assets.Scripts.Common;

public class GangDungeonDamageInfo             //副本伤害排行
{
    public GangDungeonDamageRankPage GangDungeonRank;
    public GlobalGangDungeonDamageRankPage GlobalGangDungeonRank;
    public GlobalGangDungeonTopPage GlobalGangDungeonTop;
}
