namespace PkgCS
{
    // Building and city

    /// <summary>
    /// ComDtBuilding.bBdType, the selector of ComDtBuildingData: 1 stCastle (main city), 2 stABStudy, 5 stFurnace,
    /// 7 stTrevi, 10 stLogistics (market), 11 stHospital, 14 stPlayGround, 101-105 stMineral (the four resource
    /// lands that CityMgr decodes as mineral data). The other types stay off those values.
    /// </summary>
    public enum BUILDING_TYPE_DEF
    {
        BUILDING_TYPE_INVALID = 0,
        BUILDING_TYPE_MAINCITY = 1,
        BUILDING_TYPE_ABSTUDY = 2,
        BUILDING_TYPE_BUNDARY = 3,
        BUILDING_TYPE_DEPOT = 4,
        BUILDING_TYPE_FURNACE = 5,
        BUILDING_TYPE_TREVIFOUNTAIN = 7,
        BUILDING_TYPE_GANG = 8,
        BUILDING_TYPE_EMBASSY = 9,
        BUILDING_TYPE_MARKET = 10,
        BUILDING_TYPE_HOSPITAL = 11,
        BUILDING_TYPE_MAIL_BOX = 12,
        BUILDING_TYPE_NONE = 13,
        BUILDING_TYPE_PLAYGROUND = 14,
        BUILDING_TYPE_SHOP = 15,
        BUILDING_TYPE_SILVER = 16,
        BUILDING_TYPE_TASKCENTER = 17,
        BUILDING_TYPE_TAVERN = 18,
        BUILDING_TYPE_WARCOLLEGE = 20,
        BUILDING_TYPE_WARFORTRESS = 21,
        BUILDING_TYPE_WATCHTOWER = 22,
        BUILDING_TYPE_WORKSHOP = 24,
        BUILDING_TYPE_WOOD = 101,
        BUILDINT_TYPE_METAL = 102,
        BUILDING_TYPE_CRYSTAL = 103,
        BUILDING_TYPE_FARMLAND = 104,
    }

    public enum BUILDING_STATE_DEF
    {
        BUILDING_STATE_NONE = 0,
        BUILDING_STATE_BUILDING = 1,
        BUILDING_STATE_CAMPSITE_LVUP = 2,
        BUILDING_STATE_CURING = 3,
        BUILDING_STATE_DESTROY = 4,
        BUILDING_STATE_FORGING = 5,
        BUILDING_STATE_LVUP = 6,
        BUILDING_STATE_NORMAL = 7,
        BUILDING_STATE_REPAIR = 8,
        BUILDING_STATE_STUDY = 9,
    }

    /// <summary>
    /// CSBuildingOperationReq.bOp, the selector of CSBuildingOperationData: 1-14 stLandBlock, 21 stNPCWorker,
    /// 22-24 stABSkillData, 25-28 stForgingData, 29 the wish (WishPoolMgr sends 29), 32-35 stCureData, 40-43
    /// stRepairData (the reply's workshop data is 40-42, so clean is 43), 45-49 stCSCampsiteData. Each op takes a
    /// value in the range of the member that its callers fill; 12 is the free finish (CityMgr.SendFreeAction).
    /// Cancels share 1 and demolitions 2, as their other names do (OPERATION1_DEF, BUILDING_OPERATION_DEF), and
    /// both finishes of a forge share 26. LEVELUP_IN_TIME sends no data, so it is in no range.
    /// </summary>
    public enum BUILDING_OP_DEF
    {
        BUILDING_OP_INVALID = 0,
        BUILDING_OP_CANCEL_UPGRADE = 1,
        BUILDING_OP_CANCLE = 1,
        BUILDING_OP_CANCLE_UP = 1,
        BUILDING_OP_DELETE = 2,
        BUILDING_OP_DESTROY = 2,
        BUILDING_OP_CREATE = 3,
        BUILDING_OP_LVUP = 4,
        BUILDING_OP_IMD_CRT = 5,
        BUILDING_OP_IMD_LVUP = 6,
        BUILDING_OP_IMD_BUILD = 7,
        BUILDING_OP_IMD_UPGRADE = 8,
        BUILDING_OP_IMD_DELETE = 9,
        BUILDING_OP_CANCLE_STUDY = 10,
        BUILDING_OP_FREE_IMD_BUILD = 12,
        BUILDING_OP_LEVELUP_IN_TIME = 15,
        BUILDING_OP_NPC_BUILD = 21,
        BUILDING_OP_STUDY = 22,
        BUILDING_OP_FAST_STUDY = 23,
        BUILDING_OP_IMD_STUDY = 24,
        BUILDING_OP_FORGING = 25,
        BUILDING_OP_FASTFORGING = 26,
        BUILDING_OP_IMD_FORGING = 26,
        BUILDING_OP_CANCLE_FORGING = 27,
        BUILDING_OP_GET_FORGING = 28,
        BUILDING_OP_IMD_CURE = 32,
        BUILDING_OP_REPAIR = 40,
        BUILDING_OP_REPAIR_FAST = 41,
        BUILDING_OP_REPAIR_IMD = 42,
        BUILDING_OP_CLEAN_EQUIPTMENT = 43,
        BUILDING_OP_CAMPSITE_IMMD_LVUP = 45,
        BUILDING_OP_CAMPSITE_LVUP = 46,
        BUILDING_OP_IMD_CAMPSITE = 47,
    }

