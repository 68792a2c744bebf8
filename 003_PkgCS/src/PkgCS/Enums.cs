/*
 * Declares int-backed enums for result and error codes, kinds, states and bit masks used by game,
 * mail, market, rank, pet, social and platform features, with no methods, so any logic lives in
 * code that casts to and from them. Several enums end with a COUNT, CNT, NUM or MAX member or
 * start with MIN, and others use single-bit values; none carries the [Flags] attribute, so
 * ToString on a combined value prints a number rather than names. Many members take implicit
 * values, so inserting one shifts every later value wherever the numbers are stored or exchanged.
 */
namespace PkgCS
{
    #region ErrorCode
    /// <summary>
    /// IAP_RET_OK takes 0 implicitly as the first member, while every failure is explicit and
    /// negative from -101 to -112, so a sign test separates success from failure; a raw int outside
    /// these 13 values still casts without error.
    /// </summary>
    public enum IapRechargeErrorCode
    {
        IAP_RET_OK,
        IAP_RET_PARSE_ERROR = -101,
        IAP_RET_TRANS_INVALID = -102,
        IAP_RET_LOGIC_ERROR = -103,
        IAP_RET_TRANS_PAYED = -104,
        IAP_RET_CHECK_TRANS_ERROR = -105,
        IAP_RET_SENDAPPLE_ERROR = -106,
        IAP_RET_PRODUCT_ERROR = -107,
        IAP_RET_DORPC_ERROR = -108,
        IAP_RET_PRESENT_FAIL = -109,
        IAP_RET_INSERTTRANS_FAIL = -110,
        IAP_RET_INPROGRESS = -111,
        IAP_RET_TOKEN_EXPIRED = -112
    }

    /// <summary>
    /// Values run 0 to 3 implicitly; LANG_CNT is 3 and counts LANG_UNKNOW along with the two
    /// languages, so an array sized by it has slot 0 for the unknown case.
    /// </summary>
    public enum LANGUAGE
    {
        LANG_UNKNOW = 0,
        LANG_ZH,
        LANG_EN,
        LANG_CNT
    }

    /// <summary>
    /// LBSDISTANCERANKTYPE, LBSRANKTYPE and LBS_GENDER share one layout, all, male and female at 0,
    /// 1 and 2 and a closing member at 3; the numbers match, but as separate types they convert
    /// only by explicit cast, e.g. (LBS_GENDER)LBSRANKTYPE.LBSRANKTYPE_MALE gives LBS_GENDER_MALE.
    /// </summary>
    public enum LBSDISTANCERANKTYPE
    {
        LBSDISTANCERANKTYPE_BY_ALL,
        LBSDISTANCERANKTYPE_BY_MALE,
        LBSDISTANCERANKTYPE_BY_FEMALE,
        LBSDISTANCERANKTYPE_COUNT
    }

    public enum LBSRANKTYPE
    {
        LBSRANKTYPE_ALL,
        LBSRANKTYPE_MALE,
        LBSRANKTYPE_FEMALE,
        LBSRANKTYPE_COUNT
    }

    public enum LBS_GENDER
    {
        LBS_GENDER_ALL,
        LBS_GENDER_MALE,
        LBS_GENDER_FEMALE,
        LBS_GENDER_TYPE,
    }

    /// <summary>
    /// LC_CNT is 1, the number of entries before it.
    /// </summary>
    public enum LOGINCONFIG
    {
        LC_FESTIVAL,
        LC_CNT,
    }

    /// <summary>
    /// Members start at 1, so default(LOTTERY_TYPE_DEF), which is 0, has no name.
    /// </summary>
    public enum LOTTERY_TYPE_DEF
    {
        LOTTERY_TYPE_SINGLE = 1,// 单抽
        LOTTERY_TYPE_TEN = 2, // 十连抽
        LOTTERY_TYPE_HUNDRED = 3, // 百连抽
        LOTTERY_TYPE_SOULBOX = 4, // 灵魂匣
        // LotteryForm's ten draw and hundred draw (buyNum 10 and 100).
        LOTTERY_TYPE_CONTINUE = LOTTERY_TYPE_TEN,
        /// <summary>
        /// Both aliases reuse existing values, CONTINUE being 2 and SOULMANY 3, so a switch cannot
        /// list an alias and its base as separate case labels, and ToString on 2 or 3 may return
        /// either name.
        /// </summary>
        LOTTERY_TYPE_SOULMANY = LOTTERY_TYPE_HUNDRED,
    }

    /// <summary>
    /// Qualities ascend from QUALITY_C at 0 to QUALITY_S at 3, so QUALITY_S compares greater than
    /// QUALITY_A; QUALITY_COUNT is 4, the number of grades.
    /// </summary>
    public enum MAGICQUALITY : int
    {
        QUALITY_C,
        QUALITY_B,
        QUALITY_A,
        QUALITY_S,
        QUALITY_COUNT
    };

    /// <summary>
    /// The two members are separate bits, 1 and 2, so OR-ing them gives 3; no member is 0, so a
    /// default field names neither identity.
    /// </summary>
    public enum MAP_IDENTITY_FLAG
    {
        MIF_OWNER = 0x01,    // 玩家自己的地图
        MIF_GUEST = 0x02,    // 玩家拜访别人(非公会好友)的地图
    }

    /// <summary>
    /// Only DATE and WEEK lie strictly between the bounds MIN 0 and MAX 3, so a check such as value
    /// &gt; MIN &amp;&amp; value &lt; MAX accepts exactly those two.
    /// </summary>
    public enum MARKET_CIRCLETIMETYPE : int
    {
        MARKET_CIRCLETYPE_MIN = 0,
        MARKET_CIRCLETYPE_DATE = 1,
        MARKET_CIRCLETYPE_WEEK = 2,
        MARKET_CIRCLETYPE_MAX = 3,
    }

    /// <summary>
    /// The same bound pattern applies: UNLOCK, ACTIVE and REFRESH, 1 to 3, are the only members
    /// strictly between MIN and MAX.
    /// </summary>
    public enum MARKET_NOTIFY_TYPE : int
    {
        MARKET_NOTIFY_MIN = 0,
        MARKET_NOTIFY_UNLOCK = 1,
        MARKET_NOTIFY_ACTIVE = 2,
        MARKET_NOTIFY_REFRESH = 3,
        MARKET_NOTIFY_MAX = 4,
    }

