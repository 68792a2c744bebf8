using PkgCS;

/// <summary>Donation kinds of a guild technology.</summary>
public enum GangDonateType
{
    TYPE_BY_NORMAL,
    TYPE_BY_MEDIUM,
    TYPE_BY_MEDIUM_DIAMOND,
    TYPE_BY_HIGH,
    TYPE_BY_HIGH_DIAMOND,
}

/// <summary>Donation kinds a technology allows, as bits of its status.</summary>
public enum GangTechDonateTypeStatus
{
    ENUM_DONATE_MEDIUM_WITH_MATERIAL = 1,
    ENUM_DONATE_MEDIUM_WITH_DIAMOND = 2,
    ENUM_DONATE_HIGH_WITH_MATERIAL = 4,
    ENUM_DONATE_HIGH_WITH_DIAMOND = 8,
}

/// <summary>Guild technology results, as the server's GANG_RESULT values.</summary>
public enum ErrorCodeGang
{
    ERROR_GANG_DEVELOP_INTERVAL_LOCK = GANG_RESULT.GANG_RESULT_DONATETIMELIMIT,
    ERROR_GANG_DEVELOPSCI_LEVEL_LIMIT = GANG_RESULT.GANG_RESULT_SCITECHLEVELLIMIT,
    ERROR_GANG_DEVELOPSCI_UPGRADEING = GANG_RESULT.GANG_RESULT_SCITECHUPGRADING,
    ERROR_GANG_EXPERIENCE_NOENOUGH = GANG_RESULT.GANG_RESULT_SCITECHEXPPOOR,
    ERROR_GANG_EXPERIENCE_FULL = GANG_RESULT.GANG_RESULT_SCITECHEXPFULL,
    ERROR_GANG_DIAMOND_NOENOUGH = GANG_RESULT.GANG_RESULT_DIAMONDPOOR,
    ERROR_GANG_MATERIAL_NOENOUGH = GANG_RESULT.GANG_RESULT_MATERIALPOOR,
    ERROR_GANG_DEVELOP_SKILLFORBID = GANG_RESULT.GANG_RESULT_DONATEDISABLE,
    ERROR_GANG_DONATE_LOCK_TIME = GANG_RESULT.GANG_RESULT_DONATELOCKED,
}

/// <summary>Guild activities, as the server's GANG_ACTIVITY_TYPE.</summary>
public enum GangActActType
{
    GAA_DarkKnightAttack = GANG_ACTIVITY_TYPE.GAT_DarkKnight,
}

/// <summary>Guild activity commands, as the server's GANG_ACTIVITY_CTRL_TYPE.</summary>
public enum GangActCommand
{
    GAC_GangActivityOpen = GANG_ACTIVITY_CTRL_TYPE.GACT_Open,
}

/// <summary>Guild positions, as the server's GANGTITLE.</summary>
public enum GangPosition
{
    GPS_ViceChairman = GANGTITLE.GANGTITLE_ASSISTANT,
}

/// <summary>Guild exploit rankings.</summary>
public enum GangExploitRanklistTag
{
    GTLT_FriendPoints,
}
