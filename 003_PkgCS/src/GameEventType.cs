/// <summary>
/// Kinds of battle event that GameEventManager dispatches; it keeps one listener list per value,
/// for the 35 values from 0 to 34.
/// </summary>
public enum GameEventType
{
    Invalid,
    CoinChange,
    LuoboHurt,
    PvpLuoboHurt,
    ChangeBatchIndex,
    InitFightForm,
    BuildTowerState,
    EnableSkillBtn,
    MonsterDieNeedBack,
    NewGuideTowerBuild,
    NormalCallMonster,
    NormalLearnSkill,
    NormalLearnSkillServer,
    NormalLevelEnd,
    NormalRefreshBigSkillUi,
    NormalRefreshMonsterBtnUiEvent,
    NormalTowerBuild,
    NormalTowerBuildServer,
    NormalTowerDie,
    NormalTowerSell,
    OnCastSkillEvent,
    PvpCallMonsterClick,
    PvpLevelEnd,
    SetBigSkillServer,
    SetCallMonsterServer,
    SetSummonFlagPos,
    SetSummonFlagPosServer,
    ShowBuildHud,
    ShowLuoboUpgradeHud,
    ShowUpgradeHud,
    TowerBuildOrSell,
    TowerCastSkill,
    TowerSell,
    GangLevelClean,
    GangLevelTimeOut,
}

public delegate void EventCallback(GameEventBase e);