    /// <summary>
    /// Values are explicit from 1 to 8 with no gaps and no 0 member; because they are spelled out,
    /// reordering these lines leaves each type's number unchanged.
    /// </summary>
    public enum MARKET_TYPE : int
    {
        MARKET_TYPE_XHMZHP = 1,       //消耗魔晶重新排列
        MARKET_TYPE_GZHJDP = 2,       //根据魔晶解锁
        MARKET_TYPE_XLNDJ = 3,        //新历奈德节
        MARKET_TYPE_JDDZBJD = 4,      //军队调整编晶店
        MARKET_TYPE_DFDZBJD = 5,      //地方调整编晶店
        MARKET_TYPE_WJJYZ = 6,        //乌镜交易站
        MARKET_TYPE_ANT = 7,          //蚁群活动魔晶店
        MARKET_TYPE_SJBOSS = 8,       //太空BOSS
    }

    /// <summary>
    /// Operations start at 1, so a default value of 0 matches no operation.
    /// </summary>
    public enum MAIL_OPERATION
    {
        MAIL_OPERATION_CONFIRM = 1, //确认
        MAIL_OPERATION_DEL = 2,     //删除
        MAIL_OPERATION_PICKUP = 3,  //提取
        MAIL_OPERATION_FUNC_OK = 4,  //确认功能
        MAIL_OPERATION_FUNC_CANCEL = 5,  //取消功能
    }

    /// <summary>
    /// Priority rises with the number, LOW 0 to HIGH 2, so sorting by this value descending puts
    /// high priority first.
    /// </summary>
    public enum MAIL_PRIORITY
    {
        MAIL_PRIORITY_LOW = 0,    //低优先级
        MAIL_PRIORITY_NORMAL = 1, //普通优先级
        MAIL_PRIORITY_HIGH = 2    //高优先级
    }

    /// <summary>
    /// NEW is 0, so a zeroed or default status reads as unread.
    /// </summary>
    public enum MAIL_STATUS
    {
        MAIL_STATUS_NEW = 0,  //未读状态
        MAIL_STATUS_READ = 1, //已读状态
        MAIL_STATUS_PICK = 2, //已提取状态
        MAIL_STATUS_DEL = 3   //删除状态
    }

    /// <summary>
    /// Parentheses around each value are plain grouping; values run 0 to 7 and MUDT_COUNT, 8,
    /// equals the number of members before it, MUDT_NONE included.
    /// </summary>
    public enum MAILUSERDATATYPE
    {
        MUDT_ACCESSORY = (0),
        MUDT_MESSAGEDATA = (1),
        MUDT_HEARTDATA = (2),
        MUDT_ACHIEVEMENT = (3),
        MUDT_NOTIFY = (4),
        MUDT_TIPSDATA = (5),
        MUDT_NONE = (6),
        MUDT_MODIFY = (7),
        MUDT_COUNT = (8),
    }

    /// <summary>
    /// Its single member is 32; a default MailSubType is 0 and matches no member.
    /// </summary>
    public enum MailSubType
    {
        MAIL_SUBTYPE_REFRESH_NOW = 32,
    }

    /// <summary>
    /// MD_MARKCNT, 3, equals the count of marks above it.
    /// </summary>
    public enum MARKDEFINE
    {
        MD_SNS = 0,
        MD_NEWPLAYER = 1,
        MD_WEEKRANKNTF = 2,

        MD_MARKCNT = 3,
    }

    /// <summary>
    /// MED_NONE takes 0, so the default value means no error.
    /// </summary>
    public enum MATCH_ERROR_DEF
    {
        MED_NONE,    // 无错误
        MED_OFFLINE, // 队友掉线
        MED_FAILED   // 队友拒绝
    }

    /// <summary>
    /// Again only members strictly between MIN 0 and MAX 4, here VIP, SCORE and ONCEUNLOCK, are
    /// real rule types.
    /// </summary>
    public enum MARKET_ACTIVERULETYPE
    {
        MARKET_ACTIVERULE_MIN = 0,
        MARKET_ACTIVERULE_VIP = 1,
        MARKET_ACTIVERULE_SCORE = 2,
        MARKET_ACTIVERULE_ONCEUNLOCK = 3,
        MARKET_ACTIVERULE_MAX = 4,
    }

    /// <summary>
    /// Values rise from INVALID 0 through TEMPVALID 1 to FOREVERVALID 2; the default is INVALID.
    /// </summary>
    public enum MARKET_ACTIVE_STATE
    {
        MARKET_ACTIVE_INVALID = 0,
        MARKET_ACTIVE_TEMPVALID = 1,
        MARKET_ACTIVE_FOREVERVALID = 2,
    }

    public enum NOTICECONTENTTYPE
    {
        NCT_TEXT = 0,
        NCT_URL = 1
    }

    /// <summary>
    /// NOTICETYPE_COUNT takes 2 implicitly, the number of notice types before it.
    /// </summary>
    public enum NOTICETYPE
    {
        NOTICETYPE_ROLLNOTICE = 0,
        NOTICETYPE_LOGINNOTICE,
        NOTICETYPE_COUNT
    }

    /// <summary>
    /// NT_COUNT has no explicit value, so it is 1 and stays one past the last type as long as the
    /// types above it also keep implicit values.
    /// </summary>
    public enum NOTICE_TYPE
    {
        NT_SYSTEM = 0,  // 系统广播

        // 在此之前添加
        NT_COUNT,       //最后一个
    }

    public enum PETBIT
    {
        /// <summary>
        /// Used directly as a mask, 0 would select no bit; as a bit position, 1 &lt;&lt;
        /// PETBIT_HIDE gives mask 1.
        /// </summary>
        PETBIT_HIDE = 0,                // 灵兽隐藏位（0表示显示，1表示不显示）
    }

    /// <summary>
    /// PET_RES_OK is 0 and the 17 errors fill -100 to -116 without gaps, so any negative result is
    /// a failure.
    /// </summary>
    public enum PETRES
    {
        PET_RES_OK = 0,

        PET_RES_ERROR_PETID = -100,

        PET_RES_ERROR_PETNUM = -101,

        PET_RES_ERROR_PETLEVEL = -102,

        PET_RES_ERROR_PETNAME = -103,

        PET_RES_ERROR_MONEY = -104,

        PET_RES_ERROR_DIAMOND = -105,

        PET_RES_ERROR_PETINDEX = -106,

        PET_RES_ERROR_PETBAG = -107,

        PET_RES_ERROR_PETEXP = -108,

        PET_RES_ERROR_MAXLEVEL = -109,

        PET_RES_ERROR_PETDATA = -110,

        PET_RES_ERROR_PETBAGFULL = -111,

        PET_RES_ERROR_RANDOMPETL = -112,

