/// <summary>Tutorial events of the tower detail form, raised through LuaManager.TriggerTutorial.</summary>
public enum TutorRequireType
{
    NeedCheckEquipInfo = 101,
    NeedShowEquipAdvance,
    NeedFinishTowerEquipUpdateForShowingTowerEnhanceTip,
    NeedPushTowerEnhanceTip,
}

/// <summary>Tutorial events of the tower build menu of a level.</summary>
public enum TutorialEventType
{
    TET_TOWER_CLICKED = 111,
    TET_TOWER_MENU_CLICKED,
    TET_TOWER_SNAPSHOT_CLICKED,
    TET_TOWER_BUILT,
}

/// <summary>Tutorial events of the daily activity form.</summary>
public enum TutorialPointsTypeEnum
{
    CLICK_ANY_COMPONENT = 121,
    GO_ACTIVE_LEAVE,
    NEWBE_TUTORIAL_PROGRESS,
}

/// <summary>Tutorial events of the ore area form.</summary>
public enum TutorialSectionType
{
    E_VALUE_TYPE_SYSTEM = 131,
    E_VALUE_TYPE_REGION,
}

/// <summary>Tutorial events of the hero enhance popup.</summary>
public enum TutorialTouchType
{
    ENUM_TUTORIAL_TOUCH_POPUP_FORM_SHOW = 141,
    ENUM_TUTORIAL_TOUCH_TOWER_DETAIL_ENHANCE_SUCCESED_RETURN,
}

/// <summary>Tutorial events of a level start.</summary>
public enum TutorialTriggerType
{
    ETT_ON_FORM_OPEN = 151,
    ETT_FIRST_FIGHT,
}

/// <summary>Tutorial events of the hero skill form.</summary>
public enum eCampaignTutorialTriggerType
{
    TutorialTriggerType_ShowUpgradeForm = 161,
    TutorialTriggerType_UnlockSkill,
}

/// <summary>Tutorial events of the war hero selection.</summary>
public enum eTaskTrigger
{
    SelHero = 171,
    OpenArmyMap,
}

/// <summary>Guided tasks.</summary>
public enum eTaskId
{
    GuideFight = 1,
}

/// <summary>Animation clip names of the player model.</summary>
public enum ePlayerAnimationNames
{
    idle,
}

/// <summary>Tutorial events of the fight result form.</summary>
public enum EventType
{
    EventType_TowerUpgrad = 181,
    EventType_ShowButton,
}

/// <summary>Tutorial tasks of the level map.</summary>
public static class NewTutorialAssist
{
    public enum NewTutorialTask
    {
        ClickFunctionIcon = 191,
        SelectPveLevelID,
        EnterSpecificForm,
    }
}
