/*
 * Defines only integer-backed enumerations in PkgCS, with no methods, fields or shared state.
 * Every member has an explicit value, and converting between these enums and int goes purely by
 * those numbers, so renumbering or reusing a value changes what any stored or received integer
 * decodes to. Several enums end in a COUNT, SUM, NUM, CNT or MAX member one past their last real
 * entry. Others use power-of-two values that can be OR-ed into one int. Most result-code enums put
 * their non-success cases below zero, with zero for success or no result.
 */
namespace PkgCS
{
#region Enums

  /// <summary>
  /// Neither member is zero, so a default-initialized CSSUBCMD holds 0, which names no member; the
  /// request and response values differ by one (1001, 1002).
  /// </summary>
  public enum CSSUBCMD
  {
      CSID_JSON_TEST_REQ = 1001,
      CSID_JSON_TEST_RES = 1002,
  }

  /// <summary>
  /// Values run from 0 to 37 with 13 unused, so (ITEM_TYPE)13 converts without error but
  /// Enum.IsDefined returns false for it.
  /// </summary>
  public enum ITEM_TYPE
  {
      ITEM_TYPE_NONE = 0,
      ITEM_TYPE_GOLDCOIN = 1,
      ITEM_TYPE_DIAMOND = 2,
      ITEM_TYPE_CARD_TOWER = 3,
      ITEM_TYPE_CARD_HERO = 4,
      ITEM_TYPE_ITEM = 5,
      ITEM_TYPE_EXP = 6,
      ITEM_TYPE_SCORE = 7,
      ITEM_TYPE_CHIP_HERO = 8,
      ITEM_TYPE_CHIP_TOWER = 9,
      ITEM_TYPE_EQUIPMENT = 10,
      ITEM_TYPE_CHIP_EQUIPMENT = 11,
      ITEM_TYPE_CONSUMABLE = 12,
      ITEM_TYPE_SUBSCRIBE = 14,
      ITEM_TYPE_DROP = 15,
      ITEM_TYPE_HEART = 16,
      ITEM_TYPE_PUREMODE_KEY = 17,
      ITEM_TYPE_ENDLESSMONEY = 18,
      ITEM_TYPE_PVPMONEY = 19,
      ITEM_TYPE_DOTAPVPMONEY = 20,
      ITEM_TYPE_GEM = 21,
      /// <summary>
      /// The @ prefix is C#'s verbatim-identifier marker and is not part of the name: the member is
      /// ITEM_TYPE_BOSSMODEMONEY with value 22, and ToString and Enum.Parse use the name without @.
      /// </summary>
      @ITEM_TYPE_BOSSMODEMONEY = 22,
      ITEM_TYPE_ANTMONEY = 23,
      ITEM_TYPE_SCROLL = 24,
      ITEM_TYPE_SCROLL_FRAGMENT = 25,
      ITEM_TYPE_FRAGMENT = 26,
      ITEM_TYPE_EXPEDITION_COIN = 27,
      ITEM_TYPE_WOOD = 28,
      ITEM_TYPE_IRON = 29,
      ITEM_TYPE_CRYSTAL = 30,
      ITEM_TYPE_BROKENEQUIPMENT = 31,
      ITEM_TYPE_GRAIN = 32,
      ITEM_TYPE_VIPEXP = 33,
      ITEM_TYPE_PERSON_EXPLOIT = 34,
      ITEM_TYPE_GANG_EXPLOIT = 35,
      ITEM_TYPE_STAR = 36,
      ITEM_TYPE_RENTCARD = 37,
  }

  /// <summary>
  /// ITEM_QUALITY_SUM is one past the highest grade (7). A loop from WHITE (1) while below SUM
  /// visits the seven real grades, and an array sized by SUM (8) has a slot for every value, with
  /// UNKNOW at index 0.
  /// </summary>
  public enum ITEM_QUALITY
  {
      ITEM_QUALITY_UNKNOW = 0,
      ITEM_QUALITY_WHITE = 1,
      ITEM_QUALITY_GREEN = 2,
      ITEM_QUALITY_BLUE = 3,
      ITEM_QUALITY_VIOLET = 4,
      ITEM_QUALITY_ORANGE = 5,
      ITEM_QUALITY_RED = 6,
      ITEM_QUALITY_DIAMONDS = 7,
      ITEM_QUALITY_SUM = 8,
  }

  /// <summary>
  /// Values are sparse: 1 is unused, 2 to 11 form one block and 101 to 114 another, so this enum
  /// cannot index a dense array and a range check must cover both blocks.
  /// </summary>
  public enum ITEM_FUNC_TYPE
  {
      ITEM_FUNC_INVALID = 0,
      ITEM_FUNC_ADD_EHTEXP = 2,
      ITEM_FUNC_RAIDS_CARD = 3,
      ITEM_FUNC_DIRECT_DICE = 4,
      ITEM_FUNC_HORN = 5,
      ITEM_FUNC_BUILDING_SPEEDUP = 6,
      ITEM_FUNC_FORGING_SPEEDUP = 7,
      ITEM_FUNC_WORKSHOP_SPEEDUP = 8,
      ITEM_FUNC_CURETOWER_SPEEDUP = 9,
      ITEM_FUNC_ABSKILL_SPEEDUP = 10,
      ITEM_FUNC_NORMARL_SPEEDUP = 11,
      ITEM_FUNC_ADD_EXP = 101,
      ITEM_FUNC_ADD_WOOD = 102,
      ITEM_FUNC_ADD_IRON = 103,
      ITEM_FUNC_ADD_CRYSTAL = 104,
      ITEM_FUNC_MINERAL_PLUS = 105,
      ITEM_FUNC_ADD_GOLDCOIN = 106,
      ITEM_FUNC_ADD_GRAIN = 107,
      ITEM_FUNC_SPEVIP = 108,
      ITEM_FUNC_TROOP_COME_BACK = 109,
      ITEM_FUNC_TROOP_SPEED_UP = 110,
      ITEM_FUNC_TROOP_RES_UP = 111,
      ITEM_FUNC_TROOP_PROTECT = 112,
      ITEM_FUNC_OPPOSE_SCOUT = 113,
      ITEM_FUNC_GATHER_TROOP_COME_BACK = 114,
  }

