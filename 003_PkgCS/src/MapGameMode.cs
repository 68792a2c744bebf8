using PkgCS;

/// <summary>
/// The game modes PreLoadMgr preloads for, under the values of CurrentLevelInfo.GameMode (GAME_MODE).
/// </summary>
public enum MapGameMode
{
    MainCity = (int)GAME_MODE.GAME_MODE_MAINCITY3D,
    PVE = (int)GAME_MODE.GAME_MODE_PVE,
    PVP = (int)GAME_MODE.GAME_MODE_PVP,
    PVPTop = (int)GAME_MODE.GAME_MODE_PVPDOTA,
    TrainingPvE = (int)GAME_MODE.GAME_MODE_GUIDE,
    Guid = (int)GAME_MODE.GAME_MODE_GANG,
    PVPLogin = (int)GAME_MODE.GAME_MODE_LOGIN,
}
