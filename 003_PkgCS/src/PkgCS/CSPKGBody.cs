/*
 * Declares CSPKGBody, the body of a client-server package, as a partial class made only of public
 * fields, each typed with one message structure. No constructor, property or method appears here,
 * so every field starts at its type's default value and keeps whatever a caller last assigned.
 * Most fields come in request and response pairs whose type names share a stem and end in Req and
 * Res. Push messages usually end in Ntf or Notify and often have no request partner. The class
 * itself neither picks nor checks which field carries the payload; that is left to the code that
 * fills or reads a body.
 */
namespace PkgCS
{
    public partial class CSPKGBody
    {
        /// <summary>
        /// The heartbeat and the server kick open the list. Neither has a Req or Res partner, so
        /// each is a single message type in its own field.
        /// </summary>
        public CSHeartBeat stCSHeartBeat;
        public CSServerKick stCSServerKick;//服务器断网
        /// <summary>
        /// Login, role list, resource config, registration and account info follow as Req and Res
        /// pairs. The shared stem of the type and field names is the only thing in this class that
        /// links a response field to its request.
        /// </summary>
        public CSAccountLoginReq stCSAccountLoginReq;
        public CSAccountLoginRes stCSAccountLoginRes;
        public CSGetRoleListReq stCSGetRoleListReq;
        public CSGetRoleListRes stCSGetRoleListRes;
        public CSResCfgReq stCSResCfgReq;
        public CSResCfgRes stCSResCfgRes;
        public CSAccountRegisterReq stCSAccountRegisterReq;
        public CSAccountRegisterRes stCSAccountRegisterRes;
        public CSGetAccountInfoReq stCSGetAccountInfoReq;
        public CSGetAccountInfoRes stCSGetAccountInfoRes;
        /// <summary>
        /// The GM command pair is declared like any other field; nothing in this class limits who
        /// may set it.
        /// </summary>
        public CSGMCmdReq stCSGMCmdReq;
        public CSGMCmdRes stCSGMCmdRes;

        /// <summary>
        /// The test pair is an ordinary field declaration with no conditional compilation around
        /// it, so it is part of every build of this class.
        /// </summary>
        public CSTestReq stCSTestReq;
        public CSTestRes stCSTestRes;

        /// <summary>
        /// These three types have no Req or Res partner in this class. Each is a standalone message
        /// carried in its own field.
        /// </summary>
        public CSNtyResCfgUpdate stCSNtyResCfgUpdate;
        public CSDuplicateSequence stCSDuplicateSequence;
        public CSCompressedNtf stCSCompressedNtf;

        /// <summary>
        /// Two ticket pairs: the plain send pair and a pair that asks for share status. Each uses
        /// its own distinct type.
        /// </summary>
        public CSTicketSendReq stCSTicketSendReq;
        public CSTicketSendRes stCSTicketSendRes;
        public CSTicketSendGetShareStatusReq stCSTicketSendGetShareStatusReq;
        public CSTicketSendGetShareStatusRes stCSTicketSendGetShareStatusRes;

        //endless
        public CSEndlessNumBuyReq stCSEndlessNumBuyReq;
        /// <summary>
        /// Comment lines such as the endless marker above only group fields for readers and change
        /// nothing about the class.
        /// </summary>
        public CSEndlessNumBuyRes stCSEndlessNumBuyRes;

        //增加Tss Token通知 拉起问卷
        public CSTssSdkMsgReq stCSTssSdkMsgReq;
        /// <summary>
        /// A Req and Res pair for the security SDK message; the types are named CSTssSdkMsg.
        /// </summary>
        public CSTssSdkMsgRes stCSTssSdkMsgRes;

        //new cs
        public CSTutorialInfoReq stCSTutorialInfoReq;
        /// <summary>
        /// This tutorial info pair uses types distinct from CSTutorialReq/Res and
        /// CSSaveTutorialCompReq/Res further down. All three tutorial-related pairs therefore need
        /// separate fields.
        /// </summary>
        public CSTutorialInfoRes stCSTutorialInfoRes;

        /// <summary>
        /// Three mail pairs follow: send, list and operation, each a Req and Res type with a shared
        /// stem.
        /// </summary>
        public CSSendMailReq stCSSendMailReq;
        public CSSendMailRes stCSSendMailRes;
        public CSMailListReq stCSMailListReq;
        public CSMailListRes stCSMailListRes;
        public CSMailOperationReq stCSMailOperationReq;
        public CSMailOperationRes stCSMailOperationRes;

        /// <summary>
        /// Mail add and delete have only Ntf types, with no request partner declared here.
        /// </summary>
        public CSMailAddNtf stCSMailAddNtf;
        public CSMailDelNtf stCSMailDelNtf;

        //战斗回放
        public CSMailFightDetailReq stCSMailFightDetailReq;
        /// <summary>
        /// The mail fight detail pair is kept separate from the plain mail list and operation
        /// pairs.
        /// </summary>
        public CSMailFightDetailRes stCSMailFightDetailRes;

        /// <summary>
        /// CSMailListNtf is its own type, distinct from CSMailListRes above. A pushed list and a
        /// requested list are not interchangeable in the same field.
        /// </summary>
        public CSMailListNtf stCSMailListNtf;                   //!< 邮件列表更新通知
        public CSMailUnReadCntNtf stCSMailUnReadCntNtf;         //!< 未读邮件数量通知

        //角色信息
        public CSGetPlayerInfoReq stCSGetPlayerInfoReq;         //!< 产看角色信息请求
        /// <summary>
        /// The player info pair uses CSGetPlayerInfo types. The CSGetOtherPlayerInfo pair declared
        /// later is a separate set of types.
        /// </summary>
        public CSGetPlayerInfoRes stCSGetPlayerInfoRes;         //!< 产看角色信息返回

        /// <summary>
        /// The attribute, achievement and daily login pushes each have one Ntf field with no
        /// matching Req field.
        /// </summary>
        public CSAttributeNtf stCSAttributeNtf;                 //!< 角色属性更新通知

        public CSAchievementNtf stCSAchievementNtf;             //!< 角色成就更新通知

        public CSDailyLoginNtf stCSDailyLoginNtf;               //!< 角色每月登录更新通知

        /// <summary>
        /// The save-tower-uid Req and Res are split by a blank line but still share the
        /// CSEndLessSaveTowerUid stem.
        /// </summary>
        public CSEndLessSaveTowerUidReq stCSEndLessSaveTowerUidReq;     //!< 保存无尽模式选择塔数据

        public CSEndLessSaveTowerUidRes stCSEndLessSaveTowerUidRes;     //!< 保存无尽模式选择塔数据响应

        public CSChangeNameReq  stCSChangeNameReq;      //!< 改名请求
        public CSChangeNameRes  stCSChangeNameRes;      //!< 改名响应
        /// <summary>
        /// This field has no comment of its own. It shares the nickname theme with the rename pair
        /// above, but its type CSNickNameNtf is separate from CSChangeNameRes.
        /// </summary>
        public CSNickNameNtf    stCSNickNameNtf;

        /// <summary>
        /// The basic rank Req and Res pair is distinct from the week, leader, world, pure, common
        /// and LBS rank types later in the class.
        /// </summary>
        public CSRankGetReq stCSRankGetReq;             //!< 彩蛋排行榜请求
        public CSRankGetRes stCSRankGetRes;             //!< 彩蛋排行榜响应


        /// <summary>
        /// This type ends in Notify rather than Ntf. Both suffixes occur in this class, so a search
        /// for push messages has to try both.
        /// </summary>
        public CSRankReportPointNotify stCSRankReportPointNotify;   //!< 排行榜上报
        public CSRankRewardNotify stCSRankRewardNotify;             //!< 排行榜奖励通知

        /// <summary>
        /// The LBS rank pair is followed by the set- and delete-position pairs, each with its own
        /// Req and Res types.
        /// </summary>
        public CSLBSRankGetReq stCSLBSRankGetReq;           //!< 排行榜请求（定位）
        public CSLBSRankGetRes stCSLBSRankGetRes;           //!< 排行榜响应（定位）
        public CSSetPlayerPositionReq stCSSetPlayerPositionReq;     //!< 标记玩家位置请求
        public CSSetPlayerPositionRes stCSSetPlayerPositionRes;     //!< 标记玩家位置响应
        public CSDelPlayerPositionReq stCSDelPlayerPositionReq;     //!< 删除玩家位置请求
        public CSDelPlayerPositionRes stCSDelPlayerPositionRes;     //!< 删除玩家位置响应
        /// <summary>
        /// CSStrangerInfoGetReq/Res differ from the CSStrangerInfoReq/Res pair declared later. Both
        /// coexist, so each needs its own field.
        /// </summary>
        public CSStrangerInfoGetReq stCSStrangerInfoGetReq;         //!< 非好友信息请求
        public CSStrangerInfoGetRes stCSStrangerInfoGetRes;         //!< 非好友信息响应


        /// <summary>
        /// Push versions of the rank and LBS rank results have their own Ntf types, apart from the
        /// Res types above.
        /// </summary>
        public CSRankGetNtf stCSRankGetNtf;             //!< 彩蛋排行榜推送
        public CSLBSRankGetNtf stCSLBSRankGetNtf;             //!< LBS排行榜推送

        public CSFriendDeleteNtf stCSFriendDeleteNtf;       //!< 移除好友推送
        /// <summary>
        /// This field has the same type, CSFriendDeleteNtf, as the field above. Only the choice of
        /// field, not the type, tells a neighbor removal apart from a friend removal.
        /// </summary>
        public CSFriendDeleteNtf stCSNeighborDeleteNtf;     //!< 移除好邻居推送

        public CSReloadNtf stCSFriendReloadNtf;            //!< 新增好友推送（重新拉取、避免申请频率过快导致推送丢失问题）
        /// <summary>
        /// CSReloadNtf is shared by this field and the friend reload field above. The field name is
        /// what separates the two cases.
        /// </summary>
        public CSReloadNtf stCSNeighborReloadNtf;           //!< 新增好邻居推送

