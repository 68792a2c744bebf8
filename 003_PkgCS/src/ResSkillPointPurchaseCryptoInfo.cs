/*
 * Holds one skill-point purchase row, a purchase count and its cost, each kept in a readonly
 * wrapper field behind a uint property. CopyFrom maps the row's dwPurchaseCount and dwPurchaseCost
 * onto those two properties.
 */
using GameRes;

public class ResSkillPointPurchaseCryptoInfo
{
    private readonly UIntSimpleCryptoWrapper _iPurchaseCount = new UIntSimpleCryptoWrapper();

    public uint iPurchaseCount
    {
        get { return _iPurchaseCount.Value; }
        set { _iPurchaseCount.Value = value; }
    }

    private readonly UIntSimpleCryptoWrapper _iPurchaseCost = new UIntSimpleCryptoWrapper();

    public uint iPurchaseCost
    {
        get { return _iPurchaseCost.Value; }
        set { _iPurchaseCost.Value = value; }
    }

    public void CopyFrom(RESINFO.ResSkillPointPurchaseData config)
    {
        iPurchaseCount = config.dwPurchaseCount;
        iPurchaseCost = config.dwPurchaseCost;
    }
}