    public enum BUILDING_OPERATION_DEF
    {
        BUILDING_OPERATION_CANCEL_UPGRADING = 1,
        BUILDING_OPERATION_REMOVE = 2,
        OP_DESTROY = (int)BUILDING_OP_DEF.BUILDING_OP_DESTROY,
        OP_LVUP_CANCEL = (int)BUILDING_OP_DEF.BUILDING_OP_CANCLE,
    }

    public enum BUILDING_OPETAION_TYPE
    {
        BUILDING_OPETAION_TYPE_CANCENEL_LVUP = 1,
    }

    /// <summary>CSBuildingChgInfo.bType, the selector of CSBuildingChgData: 0-1 stBdData, 2 stDelBlock, 4 stNPCWorker.</summary>
    public enum BUILDING_STATECHG_DEF
    {
        BUILDING_CHG_CHANGE = 0,
        BUILDING_CHG_CREATE = 1,
        BUILDING_CHG_DESTROY = 2,
        BUILDING_CHG_WORKER = 4,
    }

    public enum BUILDING_LVUP_LIMIT_DEF
    {
        BUILDING_LVUP_LIMIT_ROLE_LEVEL = 1,
        BUILDING_LVUP_LIMIT_VIP_LEVEL = 2,
        BUILDING_LVUP_SKILL_LEVEL = 3,
    }

    public enum BUILDING_ABSKILL_DEF
    {
        ABSKILL_TYPE_MILITARY = 1,
    }

    public enum BUILDING_LAND_TYPE_DEF
    {
        BUILDING_LAND_TYPE_STATIC = 1,
    }

    /// <summary>BuildingBar's free button: the free finish.</summary>
    public enum BUILDING_LAND_OP_DEF
    {
        BUILDING_LAND_OP_BUY_FINISH = (int)BUILDING_OP_DEF.BUILDING_OP_FREE_IMD_BUILD,
    }

    public enum ABSKILL_FUNC_DEF
    {
        ABSKILL_FUNC_NONE = 0,
        ABSKILL_FUNC_AGILITY_PLUS = 1,
        ABSKILL_FUNC_ARMY_PLUS = 2,
        ABSKILL_FUNC_ARMY_TEAM_NUM = 3,
        ABSKILL_FUNC_CRSYTAL_PLUS = 4,
        ABSKILL_FUNC_DEPOT_PLUS = 5,
        ABSKILL_FUNC_HEALTH_PLUS = 6,
        ABSKILL_FUNC_HP_PLUS = 7,
        ABSKILL_FUNC_INTELLECT_PLUS = 8,
        ABSKILL_FUNC_IRON_PLUS = 9,
        ABSKILL_FUNC_MAGICATTACK_PLUS = 10,
        ABSKILL_FUNC_MAGICDEFENCE_PLUS = 11,
        ABSKILL_FUNC_MARCH_PLUS = 12,
        ABSKILL_FUNC_PHYSICALATTACK_PLUS = 13,
        ABSKILL_FUNC_PHYSICALDEFENCE_PLUS = 14,
        ABSKILL_FUNC_SKILLLEVEL_PLUS = 15,
        ABSKILL_FUNC_SPEED_PLUS = 16,
        ABSKILL_FUNC_STRENGTH_PLUS = 17,
        ABSKILL_FUNC_WEAR_PLUS = 18,
        ABSKILL_FUNC_WOOD_PLUS = 19,
        GDET_ARCHERATK_GROWTH = 20,
        GDET_ARCHERDEF_GROWTH = 21,
        GDET_CAVALRYATK_GROWTH = 22,
        GDET_CAVALRYDEF_GROWTH = 23,
        GDET_CONCENTRATEHERO_COUNT = 24,
        GDET_CONCENTRATE_COUNT = 25,
        GDET_CONCENTRATE_SPEED = 26,
        GDET_EQUIPMENT_SPEED = 27,
        GDET_FLOWER_COUNT = 28,
        GDET_FOOTMANATK_GROWTH = 29,
        GDET_FOOTMANDEF_GROWTH = 30,
        GDET_HELP_COUNT = 31,
        GDET_HELP_SPEED = 32,
        GDET_MEMBER01_COUNT = 33,
        GDET_ORELEVEL_COUNT = 34,
        GDET_STUDY_SPEED = 35,
        GDET_VEHICULARATK_GROWTH = 36,
        GDET_VEHICULARDEF_GROWTH = 37,
    }