  /// <summary>
  /// CONSUME_AUTO is 0, so an unassigned ITEMCONSUME_TYPE field reads as auto rather than use.
  /// </summary>
  public enum ITEMCONSUME_TYPE
  {
      CONSUME_AUTO = 0,
      CONSUME_USE = 1,
  }

  /// <summary>
  /// CONSUME_USE_TYPE_NORMAL is 0 and is therefore the value of an unassigned field of this type.
  /// </summary>
  public enum ConsumeUseType
  {
      CONSUME_USE_TYPE_NORMAL = 0,
      CONSUME_USE_TYPE_ADD = 1,
      CONSUME_USE_TYPE_INSTEAD = 2,
  }

  /// <summary>
  /// The NONE case is 0, so a default value of this enum selects no limit type.
  /// </summary>
  public enum ConsumeUseLimitType
  {
      CONSUME_USE_LIMIT_TYPE_NONE = 0,
      CONSUME_USE_LIMIT_TYPE_GAME = 1,
      CONSUME_USE_LIMIT_TYPE_DAY = 2,
      CONSUME_USE_LIMIT_TYPE_DAYSTAGE = 3,
  }

  /// <summary>
  /// Names echo ITEM_TYPE but the numbers differ: DROPITEM_TYPE_ITEM is 9 while ITEM_TYPE_ITEM is
  /// 5, so passing 9 through int into ITEM_TYPE lands on ITEM_TYPE_CHIP_TOWER instead.
  /// </summary>
  public enum DROPITEM_TYPE
  {
      DROPITEM_TYPE_NONE = 0,
      DROPITEM_TYPE_GOLDCOIN = 1,
      DROPITEM_TYPE_DIAMOND = 2,
      DROPITEM_TYPE_CARD_TOWER = 3,
      DROPITEM_TYPE_CARD_HERO = 4,
      DROPITEM_TYPE_PLAYERCARD_TOWER = 5,
      DROPITEM_TYPE_PLAYERCARD_HERO = 6,
      DROPITEM_TYPE_CFGCARD_TOWER = 7,
      DROPITEM_TYPE_CFGCARD_HERO = 8,
      DROPITEM_TYPE_ITEM = 9,
      DROPITEM_TYPE_ITEM_RAND = 10,
      DROPITEM_TYPE_CHIP_TOWER = 11,
      DROPITEM_TYPE_CHIP_HERO = 12,
      DROPITEM_TYPE_CHIP_TOWER_UNLOCK = 13,
      DROPITEM_TYPE_CHIP_HERO_BUY = 14,
      DROPITEM_TYPE_CHIP_TOWER_RAND = 15,
      DROPITEM_TYPE_CHIP_HERO_RAND = 16,
      DROPITEM_TYPE_EUIPMENT = 17,
      DROPITEM_TYPE_CHIP_EUIPMENT = 18,
      DROPITEM_TYPE_CONSUMABLE = 19,
      DROPITEM_TYPE_WORTHRAND_EUIPMENT = 20,
      DROPITEM_TYPE_WORTHRAND_CHIP_EUIPMENT = 21,
      DROPITEM_TYPE_HEART = 22,
      DROPITEM_TYPE_ENDLESSMONEY = 23,
      DROPITEM_TYPE_PVPMONEY = 24,
      DROPITEM_TYPE_DOTAPVPMONEY = 25,
      DROPITEM_TYPE_GEM = 26,
      DROPITEM_TYPE_ANTMONEY = 27,
      DROPITEM_TYPE_SCROLL = 28,
      DROPITEM_TYPE_SCROLL_FRAGMENT = 29,
      DROPITEM_TYPE_EXPED_COIN = 30,
      DROPITEM_TYPE_WOOD = 31,
      DROPITEM_TYPE_METAL = 32,
      DROPITEM_TYPE_CRYSTAL = 33,
      DROPITEM_TYPE_GRAIN = 34,
  }

  /// <summary>
  /// DT_COUNT (4) equals the number of real entries 0 to 3, so it can size an array indexed by
  /// DROPTYPE.
  /// </summary>
  public enum DROPTYPE
  {
      DT_MONEY = 0,
      DT_DIAMOND = 1,
      DT_PETSTARTLV = 2,
      DT_PETID = 3,
      DT_COUNT = 4,
  }

  public enum DROP_TYPE
  {
      DROP_TYPE_GENERAL = 0,
      DROP_TYPE_WEEK = 1,
      DROP_TYPE_DAY = 2,
  }

