using PkgCS;

/// <summary>Campaign difficulty of a level config (Difficulty): 1 normal, 2 hard.</summary>
public enum CAMPAIGN_DIFFICULTY
{
    CAMPAIGN_DIFFICULTY_NORMAL = 1,
    CAMPAIGN_DIFFICULTY_HARD = 2,
}

/// <summary>Game modes of scenes entered from the level map.</summary>
public enum RES_DUNGEON_TYPE
{
    RES_DUNGEON_TYPE_CJ = GAME_MODE.GAME_MODE_MAINCITY3D,
}

/// <summary>Area level data.</summary>
public static class AreaLevelData
{
    /// <summary>Difficulty of an area level, as Difficulty of the level config.</summary>
    public enum DifficultyType
    {
        Normal = CAMPAIGN_DIFFICULTY.CAMPAIGN_DIFFICULTY_NORMAL,
        Nightmare = CAMPAIGN_DIFFICULTY.CAMPAIGN_DIFFICULTY_HARD,
    }
}

/// <summary>Which level map opens; EMLT_Normal opens it on no particular level.</summary>
public enum EMapLevelType : ushort
{
    EMLT_Normal = 0,
}

/// <summary>Game modes, as CurrentLevelInfo.GameMode (GAME_MODE).</summary>
public enum EnumGameMode
{
    SinglePVE = GAME_MODE.GAME_MODE_PVE,
}