        PET_RES_ERROR_ORDERID = -113,

        PET_RES_ERROR_SAMEPETID = -114,

        PET_RES_ERROR_COLUMNCLOSE = -115,

        PET_RES_ERROR_BAGLEVEL = -116,

    }

    public enum PETSHOWTYPE
    {
        PET_SHOW_TYPE_EXP = 1,          //灵兽表演
    }

    /// <summary>
    /// Members after PET_SOUND_TYPE_DEF take 1 to 9 implicitly, so each numeric suffix equals its
    /// value.
    /// </summary>
    public enum PETSOUNDTYPE
    {
        PET_SOUND_TYPE_DEF = 0,
        PET_SOUND_TYPE_1,
        PET_SOUND_TYPE_2,
        PET_SOUND_TYPE_3,
        PET_SOUND_TYPE_4,
        PET_SOUND_TYPE_5,
        PET_SOUND_TYPE_6,
        PET_SOUND_TYPE_7,
        PET_SOUND_TYPE_8,
        PET_SOUND_TYPE_9,
    }

    /// <summary>
    /// PID_COUNT follows PID_ANDROID and so is 2, counting IOS and ANDROID but not PID_ALL; since
    /// PID_ALL is -1 it cannot index an array sized by PID_COUNT.
    /// </summary>
    public enum PLAT_ID
    {
        PID_ALL = -1, //通用

        PID_IOS = 0, // IOS 平台
        PID_ANDROID = 1, // android 平台

        PID_COUNT,
    }

    //战斗解锁购买类型
    public enum PURE_MODE_BUYUNLOCK_TYPE
    {
        PURE_MODE_BUYUNLOCK_TYPE_MONEY = 0,
        PURE_MODE_BUYUNLOCK_TYPE_DIAMOND = 1,
        PURE_MODE_BUYUNLOCK_TYPE_ITEM = 2,
    }

    //战斗解锁逻辑
    public enum PURE_MODE_UNLOCK_TYPE
    {
        /// <summary>
        /// NONE is 0, so a default unlock type means no condition; the conditions take 1 to 8.
        /// </summary>
        PURE_MODE_UNLOCK_TYPE_NONE = 0,
        PURE_MODE_UNLOCK_TYPE_TOWERNUM = 1,
        PURE_MODE_UNLOCK_TYPE_ENDLESSNUM = 2,
        PURE_MODE_UNLOCK_TYPE_PVPWINNUM = 3,
        PURE_MODE_UNLOCK_TYPE_HERONUM = 4,
        PURE_MODE_UNLOCK_TYPE_DOTAPVPWINNUM = 5,
        PURE_MODE_UNLOCK_TYPE_PVELEVEL = 6,
        PURE_MODE_UNLOCK_TYPE_PVPNUM = 7,
        PURE_MODE_UNLOCK_TYPE_DOTAPVPNUM = 8,
    }

    /// <summary>
    /// Ids start at 1 and continue implicitly, ending with PM_ID_NIGHTSNACK_AWARD at 22; adding a
    /// member anywhere but the end renumbers everything after it.
    /// </summary>
    public enum PUSHMSG_ID
    {
        PM_ID_BUILDING_DONE = 1,            //建筑树腾型
        PM_ID_SCITECH_UPGRADE,              //科技升级完成
        PM_ID_ARMY_FINISH,                  //伤兵训练完成
        PM_ID_BE_DETECTED,                  //被侦查
        PM_ID_BE_ATTACKED,                  //被进攻
        PM_ID_BE_HELPED,                    //被援兵
        PM_ID_NEW_WISPER,                   //收到新信号
        PM_ID_NEW_EMAIL,                    //收到新信件
        PM_ID_RESTROOP_BACK,                //休整完毕
        PM_ID_DK_BEGIN,                     //黑市结算
        PM_ID_DN_END,                       //停战结束
        PM_ID_PVP_RANK_CHANGE,              //军衔变更
        PM_ID_DAILYLOGIN_AWARD,             //每日登录成功
        PM_ID_CONTINUITYLOGIN_AWARD,        //连续登录成功
        PM_ID_ENERGY_FULL,                  //能源满
        PM_ID_WOOD_FULL,                    //木材满
        PM_ID_METAL_FULL,                   //金属满
        PM_ID_CRYSTAL_FULL,                 //晶体满
        PM_ID_GRAIN_FULL,                   //食物满
        PM_ID_LUNCH_AWARD,                  //吃午饭
        PM_ID_DINNER_AWARD,                 //吃晚饭
        PM_ID_NIGHTSNACK_AWARD,             //吃夜宵
    }

    /// <summary>
    /// Status rises UNREACH 0, REACHED 1, REWARDED 2, so value &gt;= REACHED covers both reached
    /// states.
    /// </summary>
    public enum PVEREWARDSTATUS
    {
        UNREACH = 0,
        REACHED = 1,
        REWARDED = 2
    }

    //PVP状态枚举标志
    public enum PVPFLAGMACRO
    {
        /// <summary>
        /// The values 0, 1 and 2 are sequential, not bit masks, so IS_PVP | IS_MATCH gives 3, which
        /// matches no member.
        /// </summary>
        NOT_PVP = 0,    //非PVP状态
        IS_PVP = 1,   //PVP状态
        IS_MATCH = 2    //匹配状态
    }

    /// <summary>
    /// As with the market enums, only members strictly between MIN and MAX, 1 to 3 here, are award
    /// types; PVPRANK_CIRCLETYPE below uses the same pattern for 1 and 2.
    /// </summary>
    public enum PVPRANK_AWRADTYPE : int
    {
        PVPRANK_AWRADTYPE_MIN = 0,      //最小值
        PVPRANK_AWRADTYPE_DAILY = 1,    //每日
        PVPRANK_AWRADTYPE_ACT = 2,      //活动
        PVPRANK_AWRADTYPE_SUMWIN = 3,   //总胜利次数
        PVPRANK_AWRADTYPE_MAX = 4,      //最大值
    }

    public enum PVPRANK_CIRCLETYPE : int
    {
        PVPRANK_CIRCLETYPE_MIN = 0,     //最小值
        PVPRANK_CIRCLETYPE_DATE = 1,    //按天
        PVPRANK_CIRCLETYPE_WEEK = 2,    //按周
        PVPRANK_CIRCLETYPE_MAX = 3,     //最大值
    }