        /// <summary>
        /// Rank masking has a full Req, Res and Ntf triple under one stem.
        /// </summary>
        public CSRankMaskReq stCSRankMaskReq;               // 排行榜屏蔽请求
        public CSRankMaskRes stCSRankMaskRes;               // 排行榜屏蔽响应
        public CSRankMaskNtf stCSRankMaskNtf;               // 排行榜屏蔽通知


        //新彩蛋排行榜
        public CSRankWeekRes stCSRankWeekRes;               //!< 彩蛋周榜响应(战力榜/财富榜)
        /// <summary>
        /// In this group the Res field is declared before its Req. Declaration order has no bearing
        /// on how C# code refers to these fields.
        /// </summary>
        public CSRankWeekReq stCSRankWeekReq;               //!< 彩蛋周榜请求(战力榜/财富榜)
        public CSRankLeaderReq stCSRankLeaderReq;           //!< 彩蛋排行榜请求(英雄榜/精英榜)
        public CSRankLeaderRes stCSRankLeaderRes;           //!< 彩蛋排行榜响应(英雄榜/精英榜)
        /// <summary>
        /// CSNtfRankExceed puts Ntf before the rest of the name, unlike most push types here.
        /// Search by the Ntf fragment rather than by a suffix.
        /// </summary>
        public CSNtfRankExceed stCSNtfRankExceed;           //!< 超越好友通知

        //世界排行榜
        public CSWorldRankPageReq stCSWorldRankPageReq;             //!< 世界排行榜分页请求
        /// <summary>
        /// The world rank fields form four Req and Res pairs: page, self, award get and award rule.
        /// </summary>
        public CSWorldRankPageRes stCSWorldRankPageRes;             //!< 世界排行榜分页响应
        public CSWorldRankSelfReq stCSWorldRankSelfReq;             //!< 世界排行榜自己的排名请求
        public CSWorldRankSelfRes stCSWorldRankSelfRes;             //!< 世界排行榜自己的排名响应
        public CSWorldAwardGetReq stCSWorldAwardGetReq;             //!< 领取奖励请求
        public CSWorldAwardGetRes stCSWorldAwardGetRes;             //!< 领取奖励响应
        public CSWorldAwardRuleReq stCSWorldAwardRuleReq;           //!< 奖励规则请求
        public CSWorldAwardRuleRes stCSWorldAwardRuleRes;           //!< 奖励规则响应
        /// <summary>
        /// This leader Ntf sits in the world rank group, but its stem, RankLeader, matches the
        /// CSRankLeaderReq and CSRankLeaderRes pair above.
        /// </summary>
        public CSRankLeaderNtf stCSRankLeaderNtf;                   //!< 排行榜排名变化通知

        //精英排行榜
        public CSPureRankPageReq stCSPureRankPageReq;             //!< 精英排行榜分页请求
        /// <summary>
        /// The pure rank page and self pairs mirror the world rank page and self pairs, but they
        /// use their own types.
        /// </summary>
        public CSPureRankPageRes stCSPureRankPageRes;             //!< 精英排行榜分页响应
        public CSPureRankSelfReq stCSPureRankSelfReq;             //!< 精英排行榜自己的排名请求
        public CSPureRankSelfRes stCSPureRankSelfRes;             //!< 精英排行榜自己的排名响应

        //种树排行榜
        public CSCommonRankGetReq stCSCommonRankGetReq;           //!< 伦比特排行榜请求
        /// <summary>
        /// Common rank has a Req, a Res and a separate Ntf type.
        /// </summary>
        public CSCommonRankGetRes stCSCommonRankGetRes;           //!< 伦比特排行榜请求响应
        public CSCommonRankGetNtf stCSCommonRankGetNtf;           //!< 伦比特排行榜推送

        //看其他人资料
        public CSGetOtherPlayerInfoReq stCSGetOtherPlayerInfoReq;     //!< 查看其他人信息
        /// <summary>
        /// The other-player info pair is separate from the own-player info pair near the top.
        /// </summary>
        public CSGetOtherPlayerInfoRes stCSGetOtherPlayerInfoRes;     //!< 查看其他人信息返回

        public CSBattleStageInfoReq stCSBattleStageInfoReq;           //!< 普通模式战斗数据请求
        /// <summary>
        /// Battle data is split across four pairs: stage, endless, hidden stage and all-stage. Each
        /// pair has its own Req and Res types.
        /// </summary>
        public CSBattleStageInfoRes stCSBattleStageInfoRes;           //!< 普通模式战斗数据返回

        public CSSaveTutorialCompReq stCSSaveTutorialCompReq;         //!< 保存新手引导步骤请求
        /// <summary>
        /// Saving tutorial completion is a pair distinct from both tutorial info and tutorial
        /// setting.
        /// </summary>
        public CSSaveTutorialCompRes stCSSaveTutorialCompRes;         //!< 保存新手引导步骤返回


        public CSBattleEndlessInfoReq stCSBattleEndlessInfoReq;           //!< 无尽模式战斗数据请求
        public CSBattleEndlessInfoRes stCSBattleEndlessInfoRes;           //!< 无尽模式战斗数据返回

        public CSBattleHideStageInfoReq stCSBattleHideStageInfoReq;           //!< 隐藏关卡战斗数据请求
        public CSBattleHideStageInfoRes stCSBattleHideStageInfoRes;           //!< 隐藏关卡战斗数据返回

        public CSBattleStageInfoAllReq stCSBattleStageInfoAllReq;           //!< 战斗数据全量请求
        public CSBattleStageInfoAllRes stCSBattleStageInfoAllRes;           //!< 战斗数据全量返回(无尽模式除外)

        public CSBuyPureModeReq stCSBuyPureModeReq;             //!< 首通胜购买精英模式权限请求
        public CSBuyPureModeRes stCSBuyPureModeRes;             //!< 首通胜购买精英模式权限回复
        /// <summary>
        /// The unlock Ntf sits with the buy pair, but it is its own type with no request partner.
        /// </summary>
        public CSPureModeUnlockNtf stCSPureModeUnlockNtf;       //!< 精英模式解锁通知

        public CSPureModeInfoReq stCSPureModeInfoReq;           //!< 精英模式信息请求
        public CSPureModeInfoRes stCSPureModeInfoRes;           //!< 精英模式信息回复
        /// <summary>
        /// CSPureModeKeyNtf here and CSPureModeKeyCurNtf further down are two different types, held
        /// in two different fields.
        /// </summary>
        public CSPureModeKeyNtf stCSPureModeKeyNtf;             //!< 精英模式钥匙通知

        public CSPureModeTBReq stCSPureModeTBReq;           //!< 精英模式天梯请求
        /// <summary>
        /// The TB pair uses CSPureModeTB types. Any reading of TB beyond the existing comment is
        /// not supported by the code.
        /// </summary>
        public CSPureModeTBRes stCSPureModeTBRes;           //!< 精英模式天梯回复

        public CSBattleReportReq stCSBattleReportReq;           //!< 战报保存请求
        /// <summary>
        /// CSBattleReportReq/Res are distinct from CSSaveReportReq/Res, declared later under a
        /// different group.
        /// </summary>
        public CSBattleReportRes stCSBattleReportRes;           //!< 战报保存回复

        public CSGetPveRewardReq stCSGetPveRewardReq;           //!< 模式奖励请求
        /// <summary>
        /// The reward, random item, pay drop and in-battle buy pairs each follow the Req and Res
        /// stem pattern.
        /// </summary>
        public CSGetPveRewardRes stCSGetPveRewardRes;           //!< 模式奖励回复

        public CSGetRandomItemReq stCSGetRandomItemReq;           //!< 打工币随机奖励请求
        public CSGetRandomItemRes stCSGetRandomItemRes;           //!< 打工币随机奖励回复

        public CSBattlePayDropAwardReq stCSBattlePayDropAwardReq;           //!< 打付费掉落奖励请求
        public CSBattlePayDropAwardRes stCSBattlePayDropAwardRes;           //!< 付费掉落奖励回复

        public CSBtlInnerBuyReq stCSBtlInnerBuyReq;           //!< 战斗内购买请求
        public CSBtlInnerBuyRes stCSBtlInnerBuyRes;           //!< 战斗内购买回复
        //排位赛
        public CSBuyPureModeKeyReq stCSBuyPureModeKeyReq;           //!< 购买精英钥匙请求
        /// <summary>
        /// The key purchase pair sits right after the marker comment and before the PVP match
        /// fields.
        /// </summary>
        public CSBuyPureModeKeyRes stCSBuyPureModeKeyRes;           //!< 购买精英钥匙回复

        /// <summary>
        /// This change push has no request partner. It is declared after the key purchase pair and
        /// apart from CSPureModeKeyNtf.
        /// </summary>
        public CSPureModeKeyCurNtf stCSPureModeKeyCurNtf;           //!< 精英钥匙数变化通知

        public CSPVPBtlMatchReq stCSPVPBtlMatchReq;             //!< 匹配对手
        /// <summary>
        /// The PVP battle flow is declared as match, start and report pairs, one after another.
        /// </summary>
        public CSPVPBtlMatchRes stCSPVPBtlMatchRes;             //!< 响应对手

        public CSPVPBtlStartReq stCSPVPBtlStartReq;             //!< 开始对战
        public CSPVPBtlStartRes stCSPVPBtlStartRes;             //!< 响应开始对战

        public CSPVPBtlReportReq stCSPVPBtlReportReq;           //!< 上传战斗结果
        public CSPVPBtlReportRes stCSPVPBtlReportRes;           //!< 响应战斗结果

        public CSPVPBtlGMSaveMapReq stCSPVPBtlGMSaveMapReq;     //!< GM指令保留对手
        /// <summary>
        /// The GM save-map pair for plain PVP is separate from the Dota PVP GM save-map pair
        /// declared later.
        /// </summary>
        public CSPVPBtlGMSaveMapRes stCSPVPBtlGMSaveMapRes;     //!< GM回包

        //天梯赛排位赛
        public CSPVPRankAwardReq stCSPVPRankAwardReq;           //!< 领取天梯赛排位赛奖励
        /// <summary>
        /// The rank award, rank info and award info pairs all use the CSPVPRank stem in upper-case
        /// PVP.
        /// </summary>
        public CSPVPRankAwardRes stCSPVPRankAwardRes;           //!< 领取天梯赛排位赛奖励回复

