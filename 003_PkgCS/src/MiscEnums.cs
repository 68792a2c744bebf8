/// <summary>Sources of prosperity.</summary>
public enum BoomValueType
{
    BVT_City,
    BVT_College,
    BVT_Level,
    BVT_Towers,
}

/// <summary>What a VIP purchase check asks of the player.</summary>
public enum VipCheckReturnType
{
    Invalid,
    Normal,
    Diamond,
    Vip0Diamand,
    ViewPrivilege,
}

/// <summary>How a VIP limited purchase is offered.</summary>
public enum PurchaseType
{
    VipType,
    ViewPrivilege,
}

/// <summary>Currency of a lottery draw.</summary>
public enum eMoneyType
{
    MONEYTYPE__GOLD = 1,
    MONEYTYPE__CREDIT = 2,
}

/// <summary>Kind of lottery draw: the free chances and times come with the single draw's entries, which LotteryForm
/// reads from the same reply.</summary>
public enum eLottery
{
    eFree = PkgCS.LOTTERY_TYPE_DEF.LOTTERY_TYPE_SINGLE,
}

/// <summary>Currency of a cost config.</summary>
public enum EM_CURRENCY_TYPE
{
    CURRENCY_GOLD = 1,
    CURRENCY_DIAMOND = 2,
}

/// <summary>Shop results.</summary>
public enum RetCode
{
    RC_COST_NOT_ENOUGH = -1,
    RC_DISCONT_CURRENCY_NOT_ENOUGH = -2,
}

/// <summary>Trade results.</summary>
public enum ProtoErrorCode
{
    BAG_NO_GOLD = -1,
    P2P_TRADE_NOT_ENOUGH_GOLD = -2,
}

/// <summary>Path of a flying reward.</summary>
public enum FlyStlye
{
    Line,
    Bezier,
    Ease,
}

/// <summary>How a reward target shakes when hit.</summary>
public enum ShakeType
{
    ShakeType_Scale,
}

/// <summary>Result of a gather info request.</summary>
public enum RESULT
{
    RES_SUCCESS = 0,
}

/// <summary>Kind of package the client is.</summary>
public enum PackageMode
{
    Normal,
}