    public enum PVP_AWARD_TYPE
    {
        /// <summary>
        /// The numbers in these names are not their values: DOTAPVP_DAILYAWARD_107 is 0 and
        /// DOTAPVP_DAILYAWARD_108 is 1, so casting 107 yields no member.
        /// </summary>
        DOTAPVP_DAILYAWARD_107,/// PVP玩法2.0的每日PVP奖励1v1
        DOTAPVP_DAILYAWARD_108,/// PVP玩法2.0的每日PVP奖励2v2
    }

    public enum QQVipAwardPackageType
    {
        QQ_VIP_AWARD_PACKAGE_NEWER = 1, // 新手礼包
        QQ_VIP_AWARD_PACKAGE_OPEN = 2,          // 领取每日礼包
    }

    /// <summary>
    /// These values, 1 and 2, differ from the bits in QQ_VIP_FLAG, where QQ_VIP_NORMAL is 0x0001
    /// and QQ_VIP_SUPER is 0x0010, so a direct cast between the two enums does not carry the
    /// meaning across.
    /// </summary>
    public enum QQVipType
    {
        QQ_VIP_TYPE_NORMAL = 1,     // 黄钻
        QQ_VIP_TYPE_SUPER = 2,        // 纯绿钻
    }

    /// <summary>
    /// Each member is a single bit, so several can be OR-ed into one mask and tested with &amp;,
    /// e.g. QQ_VIP_NORMAL | QQ_VIP_GAME is 0x21; bit 0x0002 belongs to no member, and 0x00040 is
    /// 64, bit 6.
    /// </summary>
    public enum QQ_VIP_FLAG
    {
        QQ_VIP_NORMAL = 0x0001, //// QQ黄钻
        QQ_VIP_BLUE = 0x0004,       //// QQ蓝钻
        QQ_VIP_RED = 0x0008,        //// QQ红钻
        QQ_VIP_SUPER = 0x0010,       ////QQ纯绿钻
        QQ_VIP_GAME = 0x0020,       ////QQ游戏玩家
        QQ_VIP_XINYUE = 0x00040,   ////新月贵族
        QQ_VIP_YELLOW = 0x0080,         ////QQ会员
    }

    /// <summary>
    /// Rank types run 0 to 8 implicitly, and RANKTYPE_COUNT is 9.
    /// </summary>
    public enum RANKERTYPE
    {
        RANKTYPE_HERO = 0,		    //英雄等级
        RANKTYPE_ALLBESTSCORE,      //无尽模式最高分排行榜
        RANKTYPE_AREATOTALSCORE,	//区域总分排行榜
        RANKTYPE_AREALEVELSCORE,	//区域关卡排行榜，这个应该是没用了,但客户端要显示,所以临时给他赋值成区域总分
        RANKTYPE_ENDLESSSCORE,		//无尽关卡排行榜
        RANKTYPE_PVPRANKSCORE,		//PVP豌豆值排行榜
        RANKTYPE_PURERANKSCORE,     //战斗荣誉值排行榜
        RANKTYPE_ANTSCORE,			//蚁群排行榜
        RANKTYPE_BOSSMODESCORE,     //宝藏模式排行榜
        RANKTYPE_COUNT
    }

    /// <summary>
    /// Values are sequential rather than bits: RIF_LBS is 3, equal to RIF_ACHIEVEMENT | RIF_DETAIL,
    /// so these cannot be combined as a mask. RIF_COUNT is 4.
    /// </summary>
    public enum RANKINFOFLAG
    {
        RIF_BASE = 0,               // RankInfo
        RIF_ACHIEVEMENT = 1,        // achievement
        RIF_DETAIL = 2,             // 详情 为了把战场信息带到战场中, BUG009871
        RIF_LBS = 3,                // 地理位置
        RIF_COUNT
    }

    /// <summary>
    /// Every failure is negative, -1 to -5, and RMR_OK is 0, so result &lt; 0 means the condition
    /// failed.
    /// </summary>
    public enum RANKMASKRESULT
    {
        RMR_MONEYNOTENOUGH = -1,  // 玩家的魔晶不足
        RMR_RANKTOOHIGH = -2,     // 玩家的排名已经是最高的 无法屏蔽
        RMR_MASKTOOMUCH = -3,     // 玩家本次屏蔽的总数高于上限
        RMR_SERVERERROR = -4,     // 玩家请求的服务器端错误
        RMR_SERVERLOADING = -5,   // 服务器拉取数据未完成
        RMR_OK = 0  // 条件满足
    }

    public enum REPAIR_ELEMENT_TYPE
    {
        REPAIR_ELEMENT_TYPE_TOWER = 0,      // 修复元素零件为炮台
        REPAIR_ELEMENT_TYPE_EQUIPMENT = 1,  // 修复元素零件为装备
    }

    /// <summary>
    /// Types start at 1 and run to RESOUCES_EQUIP at 5; 0 has no member.
    /// </summary>
    public enum RESOUCES_TYPE
    {
        RESOUCES_MONEY = 1,
        RESOUCES_DIAMOND,
        RESOUCES_PVPCOIN,
        RESOUCES_ITEM,
        RESOUCES_EQUIP
    }

    /// <summary>
    /// Same numbering as PLAT_ID, with RESPID_COUNT also 2; the two types still need an explicit
    /// cast to convert.
    /// </summary>
    public enum RESPLAT_ID
    {
        RESPID_ALL = -1,        //通用

        RESPID_IOS = 0,             // IOS 平台
        RESPID_ANDROID = 1,         // android 平台

        RESPID_COUNT,
    }

    public enum RES_STATE
    {
        RES_STATE_NULL,
        RES_STATE_LOCK,
        RES_STATE_GATHER
    };

    /// <summary>
    /// Effects number 0 to 11 in declaration order with no explicit values, so their order here
    /// fixes each effect's number.
    /// </summary>
    public enum ROUNDITEM_EFFECT_TYPE
    {
        START_COIN_INC,     // 游戏开始时增加游戏币
        LUOBO_HP_INC,       // 增加萝卜血量
        HERO_DAMAGE_DEC,    // 英雄伤害降低
        HERO_MAGIC_REV,     // 英雄魔法恢复
        LUOBO_HP_REV,       // 萝卜恢复
        FIRST_BOMB,         // 开局引爆所有炸弹
        TOWER_REC,          // 炮塔回收价格提高
        REWARD_GOLD_INC,    // 怪物奖励金币提高
        HERO_MP_INC,        // 英雄MP提高
        START_TIME_INC,     // 游戏开始时间增加
        HERO_ATTR_INC,      // 英雄所有的属性都增加
        TIME_FREEZE,        // 怪物行走速度减慢
    }