  /// <summary>
  /// Values run contiguously from 0 and DSC_CNT (29) is one past the last entry, so an int[29]
  /// indexed by this enum has one slot per check. The ten DSC_ITEMn_CNT members take 13 to 22, so
  /// item n maps to 12 + n: item 1 is 13 and item 10 is 22.
  /// </summary>
  public enum DATASAFECHECK
  {
      DSC_SCORE_LIMIT = 0,
      DSC_SCORE_CHECK = 1,
      DSC_GAME_TIME_CHECK_MAX = 2,
      DSC_MANUAL_CLEAR = 3,
      DSC_AUTO_CLEAR = 4,
      DSC_MOVE_DISTANCE = 5,
      DSC_GOOD_CNT = 6,
      DSC_PIG_BOMB = 7,
      DSC_COMBO = 8,
      DSC_DIZZY = 9,
      DSC_FIVE_XIAO = 10,
      DSC_FOUR_XIAO = 11,
      DSC_PERFECT = 12,
      DSC_ITEM1_CNT = 13,
      DSC_ITEM2_CNT = 14,
      DSC_ITEM3_CNT = 15,
      DSC_ITEM4_CNT = 16,
      DSC_ITEM5_CNT = 17,
      DSC_ITEM6_CNT = 18,
      DSC_ITEM7_CNT = 19,
      DSC_ITEM8_CNT = 20,
      DSC_ITEM9_CNT = 21,
      DSC_ITEM10_CNT = 22,
      DSC_SCORELIMIT_WHITRANDOMITEM = 23,
      DSC_SCORELIMIT_WITHBUYTIME = 24,
      DSC_BUYTIME_MINSCORE = 25,
      DSC_UPDATE_REWARD = 26,
      DSC_OPREPORT_SCORE = 27,
      DSC_OPREPORT_SET = 28,
      DSC_CNT = 29,
  }

  /// <summary>
  /// Values start at 50 instead of 0, so they cannot index a zero-based array directly. Subtracting
  /// HM_MAX maps the eight members before HM_CNT to 0 to 7, and HM_CNT minus HM_MAX gives 8 as the
  /// array size.
  /// </summary>
  public enum HURTMACRO
  {
      HM_MAX = 50,
      HM_DOUBLE = 51,
      HM_CHAGEFACE = 52,
      HM_FENGCHE = 53,
      HM_PIGHEAD = 54,
      HM_SHARKBOOM = 55,
      HM_TIME = 56,
      HM_COIN = 57,
      HM_CNT = 58,
  }

  /// <summary>
  /// DQ_COUNT (8) is one past the last of the eight quest types 0 to 7.
  /// </summary>
  public enum DailyQuestType
  {
      DQ_EXCEEDSELF = 0,
      DQ_EXCEEDFRIEND = 1,
      DQ_XIAOCHU = 2,
      DQ_BOOMPIG = 3,
      DQ_SMILEFACE = 4,
      DQ_PERFECT = 5,
      DQ_USEITEM = 6,
      DQ_PLAYTIMES = 7,
      DQ_COUNT = 8,
  }

  /// <summary>
  /// Values start at 1, so default(CombatType) is 0 and matches none of the three outcomes.
  /// </summary>
  public enum CombatType
  {
      eCombatWin = 1,
      eComnbatLose = 2,
      eCombatDraw = 3,
  }

  /// <summary>
  /// SMT_Num (6) counts the six entries 0 to 5 and can size a per-entry array.
  /// </summary>
  public enum CSMailTable
  {
      SMT_Normal = 0,
      SMT_System = 1,
      SMT_Ore = 2,
      SMT_Monster = 3,
      SMT_Fight = 4,
      SMT_Activity = 5,
      SMT_Num = 6,
  }

  /// <summary>
  /// CS_MAIL_TYPE_COUNT (15) is one past the last type. UNKNOWN is 0, so it is what an unassigned
  /// field holds.
  /// </summary>
  public enum CSMailType
  {
      CS_MAIL_TYPE_UNKNOWN = 0,
      CS_MAIL_TYPE_SYSTEM = 1,
      CS_MAIL_TYPE_RES = 2,
      CS_MAIL_TYPE_NOTIFY = 3,
      CS_MAIL_TYPE_PERSONAL = 4,
      CS_MAIL_TYPE_LEAGUE = 5,
      CS_MAIL_TYPE_DETECT = 6,
      CS_MAIL_TYPE_FIGHT = 7,
      CS_MAIL_TYPE_FIGHT_DETAIL = 8,
      CS_MAIL_TYPE_MONDETECT = 9,
      CS_MAIL_TYPE_MONFIGHT = 10,
      CS_MAIL_TYPE_MONFIGHT_DETAIL = 11,
      CS_MAIL_TYPE_MON_ATTACK = 12,
      CS_MAIL_TYPE_MON_ATTACK_DETAIL = 13,
      CS_MAIL_TYPE_GANG_INVITE = 14,
      CS_MAIL_TYPE_COUNT = 15,
  }

  /// <summary>
  /// Only 1 and 2 are defined, so a default value of 0 matches neither difficulty.
  /// </summary>
  public enum EXPEDITION_DIFFICULTY_DEF
  {
      EXPEDITION_DIFF_NORMAL = 1,
      EXPEDITION_DIFF_ELITE = 2,
  }

  /// <summary>
  /// After NONE the values are powers of two, so one int can hold several at once. PASS | TRIGGER
  /// is 5, and (status &amp; EXPEDITION_STATUS_PICKED) != 0 tests one bit regardless of the others.
  /// Without a Flags attribute, ToString on 5 prints the number rather than the member names.
  /// </summary>
  public enum EXPEDITION_SLOT_STATUS
  {
      EXPEDITION_STATUS_NONE = 0,
      EXPEDITION_STATUS_PASS = 1,
      EXPEDITION_STATUS_PICKED = 2,
      EXPEDITION_STATUS_TRIGGER = 4,
      EXPEDITION_STATUS_CLEAN = 8,
  }

  public enum EXPEDITION_TREASURE_BOX_DEF
  {
      EXPEDITION_TREASURE_BOX_STEP = 1,
      EXPEDITION_TREASURE_BOX_SUPPER = 2,
  }

  /// <summary>
  /// Operations are numbered 1 to 6 with no zero member, so an unassigned value names no operation.
  /// </summary>
  public enum EXPEDITION_OP
  {
      EXPEDITION_OP_RANDOM_FORWARD = 1,
      EXPEDITION_OP_PICKUP_TREASURE = 2,
      EXPEDITION_OP_CLEAN_DEBUFF = 3,
      EXPEDITION_OP_DEC_DIFFLVL = 4,
      EXPEDITION_OP_RESET = 5,
      EXPEDITION_OP_TRIGGER = 6,
  }

