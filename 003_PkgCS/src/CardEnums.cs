/// <summary>Kind of card.</summary>
public enum CardType
{
    Tower,
}

/// <summary>Attack kind of a hero; the tabs of the hero lists are named by its value.</summary>
public enum CardPropertyType
{
    Invalid = 0,
    Single = 1,
    Aoe = 2,
    Slow = 3,
}

/// <summary>Card quality, rising by one step each.</summary>
public enum ECardQuality
{
    EAQ_Green,
    EAQ_Blue,
    EAQ_Purple,
    EAQ_Orange,
}

/// <summary>Why a skill upgrade was refused.</summary>
public enum SkillUpgradeResult
{
    INDEX_OVERFLOW = 1,
    LEVEL_OVERFLOW,
    POINT_NOT_ENOUGH,
    COIN_NOT_ENOUGH,
}

/// <summary>What a hero is busy with.</summary>
public enum TowerState
{
    ENOMAL,
    ELUNCHFORCEING,
    EREPAIRING,
    ETRAINING,
}