    public enum CITY_AREA_DEF
    {
    }

    public enum BUILD_OPSTATE_DEF
    {
        OPSTATE_IDLE = 0,
        OPSTATE_SELECT_DEST = 1,
        OPSTATE_SELECT_SOURCE = 2,
    }

    public enum BUILD_OPTYPE_DEF
    {
        OPTYPE_MOVE = 1,
    }

    /// <summary>Ore ops, values of BUILDING_OP_DEF's ranges: harvest and output boost send a land block (the two
    /// land values that BUILDING_OP_DEF leaves free), the region open sends stOpenRegion (39).</summary>
    public enum CS_BUILDING_OPERATION_OP_DEF
    {
        CS_BUILDING_OPERATION_OP_EXTRECT = 11,
        CS_BUILDING_OPERATION_OP_OPENREGION = 39,
        CS_BUILDING_OPERATION_OP_LANDPLUSE = 13,
    }

    /// <summary>The move sends stMovingData (20).</summary>
    public enum CS_BUILDING_OP_DEF
    {
        CS_BUILDING_OP_MOVE = 20,
    }

    /// <summary>Hiring sends stNPCWorker, the speed-up is the free finish (MainForm.SendFreeBuildReq).</summary>
    public enum ST_BUILDING_OP
    {
        ST_BUILDING_OP_HIRE_NPC = (int)BUILDING_OP_DEF.BUILDING_OP_NPC_BUILD,
        ST_BUILDING_OP_SPEEDUP = (int)BUILDING_OP_DEF.BUILDING_OP_FREE_IMD_BUILD,
    }

    public enum OPERATION1_DEF
    {
        OPERATION_CANCEL_LVUP = 1,
        OPERATION_SILENT = 2,
    }

    /// <summary>ItemAccelerateForm's free button: the free finish.</summary>
    public enum LAND_OP_DEF
    {
        LAND_OP_SPEEDUP = (int)BUILDING_OP_DEF.BUILDING_OP_FREE_IMD_BUILD,
    }

    public enum MAINCITY_STATE
    {
        MAINCITY_STATE_FIRE = 1,
    }

    public enum ERROR_CODE
    {
        ERR_BUILDING_SUCCESSFUL = 0,
    }

    public enum RESULT_DEF
    {
        RESULT_OK = 0,
        RESULT_NOT_ENOUGH_DIAMOND = 1,
        RESULT_NOT_ENOUGH_MONEY = 2,
    }

    public enum CS_RESULT
    {
        RES_SUCCESS = 0,
    }

    public enum DOMAIN_ERRORID
    {
        HE_ERR_SUCCESS = 0,
    }

    // Troops and world map

    public enum TROOP_TYPE
    {
        TROOP_TYPE_ATK = 1,
        TROOP_TYPE_GANGFIGHT = 2,
        TROOP_TYPE_GETRES = 3,
        TROOP_TYPE_MONSTER = 4,
    }

    // A marching troop's progress: out to its target or back home, the TROOP_PROGRESS values that the march line and
    // the march items read too (GridMapControl.RefreshTroopData, OutMarchItemSlot).
    public enum TROOPSINFO_PROGRESS
    {
        TROOPSINFO_PROGRESS_REINFORCE = TROOP_PROGRESS.TP_FROM_SELF_GOON,
        TROOPSINFO_PROGRESS_RETURN = TROOP_PROGRESS.TP_FROM_SELF_BACK,
    }