  /// <summary>
  /// Dungeon types start at 1, so 0 is not a valid type.
  /// </summary>
  public enum DUNGEON_TYPE
  {
      DUNGEON_TYPE_NORMAL = 1,
      DUNGEON_TYPE_ELITE = 2,
      DUNGEON_TYPE_ACTIVITY = 3,
      DUNGEON_TYPE_GANG = 4,
  }

  /// <summary>
  /// GPS_NONE is 0, so a default value reads as none rather than applied or in.
  /// </summary>
  public enum GANG_PALYER_STATE
  {
      GPS_NONE = 0,
      GPS_APPLIED = 1,
      GPS_IN = 2,
  }

  /// <summary>
  /// The sign splits the codes. Every member from -41 to -1 is negative, 0 is GANG_RESULT_NONE, and
  /// only JOINED (1) and APPLIED (2) are positive, so result &lt; 0 picks out exactly the negative
  /// block. Values are contiguous from -41 to 2.
  /// </summary>
  public enum GANG_RESULT
  {
      GANG_RESULT_DARKKNIGHTCNTLIMIT = -41,
      GANG_RESULT_ACTIVITYTIMELIMIT = -40,
      GANG_RESULT_DONATETIMELIMIT = -39,
      GANG_RESULT_DUNGEONCLOSETIME = -38,
      GANG_RESULT_DUNGEONCLOSE = -37,
      GANG_RESULT_DUNGEONFIGHTING = -36,
      GANG_RESULT_DUNGEONCNTLIMIT = -35,
      GANG_RESULT_PREDUNGEONLIMIT = -34,
      GANG_RESULT_DUNGEONREOPEN = -33,
      GANG_RESULT_WORSHIPTARGET = -32,
      GANG_RESULT_BEWORSHIPNONE = -31,
      GANG_RESULT_VIPLEVEL = -30,
      GANG_RESULT_MONEYPOOR = -29,
      GANG_RESULT_WORSHIPPOOR = -28,
      GANG_RESULT_SHOPITEMPOOR = -27,
      GANG_RESULT_EXPLOITPOOR = -26,
      GANG_RESULT_SCITECHLEVELLIMIT = -25,
      GANG_RESULT_SCITECHUPGRADING = -24,
      GANG_RESULT_SCITECHEXPPOOR = -23,
      GANG_RESULT_SCITECHEXPFULL = -22,
      GANG_RESULT_DIAMONDPOOR = -21,
      GANG_RESULT_MATERIALPOOR = -20,
      GANG_RESULT_DONATEDISABLE = -19,
      GANG_RESULT_DONATELOCKED = -18,
      GANG_RESULT_ASSISTANTFULL = -17,
      GANG_RESULT_LEADERQUIT = -16,
      GANG_RESULT_NOTEMPTY = -15,
      GANG_RESULT_SHORTNAMEDUP = -14,
      GANG_RESULT_NAMEDUP = -13,
      GANG_RESULT_PROTECT = -12,
      GANG_RESULT_PUNISH = -11,
      GANG_RESULT_PRIVILEGE = -10,
      GANG_RESULT_CLOSE = -9,
      GANG_RESULT_LEVEL = -8,
      GANG_RESULT_FULL = -7,
      GANG_RESULT_SHORTNAME = -6,
      GANG_RESULT_NAME = -5,
      GANG_RESULT_DIAMOND = -4,
      GANG_RESULT_OUTGANG = -3,
      GANG_RESULT_INGANG = -2,
      GANG_RESULT_UNKNOWN = -1,
      GANG_RESULT_NONE = 0,
      GANG_RESULT_JOINED = 1,
      GANG_RESULT_APPLIED = 2,
  }

  /// <summary>
  /// Titles ascend from MEMBER (0) to LEADER (2), so numeric comparison orders them. For example,
  /// title &gt;= GANGTITLE_ASSISTANT holds for both assistant and leader.
  /// </summary>
  public enum GANGTITLE
  {
      GANGTITLE_MEMBER = 0,
      GANGTITLE_ASSISTANT = 1,
      GANGTITLE_LEADER = 2,
  }

  public enum GANGDUNGEONRANKTYPE
  {
      GDRT_GangHurt = 0,
      GDRT_GlobalGangHurt = 1,
      GDRT_GlobalGangTop = 2,
  }

  /// <summary>
  /// GANGPRIVILEGE_FREE is 0 and is the default for an unassigned field.
  /// </summary>
  public enum GANGPRIVILEGE
  {
      GANGPRIVILEGE_FREE = 0,
      GANGPRIVILEGE_WAIT = 1,
      GANGPRIVILEGE_CLOSE = 2,
  }

  /// <summary>
  /// Each operation is a distinct power of two from 1 to 128, so all eight fit in the low eight
  /// bits of an int and can be combined. For example, AGREE | KICK | DEMISE is 1 + 4 + 16 = 21.
  /// </summary>
  public enum Gang_Operation_Type
  {
      GOT_AGREE = 1,
      GOT_REJECT = 2,
      GOT_KICK = 4,
      GOT_DISMISS = 8,
      GOT_DEMISE = 16,
      GOT_IMPEACH = 32,
      GOT_PROMOTION = 64,
      GOT_DEMOTION = 128,
  }

  /// <summary>
  /// The single flag is bit 0 (value 1) and is tested with a mask against GF_IMPEACHABLE.
  /// </summary>
  public enum GANG_FALG
  {
      GF_IMPEACHABLE = 1,
  }

  /// <summary>
  /// Settings are powers of two from 1 to 16. Setting name and icon together gives 16 | 8 = 24, and
  /// all five together give 31.
  /// </summary>
  public enum Gang_Setting_Type
  {
      GST_SETPRIVILEGE = 1,
      GST_SETLEVELLIMIT = 2,
      GST_SETSHORTNAME = 4,
      GST_SETICON = 8,
      GST_SETNAME = 16,
  }