    /// <summary>
    /// BT_NONE is -1 and the first buff, BT_ICE_SLOW, follows at 0, so the buffs take 0 to 32 and
    /// BT_NUM is 33, counting every buff but not BT_NONE; an array sized by BT_NUM takes any buff
    /// as index except BT_NONE.
    /// </summary>
    public enum ResEBuffType : int
    {
        BT_NONE = -1,       //其他
        BT_ICE_SLOW,        //冰冻减速
        BT_ICE_FREEZE,      //冰冻定身
        BT_POISON_DOTSLOW,      //中毒
        BT_HEAT_BURN,           //烈焰灼烧
        BT_JELLY_SLOW,          //果冻Buff
        BT_ALARM,               //警报疼痛
        BT_CYCLONE_SLOW,        //炮塔致盲

        BT_GRAVE_FEAR,          //炮塔恐惧
        BT_HAMMER_STUN,         //炮塔眩晕
        BT_FLASH_SHOCK,         //炮塔麻痹
        BT_HERO_RECOVER,        //英雄回蓝
        BT_ALARM_INC_COIN,      // 加特林速度增加

        BT_PUSHBACK,            // 失衡buff（机炮推后）

        BT_RESERVEDBUF3,       // 预留Buff3（飞镖弹簧）
        BT_RESERVEDBUF4,       // 预留Buff4
        /// <summary>
        /// BT_POISON is 15 and distinct from BT_POISON_DOTSLOW at 2.
        /// </summary>
        BT_POISON,              //中毒
        BT_DODGE,               // 躲避
        BT_ATTACKUP,            // 攻击上升 (蜂巢)

        BT_TOWER_FREEZE,        // 炮塔冰冻
        BT_MIST,	            // 迷雾
        BT_TOWER_BURN,          // 炮塔燃烧
        BT_HERO_BURN,           // 英雄燃烧
        BT_ATTACK_DIS_UP,       // 扩大攻击范围
        BT_ARTILLERY_SLOW,      // 电磁爆弹减速

        BT_SET_SPEED,          // 设定怪物速度

        BT_MOVE_BACK,	         // 后退
        BT_TERRIFY,				//恐惧
        BT_WANDER,					//游荡
        BT_PLUNDER,				//掠夺
        BT_FRANTIC,				//狂暴
        BT_CHARM,					//魅惑

        BT_TOTEM_SLOW,         // 炮塔图腾减速
        BT_TOTEM_SUB           // 扣血的图腾

        ,
        /// <summary>
        /// Placed after BT_TOTEM_SUB at 32, it takes 33; a buff added above it raises it by one,
        /// keeping it equal to the buff count.
        /// </summary>
        BT_NUM
    };

    /// <summary>
    /// Functions are explicit 0 to 3, with NHF_NONE as the default.
    /// </summary>
    public enum ResENeutralHouseFunc
    {
        NHF_NONE = 0,
        NHF_SPAWNMONSTER = 1, //能产生怪物
        NHF_SPAWNGUARD = 2, //能产生冰雪仙子
        NHF_SPAWNCOIN = 3, ////能产生金币
    };

    /// <summary>
    /// Tower skills fill 0 to 18 and hero passives sit above HeroPassiveBegin at 100, from 101 to
    /// 113, so a value greater than HeroPassiveBegin falls among the passive members, not the tower
    /// skills.
    /// </summary>
    public enum ResETowerSkillType
    {
        InvalidSkill = 0,			    // 炮塔无技能
        CirtDamage = 1,				// 暴击;
        MultiSlowDown = 2,			// 多重减速;
        PathDamage = 3,          // 流星伤害
        ChangeMaxBullet = 4,     // 改变子弹数量
        HammerMoonGlaive = 5,     // 炮塔技能月刃
        HeatTowerBurn = 6,        // 炮塔技能烈焰灼烧
        HammerStunt = 7,     // 炮塔技能眩晕
        BeatCount = 8,     // 炮塔技能打击次数
        CircleRound = 9,    //炮塔技能循环模式
        SpikeScattering = 10,		// 多重飞盘;
        IceFreeze = 11,      // 冰锥减速
        DartSplit = 12,          //飞镖分裂
        FlashParalysis = 13,     // 炮塔技能的眩晕
        PoisonS1_Gas = 14,			     // 毒雾炮塔S1技能: 毒雾
        AlarmIncCoin = 15,	     // 炮塔技能增加游戏币
        BHBulletPlus = 16,       // 炮塔技能黑洞的数量
        CannonPushBack = 17,     // 炮塔技能后退
        IceArea = 18,           // 炮塔技能冰区

        // 英雄被动技能从这里开始计数
        HeroPassiveBegin = 100,
        PassiveSkill_Lance_1 = 101, //瓦尔基里娜被动技能1—手持长戟
        PassiveSkill_Jella_1 = 102, //多弗拉姆被动技能1—固若金汤
        PassiveSkill_Eve_1 = 103, //夏娅被动技能1—身怀六甲
        PassiveSkill_Eve_2 = 104, //夏娅被动技能2—娴熟剑术
        PassiveSkill_Mina_1 = 105, //米娜被动技能1(技能互斥)—牧羊人
        PassiveSkill_Simon_1 = 106, // 西蒙被动技能1

        // 快速被动技能
        PassiveSkill_CoinInc = 107, // 增加开始游戏游戏币
        PassiveSkill_HpTimeStartInc = 108, // 增加开始游戏的时间
        PassiveSkill_AttackAddBuff = 109, // 攻击增加游戏币
        PassiveSkill_FireBullet = 110, // 加特林  
        PassiveSkill_AddScore = 111,  // 击败怪兽后，增加分数

        /// <summary>
        /// These continue the run at 112 and 113 after the quick passives at 107 to 111.
        /// </summary>
        PassiveSkill_Monica_1 = 112, //莫妮卡被动技能1—感知法则
        PassiveSkill_Monica_2 = 113, //莫妮卡被动技能2—魔力提升
    }

    /// <summary>
    /// Members form blocks at round values: towers from 100, LUOBO 200, bullets 400, monsters from
    /// 500, skills from 600, heroes 700, guards 750, drop items from 900, NEUTRALHOUSE_NORMAL 1001,
    /// so the hundreds digit groups most of them, though heroes and guards share 7xx. Implicit
    /// members extend the block they follow: towers after TOWER_BASE take 101 to 125,
    /// TOWER_MAX_LIMIT is 126, TOWER_SUN and TOWER_SNOW 127 and 128, then TOWER_RANDOM jumps to
    /// 199.
    /// </summary>
    public enum ResEntityType
    {
        /// <summary>
        /// NONE is 0, so a default entity type is NONE; TOWER_FIELD and COLLIDER_TEST follow at 1
        /// and 2.
        /// </summary>
        NONE,
        TOWER_FIELD,
        COLLIDER_TEST,