        public CSPVPRankInfoReq stCSPVPRankInfoReq;           //!< 查看天梯赛信息
        public CSPVPRankInfoRes stCSPVPRankInfoRes;           //!< 天梯赛信息回复

        public CSPVPRankAwardInfoReq stCSPVPRankAwardInfoReq;                   //!< 获取领取时间
        public CSPVPRankAwardInfoRes stCSPVPRankAwardInfoRes;                   //!< 获取领取时间回复

        /// <summary>
        /// These types use the mixed-case Pvp spelling. C# names are case-sensitive, so
        /// CSPvpRankPageReq and CSPVPRankInfoReq are unrelated identifiers.
        /// </summary>
        public CSPvpRankPageReq stCSPvpRankPageReq;                             //!< 天梯分页
        public CSPvpRankPageRes stCSPvpRankPageRes;                             //!< 天梯分页回复
        /// <summary>
        /// A push of rank info with no request partner, in the mixed-case Pvp spelling.
        /// </summary>
        public CSPvpRankInfoNtf stCSPvpRankInfoNtf;                             //!< 天梯排名通知

        //公告相关
        public CSNoticePlayNtf stCSNoticePlayNtf;           //!< 播报
        /// <summary>
        /// The notice fields are a Req and Res pair plus a separate play Ntf declared just above.
        /// </summary>
        public CSNoticeReq stCSNoticeReq;                   //!< 请求
        public CSNoticeRes stCSNoticeRes;                   //!< 返回

        //卡牌相关
        public CSCardChangeNtf stCSCardChangeNtf;           //!< 卡片属性变更通知

        /// <summary>
        /// The card strength and level-up pairs follow the card change Ntf. Each pair has its own
        /// types.
        /// </summary>
        public CSCardStrengthReq stCSCardStrengthReq;           //!< 卡片属性变更请求
        public CSCardStrengthRes stCSCardStrengthRes;           //!< 卡片属性变更回复

        public CSCardLvUpReq stCSCardLvUpReq;                   //!< 卡片升级请求
        public CSCardLvUpRes stCSCardLvUpRes;                   //!< 卡片升级回复

        //卡牌技能
        public CSCardSkillLvUpReq stCSCardSkillLvUpReq;                 //!< c -> s 卡片技能强化请求
        /// <summary>
        /// Card skill level-up and skill point purchase are two separate Req and Res pairs.
        /// </summary>
        public CSCardSkillLvUpRes stCSCardSkillLvUpRes;                 //!< s -> c 卡片技能强化回复

        public CSCardSkillPointPurchaseReq stCSCardSkillPointPurchaseReq;           //!< c -> s 令使购买请求
        public CSCardSkillPointPurchaseRes stCSCardSkillPointPurchaseRes;           //!< s -> c 令使购买回复

        //卡牌展示
        public CSCardShowReq stCSCardShowReq;                           //!< c->s 卡牌展示请求
        /// <summary>
        /// The card show pair and the card show query pair are distinct types.
        /// </summary>
        public CSCardShowRes stCSCardShowRes;                           //!< s->c 卡牌展示回复

        public CSCardShowQueryReq stCSCardShowQueryReq;                 //!< c->s 查看卡牌展示
        public CSCardShowQueryRes stCSCardShowQueryRes;                    //!< s->c 查看卡牌展示返回

        //技能点
        public CSCardSkillPointNtf stCSCardSkillPointNtf;               //令使通知

        //无尽难度相关
        public CSEndlessDailyAwardReq stCSEndlessDailyAwardReq;     //!< 无尽模式每日奖励请求
        /// <summary>
        /// Endless daily award and endless raids each form a Req and Res pair.
        /// </summary>
        public CSEndlessDailyAwardRes stCSEndlessDailyAwardRes;     //!< 无尽模式每日奖励回复

        public CSEndlessRaidsReq stCSEndlessRaidsReq;           //!< 无尽模式扫荡请求
        public CSEndlessRaidsRes stCSEndlessRaidsRes;           //!< 无尽模式扫荡回复

        //异步pvp
        public CSRTPvpSynchronizationNtf stCSRTPvpSynchronizationNtf;           //!< 异步PVP事件同步
        /// <summary>
        /// The RT PVP group mixes pushes, such as synchronization, fight, begin and match, with
        /// several Req and Res pairs. All of them share the CSRTPvp stem.
        /// </summary>
        public CSRTPvpFightNtf stCSRTPvpFightNtf;               //!< 通知对战
        public CSRTPvpSignupReq stCSRTPvpSignupReq;             //!< 报名请求
        public CSRTPvpSignupRes stCSRTPvpSignupRes;             //!< 报名响应
        public CSRTPvpBtlReportReq stCSRTPvpBtlReportReq;       //!< 战斗结果上报
        public CSRTPvpBtlReportRes stCSRTPvpBtlReportRes;       //!< 战斗结果量化

        /// <summary>
        /// The action messages form a full triple: the Req and Res pair plus a pushed Ntf of the
        /// same stem.
        /// </summary>
        public CSRTPvpActionReq stCSRTPvpActionReq;       //!< 操作请求
        public CSRTPvpActionRes stCSRTPvpActionRes;       //!< 操作回复
        public CSRTPvpActionNtf stCSRTPvpActionNtf;       //!< 操作通知

        public CSRTPvpBeginNtf stCSRTPvpBeginNtf;           //!< 双方确认对战通知
        /// <summary>
        /// Begin and match are pushes only, with no request types declared for them.
        /// </summary>
        public CSRTPvpMatchNtf stCSRTPvpMatchNtf;           //!< 玩家匹配成功继续对战通知

        public CSRTPvpUseTowerReq stCSRTPvpUseTowerReq;           //!< 使用塔
        public CSRTPvpUseTowerRes stCSRTPvpUseTowerRes;           //!< 塔回复

        /// <summary>
        /// The battle report push is separate from the report Req and Res pair above it.
        /// </summary>
        public CSRTPvpBtlReportNtf stCSRTPvpBtlReportNtf;     //!< 推送异步PVP战报

        /// <summary>
        /// The ready and cancel-signup pairs carry no comments. Their meaning follows only from
        /// their type names.
        /// </summary>
        public CSRTPvpReadyReq stCSRTPvpReadyReq;
        public CSRTPvpReadyRes stCSRTPvpReadyRes;

        public CSRTPvpCancelSignupReq stCSRTPvpCancelSignupReq;
        public CSRTPvpCancelSignupRes stCSRTPvpCancelSignupRes;

        public CSRTPvpTowerSelectReq stCSRTPvpTowerSelectReq;           //!< 异步选择塔请求
        public CSRTPvpTowerSelectRes stCSRTPvpTowerSelectRes;           //!< 异步选择塔回复

        public CSRTPvpTowerSelectConfirmReq stCSRTPvpTowerSelectConfirmReq;
        /// <summary>
        /// Tower selection has a plain pair and a confirm pair. The two pushes below it use yet
        /// more distinct types.
        /// </summary>
        public CSRTPvpTowerSelectConfirmRes stCSRTPvpTowerSelectConfirmRes;

        public CSRTPvpTowerSelectNtf stCSRTPvpTowerSelectNtf;     //!< 推送是否确认对战
        public CSRTPvpTowerSelectChangeNtf stCSRTPvpTowerSelectChangeNtf;//推送对战信息发生变化

        public CSRTPvpInfoReq stCSRTPvpInfoReq;
        /// <summary>
        /// The RT PVP info pair closes the RT PVP group.
        /// </summary>
        public CSRTPvpInfoRes stCSRTPvpInfoRes;
        //战斗内自动模式
        public CSBattleStartReq stCSBattleStartReq;           //!< 战斗开始
        /// <summary>
        /// The in-battle messages cover start, item use, recharge, time purchase, face change and
        /// item purchase. Each is a Req and Res pair.
        /// </summary>
        public CSBattleStartRes stCSBattleStartRes;           //!< 战斗开始回复
        public CSItemUseReq stCSItemUseReq;           //!< 道具使用请求
        public CSItemUseRes stCSItemUseRes;           //!< 道具使用回复
        public CSTryRechargeInBattleReq stCSTryRechargeInBattleReq;           //!< 充值请求
        public CSTryRechargeInBattleRes stCSTryRechargeInBattleRes;           //!< 充值回复
        public CSBuyTimeInBattleReq stCSBuyTimeInBattleReq;                   //!< 加速请求
        public CSBuyTimeInBattleRes stCSBuyTimeInBattleRes;                    //!< 加速回复
        public CSChangeFaceInBattleReq stCSChangeFaceInBattleReq;              //!< 换脸请求
        public CSChangeFaceInBattleRes stCSChangeFaceInBattleRes;             //!< 换脸回复
        public CSBuyItemReq stCSBuyItemReq;                                   //!< 购买道具请求
        public CSBuyItemRes stCSBuyItemRes;                                   //!< 购买道具回复
        /// <summary>
        /// This field's type is ItemPack, not a CS-prefixed Ntf type. The field name ends in Ntf,
        /// but the carried value is the ItemPack structure.
        /// </summary>
        public ItemPack stCSItemPackNtf;                                    //!< 背包信息变更通知

        //保存选择的塔
        public CSStageSaveSelTowerIdReq stCSStageSaveSelTowerIdReq;
        /// <summary>
        /// The save-selected-tower pair has no comments. The type name is the only description this
        /// class gives.
        /// </summary>
        public CSStageSaveSelTowerIdRes stCSStageSaveSelTowerIdRes;

        //在线充值
        public CSDiamondPurchaseReq stCSDiamondPurchaseReq;           //!< 购买钻石请求
        /// <summary>
        /// The diamond purchase, subscribe claim and recharge pairs are three separate Req and Res
        /// pairs.
        /// </summary>
        public CSDiamondPurchaseRes stCSDiamondPurchaseRes;           //!< 购买钻石回复

        //领取资格卡
        public CSClaimSubscribeReq stCSClaimSubscribeReq;               //!< 领取资格卡请求
        public CSClaimSubscribeRes stCSClaimSubscribeRes;               //!< 领取资格卡回复