  /// <summary>
  /// Levels ascend from 1 to 3, so Low &lt; Middle &lt; High holds numerically; 0 is not a level.
  /// </summary>
  public enum GangSciTechLevel
  {
      GSTL_Low = 1,
      GSTL_Middle = 2,
      GSTL_High = 3,
  }


  /// <summary>
  /// The only member is 1, so a default value of 0 is unnamed.
  /// </summary>
  public enum GangSciTechPieceState
  {
      GSTPS_Open = 1,
  }

  public enum GANG_WORSHIP_TYPE
  {
      GWT_FREE = 0, // 无消耗
      GWT_MONEY = 1, // 金币消耗
      GWT_DIAMOND = 2, // 钻石消耗
      GWT_FATE = 3,
  }

  public enum GANG_ACTIVITY_TYPE
  {
      GAT_DarkKnight = 1,
  }

  /// <summary>
  /// GAS_Ready is 0, so a newly default-initialized state reads as ready.
  /// </summary>
  public enum GANG_ACTIVITY_STATE
  {
      GAS_Ready = 0, // 预备状态
      GAS_Opened = 1,
      GAS_Closed = 2,
  }

  /// <summary>
  /// The last member has no trailing comma, which C# permits either way. Values start at 1, so 0 is
  /// not a control type.
  /// </summary>
  public enum GANG_ACTIVITY_CTRL_TYPE
  {
      GACT_Open = 1,
      GACT_Reset = 2, // 开/重开
      GACT_Close = 3 // 关闭
  }

  /// <summary>
  /// Statuses run from LOCK (0) to EMBED (2), and LOCK is the default value of this enum.
  /// </summary>
  public enum GemPosStatus
  {
      GEM_POS_STATUS_LOCK = 0, // 锁定状态, 装备的等级没到解锁要求
      GEM_POS_STATUS_UN_EMBED = 1, // 未镶嵌状态
      GEM_POS_STATUS_EMBED = 2,
  }

  /// <summary>
  /// Only DIAMONDPURCHASE_RET_OK is 0. The eight other codes run contiguously from -8 to -1, so ret
  /// &lt; 0 covers all of them.
  /// </summary>
  public enum DiamondPurchaseErrorCode
  {
      DIAMONDPURCHASE_RET_PFERROR = -8,
      DIAMONDPURCHASE_RET_ACTIVITYERROR = -7,
      DIAMONDPURCHASE_RET_TOKENEXPIRE = -6,
      DIAMONDPURCHASE_RET_DORPC_ERROR = -5,
      DIAMONDPURCHASE_RET_REQUEST_ERROR = -4,
      DIAMONDPURCHASE_RET_NOTENOUGH_ERROR = -3,
      DIAMONDPURCHASE_RET_SERVER_INNER_ERROR = -2,
      DIAMONDPURCHASE_RET_RESDATA_ERROR = -1,
      DIAMONDPURCHASE_RET_OK = 0,
  }

  /// <summary>
  /// COUNT (4) is one past the four statuses 0 to 3.
  /// </summary>
  public enum EVALUATESTATUS
  {
      NOEVALUATE = 0,
      EVALUATED = 1,
      DELAY = 2,
      REFUSE = 3,
      COUNT = 4,
  }

  /// <summary>
  /// FM_COUNT (2) counts the two marks 0 and 1 and can size an array of them.
  /// </summary>
  public enum FunctionMark
  {
      FM_RANKMASK = 0,
      FM_DAILYQUEST = 1,
      FM_COUNT = 2,
  }

  /// <summary>
  /// Values run from 0 to 7, skip 8 to 10, then resume at 11 and continue without gaps to 24. The
  /// later members drop the GAME_MODE_ prefix but still belong to this enum.
  /// </summary>
  public enum GAME_MODE
  {
      GAME_MODE_MAINCITY = 0,
      GAME_MODE_PVE = 1,
      GAME_MODE_PVP = 2,
      GAME_MODE_BIGMAP = 3,
      GAME_MODE_LOADING = 4,
      GAME_MODE_PVPMONKEY = 5,
      GAME_MODE_MAINCITY3D = 6,
      GAME_MODE_PVPDOTA = 7,

      GAME_MODE_GUIDE = 11,
      GAME_MODE_EXPEDITION = 12, // 远征
      GAME_MODE_GANG = 13,
      GAME_MODE_GANGMAP = 14,
      GAME_MODE_LOGIN = 15,
      GAME_MODE_GANGPVPMAP = 16, //公会pvp
      GAME_MODE_SETPVPDEFEND = 17, //设置pvp防守部队
      GAME_MODE_TEST = 18,
      ANT_ATTACK = 19,
      ENDLESS = 20,
      PVP_EQUAL = 21,
      PVP_FREE = 22,
      STORY_PHASETEST = 23,
      TOPSPEED = 24,
  }