        // 塔类型从此开始
        TOWER_BASE = 100,
        // 减速塔
        TOWER_JELLY,
        // 锤子塔
        TOWER_HAMMER,
        // 烈焰塔
        TOWER_HEAT,
        // 导弹塔
        TOWER_MISSILE,
        // 闪电塔
        TOWER_FLASH,
        // 冰城堡
        TOWER_ICECRYSTAL,
        // 坟墓塔
        TOWER_GRAVE,
        // 刺球塔
        TOWER_SPIKE,
        // 激光塔
        TOWER_LASER,
        // 毒雾刺球
        TOWER_SPIKE_POISON,
        // 飞镖炮
        TOWER_DART,
        // 强化烈焰
        TOWER_HEAT_BLACKHOLE,
        // 甜瓜炮塔
        TOWER_MISSILE_CANNON,
        // 警报炮塔
        TOWER_LASER_ALARM,
        // 旋风炮塔
        TOWER_CYCLONE,
        // 链锯炮塔
        TOWER_HAMMER_SAW,
        // 果冻炮塔
        TOWER_JELLY_ARROW,
        // 狙击塔
        TOWER_BASE_SNIPER,
        // 圣杯墓塔
        TOWER_GRAVE_ANGEL,
        // 风暴炮塔
        TOWER_TORNADO,
        // 烟花弹
        TOWER_FIREWORK,
        // 引力场炮
        TOWER_MAGNET,
        // 雷达炮
        TOWER_RADAR,
        //地雷塔
        TOWER_MINE,
        // 图腾塔
        TOWER_TOTEM,
        // 种族炮塔最大个数
        TOWER_MAX_LIMIT,
        // 太阳塔
        TOWER_SUN,
        // 雪球塔
        TOWER_SNOW,
        // 特殊塔从此开始
        TOWER_RANDOM = 199,

        // 萝卜
        LUOBO = 200,

        // 固定位置节点
        PATH_NODE = 240,

        // 可破坏物品
        ITEM_BREAKABLE = 300,
        // 宝箱
        TREASURE = 301,

        // 子弹
        BULLET = 400,

        // 怪物类型从此开始
        NORMALMONSTER = 500,
        // 魔晶核心
        BOSS_BASE = 501,			 // 科学怪鱼
        /// <summary>
        /// Octopus and wolf follow BOSS_BASE at 502 and 503, and REAWARD_MONSTER and
        /// HARMLESS_MONSTER take 504 and 505 implicitly, so BOSS_ICEMAN's explicit 506 continues
        /// the run without a gap or clash.
        /// </summary>
        BOSS_OCTOPUS,		 // 章鱼老大
        BOSS_WOLF,				 // 北山狼王

        // 奖励怪物
        REAWARD_MONSTER,
        // 不能攻击的怪物
        HARMLESS_MONSTER,
        BOSS_ICEMAN = 506,    // 冰原之主
        BOSS_DRAGON = 507,    // 火神
        BOSS_SCORPION = 508,  // 荒野之主
        MONSTER_MIST = 509,   // 迷雾
        MONSTER_TUTORIAL = 510, ///新手教学关-12.3
        MONSTER_PVP = 511,      //////1v1PVP模式
        BOSS_SUMMONPATH = 512,   ////////圣诞活动召唤DOTA雪球哥布林路径
        BOSS_WOLFPVP = 513,
        BOSS_CHRISTMAS = 514,  ////圣诞老人BOSS
        BOSS_NAZGUL = 515,      ////纳兹古Boss
        BOSS_NIAN = 516,        ////异兽“年”
        BOSS_CERBERUS = 517,    ////刻耳柏洛斯

        // 技能类型从此开始
        SKILL_AOEDAMAGE = 600,
        /// <summary>
        /// Skills continue implicitly from SKILL_AOEDAMAGE at 600, one per member down to
        /// SKILL_ELLIPSEMOVE at 634, leaving 635 to 699 free before HERO.
        /// </summary>
        SKILL_REVIVE,
        SKILL_JUMP,
        SKILL_FLASH,
        SKILL_FLASH2,
        SKILL_SPARY,
        SKILL_VERTICALFLASH,
        SKILL_POISONGAS,
        SKILL_STATICFIELD,
        SKILL_TORNADO,
        SKILL_ARCANEMISSILE,
        SKILL_CHUIZI,
        SKILL_RAYDAMAGE,
        SKILL_CROSSDAMAGE,
        SKILL_JELLAFEVER,
        SKILL_LANCEFEVER,
        SKILL_TOWERUP,
        SKILL_BERSERK,                 // 炮塔狂暴技能
        SKILL_AOEBUFFTOWER,
        SKILL_SUMMONROUTE,
        SKILL_SIMON_PASSIVE_STRENGTHEN,
        SKILL_SIMON_FEVER,
        SKILL_MOVE_FIELD,
        SKILL_JUMP_AND_BACK,
        SKILL_FIRE_BULLET,              // 加特林-攻击
        SKILL_GTL_FEVER,                // 加特林-热潮
        // 技能:冰区
        SKILL_ICE_AREA,

        /// <summary>
        /// SKILL_JESSICA_FEVER is 627; the members after it keep counting, SKILL_AVATAR_RUSH 628
        /// and SKILL_FULLSCREEN_DAMAGE 629, regardless of the comment lines between them.
        /// </summary>
        SKILL_JESSICA_FEVER, // 杰西卡热潮
        // 技能: 终极冲锋
        SKILL_AVATAR_RUSH,

        //槲寄生:全屏秒杀
        SKILL_FULLSCREEN_DAMAGE,

        SKILL_HANZO_FEVER, // 汉索热潮

        SKILL_RADAR,                    // 雷达
        SKILL_GEM,                      // 魔法宝石的特殊技能

		////////莫妮卡技能
		SKILL_MONICAFEVER,				//莫妮卡热潮技能
        SKILL_ELLIPSEMOVE,				//绕椭圆轨道运动技能



        // 英雄从此开始
        HERO = 700,
        //PVP模式英雄
        HERO_PVP = 701,	////PVP模式需要特殊处理

        // 卫兵
        GUARD_BASIC = 750,
        /// <summary>
        /// GUARD_BATTY is 751, one past GUARD_BASIC.
        /// </summary>
        GUARD_BATTY,