        //充值弹出
        public CSRechargeReq stCSRechargeReq;               //!< 充值请求
        public CSRechargeRes stCSRechargeRes;               //!< 充值回复
        //新成就

        public CSTaskInfoReq stCSTaskInfoReq;               //!< 查看任务信息请求
        public CSTaskInfoRes stCSTaskInfoRes;               //!< 查看任务信息回复
        /// <summary>
        /// Task info is a full triple. Award, level-limit and new-task messages follow as a pair
        /// and two standalone pushes.
        /// </summary>
        public CSTaskInfoNtf stCSTaskInfoNtf;               //!< 任务信息通知

        public CSTaskAwardReq stCSTaskAwardReq;             //!< 领取奖励请求
        public CSTaskAwardRes stCSTaskAwardRes;             //!< 领取奖励回复

        public CSTaskLvLimitNtf stCSTaskLvLimitNtf;               //!< 团长等级限制变更通知

        public CSNewTaskNtf stCSNewTaskNtf;               //!< 新任务通知

        //新手引导设置
        public CSTutorialReq stCSTutorialReq;               //!< 引导设置请求
        /// <summary>
        /// This tutorial setting pair is the third set of tutorial-related types in the class.
        /// </summary>
        public CSTutorialRes stCSTutorialRes;               //!< 引导设置回复 
        //扫荡
        public CSRaidsStartReq stCSRaidsStartReq;           //!< 扫荡开始
        /// <summary>
        /// The raids fields cover start, status, speed-up, end, item raids and stop. Each is a Req
        /// and Res pair, with one status Ntf in between.
        /// </summary>
        public CSRaidsStartRes stCSRaidsStartRes;           //!< 扫荡开始回复

        public CSRaidsStatusReq stCSRaidsStatusReq;         //!< 查看进度
        public CSRaidsStatusRes stCSRaidsStatusRes;         //!< 查看进度回复

        public CSRaidsSpeedUpReq stCSRaidsSpeedUpReq;       //!< 加速
        public CSRaidsSpeedUpRes stCSRaidsSpeedUpRes;       //!< 加速回复

        public CSRaidsEndReq stCSRaidsEndReq;               //!< 扫荡完成
        public CSRaidsEndRes stCSRaidsEndRes;               //!< 扫荡完成回复

        /// <summary>
        /// The status push shares the CSRaidsStatus stem with the status pair above, but it is its
        /// own type.
        /// </summary>
        public CSRaidsStatusNtf stCSRaidsStatusNtf;         //!< 扫荡信息发生改变

        public CSRaidsByItemReq stCSRaidsByItemReq;         //!< 通过道具扫荡
        public CSRaidsByItemRes stCSRaidsByItemRes;         //!< 通过道具扫荡回复

        public CSRaidsStopReq stCSRaidsStopReq;         //!< 取消扫荡
        public CSRaidsStopRes stCSRaidsStopRes;         //!< 取消扫荡回复

        public CSGetAttrByKeywordReq stCSGetAttrByKeywordReq;       //!< 查看顶掉的关键词
        /// <summary>
        /// Getting and setting attributes by keyword are two pairs that share the ByKeyword stem.
        /// </summary>
        public CSGetAttrByKeywordRes stCSGetAttrByKeywordRes;       //!< 查看顶掉的关键词回复

        //用户设置
        public CSSetAttrByKeywordReq stCSSetAttrByKeywordReq;           //设置顶号关键字请求
        public CSSetAttrByKeywordRes stCSSetAttrByKeywordRes;           //!< 设置顶号关键字回复

        //分享
        public CSShareShowoffToQzoneReq stCSShareShowoffToQzoneReq; //!< 分享到QQ空间
        /// <summary>
        /// The share-to-Qzone pair is one of several share-related pairs; ticket and friend-exceed
        /// sharing follow below.
        /// </summary>
        public CSShareShowoffToQzoneRes stCSShareShowoffToQzoneRes; //!< 分享到QQ空间回复

        //新成就上报
        public CSGetAchievementByKeywordReq stCSGetAchievementByKeywordReq;                       //!< 查询成就
        /// <summary>
        /// Achievement lookup and recording by keyword mirror the attribute pairs above.
        /// </summary>
        public CSGetAchievementByKeywordRes stCSGetAchievementByKeywordRes;                       //!< 查询成就回复

        public CSSetAchievementByKeywordReq stCSSetAchievementByKeywordReq;           //!< 成就记录请求
        public CSSetAchievementByKeywordRes stCSSetAchievementByKeywordRes;           //!< 成就记录回复

        public CSShareTicketSendReq stCSShareTicketSendReq;             //!< 转发获得门票请求
        public CSShareTicketSendRes stCSShareTicketSendRes;             //!< 转发获得门票响应

        public CSShareFriendExceedReq stCSShareFriendExceedReq;             //!< 转发好友超越请求
        public CSShareFriendExceedRes stCSShareFriendExceedRes;             //!< 转发好友超越响应
        
		/// <summary>
		/// CSAchievementLeader has no Req, Res or Ntf suffix, so its direction cannot be read from
		/// its name.
		/// </summary>
		public CSAchievementLeader  stCSAchievementLeader;              // 新成就上报
        /// <summary>
        /// The share flow notification stands alone, without a request partner.
        /// </summary>
        public CSClientShareFlowNtf stCSClientShareFlowNtf;             // 客户端转发流程通知
        //好友助力
        public CSFriendInviteLimitReq stCSFriendInviteLimitReq;     //!< 分享和助力次数请求
        /// <summary>
        /// The friend invite group includes a limit pair, a reward push and a partner-specific
        /// push. Friend info, stranger info, invite, invite data and invite award pairs follow.
        /// </summary>
        public CSFriendInviteLimitRes stCSFriendInviteLimitRes;     //!< 分享和助力次数响应

        public CSInviteRewardNtf stCSInviteRewardNtf;     //!< 助力奖励
        public CSWXWoCardRewardNtf stCSWXWoCardRewardNtf;     //!< 沃卡活动
        public CSFriendInfoReq stCSFriendInfoReq;     //!< 好友信息请求
        public CSFriendInfoRes stCSFriendInfoRes;     //!< 好友信息响应
        /// <summary>
        /// CSStrangerInfoReq and CSStrangerInfoRes are separate types from the
        /// CSStrangerInfoGetReq/Res pair near the top.
        /// </summary>
        public CSStrangerInfoReq stCSStrangerInfoReq;         //!< 非好友信息请求
        public CSStrangerInfoRes stCSStrangerInfoRes;         //!< 非好友信息响应
        public CSFriendInviteReq stCSFriendInviteReq;     //!< 分享助力请求
        public CSFriendInviteRes stCSFriendInviteRes;     //!< 分享助力响应
        public CSFriendInviteDataReq stCSFriendInviteDataReq;     //!< 邀请请求
        public CSFriendInviteDataRes stCSFriendInviteDataRes;     //!< 邀请响应
        public CSFriendInviteAwardReq stCSFriendInviteAwardReq;     //!< 助力领奖请求
        public CSFriendInviteAwardRes stCSFriendInviteAwardRes;     //!< 助力领奖响应
        /// <summary>
        /// These three pushes have no request partners declared in this class.
        /// </summary>
        public CSZeroProfitNtf stCSZeroProfitNtf;     //!< 充值通知
        public CSActivityBanNtf stCSActivityBanNtf;     //!< 领奖受阻通知
        public CSRanBanNtf stCSRanBanNtf;     //!< 排位受阻通知
        //新宝物系统
        public CSGemEmbedReq stCSGemEmbedReq;     //!< 宝石镶嵌请求
        /// <summary>
        /// The gem messages cover embed, merge and excise pairs, followed by equipment and
        /// consumable pairs.
        /// </summary>
        public CSGemEmbedRes stCSGemEmbedRes;     //!< 宝石镶嵌响应
        public CSGemMergeReq stCSGemMergeReq;     //!< 宝石合成请求
        public CSGemMergeRes stCSGemMergeRes;     //!< 宝石合成响应
        public CSGemExciseReq stCSGemExciseReq;     //!< 宝石拆卸请求
        public CSGemExciseRes stCSGemExciseRes;     //!< 宝石拆卖响应
        public CSEquipmentEquipReq stCSEquipmentEquipReq;     //!< 装备佩戴请求
        public CSEquipmentEquipRes stCSEquipmentEquipRes;     //!< 装备佩戴响应
        public CSEquipmentUpgradeReq stCSEquipmentUpgradeReq;     //!< 装备强化请求
        public CSEquipmentUpgradeRes stCSEquipmentUpgradeRes;     //!< 装备强化响应
        public CSConsumableUseReq stCSConsumableUseReq;     //!< 消耗品使用请求
        public CSConsumableUseRes stCSConsumableUseRes;     //!< 消耗品使用响应
        /// <summary>
        /// The consumable change push is separate from the consumable use pair.
        /// </summary>
        public CSConsumableChangeNtf stCSConsumableChangeNtf;     //!< 消耗品变化通知
        /// <summary>
        /// The activity fields mix Req and Res pairs with several pushes. The version-check entry
        /// ends in Notify rather than Ntf.
        /// </summary>
        public CSActivityGetAwardReq stCSActivityGetAwardReq;     //!< 活动领取请求
        public CSActivityGetAwardRes stCSActivityGetAwardRes;     //!< 活动领取响应
        public CSActivityNtf stCSActivityNtf;     //!< 活动通知
        public CSVersionCheckNotify stCSVersionCheckNotify;     //!< 版本检查通知
        public CSActivityMarkNtf stCSActivityMarkNtf;     //!< 活动打勾通知
        public CSActivityReq stCSActivityReq;     //!< 活动打开请求
        public CSActivityRes stCSActivityRes;     //!< 活动打开响应
        public CSActivityAwardNtf stCSActivityAwardNtf;     //!< 活动发奖通知
        /// <summary>
        /// CSQQVipNtf sits among the activity messages. It has nothing in common with the
        /// CGetQQVipInfo types declared later.
        /// </summary>
        public CSQQVipNtf stCSQQVipNtf;     //!< 活动开启
        public CSActivityMarkReq stCSActivityMarkReq;     //!< 活动打勾请求
        public CSActivityMarkRes stCSActivityMarkRes;     //!< 活动打勾响应
        public CSWeChatNtf stCSWeChatNtf;     //!< 微信活动
        /// <summary>
        /// The daily quest change pair and the daily quest push share a stem but not a type.
        /// </summary>
        public CSDailyQuestChangeReq stCSDailyQuestChangeReq;     //!< 换账号换VIP等级转数据请求
        public CSDailyQuestChangeRes stCSDailyQuestChangeRes;     //!< 换账号换VIP等级转数据响应
        public CSDailyQuestNtf stCSDailyQuestNtf;     //!< 日常活动提示通知
        //新排位赛切图
        public CSSaveReportReq stCSSaveReportReq;     //!< 战报保存请求
        /// <summary>
        /// The save-report, week reward and token URL pairs each follow the Req and Res pattern.
        /// </summary>
        public CSSaveReportRes stCSSaveReportRes;     //!< 战报保存响应
        public CSGetWeekRewardReq stCSGetWeekRewardReq;     //!< 每周奖励请求
        public CSGetWeekRewardRes stCSGetWeekRewardRes;     //!< 每周奖励响应
        public CSGetTokenUrlReq stCSGetTokenUrlReq;     //!< 获取图片跳转url的token和过期时间请求
        public CSGetTokenUrlRes stCSGetTokenUrlRes;     //!< 获取图片跳转url的token和过期时间响应
        /// <summary>
        /// The test message push pair is declared without comments or conditional compilation, like
        /// the earlier test pair.
        /// </summary>
        public CSTestMsgPushReq  stCSTestMsgPushReq;
        public CSTestMsgPushRes  stCSTestMsgPushRes;