  /// <summary>
  /// Codes fill -201 to -100 without gaps, then jump to GERROR_OK at 0. Nothing lies between -99
  /// and -1 or above 0, so code &lt; 0 is true for every error here and (GLOBALERRORCODE)-50 is an
  /// undefined value.
  /// </summary>
  public enum GLOBALERRORCODE
  {
      GERROR_GANG_IN = -201, // 已经进入公会
      GERROR_GANG_NOT_EXIST = -200, // 不存在此公会
      GERROR_GANG_FULL = -199, // 公会成员已满(可能是邀请时其他人已经成功进入)
      GERROR_CHANGE_NAME_HAVED_NAME = -198, // 改返发现名称重名
      GERROR_CHANGE_NAME_NO_MONEY = -197, // 改名时钱不够
      GERROR_CARD_SKILL_UPGRADEPOINT = -196, // 技能升级时技能点不够
      GERROR_CARD_SKILL_LEVELLIMIT = -195, // 技能升级时技能等级已满级
      GERROR_CARD_SKILL_TARGETLEVEL = -194, // 技能升级时目标技能等级不满足要求
      GERROR_CARD_SKILL_INDEX = -193, // 技能索引错误
      GERROR_GANG_DUNGEON_PLAYED = -192, // 已经打过该关卡
      GERROR_GANG_BUILDING_MOVE = -191, // 建筑不能移动(FOR GM设置)
      GERROR_WOOD_NOT_ENOUGH = -190, // 木头不够
      GERROR_FRAGMENT_NOT_ENOUGH = -189, // 碎片不够
      GERROR_ENCHANT_FORBBIDEN = -188, // 禁止继续强化(FOR GM设置)
      GERROR_ENCHANT_HEROLEVEL_LIMIT = -187, // 英雄没强化到装备等级上限
      GERROR_PROVING_RAIDS_INVALID_ITEMID = -186, // 试炼关扫荡不合法的掉落道具
      GERROR_PROVING_RAIDS_COUNT_INVALID = -185, // 试炼关扫荡非法次数
      GERROR_PROVING_RES_LEVEL_STAGE = -184, // 试炼关无法到达存档关
      GERROR_PROVING_DEGREE_INVALID = -183, // 试炼关难度不合法
      GERROR_PROVING_LEVELID_CHANGED = -182, // 试炼关已变更
      GERROR_STAGE_NOT_IN_PROVING_CFG = -181,
      GERROR_PROVING_DROP_NUM_TOO_LARGE = -180, // 随机掉落装备数量过高不符合公式
      GERROR_INVITE_FAIL = -179, // 0元购-限时礼包超时,无法邀请
      GERROR_PROVING_THROUGHNUM_NOT_ENOUGH = -178,
      GERROR_PROVING_NORMAL_STAGE_NOT_ENOUGH = -177,
      GERROR_PROVING_STAGE_NOT_ACTIVE = -176,
      GERROR_REPEAT_INVITE = -175, // 重复邀请
      GERROR_TOO_LONG_TIME = -174, // 请求时间过久
      GERROR_AWARD_RESETTIME_ERROR = -173, // 无尽之塔奖励返回零点异常
      GERROR_NO_ENDLESS_AWARD = -172, // 无尽之塔奖励未完成却请求模块奖励
      GERROR_GEM_NOT_FIND = -171, // 宝石静态表没有该宝石
      GERROR_GEM_NOT_ENOUGH = -170, // 宝石数量不足
      GERROR_NOT_FIND_GEM = -169, // 宝石静态表没有该宝石
      GERROR_ALREADY_EMBED = -168, // 装备重复镶嵌同种宝石
      GERROR_NOT_UNLOCK_GEMPOS = -167, // 镶嵌部位没解锁
      GERROR_NOT_FIND_CARD = -166,
      GERROR_NEED_REFRESH = -165,
      GERROR_PUREKEY_BUYLIMIT = -164,
      GERROR_MARKET_INVALIDITEM = -163, // 购物物件不在有效范围
      GERROR_MARKET_INVALIDPRICE = -162, // 商店价格不合法
      GERROR_MARKET_GETINFO_FAIL = -161, // 商店信息拉取异常
      GERROR_MARKET_REFRESH_FAIL = -160, // 商店刷新异常
      GERROR_MARKET_BUY_FAIL = -159, // 商店购买异常
      GERROR_MARKET_MONEY_NOT_ENOUGH = -158, // 购买商店物品货币不足
      GERROR_MARKET_HASBUY = -157, // 主城商店购买物品已购买
      GERROR_MARKET_HASREFRESH = -156, // 主城商店免费刷新已刷新
      GERROR_MARKET_NOTACTIVE = -155, // 活动商店对应活动未激活
      GERROR_MARKET_UNLOCK = -154, // 商店未解锁(大多数是等级不足)
      GERROR_PUREMODE_LEVELLIMIT = -153,
      GERROR_PUREKEY_DAILYBUYLIMIT = -152,
      GERROR_PUREKEY_NOT_ENOUGH = -151,
      GERROR_PUREAREA_ALREADY = -150,
      GERROR_GOLDCOIN_NOT_ENOUGH = -149,
      GERROR_PVP_CDING = -148,
      GERROR_HEART_MAX_CNT_LIMIT = -147,
      GERROR_ACT_AREA_DENIED = -146,
      GERROR_ACT_ALREADY_AWARD = -145,
      GERROR_ACT_NOT_ACHIEVE = -144,
      GERROR_ACT_AWARD_NOT_EXITST = -143,
      GERROR_ACT_WRONG_PARAM = -142,
      GERROR_ACT_TIME_DENIED = -141,
      GERROR_ACT_NOT_EXIST = -140,
      GERROR_BUYEQUIP_NOCOUNT = -139,
      GERROR_BUYEQUIP_CHIPNUM = -138,
      GERROR_PVP_NOTMATCH = -137,
      GERROR_PVP_INVALIDDAILYNUM = -136,
      GERROR_BTL_REPORT_INVALIDMODE = -135,
      GERROR_PVP_REPORT_INVALIDSTAGEID = -134,
      GERROR_PVP_INVALIDACTTIME = -133,
      GERROR_BATTLE_BALANCE_ISZERO = -132,
      GERROR_HERO_CARD_UNEQUIPED = -131,
      GERROR_TOWER_CARD_UNEQUIPED = -130,
      GERROR_PRIVILEGE_UNREACH_PREMISE = -129,
      GERROR_PRIVILEGE_TIME_OVER_LIMIT = -128,
      GERROR_PRIVILEGE_DENIED = -127,
      GERROR_PRIVILEGE_CHECK_ERROR = -126,
      GERROR_RAIDS_NOT_ENOUGH = -125,
      GERROR_ENDLESS_BUYLIMIT = -124,
      GERROR_DP_RESET_TOOMANY = -123,
      GERROR_DP_NUM_NOTENOUGH = -122,
      GERROR_DP_CDING = -121,
      GERROR_DP_NOTVALIDMAP = -120,
      GERROR_DP_AIMAPNOTFOUND = -119,
      GERROR_DPREPORT_LESSRANKVALUE = -118,
      GERROR_DPSTART_LESSRANKVALUE = -117,
      GERROR_PVPREPORT_INVALIDSTAGELVL = -116,
      GERROR_RES = -115, // 客户端发起的操作, server业务逻辑不通过
      GERROR_ANTI_CHEAT = -114, // 防止作弊
      GERROR_GUEST_MODE_MAX_LEVEL_LIMIT = -113,
      GERROR_ACTIVE_LIMIT = -112, //活动未开启
      GERROR_ZERO_LIMIT = -111, //每日0点之前
      GERROR_REPEAT_REQ = -110, // 重复请求
      GERROR_DIAMOND_NOT_ENOUGH = -109, // 钻石不足
      GERROR_TICKET_NOT_ENOUGH = -108, // 筹码不足
      GERROR_RAIDS_ACTIVE = -107, // 扫荡活动未激活
      GERROR_NO_VALID_RAIDS = -106, // 扫荡次数已耗尽
      GERROR_PLAYER_LV_LIMIT = -105,
      GERROR_SPLIT_CARD = -104,
      GERROR_UNKNOWN = -103, // 未知错误
      GERROR_CARD_LV_UPDATE_LIMIT = -102,
      GERROR_HEART_REV_DAILY_LIMIT = -101,
      GERROR_CARDLIST_NOENOUGHSPACE = -100,
      GERROR_OK = 0, // 处理成功
  }

