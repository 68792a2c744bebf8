using PkgCS;

/// <summary>
/// Battle kinds LevelMgr compares with CurrentLevelInfo.GameMode, under the values of GAME_MODE.
/// COMBAT_TYPE_GUIDE is the login city's opening guide: a level loaded in it keeps the open forms.
/// </summary>
public enum COMMON_BATTLE_TYPE
{
    COMBAT_TYPE_ARENA = (int)GAME_MODE.GAME_MODE_PVP,
    COMBAT_TYPE_ACTIVE = (int)GAME_MODE.GAME_MODE_PVPDOTA,
    COMBAT_TYPE_GUIDE = (int)GAME_MODE.GAME_MODE_LOGIN,
}
