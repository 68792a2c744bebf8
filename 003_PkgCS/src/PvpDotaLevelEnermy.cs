/// <summary>
/// 塔防 PVP 中对手的一方：场景节点编号从 1000 起（同 PVPLevelEnemy）。
/// </summary>
public class PvpDotaLevelEnermy : PVPDotaLevel
{
    public PvpDotaLevelEnermy(PvpDotaManager mgr)
        : base(1000, mgr)
    {
    }

    public override PvpDotaCamp GetCamp()
    {
        return PvpDotaCamp.Camp_Rival;
    }
}