  /// <summary>
  /// MIN (0) and MAX (3) bracket the two real cycle types 1 and 2, so a valid value satisfies MIN
  /// &lt; v &lt; MAX.
  /// </summary>
  public enum DOTAPVP_CIRCLETYPE
  {
      DOTAPVP_CIRCLETYPE_MIN = 0,
      DOTAPVP_CIRCLETYPE_DATE = 1,
      DOTAPVP_CIRCLETYPE_WEEK = 2,
      DOTAPVP_CIRCLETYPE_MAX = 3,
  }

  /// <summary>
  /// Factors are numbered 1 to 9 with no zero member.
  /// </summary>
  public enum DOTAPVP_ROBITRAND_TYPE
  {
      DOTAPVP_ROBITRAND_TOWERLEVEL = 1, /*塔等级*/
      DOTAPVP_ROBITRAND_TOWERSTAR = 2, /*塔星级*/
      DOTAPVP_ROBITRAND_TOWERSTRLVL = 3, /*塔强化等级*/
      DOTAPVP_ROBITRAND_TOWEREQUIPLVL = 4, /*塔装备等级*/
      DOTAPVP_ROBITRAND_TOWEREQUIPNUM = 5, /*塔装备数目*/
      DOTAPVP_ROBITRAND_HEROLEVEL = 6, /*英雄等级*/
      DOTAPVP_ROBITRAND_HEROSTAR = 7, /*英雄星级*/
      DOTAPVP_ROBITRAND_HEROSTRLVL = 8, /*英雄强化等级*/
      DOTAPVP_ROBITRAND_LEVEL = 9, /*玩家等级*/
  }

  /// <summary>
  /// DOTAPVP_DAILYAWARD_MAIL is 0 and is the default for an unassigned field.
  /// </summary>
  public enum DOTAPVP_DAILYAWARD_TYPE
  {
      DOTAPVP_DAILYAWARD_MAIL = 0, /*邮件*/
      DOTAPVP_DAILYAWARD_GET = 1, /*自取*/
  }

  /// <summary>
  /// NONE is 0 and is the default, and the three payment types follow as 1 to 3.
  /// </summary>
  public enum HEROHELPFIGHTPAYTYPE
  {
      HEROHELPFIGHTPAYTYPE_NONE = 0,
      HEROHELPFIGHTPAYTYPE_CD = 1,
      HEROHELPFIGHTPAYTYPE_MONEY = 2,
      HEROHELPFIGHTPAYTYPE_DIAMOND = 3,
  }

  /// <summary>
  /// Values advance from 0 to 2, so status &gt;= HIDESTAGEFIRSETUNLOCK_UNLOCK covers both later
  /// stages.
  /// </summary>
  public enum HIDESTAGEFIRSTUNLOCKSTATUS
  {
      HIDESTAGEFIRSETUNLOCK_NOVALID = 0, // 还没有解锁过隐藏关
      HIDESTAGEFIRSETUNLOCK_UNLOCK = 1, // 解锁过隐藏关(标记上)
      HIDESTAGEFIRSETUNLOCK_FINISH = 2, // 解锁过隐藏关(奖励领完)
  }

  /// <summary>
  /// MIN (0) and MAX (7) bracket six real entries 1 to 6, so a valid type satisfies MIN &lt; t &lt;
  /// MAX.
  /// </summary>
  public enum INNERBUY_TYPE
  {
      INNERBUY_TYPE_MIN = 0,
      INNERBUY_TYPE_MAGIC = 1,
      INNERBUY_TYPE_REVIVIE = 2,
      INNERBUY_TYPE_SKILLCOUNT = 3,
      INNERBUY_TYPE_RADISH_BLOOD = 4,
      INNERBUY_TYPE_HERO_REVIVE = 5,
      INNERBUY_TYPE_HELP_BATTLE = 6,
      INNERBUY_TYPE_MAX = 7,
  }