        //Dota pvp
        public CSDotaPVPBtlMatchReq stCSDotaPVPBtlMatchReq;         //!< 匹配对手
        /// <summary>
        /// The Dota PVP group repeats the match, start and report flow with its own types, separate
        /// from the plain PVP types.
        /// </summary>
        public CSDotaPVPBtlMatchRes stCSDotaPVPBtlMatchRes;         //!< 响应对手

        public CSDotaPVPBtlStartReq stCSDotaPVPBtlStartReq;         //!< 开始对战
        /// <summary>
        /// The type and field names of this Res do not share the Req's stem letter for letter.
        /// Refer to it exactly as declared.
        /// </summary>
        public CSDoatPVPBtlStartRes stCSDoatPVPBtlStartRes;         //!< 响应开始对战

        public CSDotaPVPBtlReportReq stCSDotaPVPBtlReportReq;           //!< 战斗结果上报
        public CSDotaPVPBtlReportRes stCSDotaPVPBtlReportRes;           //!< 战斗结果上报

        public CSDotaPVPBtlInfoReq stCSDotaPVPBtlInfoReq;           //!< 天梯信息请求
        /// <summary>
        /// The info, defense info, GM save map, save defense map and select defense map fields are
        /// each a Req and Res pair.
        /// </summary>
        public CSDotaPVPBtlInfoRes stCSDotaPVPBtlInfoRes;           //!< 天梯信息回复

        public CSDotaPVPBtlDefInfoReq stCSDotaPVPBtlDefInfoReq;           //!< 查看防守阵容请求
        public CSDotaPVPBtlDefInfoRes stCSDotaPVPBtlDefInfoRes;           //!< 查看防守阵容返回

        public CSDotaPVPBtlGMSaveMapReq stCSDotaPVPBtlGMSaveMapReq;         //!< GM指令保留对手
        public CSDotaPVPBtlGMSaveMapRes stCSDotaPVPBtlGMSaveMapRes;         //!< GM回包

        public CSDotaPVPBtlSaveDefMapReq    stCSDotaPVPBtlSaveDefMapReq;        //!< 保存阵容请求
        public CSDotaPVPBtlSaveDefMapRes    stCSDotaPVPBtlSaveDefMapRes;        //!< 保存阵容返回

        public CSDotaPVPBtlSelectDefMapReq  stCSDotaPVPBtlSelectDefMapReq;        //!< 设置挑战目标请求
        public CSDotaPVPBtlSelectDefMapRes  stCSDotaPVPBtlSelectDefMapRes;        //!< 设置挑战目标返回

        public CSDotaPVPDailyResetReq   stCSDotaPVPDailyResetReq;       //!< 每日重置请求
        /// <summary>
        /// The daily reset, page, max-history and GM robot pairs follow in order.
        /// </summary>
        public CSDotaPVPDailyResetRes   stCSDotaPVPDailyResetRes;       //!< 每日重置返回

        public CSDotaPVPPageReq         stCSDotaPVPPageReq;             //!< 天梯分页请求
        public CSDotaPVPPageRes         stCSDotaPVPPageRes;             //!< 天梯分页返回

        public CSDotaPVPAwardMaxHisReq  stCSDotaPVPAwardMaxHisReq;      //!< 查看最高历史排名请求
        public CSDotaPVPAwardMaxHisRes  stCSDotaPVPAwardMaxHisRes;      //!< 查看最高历史排名返回

        public CSDotaPVPGmSaveRobitReq  stCSDotaPVPGmSaveRobitReq;      //!< GM指令保留人机请求
        public CSDotaPVPGmSaveRobitRes  stCSDotaPVPGmSaveRobitRes;      //!< GM指令保留人机返回

        //查看录像
        public CSDotaPVPBtlRecordReq    stCSDotaPVPBtlRecordReq;        //!< 战斗记录请求
        /// <summary>
        /// Battle records have list, watch and save-defense pairs.
        /// </summary>
        public CSDotaPVPBtlRecordRes    stCSDotaPVPBtlRecordRes;        //!< 战斗记录返回

        public CSDotaPVPBtlRecordWatchReq   stCSDotaPVPBtlRecordWatchReq;   //!< 观看录像请求
        public CSDotaPVPBtlRecordWatchRes   stCSDotaPVPBtlRecordWatchRes;   //!< 观看录像返回
        public CSDotaPVPBtlRecordSaveDefReq     stCSDotaPVPBtlRecordSaveDefReq;     //!< 保存录像请求
        public CSDotaPVPBtlRecordSaveDefRes   stCSDotaPVPBtlRecordSaveDefRes;   //!< 保存录像返回

        /// <summary>
        /// This rank push is separate from the CSPvpRankInfoNtf declared earlier for plain PVP.
        /// </summary>
        public CSDotaPVPBtlInfoNtf  stCSDotaPVPBtlInfoNtf;     //!< 天梯排名通知

        /// <summary>
        /// The time info pair sits inside the Dota PVP block but has no Dota prefix.
        /// </summary>
        public CSTimeInfoReq        stCSTimeInfoReq;  //!< 时间请求
        public CSTimeInfoRes        stCSTimeInfoRes;  //!< 时间回复

        public CSDotaPVPBtlAwardReq     stCSDotaPVPBtlAwardReq;     //!< 获取排行奖励请求
        /// <summary>
        /// The award pair and the assist-card count push close the first Dota PVP block.
        /// </summary>
        public CSDotaPVPBtlAwardRes     stCSDotaPVPBtlAwardRes;     //!< 获取排行奖励响应

        public CSDotaPvpAssistCardCntNtf stCSDotaPvpAssistCardCntNtf;

		//vip特权
        public CSNtfVipPrivilege    stCSNtfVipPrivilege;

        /// <summary>
        /// Like CSNtfRankExceed, this type puts Ntf before the rest of the name.
        /// </summary>
        public CSNtfDiamondRaid     stCSNtfDiamondRaid;

        //增量版本 下发数据包和关卡进度
        public CSStaticDataNtf      stCSStaticDataNtf;

        /// <summary>
        /// The function-use push and the game share pair have no shared stem and are unrelated by
        /// type.
        /// </summary>
        public CSFuncUseOneDataNtf  stCSFuncUseOneDataNtf;      // 功能使用一次时间

        public CSGameShareReq       stCSGameShareReq;
        public CSGameShareRes       stCSGameShareRes;

        /// <summary>
        /// The pass-rate push is standalone. The signature pair below is a separate Req and Res
        /// pair.
        /// </summary>
        public CSPassStagePercentNtf stCSPassStagePercentNtf;   // 通关率
        
        public CSSetSignatureReq    stCSSetSignatureReq;        // 设置签名请求
        public CSSetSignatureRes    stCSSetSignatureRes;        // 设置签名响应

        //虫族入侵
        public CSAntBtlReportReq     stCSAntBtlReportReq;           //!< 战斗结果上报
        /// <summary>
        /// The ant invasion group covers battle report, data, raids start and raids reset pairs,
        /// each with its own CSAnt types.
        /// </summary>
        public CSAntBtlReportRes     stCSAntBtlReportRes;           //!< 响应战斗上报

        public CSAntDataReq          stCSAntDataReq;                //!< 虫族入侵请求信息
        public CSAntDataRes          stCSAntDataRes;                //!< 虫族入侵响应信息

        public CSAntRaidsStartReq    stCSAntRaidsStartReq;          //!< 扫荡请求
        public CSAntRaidsStartRes    stCSAntRaidsStartRes;          //!< 扫荡响应

        public CSAntRaidsResetReq    stCSAntRaidsResetReq;          //!< 查看扫荡状态
        public CSAntRaidsResetRes    stCSAntRaidsResetRes;          //!< 查看扫荡状态回复
        

        /// <summary>
        /// The battle card, award, battle start and award data pairs continue the CSAnt stem.
        /// </summary>
        public CSAntSaveBtlCardReq   stCSAntSaveBtlCardReq;          //!< 设置出战卡片
        public CSAntSaveBtlCardRes   stCSAntSaveBtlCardRes;          //!< 设置出战卡片回复

        public CSAntGetAwardReq      stCSAntGetAwardReq;             //!< 领取积分奖励
        public CSAntGetAwardRes      stCSAntGetAwardRes;             //!< 领取积分奖励回复

        public CSAntBtlStartReq      stCSAntBtlStartReq;             //!< 通关开始
        public CSAntBtlStartRes      stCSAntBtlStartRes;             //!< 通关开始回复