    public enum PKG_EFFECT_TYPE
    {
        PKG_EFFECT_TROOP_SPEED_UP_PERCENT = 1,
        PKG_EFFECT_TROOP_SPEED_UP_TIME = 2,
    }

    public enum MON_REPORT_TYPE
    {
        MON_REPORT_FORCE = 1,
    }

    public enum DUPLICATE_MODE_DEF
    {
        DUPLICATE_MODE_CHANGE_COMPETE = 1,
        DUPLICATE_MODE_DISTURB = 2,
        DUPLICATE_MODE_GANGDREAM = 3,
        DUPLICATE_MODE_GANGFIGHT = 4,
        DUPLICATE_MODE_GUIDE = 5,
        DUPLICATE_MODE_KILL = 6,
        DUPLICATE_MODE_LADDER = 7,
        DUPLICATE_MODE_REFUGE_WAR = 8,
        DUPLICATE_MODE_REVENGE = 9,
        DUPLICATE_MODE_SANDBOX = 10,
        DUPLICATE_MODE_SPECIAL_BOSS = 11,
        DUPLICATE_MODE_WAR_ACTIVITY = 12,
    }

    public enum ARMY_RACE_TYPE
    {
        ARMY_RACE_TYPE_INVALID = 0,
        ARMY_RACE_TYPE_ARCHER = 1,
        ARMY_RACE_TYPE_MASTER = 2,
        ARMY_RACE_TYPE_SCOUT = 3,
        ARMY_RACE_TYPE_WARRIOR = 4,
    }

    // Player, bag, cards, mail, chat, tasks, activities

    /// <summary>Player attribute kinds; the values are the selectors of attrdataunion and CSAttrdataunion.</summary>
    public enum ATTRDATATYPE
    {
        ATTR_HEART = 0,
        ATTR_MONEY = 1,
        ATTR_LEVEL = 2,
        ATTR_DIAMOND = 4,
        ATTR_ENDLESS_NUM = 10,
        ATTR_ENDLESS_MONEY = 12,
        ATTR_FRIEND_INVITE = 13,
        ATTR_PVP_MONEY = 16,
        ATTR_DOTAPVP_MONEY = 17,
        ATTR_ANT_MONEY = 18,
        ATTR_EXPEDITION_MONEY = 19,
        ATTR_WOOD = 20,
        ATTR_WOOD_STORE = 21,
        ATTR_IRON = 22,
        ATTR_IRON_STORE = 23,
        ATTR_CRYSTAL = 24,
        ATTR_CRYSTAL_STORE = 25,
        ATTR_GRAIN = 26,
        ATTR_VIP = 27,
        ATTR_COUNT = 28,
    }

    public enum ATTR_DEF
    {
        ATTR_LEVEL = 2,
    }

    public enum ACCOUNTSTATUS_MACRO
    {
        LR_CLIENTVERSION_INVALID = 0,
        LR_ACCOUNT = 1,
        LR_CLIENTVERSION_TOOOLD = 2,
        LR_NOLOCK = 3,
        LR_OPENPFVERIFYFAIL = 4,
        LR_PAYTOKEN_INVALID = 5,
        LR_PREVILEGE = 6,
        LR_REGISTER_CLOSE = 7,
        LR_REGISTER_CONTROL = 8,
        LR_SERVERVERSION_INVALID = 9,
        LR_SERVER_COLSE = 10,
        LR_SERVER_REDIRECT = 11,
        LR_TOKENEXPIRE = 12,
    }

    public enum BAG_TYPE
    {
        BAG_TYPE_SPECIFIC_ITEM = 1,
    }

    public enum CARDUPD_TYPE
    {
        CARDUPD_ADD = 1,
        CARDUPD_CHG = 2,
        CARDUPD_RED = 3,
    }

    public enum BATTLE_BAN_TYPE
    {
        BATTLE_BAN_NORMAL = 1,
    }

    /// <summary>COMDT_MAIL_CONTENT.bStatus, the values of MAIL_STATUS.</summary>
    public enum CSMail_STATE
    {
        CS_MAIL_NOT_READ = (int)MAIL_STATUS.MAIL_STATUS_NEW,
        CS_MAIL_READED = (int)MAIL_STATUS.MAIL_STATUS_READ,
    }