  /// <summary>
  /// Four negative codes run from -4 to -1, with OK at 0 as the only non-negative value.
  /// </summary>
  public enum CSLBSRankRetCodes
  {
      CS_LBSRANK_RET_DEL_POSITION_ERR = -4,
      CS_LBSRANK_RET_UNKNOWN = -3,
      CS_LBSRANK_RET_SET_POSITION_ERR = -2,
      CS_LBSRANK_RET_INVALID_POSITION = -1,
      CS_LBSRANK_RET_OK = 0,
  }

  /// <summary>
  /// COUNT (2) follows the two rank types. HEAD_ICON_SIZE (32) is in the same enum but outside 0 to
  /// COUNT, so a loop bounded by COUNT never reaches it.
  /// </summary>
  public enum CSCommonRankType
  {
      COMMON_RANK_TYPE_PERSONALPROSPERITY = 0,
      COMMON_RANK_TYPE_GANGPROSPERITY = 1,
      COMMON_RANK_TYPE_COUNT = 2,
      HEAD_ICON_SIZE = 32,
  }

  /// <summary>
  /// OK (0) is the only member, so any other integer cast to this enum is undefined.
  /// </summary>
  public enum CSRankRetCodes
  {
      CS_RANK_RET_OK = 0,
  }

  /// <summary>
  /// Unlike most result enums here, the non-OK cases are positive (1 and 2), so comparing against
  /// CS_BATTLETIPS_OK, rather than testing for a negative value, detects them.
  /// </summary>
  public enum CS_BATTLETIPS_MACRO
  {
      CS_BATTLETIPS_OK = 0, // 无错误
      CS_BATTLETIPS_NO_TIPS = 1, // 没有提示阵型, 因为玩家无合理阵型
      CS_BATTLETIPS_LOGIC_ERROR = 2, // 程序逻辑错误, 一般不会出现
  }

  /// <summary>
  /// DETECT_UNKNOWN is 0, so an unassigned field reads as unknown.
  /// </summary>
  public enum DETECT_TYPE
  {
      DETECT_UNKNOWN = 0, // 无意义
      DETECT_SUCCESS = 1, // 侦查成功
      DETECT_LOSE = 2, // 侦查失败
      DETECT_BY_ENEMY_S = 3, // 被敌人侦查小
      DETECT_BY_ENEMY_L = 4, // 被敌人侦查大
      DETECT_SEND_DETAIL = 5,
      DETECT_SEND_FAIL = 6,
      DETECT_DETECTED = 7,
      DETECT_DETECTED_FAIL = 8,
  }

  /// <summary>
  /// FIGHT_DEF is 0 and is the default for an unassigned field.
  /// </summary>
  public enum FIGHT_TYPE
  {
      FIGHT_DEF = 0, // 防御战
      FIGHT_ATT = 1, // 攻击
      FIGHT_GATHER = 2, // 采矿
      FIGHT_HELP = 3, // 援助
  }

  /// <summary>
  /// FIGHT_LOSE is 0, so an unassigned result reads as a loss.
  /// </summary>
  public enum FIGHT_RESULT
  {
      FIGHT_LOSE = 0, // 战斗失败
      FIGHT_SUCCESS = 1, // 战斗成功
  }

  /// <summary>
  /// Type 0 marks an undrawn, invalid value, and an unassigned field defaults to it.
  /// </summary>
  public enum GETAWARDRESULTTYPE
  {
      GETAWARDRESULTTYPE_0 = 0, // 没抽, 表示无效随机值
      GETAWARDRESULTTYPE_1 = 1, // 普通(无铜钱, 无钻石)
      GETAWARDRESULTTYPE_2 = 2, // 幸运(无铜钱, 有钻石)
      GETAWARDRESULTTYPE_3 = 3, // 免费(无铜钱, 无钻石)
      GETAWARDRESULTTYPE_4 = 4, // 铜钱
  }

  /// <summary>
  /// Non-success codes run from -4 to -1 and PVEREWARDRET_OK is 0, so ret &lt; 0 covers every
  /// failure case.
  /// </summary>
  public enum GETPVEREWARD_RET
  {
      PVEREWARDRET_ADD_DIAMOND_FAIL = -4, // 处理pve奖励添加钻石错误
      PVEREWARDRET_REWARDED = -3, // 已经领取过pve奖励
      PVEREWARDRET_UNREACH = -2, // pve奖励未达到
      PVEREWARDRET_REWARDID = -1, // pve档次索引未知
      PVEREWARDRET_OK = 0, // 领取pve奖励成功
  }

  /// <summary>
  /// Help types 0 to 5 are contiguous, and HELP_NULL sits apart at 64. A range check from 0 to
  /// HELP_STUDY therefore excludes it.
  /// </summary>
  public enum HELP_TYPE
  {
      HELP_BUILD = 0,
      HELP_UP = 1,
      HELP_CURE = 2,
      HELP_WEARFIX = 3,
      HELP_FORGE = 4,
      HELP_STUDY = 5,
      HELP_NULL = 64,
  }

  /// <summary>
  /// Online is 1 and offline is 2, with no zero member, so a default value names neither state.
  /// </summary>
  public enum CS_MEMBER_STATE_DEF
  {
      CS_MEMBER_STATE_ONLINE = 1, // 在线
      CS_MEMBER_STATE_OFFLINE = 2, // 离线
  }

  /// <summary>
  /// The four non-move results run from -4 to -1, and e_Move_Ok (0) is the only non-negative value.
  /// </summary>
  public enum CSUpdateWorldMapPosResult
  {
      e_Not_Move_Error_UnKnown = -4,
      e_Not_Move_Error_No_Diamond = -3,
      e_Not_Move_Error_No_item = -2,
      e_Not_Move_Error_Combat = -1,
      e_Move_Ok = 0,
  }

  #endregion
}