        public CSAntGetAwardDataReq  stCSAntGetAwardDataReq;         //!< 奖励预览        
        public CSAntGetAwardDataRes  stCSAntGetAwardDataRes;         //!< 奖励预览回复

        //排行榜
        public CSAntRankPageReq stCSAntRankPageReq;         //!< 排行榜
        /// <summary>
        /// The ant rank page pair is separate from every other rank page type in the class.
        /// </summary>
        public CSAntRankPageRes stCSAntRankPageRes;         //!< 排行榜回复

        //每日奖励
        public CSAntGetDailyAwardReq stCSAntGetDailyAwardReq;   //!< 领取今日奖励请求
        /// <summary>
        /// The daily award pair and the battle card count push close the ant group.
        /// </summary>
        public CSAntGetDailyAwardRes stCSAntGetDailyAwardRes;   //!< 领取今日奖励回复

        public CSAntBtlCardCntNtf stCSAntBtlCardCntNtf;         //!< 出战卡片数目通知

        //天梯赛
        public CSProvingBtlStartReq      stCSProvingBtlStartReq;             //!< 通关开始
        /// <summary>
        /// The proving group has start, report, data and raids pairs plus one standalone push.
        /// </summary>
        public CSProvingBtlStartRes      stCSProvingBtlStartRes;             //!< 通关开始回复

        public CSProvingBtlReportReq     stCSProvingBtlReportReq;           //!< 战斗结果上报
        public CSProvingBtlReportRes     stCSProvingBtlReportRes;           //!< 响应战斗上报

        public CSProvingDataReq     stCSProvingDataReq;                //!< 请求天梯赛相关信息
        public CSProvingDataRes     stCSProvingDataRes;                //!< 响应

        public CSProvingRaidsReq    stCSProvingRaidsReq;               //!< 天梯赛扫荡
        public CSProvingRaidsRes    stCSProvingRaidsRes;               //!< 响应

        public CSProvingThroughNumNtf stCSProvingThroughNumNtf;        //!< 天梯赛通关通知        

        //市场
        public CSMarketGetInfoReq       stCSMarketGetInfoReq;           //!< 请求市场信息
        /// <summary>
        /// The market group has info, single-item info, refresh and buy pairs plus one
        /// Notify-suffixed push.
        /// </summary>
        public CSMarketGetInfoRes       stCSMarketGetInfoRes;           //!< 响应市场信息

        public CSMarketGetOneInfoReq    stCSMarketGetOneInfoReq;        //!< 单独请求一次商品信息
        public CSMarketGetOneInfoRes    stCSMarketGetOneInfoRes;        //!< 响应

        public CSMarketRefreshReq       stCSMarketRefreshReq;           //!< 请求市场刷新
        public CSMarketRefreshRes       stCSMarketRefreshRes;           //!< 响应市场刷新

        public CSMarketBuyReq           stCSMarketBuyReq;               //!< 购买
        public CSMarketBuyRes           stCSMarketBuyRes;               //!< 响应购买

        public CSMarketNotify           stCSMarketNotify;               //!< 市场刷新
        

        /// <summary>
        /// These types start with C rather than CS. The field names follow the same stem with an st
        /// prefix.
        /// </summary>
        public CGetQQVipInfoReq         stCGetQQVipInfoReq;             //!< 请求Qvip
        public CGetQQVipInfoRes         stCGetQQVipInfoRes;             //!< 响应Qvip
        public CVipLevelUpAwardNtf      stCVipLevelUpAwardNtf;          //!< Vip升级奖励通知

        //在线好友助力
        public CSFriendInviteOnlineReq  stCSFriendInviteOnlineReq; //!< 分享助力请求
        /// <summary>
        /// The online friend invite pair is distinct from the plain CSFriendInviteReq/Res pair.
        /// </summary>
        public CSFriendInviteOnlineRes  stCSFriendInviteOnlineRes; //!< 分享助力响应
        //tower
        public CSEnchantReq      stCSEnchantReq;     // 附魔请求
        /// <summary>
        /// The tower bag messages include enchant, sell, compose, buy, use and summon pairs. A
        /// standalone error push is placed among them.
        /// </summary>
        public CSEnchantRes      stCSEnchantRes;     // 附魔响应

        public CSBagItemSellReq  stCSBagItemSellReq; // 塔背包道具出售
        public CSBagItemSellRes  stCSBagItemSellRes; // 塔背包道具出售

        public CSErrNtf          stCSErrNtf;         // 游戏内错误下发

        public CSBagItemComposeReq  stCSBagItemComposeReq; // 塔背包道具合成
        public CSBagItemComposeRes  stCSBagItemComposeRes; // 塔背包道具合成

        public CSBagItemChgNtf      stCSBagItemChgNtf;     //塔背包道具变更
        /// <summary>
        /// CSBagItemChgNtf and CSBagItemNtf are two separate push types. CSTowerBagItemNtf below is
        /// a third.
        /// </summary>
        public CSBagItemNtf         stCSBagItemNtf;     // 塔背包全量

        public CSBagItemBuyReq      stCSBagItemBuyReq;     //塔背包道具购买请求
        public CSBagItemBuyRes      stCSBagItemBuyRes;     //塔背包道具购买响应

        public CSTowerBagItemNtf    stCSTowerBagItemNtf;     // 塔背包钥匙数目下发

        public CSBagItemUseReq      stCSBagItemUseReq;     //塔背包道具使用请求
        public CSBagItemUseRes      stCSBagItemUseRes;     //塔背包道具使用响应

        public CSTowerSummonReq     stCSTowerSummonReq;     //塔召唤请求
        public CSTowerSummonRes     stCSTowerSummonRes;     //塔召唤响应

        //录像
        public CSGetVedioBriefReq   stCSGetVedioBriefReq; //下载录像简要信息
        /// <summary>
        /// The video pairs split brief info from full data into separate Req and Res types.
        /// </summary>
        public CSGetVedioBriefRes   stCSGetVedioBriefRes; //下载录像简要信息

        public CSGetVedioDataReq    stCSGetVedioDataReq; //下载录像详细信息
        public CSGetVedioDataRes    stCSGetVedioDataRes; //下载录像详细信息

        //车轮
        public CSLotteryReq   stCSLotteryReq;  //转动请求
        /// <summary>
        /// The lottery spin pair and the lottery info pair are distinct types.
        /// </summary>
        public CSLotteryRes   stCSLotteryRes; //转动响应

        public CSAskLotteryInfoReq   stCSAskLotteryInfoReq; //车轮信息请求
        public CSAskLotteryInfoRes   stCSAskLotteryInfoRes; //车轮信息响应

        //远征
        public CSGetExpeditionInfoReq   stCSGetExpeditionInfoReq; //远征信息请求
        /// <summary>
        /// The expedition info, operation, challenge start, challenge finish and dungeon raids
        /// pairs each follow the stem pattern. A buff push sits between them.
        /// </summary>
        public CSGetExpeditionInfoRes   stCSGetExpeditionInfoRes;

        public CSBuffEffectNtf  stCSBuffEffectNtf;

        public CSExpeditionOperationReq     stCSExpeditionOperationReq; //!< 远征操作请求
        public CSExpeditionOperationRes     stCSExpeditionOperationRes;

        public CSStartChallengeReq  stCSStartChallengeReq;  //挑战开始请求
        public CSStartChallengeRes  stCSStartChallengeRes;  //挑战开始响应

        public CSFinishChallengeReq stCSFinishChallengeReq; //!< 完成挑战请求
        public CSFinishChallengeRes stCSFinishChallengeRes;

        public CSDungeonRaidsReq    stCSDungeonRaidsReq;          //!< 爬塔扫荡请求

        /// <summary>
        /// The dungeon raids Res is split from its Req by a blank line but shares the
        /// CSDungeonRaids stem.
        /// </summary>
        public CSDungeonRaidsRes    stCSDungeonRaidsRes;

        //创角通知
        public CSCreateRoleNtf  stCSCreateRoleNtf;

        //宝箱
        public CSKingOpenReq    stCSKingOpenReq;
        /// <summary>
        /// The King open and use pairs carry no comments; their type names are the only guide.
        /// </summary>
        public CSKingOpenRes    stCSKingOpenRes;
        public CSKingUseReq     stCSKingUseReq;
        public CSKingUseRes     stCSKingUseRes;

        //聊天
        public CSSendChatMsgReq stCSSendChatMsgReq;
        /// <summary>
        /// Chat has a send pair, a message push and a free-count change push.
        /// </summary>
        public CSSendChatMsgRes stCSSendChatMsgRes;
        public CSChatMsgNtf     stCSChatMsgNtf;
        public CSWorldChatCntChangeNtf  stCSWorldChatCntChangeNtf;  //世界聊天免费次数

        //公会黑名单
        public CSBlackListReq   stCSBlackListReq;
        /// <summary>
        /// The black list group has list, add and delete pairs.
        /// </summary>
        public CSBlackListRes   stCSBlackListRes;
        public CSAddBlackReq    stCSAddBlackReq;
        public CSAddBlackRes    stCSAddBlackRes;
        public CSDelBlackReq    stCSDelBlackReq;
        public CSDelBlackRes    stCSDelBlackRes;

        //公会成员状态
        public CSMemberStateReq     stCSMemberStateReq;
        /// <summary>
        /// Member state and chat history pairs follow. Chat history also has its own push type.
        /// </summary>
        public CSMemberStateRes     stCSMemberStateRes;

        //历史聊天记录
        public CSGetChatMsgReq      stCSGetChatMsgReq;
        public CSGetChatMsgRes      stCSGetChatMsgRes;
        public CSGetChatMsgNtf      stCSGetChatMsgNtf;