        // NPC从此开始
        COMPONENT_OBJECT = 800,

        // 掉落物从此开始
        DROPITEM_SMALLGOLD = 900,
        /// <summary>
        /// Drop items run 900 to 903.
        /// </summary>
        DROPITEM_BIGGOLD,
        DROPITEM_BOMB,
        DROPITEM_MAGICPOINT,

        // 中立建筑
        NEUTRALHOUSE_NORMAL = 1001

    }

    /// <summary>
    /// Each state after RGDPS_Normal is its own bit, so donated pieces accumulate by OR:
    /// RGDPS_MidMaterial | RGDPS_AdvDiamond is 0x09, and RGDPS_Normal, 0, is the empty set.
    /// </summary>
    public enum RoleGangDonatePieceState
    {
        RGDPS_Normal = 0x00, //普通状态
        RGDPS_MidMaterial = 0x01, //中级材料捐献过
        RGDPS_MidDiamond = 0x02, //中级魔晶捐献过
        RGDPS_AdvMaterial = 0x04, //高级材料捐献过
        RGDPS_AdvDiamond = 0x08  ///高级魔晶捐献过
    }

    public enum RoleGangDonateState
    {
        /// <summary>
        /// The lock is bit 0x1 alone, so it is tested with &amp; against a wider state value.
        /// </summary>
        RGDS_DonateLock = 0x00000001, //捐献已锁定
    }

    /// <summary>
    /// RGERT_Max is 3, the number of rank periods before it.
    /// </summary>
    public enum RoleGangExploitRankType
    {
        RGERT_Daily,
        RGERT_Week,
        RGERT_History,
        RGERT_Max
    }

    /// <summary>
    /// SDK_TYPE_BY_YIJIE_Start at 2 and SDK_TYPE_BY_YIJIE_End at 7 bracket 3 to 6, so value &gt;
    /// Start &amp;&amp; value &lt; End selects exactly the four members between them.
    /// </summary>
    public enum SDK_TYPE_UNION
    {
        NONE_SDK = 0,
        XIAOMI_SDK = 1,

        SDK_TYPE_BY_YIJIE_Start = 2,
        SDK_TYPE_BY_YIJIE_XIAOMI_SDK = 3,
        SDK_TYPE_BY_YIJIE_TENCENT_SDK = 4,      //////////腾讯sdk，这个只是为了编译通过，设置假值而已
        SDK_TYPE_BY_YIJIE_UC_SDK = 5,
        SDK_TYPE_BY_YIJIE_360_SDK = 6,
        SDK_TYPE_BY_YIJIE_End = 7,
    }

    public enum SEARCH_TREASURE_TYPE
    {
        SEARCH_TREASURE_TYPE_GENERAL = 0,
        SEARCH_TREASURE_TYPE_DISCOUNT = 1
    }

    /// <summary>
    /// SSKR_COUNT, 8, counts the reasons 0 to 7 only; SSKR_IDIP at -2 lies outside that range and
    /// no member uses -1.
    /// </summary>
    public enum SERVERKICK_REASON
    {
        SSKR_IDIP = -2,                         //IDIP GM kick
        SSKR_NOREASON = 0,                         //无原因
        SSKR_KICKBYLOGIN = 1,                       //被重复登陆踢下线
        SSKR_SERVERERROR = 2,                       //服务器内部异常
        SSKR_TOKENFAIL = 3,                       //验证失败（token验证超时/失败导致）
        SSKR_TOKENPAYFAIL = 4,                       //支付验证失败(支付密钥验证失败)
        SSKR_VERSIONERROR = 5,                       //版本号不正确
        SSKR_NEEDAUTHERROR = 6,                       //需要验证
        SSKR_MAINTAIN = 7,                       //服务器已关闭或停机维护
        SSKR_COUNT = 8
    }

    public enum SHAREACTION
    {
        //分享活动配置类型

        SHAREACTION_ALLOW_SHARE = 0,        ///游戏端配置的允许分享
        SHAREACTION_FORBID_SHARE,           ///游戏端配置的禁止分享
        SHAREACTION_DEFAULT_ALLOW_SHARE,        ///默认允许的分享
        SHAREACTION_DEFAULT_FORBID_SHARE,       ///默认不允许的分享
    }

    /// <summary>
    /// Only the first member is explicit and the rest count up from it, so SENDHEART is 2,
    /// EXCEED_FRIEND 3 and GET_CARD 5, which rules them out as bits; SHARETYPE_COUNT is 6, one more
    /// than the last value rather than the five members.
    /// </summary>
    public enum SHARETYPE : int
    {
        SHARETYPE_INVITE = 0x01,        //好友邀请
        SHARETYPE_SENDHEART,            //发送爱心
        SHARETYPE_EXCEED_FRIEND,        //超越好友
        SHARETYPE_SCORE_SHOW_OFF,       //评分炫耀
        SHARETYPE_GET_CARD,       // 获得卡牌

        SHARETYPE_COUNT,                //分享最大值

    }

    /// <summary>
    /// SED_NONE, success, is 0 and the failures after it take 1 to 5, while SED_UNKNOWN alone is
    /// negative.
    /// </summary>
    public enum SIGNUP_ERROR_DEF
    {
        SED_UNKNOWN = -1,        // 不知道的错误
        SED_NONE,        // 成功
        SED_CLOSE,       // 报名未开始
        SED_FIGHTING,    // 匹配中
        SED_SIGNED,      // 已报名
        SED_TOWERCNT,    // 炮塔个数不够
        SED_LEVEL        // 等级不够
    }

    /// <summary>
    /// SKINLOCK_COUNT is 3, the number of lock states before it.
    /// </summary>
    public enum SKINLOCK
    {
        SKINLOCK_0 = 0, // 已解锁
        SKINLOCK_1, // 钻石解锁
        SKINLOCK_2, // 祈愿解锁
        SKINLOCK_COUNT
    }

    /// <summary>
    /// Values are explicit and sparse, so casting an arbitrary result code can give a value that
    /// matches no member; Enum.IsDefined tells the two apart.
    /// </summary>
    public enum SMSCheckResult
    {
        SMS_CR_Successful = 200,
        SMS_CR_AppKeyNull = 405,
        SMS_CR_AppKeyInvalid = 406,
        SMS_CR_NumberNull = 456,
        SMS_CR_PhoneInvalid = 457,
        SMS_CR_CodeNull = 466,
        SMS_CR_CheckQuickly = 467,
        SMS_CR_CodeWrong = 468,
        SMS_CR_ServerCheckClose = 474       // 服务端验证不存在
    }