    /// <summary>Mail types the client sends; each is its CSMailType (the selector of the mail unions).</summary>
    public enum eMailType
    {
        eMailLeagueType = (int)CSMailType.CS_MAIL_TYPE_LEAGUE,
    }

    /// <summary>ChatData.bChatType: ChatSlot lays out type 3 rows as whispers (beside the contact list).</summary>
    public enum CHAT_TYPE
    {
        CHAT_TYPE_GUILD = 1,
        CHAT_TYPE_WORLD = 2,
        CHAT_TYPE_WHISPER = 3,
    }

    /// <summary>ResTask.wTargetType, the values of TASKTARGET_TYPE: the building task that TaskInfo.RefreshCityTask follows
    /// (Param[1] the building type), the stamina task with today's time window (TaskInfo.refreshPowerTask), and the task
    /// whose status follows today's begin and end times (TaskData.Status, as TaskDataManager.GetTaskIsComplete reads them).</summary>
    public enum TASK_TARGET_TYPE
    {
        TASK_TARGET_CITY_LEVELUP = TASKTARGET_TYPE.TASKTARGET_TYPE_LVUP_BUILDING,
        TASK_TARGET_TODAY_POWER = TASKTARGET_TYPE.TASKTARGET_TYPE_POWER,
        TASK_TARGET_TYPE_BORDERLACE = TASKTARGET_TYPE.TASKTARGET_TYPE_ACTIVITY_BEGIN_END_TIME,
    }

    public enum ACTIVITYTAG
    {
        ACTIVITYTAG_COMMING = 1,
        ACTIVITYTAG_FINISH = 2,
        ACTIVITYTAG_REWAIDING = 3,
    }

    public enum ACTIVITY_STATUS
    {
        ACTIVITY_STATUS_ACCEPT = 1,
        ACTIVITY_STATUS_FINISH = 2,
    }

    public enum ACTIVITY_CIRCLETYPE
    {
        ACTIVITY_CIRCLETYPE_DATE = 1,
    }

    public enum ProtocalError
    {
        E_NoError = 0,
        E_Dark_NotDailyCount = 1,
        E_Gang_Already_In = 2,
        E_Gang_Member_Full = 3,
        E_Gang_Not_Privilege = 4,
        E_NotOpenTime = 5,
        E_Unknown = 6,
    }

    // PVP

    /// <summary>Real-time PVP action kinds as the server echoes them in CSRTPvpActionNtf.iActiontype.</summary>
    public enum PVPEVENT
    {
        PE_TOWERBUILD = 1,
        PE_LEVELUPTOWER = 2,
        PE_SUMMONFLAG = 3,
        PE_CALLMONSTER = 4,
        PE_HURTHEART = 5,
        PE_USEBIG = 6,
    }

    public enum PVP_SignUp_Ret
    {
        GDIP_SIGNUP_RET_SUCCESS = 0,
        GDIP_SIGNUP_RET_FIGHT = 1,
        GDIP_SIGNUP_RET_ISCLOSE = 2,
        GDIP_SIGNUP_RET_LEVELLIMIT = 3,
        GDIP_SIGNUP_RET_LIMITED = 4,
        GDIP_SIGNUP_RET_NUMLIMIT = 5,
    }

    public enum PVP_Cancel_SignUp_Ret
    {
        GDIP_CANCELSIGNUP_RET_SUCCESS = 0,
    }

    public enum Match_Ntf_Result
    {
        NTF_RESULT_OK = 0,
    }

    /// <summary>Real-time PVP request action kinds (CSRTPvpActionReq.iActiontype); each equals its PVPEVENT.</summary>
    public static class CSRTPvpActionType
    {
        public const int CS_RTPVP_ACTION_PUT_TOWER = (int)PVPEVENT.PE_TOWERBUILD;
        public const int CS_RTPVP_ACTION_HETIZI = (int)PVPEVENT.PE_LEVELUPTOWER;
        public const int CS_RTPVP_ACTION_CALL_WAVE = (int)PVPEVENT.PE_SUMMONFLAG;
        public const int CS_RTPVP_ACTION_CALL_MONSTER = (int)PVPEVENT.PE_CALLMONSTER;
        public const int CS_RTPVP_ACTION_LUOBO_HURT = (int)PVPEVENT.PE_HURTHEART;
        public const int CS_RTPVP_ACTION_DASHA = (int)PVPEVENT.PE_USEBIG;
    }
}