        //公会
        public CSGangBriefInfoReq   stCSGangBriefInfoReq;
        /// <summary>
        /// The gang group declares Req and Res pairs for brief info, create, join, leave, member
        /// list, apply list, search, operation, settings and notice. Several of them also have an
        /// Ntf.
        /// </summary>
        public CSGangBriefInfoRes   stCSGangBriefInfoRes;
        public CSGangCreateReq      stCSGangCreateReq;
        public CSGangCreateRes      stCSGangCreateRes;
        public CSGangJoinReq        stCSGangJoinReq;
        public CSGangJoinRes        stCSGangJoinRes;
        public CSGangLeaveReq       stCSGangLeaveReq;
        public CSGangLeaveRes       stCSGangLeaveRes;
        public CSGangMemberListReq  stCSGangMemberListReq;
        public CSGangMemberListRes  stCSGangMemberListRes;
        public CSGangMemberListNtf  stCSGangMemberListNtf;
        public CSGangApplyListReq   stCSGangApplyListReq;
        public CSGangApplyListRes   stCSGangApplyListRes;
        public CSGangApplyListNtf   stCSGangApplyListNtf;

        public CSGangSearchReq      stCSGangSearchReq;
        public CSGangSearchRes      stCSGangSearchRes;
        public CSGangSearchNtf      stCSGangSearchNtf;

        public CSGangOperationReq   stCSGangOperationReq;
        public CSGangOperationRes   stCSGangOperationRes;
        public CSGangSettingReq     stCSGangSettingReq;
        public CSGangSettingRes     stCSGangSettingRes;
        public CSGangSetNoticeReq   stCSGangSetNoticeReq;
        public CSGangSetNoticeRes   stCSGangSetNoticeRes;
        /// <summary>
        /// The demise, player gang info and apply pushes have no request partners in this class.
        /// </summary>
        public CSGangDemiseNtf      stCSGangDemiseNtf;

        public CSPlayerGangInfoNtf  stCSPlayerGangInfoNtf;
        public CSGangApplyNtf       stCSGangApplyNtf;

        /// <summary>
        /// The member detail pair closes the core gang fields.
        /// </summary>
        public CSGangMemberDetailReq    stCSGangMemberDetailReq;
        public CSGangMemberDetailRes    stCSGangMemberDetailRes;

        //公会科技
        public CSGangSciTechReq stCSGangSciTechReq;
        /// <summary>
        /// The sci-tech, donate, role donate info, upgrade and donate time clear fields are five
        /// Req and Res pairs.
        /// </summary>
        public CSGangSciTechRes stCSGangSciTechRes;
        public CSGangDonateReq  stCSGangDonateReq;
        public CSGangDonateRes  stCSGangDonateRes;

        public CSRoleDonateInfoReq  stCSRoleDonateInfoReq;
        public CSRoleDonateInfoRes  stCSRoleDonateInfoRes;

        public CSGangSciTechUpgradeReq  stCSGangSciTechUpgradeReq;
        public CSGangSciTechUpgradeRes  stCSGangSciTechUpgradeRes;

        public CSRoleDonateTimeClearReq     stCSRoleDonateTimeClearReq;
        public CSRoleDonateTimeClearRes     stCSRoleDonateTimeClearRes;

        //公会商店
        public CSGangShopReq    stCSGangShopReq;
        /// <summary>
        /// The gang shop has shop, stock and buy pairs.
        /// </summary>
        public CSGangShopRes    stCSGangShopRes;

        public CSGangShopStockReq   stCSGangShopStockReq;
        public CSGangShopStockRes   stCSGangShopStockRes;

        public CSGangShopBuyReq     stCSGangShopBuyReq;
        public CSGangShopBuyRes     stCSGangShopBuyRes;

        //公会贡献排行
        public CSGangRankExploitReq stCSGangRankExploitReq;
        /// <summary>
        /// The exploit rank pair is followed by three worship pairs: worship, award and award-ok.
        /// </summary>
        public CSGangRankExploitRes stCSGangRankExploitRes;

        //公会首领膜拜
        public CSGangWorshipReq stCSGangWorshipReq;
        public CSGangWorshipRes stCSGangWorshipRes;
        public CSGangWorshipAwardReq stCSGangWorshipAwardReq;
        public CSGangWorshipAwardRes stCSGangWorshipAwardRes;
        public CSGangWorshipAwardOkReq stCSGangWorshipAwardOkReq;
        public CSGangWorshipAwardOkRes stCSGangWorshipAwardOkRes;

        //公会副本
        public CSGangDungeonOpenReq stCSGangDungeonOpenReq;
        /// <summary>
        /// The gang dungeon fields are seven Req and Res pairs, from open through hurt rank.
        /// </summary>
        public CSGangDungeonOpenRes stCSGangDungeonOpenRes;
        public CSGangDungeonCloseReq stCSGangDungeonCloseReq;
        public CSGangDungeonCloseRes stCSGangDungeonCloseRes;
        public CSGangDungeonInfoReq stCSGangDungeonInfoReq;
        public CSGangDungeonInfoRes stCSGangDungeonInfoRes;
        public CSGangDungeonListReq stCSGangDungeonListReq;
        public CSGangDungeonListRes stCSGangDungeonListRes;
        public CSGangDungeonDropApplyReq stCSGangDungeonDropApplyReq;
        public CSGangDungeonDropApplyRes stCSGangDungeonDropApplyRes;
        public CSGangDungeonDropApplyListReq stCSGangDungeonDropApplyListReq;
        public CSGangDungeonDropApplyListRes stCSGangDungeonDropApplyListRes;
        public CSGangDungeonHurtRankReq stCSGangDungeonHurtRankReq;
        public CSGangDungeonHurtRankRes stCSGangDungeonHurtRankRes;
        #region "WorldMap"

        /// <summary>
        /// The region markers around the world map fields only fold code in editors. They do not
        /// change the class or its members.
        /// </summary>
        public CSUpdateWorldMapPosReq stCSUpdateWorldMapPosReq; //!< 更新位置信息请求
        public CSUpdateWorldMapPosRes stCSUpdateWorldMapPosRes; //!< 更新位置信息回复

        public CSGetWorldMapReq stCSGetWorldMapReq; //!< 请求视野范围内地图数据请求
        public CSGetWorldMapRes stCSGetWorldMapRes; //!< 请求视野范围内地图数据回复

        public CSGetWorldMapDataNtf stCSGetWorldMapDataNtf; //!< 增加视野范围内一部分数据通知 用于更新
        public CSDelWorldMapDataNtf stCSDelWorldMapDataNtf;//!< 删除视野范围内一部分数据通知 用于更新
        //科技树
        public CSGangSciTechNtf             stCSGangSciTechNtf;//更新玩家个人科技数据 
        /// <summary>
        /// These three sci-tech pushes sit inside the world map region but share the CSGangSciTech
        /// stem with the pairs above.
        /// </summary>
        public CSGangSciTechDonateNtf       stCSGangSciTechDonateNtf;//更新个人捐献数据
        public CSGangSciTechUpgradeNtf      stCSGangSciTechUpgradeNtf;//更新科技升级数据(公会的)

        public CSEnterGangMapReq  stCSEnterGangMapReq; //!< 进入公会地图请求
        public CSEnterGangMapRes  stCSEnterGangMapRes; //!< 进入公会地图回复
        //战斗点相关
        
        public CSSendTroopsReq        stCSSendTroopsReq;  //派兵请求
        /// <summary>
        /// The troop fields cover send, state done, come back and item use pairs, interleaved with
        /// troop and map pushes.
        /// </summary>
        public CSSendTroopsRes        stCSSendTroopsRes;  //派兵返回
        
        public CSTroopInfoNtf         stCSTroopInfoNtf;   //接领军主返回的notify
        public CSTroopsStateDoneReq   stCSTroopsStateDoneReq; //统帅到达目的地之后发送的请求
        public CSTroopsStateDoneRes   stCSTroopsStateDoneRes; //统帅到达目的地之后发送的返回
        public CSTroopsComeBackReq    stCSTroopsComeBackReq;  //撤回请求
        public CSTroopsComeBackRes    stCSTroopsComeBackRes;  //撤回返回
		
        /// <summary>
        /// CSGetWorldMapNtf is distinct from the CSGetWorldMapDataNtf declared a few lines above.
        /// </summary>
        public CSGetWorldMapNtf       stCSGetWorldMapNtf; //人由敌转为同伴
        public CSTroopsUseItemReq      stCSTroopsUseItemReq; //统帅使用道具
        public CSTroopsUseItemRes      stCSTroopsUseItemRes;
        /// <summary>
        /// Here and below, several types drop the CS prefix while their fields keep an st prefix
        /// before the type name.
        /// </summary>
        public SerachWorldMapReq      stSerachWorldMapReq; //搜索请求
        public SerachWorldMapDataRes      stSerachWorldMapDataRes;//搜索返回
        public CSTroopsInfoNtf         stCSTroopsInfoNtf;   //重连卡领主返回的notify
        public CSCastleMoveReq stCSCastleMoveReq;    //请求市政厅搬迁
        public CSCastleMoveRes stCSCastleMoveRes;    //回复市政厅搬迁
        public CSLeaveWorldMapReq stCSLeaveWorldMapReq;    //领主请求退出世界地图
        public CSLeaveWorldMapRes stCSLeaveWorldMapRes;//领主请求退出世界地图回复
        /// <summary>
        /// CSTroopsStateDoneNtf shares its stem with the state-done pair above, but it is a
        /// separate push type.
        /// </summary>
        public CSTroopsStateDoneNtf stCSTroopsStateDoneNtf; //领兵主抢到矿采集通知
        public CSExitCombatMapReq stCSExitCombatMapReq; //拉暗队友急行军地图请求
        public CSExitCombatMapRes stCSExitCombatMapRes; //拉暗队友急行军地图返回
        /// <summary>
        /// TroopBufNtf has no CS prefix, unlike most other troop pushes.
        /// </summary>
        public TroopBufNtf       stTroopBufNtf; //部队buf变化通知
        //召回功能
        public CSGetTroopsByMyselfReq stCSGetTroopsByMyselfReq; //!< 君主请求全部部队信息
        /// <summary>
        /// The get-own-troops pair is the only Req and Res pair under the recall marker.
        /// </summary>
        public CSGetTroopsByMyselfRes stCSGetTroopsByMyselfRes; //!< 君主请求全部部队信息返回

        public CityHitEasyInfoReq   stCityHitEasyInfoReq;           //! <领主查看市政厅被打信息 
        /// <summary>
        /// The city hit brief and detail fields are two Req and Res pairs, followed by four city
        /// state and hit pushes.
        /// </summary>
        public CityHitEasyInfoRes   stCityHitEasyInfoRes;