    /// <summary>
    /// SNSACHIEVEMENT_COUNT is 4, the number of achievement types before it.
    /// </summary>
    public enum SNSACHIEVEMENTTYPE : int
    {
        SNSACHIEVEMENT_RECVTICKET = 0,      //777日收到次数
        SNSACHIEVEMENT_SENDTICKET,          //777日发送次数
        SNSACHIEVEMENT_CHALLENGE,           //777挑战成就
        SNSACHIEVEMENT_CHALLENGE_WIN,       //777挑战赢成就
        SNSACHIEVEMENT_COUNT
    }

    public enum STAGE_TYPE
    {
        STAGE_TYPE_NORMAL = 0,
        STAGE_TYPE_ELITE = 1,
    }

    /// <summary>
    /// Keys are explicit and spaced out from 3 to 40, so they are not consecutive and cannot index
    /// a dense array.
    /// </summary>
    public enum STATICDATAKEY
    {
        STATICDATAKEY_SHOPDATA = 3,          //商店配置Key
        STATICDATAKEY_DAILYLOGINDATA = 9, //每日登陆配置key
        STATICDATAKEY_SHOPDIAMONDDATA = 11,  //魔晶商店配置key
        STATICDATAKEY_VIPDAILYLOGINDATA = 22, //VIP每日登陆配置key
        STATICDATAKEY_STATICDATAVERSION = 40,   //静态数据版本号key
    }

    /// <summary>
    /// Values are shifted bits 1, 2 and 4, so steps combine by OR: LEVEL | BUFF is 5, and
    /// STEP_BIT_NONE, 0, means no step.
    /// </summary>
    public enum STEP_BIT_DEF  //对应客户端：NetCSArg.cs中ExtraBattleData.StepType
    {
        STEP_BIT_NONE = 0, //无  
        STEP_BIT_LEVEL = 1 << 0, //关卡  
        STEP_BIT_TREASURE = 1 << 1, //宝藏  
        STEP_BIT_BUFF = 1 << 2, // BUFF  
    };

    public enum STUDY_MAP_DEF
    {
        /// <summary>
        /// Its one member is 0, the same as the default value.
        /// </summary>
        STUDY_MAP_TYPE_DOTA_PVP = 0
    }

    public enum SrcCityState
    {
        SCS_Pretecting = 0,       //被侦查
        SCS_Burning = 1,          //被掠夺
        SCS_BackScout = 2,        //侦查后返回
    }

    /// <summary>
    /// The two status bits combine, so a new and full area is 3; no member is 0, so a default value
    /// carries neither status.
    /// </summary>
    public enum SvrAreaStatus
    {
        SVR_AREA_STATUS_NEW = 0x00000001,        ///< 新服
        SVR_AREA_STATUS_FULL = 0x00000002,        ///< 已满
    }

    /// <summary>
    /// Types 1 to 27 and 29 to 33 are explicit, with 28 on no member; TASKEVENTINFO_TYPE_MAX takes
    /// 34 implicitly, one past the last type, so it is an upper bound rather than a count of the 32
    /// types between MIN and MAX.
    /// </summary>
    public enum TASKEVENTINFO_TYPE
    {
        TASKEVENTINFO_TYPE_MIN = 0,
        TASKEVENTINFO_TYPE_BATTLEREPORT = 1,	// 完成战斗报告
        TASKEVENTINFO_TYPE_CARDUPLVL = 2,		// 完成卡牌升级
        TASKEVENTINFO_TYPE_CARDSTRENGTH = 3,	// 完成卡牌强化
        TASKEVENTINFO_TYPE_PVPREPORT = 4,		// 完成PVP战斗
        TASKEVENTINFO_TYPE_PLAYERLEVEL = 5,	// 建萝卜等级
        TASKEVENTINFO_TYPE_CARDEQUIPLVL = 6,	// 卡牌装备升级
        TASKEVENTINFO_TYPE_DOTAPVPREPORT = 7,	// 完成DOTAPVP战斗
        TASKEVENTINFO_TYPE_TREASURE = 8,				// 发现魔法宝箱
        TASKEVENTINFO_TYPE_RAID = 9,				// 参加扫荡
        TASKEVENTINFO_TYPE_GAMESHARE = 10,	// 游戏分享
        TASKEVENTINFO_TYPE_ANTMODEREPORT = 11,	// 蚂蚁大作战
        TASKEVENTINFO_TYPE_TIME = 12,		//计时
        TASKEVENTINFO_TYPE_STAGE = 13,		// 完成任意指定关卡战斗
        TASKEVENTINFO_TYPE_TOWER_SUMMON = 14,		// 召唤炮塔
        TASKEVENTINFO_TYPE_TOWER_SKILL_LEVELUP = 15, // 炮塔技能升级
        TASKEVENTINFO_TYPE_ENCHANT = 16,		// 属性继承
        TASKEVENTINFO_TYPE_CITY = 17,		// 侦查掠夺完成统计
        TASKEVENTINFO_TYPE_LOTTERY = 18,		// 灵魂屋召唤
        TASKEVENTINFO_TYPE_ABSKILLLEARN = 19,		// 英雄技能学习炫耀任务
        TASKEVENTINFO_TYPE_JOININGANG = 20,		// 成功加入公会
        TASKEVENTINFO_TYPE_FORGING = 21,		// 锻造完成
        TASKEVENTINFO_TYPE_GANGDONATE = 22,		// 公会捐献
        TASKEVENTINFO_TYPE_GANGFLOWER = 23,		// 公会贡献
        TASKEVENTINFO_TYPE_WISHING = 24,		// 祈愿任务
        TASKEVENTINFO_TYPE_GATHER = 25,		// 完成资源收集
        TASKEVENTINFO_TYPE_OPEN_REGION = 26,		// 完成X个地区探索
        TASKEVENTINFO_TYPE_SPECIFYSKILLLEARN = 27,	// 学习指定英雄技能
        TASKEVENTINFO_TYPE_SPECIFYEQUIPFORGE = 29,	// 指定装备锻造或重铸
        TASKEVENTINFO_TYPE_CAMPSITEUPGRADE = 30,		// 进行营地科技升级
        TASKEVENTINFO_TYPE_KILL_MONSTER_BY_MAP = 31,	// 障碍难度击杀怪物计数
        TASKEVENTINFO_TYPE_GANG_HELP = 32,	// 请求公会帮助
        TASKEVENTINFO_TYPE_STATION = 33,	// 站内炫耀
        TASKEVENTINFO_TYPE_MAX
    }

    #endregion
}