        public CityHitInfoPlayerDetailReq   stCityHitInfoPlayerDetailReq;         //! <查看市政厅具体被打信息
        public CityHitInfoPlayerDetailRes   stCityHitInfoPlayerDetailRes;

        public MainCityStateNtf  stMainCityStateNtf;   //市政厅状态,飞艇忙/闲, 开启着火/关闭着火...
        public CityStateByMapNtf    stCityStateByMapNtf; //进入地图通知所有市政厅情况
        public CityHitTimeNtf   stCityHitTimeNtf;         //未读被打时间   
        public CityHitEasyInfoNtf   stCityHitEasyInfoNtf;//领主查看市政厅被打信息通知，下一次打击点

        /// <summary>
        /// The exit-map push is standalone, with no request partner.
        /// </summary>
        public ExitMapNtf   stExitMapNtf;//退出地图通知
        //查看战报
        public CombatDetailCntReq stCombatDetailCntReq;//战报数目请求
        /// <summary>
        /// The combat detail count and info pairs both lack the CS prefix.
        /// </summary>
        public CombatDetailCntRes stCombatDetailCntRes;//战报数目返回

        public GetCombatDetailInfoReq stGetCombatDetailInfoReq;//战报详情请求
        public GetCombatDetailInfoRes stGetCombatDetailInfoRes; //战报详情返回
        
        public CSGetTroopsNtf        stCSGetTroopsNtf;//推送新的战斗点
        /// <summary>
        /// CancleExitMapNtf is declared under the combat detail group with no matching Req or Res.
        /// </summary>
        public CancleExitMapNtf      stCancleExitMapNtf;//取消急行军队列,目前只要踢家族用户就会广播这个

        public ReforcementInfoNtf   stReforcementInfoNtf;      //增援信息推送
        public DeleteReforcementInfoNtf  stDeleteReforcementInfoNtf;   //删除增援信息推送
        /// <summary>
        /// The reinforcement fields hold three pushes and one detail pair.
        /// </summary>
        public AllReforcementInfoNtf   stAllReforcementInfoNtf; //全量增援信息推送
        public ReforcementInfoDetailReq stReforcementInfoDetailReq;
        public ReforcementInfoDetailRes stReforcementInfoDetailRes;

        public GetCityHelpHeroCntReq    stGetCityHelpHeroCntReq;//发送帮助的人数请求
        /// <summary>
        /// The help-count, gather detail, dissolve gather team and gather help count fields are
        /// four Req and Res pairs.
        /// </summary>
        public GetCityHelpHeroCntRes    stGetCityHelpHeroCntRes;//返回帮助的人数返回

        /// <summary>
        /// The troop action result push is standalone, between the help-count and gather pairs.
        /// </summary>
        public CSTroopsActionResultNtf  stCSTroopsActionResultNtf;           //军队最终结果通知，一般是奖励报告

        public GetGatherInfoDetailReq stGetGatherInfoDetailReq;
        public GetGatherInfoDetailRes stGetGatherInfoDetailRes;

        public DissolveGatherTeamReq stDissolveGatherTeamReq;
        public DissolveGatherTeamRes stDissolveGatherTeamRes;

        public GetGatherHelpCntReq stGetGatherHelpCntReq;
        public GetGatherHelpCntRes stGetGatherHelpCntRes;

        public CSGetLordCollectReq stCSGetLordCollectReq;//!< 领主收资源
        /// <summary>
        /// The lord collect pair uses the CSGetLordCollect stem.
        /// </summary>
        public CSGetLordCollectRes stCSGetLordCollectRes;

        public UpdateWorldMapPlayerDataNtf stUpdateWorldMapPlayerDataNtf; //!<增加视野范围内一个玩家数据更新的通知
        /// <summary>
        /// The player and gang data updates are pushes only, both prefixed UpdateWorldMap.
        /// </summary>
        public UpdateWorldMapGangDataNtf stUpdateWorldMapGangDataNtf; //!<增加视野范围内一个公会数据更新的通知

        public DarkKnightShowDataReq stDarkKnightShowDataReq;
        /// <summary>
        /// The dark knight show data, gang invite and gang activity control fields are Req and Res
        /// pairs. The activity control pair also has a standalone push.
        /// </summary>
        public DarkKnightShowDataRes stDarkKnightShowDataRes;

        public CSGangInviteReq stCSGangInviteReq;
        public CSGangInviteRes stCSGangInviteRes;

        public GangActivityNtf stGangActivityNtf;//!< 公会活动变化通知类型
        public GangActivityCtrlReq stGangActivityCtrlReq;
        public GangActivityCtrlRes stGangActivityCtrlRes;
        #endregion
        /// <summary>
        /// The building operation pair and the city, building and wear-fix pushes are declared
        /// after the region ends.
        /// </summary>
        public CSBuildingOperationReq stCSBuildingOperationReq; //!< 建筑操作请求
        public CSBuildingOperationRes stCSBuildingOperationRes; //!< 建筑操作返回
        public CSCityDataNtf stCSCityDataNtf; //!< 战斗开始战场信息推送通知
        public CSBuildingChgNtf stCSBuidlingChgNtf;//!< 建筑信息改变通知
        /// <summary>
        /// The wear-fix data push has no request partner.
        /// </summary>
        public CSWearFixDataMgrDataNtf stCSWearFixDataMgrDataNtf;//!< 配置磨损数据管理器数据

        //庆典大厅月神帮助
        public CSEmbassyInviteHelpReq    stCSEmbassyInviteHelpReq;         //!< 邀请帮助请求
        /// <summary>
        /// The embassy fields have invite and help-ally pairs plus two pushes.
        /// </summary>
        public CSEmbassyInviteHelpRes    stCSEmbassyInviteHelpRes;         //!< 邀请帮助返回

        public CSEmbassyHelpAllyReq    stCSEmbassyHelpAllyReq;     //!< 月神帮助Ally
        public CSEmbassyHelpAllyRes    stCSEmbassyHelpAllyRes;  

        public CSEmbassyHelpDateNtf    stCSEmbassyHelpDateNtf;     //!< 推送月神帮助状态
        public CSEmbassyHelpedNtf    stCSEmbassyHelpedNtf;     //!< 月神被帮助通知

        public CSSetCityHeroStationReq stCSSetCityHeroStationReq;   //!< 设置城内英雄站位请求
        /// <summary>
        /// The city hero station pair is a single Req and Res pair with no push.
        /// </summary>
        public CSSetCityHeroStationRes stCSSetCityHeroStationRes;   //!< 设置城内英雄站位返回

        public CSJsonMessageReq  stCSJsonMessageReq;                //!< 提交json数据请求
        /// <summary>
        /// The JSON message pair is declared like any other message field, with its own types.
        /// </summary>
        public CSJsonMessageRes  stCSJsonMessageRes;                //!< 提交json数据返回

        public CSXiaomiLoginVerifyReq stCSXiaomiLoginVerifyReq;     //!< 登录请求
        /// <summary>
        /// The login verify pair here is separate from the account login pair near the top.
        /// </summary>
        public CSXiaomiLoginVerifyRes stCSXiaomiLoginVerifyRes;     //!< 登录返回

        /// <summary>
        /// The dark knight score push stands apart from the dark knight show data pair above.
        /// </summary>
        public DarkKnightScoreNtf stDarkKnightScoreNtf;

        /// <summary>
        /// From here on, the type names carry no Dota prefix, such as GetRankingListReq. The field
        /// names add stDotaPVP, so the field is what ties each message to that mode.
        /// </summary>
        public GetRankingListReq stDotaPVPGetRankListReq;
        public GetRankingListRes stDotaPVPGetRankListRes;

        public FindRankMatchReq stDotaPVPFindRankMatchReq;
        public FindRankMatchRes stDotaPVPFindRankMatchRes;

        /// <summary>
        /// DailyRewardNtf is held in a field named for receiving rewards. Its type has no Req
        /// partner.
        /// </summary>
        public DailyRewardNtf stDotaPVPReceiveRewardNtf;

        public BuyCntReq stDotaPVPBuyCntReq;
        /// <summary>
        /// The buy count and clear CD fields are two Req and Res pairs of short type names.
        /// </summary>
        public BuyCntRes stDotaPVPBuyCntRes;
        public ClearCDReq stDotaPVPClearCDReq;
        public ClearCDRes stDotaPVPClearCDRes;

        public StartCombatReq stDotaPVPStartCombatReq;
        /// <summary>
        /// Start and end combat follow the same short-type pattern under stDotaPVP field names.
        /// </summary>
        public StartCombatRes stDotaPVPStartCombatRes;
        public EndCombatReq stDotaPVPEndCombatReq;
        public EndCombatRes stDotaPVPEndCombatRes;

        public GetMyselfDataReq stDotaPVPGetMyselfDataReq;
        /// <summary>
        /// Own data, player data, set data and update map are four more pairs in this block.
        /// </summary>
        public GetMyselfDataRes stDotaPVPGetMyselfDataRes;
        public GetPlayerDataReq stDotaPVPGetPlayerDataReq;
        public GetPlayerDataRes stDotaPVPGetPlayerDataRes;
        public SetDotaPVPDataReq stDotaPVPSetDataReq;
        public SetDotaPVPDataRes stDotaPVPSetDataRes;
        public UpdateMapReq stDotaPVPUpdateMapReq;
        public UpdateMapRes stDotaPVPUpdateMapRes;

        public SaveCombatVedioReq stDotaPVPSaveCombatVedioReq;
        /// <summary>
        /// The combat video fields have save, get and full-get pairs, closing the class.
        /// </summary>
        public SaveCombatVedioRes stDotaPVPSaveCombatVedioRes;
        public GetCombatVedioReq stDotaPVPGetCombatVedioReq;
        public GetCombatVedioRes stDotaPVPGetCombatVedioRes;
        public GetCombatVedioFullReq stDotaPVPGetCombatVedioFullReq;
        public GetCombatVedioFullRes stDotaPVPGetCombatVedioFullRes;
    }
}
