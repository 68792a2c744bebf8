/*
 * Routes server push notifications into client-side game state. RegisterNotifications hands
 * SSNetwork pairs of command ID and handler, and UnregisterNotifications passes the same kind of
 * pairs back to remove them. Both methods finish by calling FunctionMgrFactory, so its managers
 * add or drop their own handlers. Each handler here takes a (CSMsgResult, CSPKG) pair, reads the
 * body struct for its command from msg.stBody, and passes it to a manager such as ItemMgr,
 * CityMgr, PlayerGameInfo or the open PvpTowerSelectForm. Building payloads from both the full
 * city snapshot and the incremental change notice go through UpdateCityData, which routes them by
 * building type. HandleGlobalError is separate from the notification path: a caller passes it an
 * error code, and for a few codes it asks the server to resend one player attribute.
 */
using UnityEngine;
using PkgCS;
using AssemblyCSharp;
using Assets.Scripts.Common;
using Assets.Scripts.Info;

/// <summary>
/// Declares no fields. All state that the handlers change lives in the singletons they call, so
/// calling these methods twice affects only the SSNetwork bindings and those singletons.
/// </summary>
public class NetworkMsgHandler
{
    /// <summary>
    /// Binds command IDs to handlers on the SSNetwork singleton. Handlers are either static methods
    /// or instance methods read from a singleton at the moment of this call, so such a delegate
    /// stays tied to that instance. FunctionMgrFactory.RegNetMsg runs last so its managers register
    /// after the bindings above.
    /// </summary>
    public static void RegisterNotifications()
    {
        //network message handlers
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_BAGITEM_NTF, BagItemNft);
        // Full bag pushes and bag change pushes go through the same decode loop. Only the body
        // struct each handler reads differs.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_BAGITEM_CHG_NTF, BagItemChangeNft);         //背包物品改变通知
        // Full city snapshot. The next line binds the incremental per-building change notice, and
        // both feed CityMgr and UpdateCityData.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_CITY_DATA_NTF, CityDataNft);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_BUILDING_CHG_NTF, CityDataChangeNft);        //建筑信息更改
        // Tower bag items are handled by a static method on CardPack, not by ItemMgr like the bag
        // notices above.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_TOWERBAG_ITEM_NTF, CardPack.TowerInfoNtf);

        // Skill point refreshes go to the same CardPack class as tower items and card changes.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_CARD_SKILLPOINT_NTF, CardPack.RefreshSkillPoint);         //刷新卡牌技能点
        //PI11-1365 替换工坊
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_ACCOUNT_ATTRIBUTE_NTF, PlayerAttributeInfoNtf);
        
        //PI11-1538
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_WEARFIXDATAMGR_DATA_NTF, WorkshopDataMgr);
        // The two embassy handlers are thin forwards to EmbassyHelpNet. One passes help data and
        // the other passes a helped event, with no checks on result or msg.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_EMBASSY_HELPDATE_NTF, EmbassyHelpDataNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_EMBASSY_HELPED_NTF, EmbassyHelpedNtf);
        // Activity marks are handled entirely inside ActivityInfo.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_ACTIVITYMARK_NTF, ActivityInfo.ActivityMarkNtf);
        //Guide Task Notify
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_TASKINFO_NTF, TaskInfo.TaskInfoChangeNtf);
        // Task level limits go to TaskInfo, alongside task info changes and new task notices
        // registered elsewhere in this method.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_TASKLVLIMIT_NTF, TaskInfo.TaskLvLimitNtf);
        // Card changes go to CardPack, the same class that handles tower items and skill points.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_CARDCHANGE_NTF, CardPack.CardInfoChangeNtf);
        //PI11-2137 增加团队副本的红点提示
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_RAIDSSTATUS_NTF, RaidsInfoNtf);
        //PI11-2639 冷却遣返CD
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_ACTIVE_BAN_NTF, ActiveBanNtf);
        //PI12-365 VIP通知
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_NTF_VIP_PRIVILEGE, PlayerVipInfo.VipPrivilegeInfoNtf);
        //PI12-352 狩猎场通知
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_MARKET_NOTIFY, StoreInfoNtf);
        //PI12-436 vip福利
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_VIP_LEVEL_UP_AWARD_NTF, VipLevelUpAwardNtf);
        //PI12-337 GVG
        //RT_PVP
        //对战开始
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_BEGIN_NTF, PVPBeginNtf);
        //对战行为
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_ACTION_NTF, PVPLevel.PVPActionNtf);
        //对战匹配结果
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_MATCH_NTF, CurrentLevelInfo.PVPMatchNtf);
        //对战结果
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_REPORT_NTF, PVPLevel.PVPEndNtf);
        //对面加载场景
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_FIGHT_NTF, PVPLevel.PVPBeginNtf);
        //PVP比赛进度同步
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_SYNCHRONIZATION_NTF, LevelMgr.SyncharonizationNTF);
        //CS_RTPVP_TOWERSELET_NTF
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_TOWERSELET_NTF, PvpTowerSelect);
        //CS_RTPVP_TOWERSELET_CHANGE_NTF
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_TOWERSELET_CHANGE_NTF, PvpTowerSeletChange);

        //gang
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_GANG_SEARCH_NTF, GangInfo.GangSearchNtf);
        // Gang notices are passed straight to static GangInfo methods. Any checks on result or msg
        // for them happen inside GangInfo.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_GANG_APPLYLIST_NTF, GangInfo.GangApplistNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_GANG_MEMBERLIST_NTF, GangInfo.GangMemberListNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_GANG_PLAYERINFO_NTF, GangInfo.PlayerGangInfoNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_GANG_DEMISE_NTF, GangInfo.GangDemiseNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_GANG_APPLY_NTF, GangInfo.GangApplyNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_GANG_SCITECH_NTF, GangInfo.GangSciTechNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_GANG_SCITECH_DONATE_NTF, GangInfo.GangSciTechDonateNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_GANG_SCITECH_UPGRADE_NTF, GangInfo.GangSciTechUpgradeNtf);
        // Dark knight activity scores are routed to GangInfo even though the command ID belongs to
        // the activity range.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_ACTIVITY_DK_SCORE_NTF, GangInfo.GangDarkKnightScoreNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_GANG_ACTIVITY_NTF, GangInfo.GangActivityNtf);
        //PI12-604
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_CREATE_ROLE_NTF, IsNewUserNot);
        // The three ChatManager handlers are instance methods. SingleObj<ChatManager>.Inst is
        // evaluated here, so each delegate holds that instance as its target.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_CHAT_NTF, SingleObj<ChatManager>.Inst.RecvChatMsg);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_WORLDCHATCNT_NTF, SingleObj<ChatManager>.Inst.WorldChatCntMsg);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_GET_CHAT_NTF, SingleObj<ChatManager>.Inst.AddChannelChatDatas);

        // Server error pushes go to Util.ShowErrMsg. HandleGlobalError in this class is not
        // registered for any command.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_ERROR_NTF, SingleObj<AssemblyCSharp.Util>.Inst.ShowErrMsg);
        // New mail goes to MailMgr. Unread counts use a separate command bound near the end of
        // this method.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_MAIL_ADD_NTF, SingleObj<MailMgr>.Inst.HandleRecvMail);

        // PlayerGameInfo is reached through Singleton<>.Instance() rather than SingleObj<>.Inst,
        // so it uses a different singleton holder from the managers around it.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_DEFAULT_NAME_NTF, Singleton<PlayerGameInfo>.Instance().DefaultNicknameNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_NEWTASK_NTF, TaskInfo.NewTaskNtf);
        //PI12-777 游戏导表请求 
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_TROOPS_INFO_NTF, SingleObj<ArmyMgr>.Inst.RecvTroopsInfoNtf);
        // Troop notices go to ArmyMgr, split across several commands: single troop info, troop
        // list, finished troop state and action results.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_TROOPS_NTF, SingleObj<ArmyMgr>.Inst.RecvTroopsListInfoNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_TROOPS_STATE_DONE_NTF, SingleObj<ArmyMgr>.Inst.RecvTroopsDeleteNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_TROOP_ACTION_RESULT_NTF, SingleObj<ArmyMgr>.Inst.RecvTroopsActionResultNtf);
        //PI14-488 城池数据表推送
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_WORLDMAP_DATA_NTF, SLGMapLevel.WorldMapDataNtf);
        // World map data pushes and deletions both go to static SLGMapLevel handlers.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_GANG_DEL_WORLD_MAP_DATA_NTF, SLGMapLevel.WorldMapDataDelNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_WORLDMAP_TROOP_BUF_NTF, SingleObj<ArmyMgr>.Inst.RecvTroopsBuffInfoNtf);
        // City hit time and city hit info are two separate commands with separate ArmyMgr
        // callbacks.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_CITYHIT_TIME_NTF,SingleObj<ArmyMgr>.Inst.OnRcvAttackTimeInfo);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_CITYHIT_INFO_NTF,SingleObj<ArmyMgr>.Inst.OnRcvAttackInfo);
        // Exiting the combat map and cancelling that exit are paired commands, both handled by
        // SLGMapLevel.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_EXIT_COMBATMAP_NTF, SLGMapLevel.ExitCombatmapNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_CANCLE_EXIT_MAP_NTF,SLGMapLevel.CancleExitCombatMapNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_MAPCITY_STATE_NTF, SLGMapLevel.RecvCityStateByMapNtf);
        //PI12-17908 主城信息更新
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_MAINCITY_STATE_NTF, SingleObj<ArmyMgr>.Inst.RecvMainCityStateNtf);
        // Global troop info is handled apart from the per-troop notices bound above.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_GET_TROOPS_INFO_NTF, SingleObj<ArmyMgr>.Inst.OnRcvGlobalTroopsInfo);
        // Reinforcements arrive as three commands, for one entry, a deletion and the full set, all
        // routed to ReinforcementsInfoMgr.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_REFORCEMENT_NTF,SingleObj<ReinforcementsInfoMgr>.Inst.OnRcvReforcementNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_REFORCEMENT_DEL_NTF,SingleObj<ReinforcementsInfoMgr>.Inst.OnRcvReforcementDelNtf);
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_REFORCEMENT_ALL_NTF,SingleObj<ReinforcementsInfoMgr>.Inst.OnRcvAllReforcementNtf);
        //PI15-1080 
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_COMMON_RANK_GET_NTF,SingleObj<BoomValueMgr>.Inst.RecvBoomRankListInfoNtf);

        //PI15-1080 小地图
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_WORLD_MAP_UPDATE_CITY_PLAYER,SLGMapLevel.WorldMapCityInfoChangeNtf);
        // Small-map city updates come split by owner, player first and gang here, each with its
        // own SLGMapLevel handler.
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(CSCMDID.CS_WORLD_MAP_UPDATE_CITY_GANG, SLGMapLevel.WorldMapGangInfoChangeNtf); 

        // PI15-1260 邮件未查看数量通知
        MonoSingleton<SSNetwork>.Instance().RegisterServerNotification(PkgCS.CSCMDID.CS_MAIL_UNREAD_CNT_NTF, SingleObj<MailMgr>.Inst.HandleRecvMailUnReadCntNtf);
        //network message handler
        SingleObj<FunctionMgrFactory>.Inst.RegNetMsg();
    }
    /// <summary>
    /// Removes bindings by passing a command ID and handler to SSNetwork again. Handlers taken from
    /// singletons are rebuilt here from the current instance, so they name the same target and
    /// method as the registered delegate only while that instance has not been replaced. The order
    /// of the calls differs from RegisterNotifications.
    /// </summary>
    public static void UnregisterNotifications()
    {
        // The error handler is removed first here, while it was registered partway through
        // RegisterNotifications.
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_ERROR_NTF, SingleObj<AssemblyCSharp.Util>.Inst.ShowErrMsg);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_BAGITEM_NTF, BagItemNft);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_BAGITEM_CHG_NTF, BagItemChangeNft);        //背包物品改变通知
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_CITY_DATA_NTF, CityDataNft);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_BUILDING_CHG_NTF, CityDataChangeNft);       //建筑信息更改
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_TOWERBAG_ITEM_NTF, CardPack.TowerInfoNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_CARD_SKILLPOINT_NTF, CardPack.RefreshSkillPoint);         //刷新卡牌技能点

        // Card change removal sits next to the other CardPack removals here, unlike its later
        // place in RegisterNotifications.
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_CARDCHANGE_NTF, CardPack.CardInfoChangeNtf);

        //PI11-1365 替换工坊
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_ACCOUNT_ATTRIBUTE_NTF, PlayerAttributeInfoNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_ACTIVITYMARK_NTF, ActivityInfo.ActivityMarkNtf);

        //Guide Task Notify
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_TASKINFO_NTF, TaskInfo.TaskInfoChangeNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_TASKLVLIMIT_NTF, TaskInfo.TaskLvLimitNtf);
        //PI11-2137 增加团队副本的红点提示
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_RAIDSSTATUS_NTF, RaidsInfoNtf);

        //PI11-2639 冷却遣返CD
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_ACTIVE_BAN_NTF, ActiveBanNtf);

        //PI12-365 VIP通知
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_NTF_VIP_PRIVILEGE, PlayerVipInfo.VipPrivilegeInfoNtf);

        //PI12-352 狩猎场通知
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_MARKET_NOTIFY, StoreInfoNtf);

        //PI12-337 GVG
        //RT_PVP
        //对战开始
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_BEGIN_NTF, PVPBeginNtf);
        //对战行为
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_ACTION_NTF, PVPLevel.PVPActionNtf);
        //对战匹配结果
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_MATCH_NTF, CurrentLevelInfo.PVPMatchNtf);
        //对战结果
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_REPORT_NTF, PVPLevel.PVPEndNtf);
        //对面加载场景
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_FIGHT_NTF, PVPLevel.PVPBeginNtf);
        //Pvp比赛进度同步
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_SYNCHRONIZATION_NTF, LevelMgr.SyncharonizationNTF);
        //CS_RTPVP_TOWERSELET_NTF
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_TOWERSELET_NTF, PvpTowerSelect);
        //CS_RTPVP_TOWERSELET_CHANGE_NTF
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_RTPVP_TOWERSELET_CHANGE_NTF, PvpTowerSeletChange);

        //gang
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_GANG_SEARCH_NTF, GangInfo.GangSearchNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_GANG_APPLYLIST_NTF, GangInfo.GangApplistNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_GANG_MEMBERLIST_NTF, GangInfo.GangMemberListNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_GANG_PLAYERINFO_NTF, GangInfo.PlayerGangInfoNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_GANG_DEMISE_NTF, GangInfo.GangDemiseNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_GANG_APPLY_NTF, GangInfo.GangApplyNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_ACTIVITY_DK_SCORE_NTF, GangInfo.GangDarkKnightScoreNtf);

        // Removing the new-user binding does not reset mIsNewUser, which IsNewUserNot may already
        // have set.
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_CREATE_ROLE_NTF, IsNewUserNot);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_CHAT_NTF, SingleObj<ChatManager>.Inst.RecvChatMsg);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_WORLDCHATCNT_NTF, SingleObj<ChatManager>.Inst.WorldChatCntMsg);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_GET_CHAT_NTF, SingleObj<ChatManager>.Inst.AddChannelChatDatas);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_MAIL_ADD_NTF, SingleObj<MailMgr>.Inst.HandleRecvMail);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_DEFAULT_NAME_NTF, Singleton<PlayerGameInfo>.Instance().DefaultNicknameNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_NEWTASK_NTF, TaskInfo.NewTaskNtf);
        //PI12-777 游戏导表请求 
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_TROOPS_INFO_NTF, SingleObj<ArmyMgr>.Inst.RecvTroopsInfoNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_TROOPS_NTF, SingleObj<ArmyMgr>.Inst.RecvTroopsListInfoNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_TROOP_ACTION_RESULT_NTF, SingleObj<ArmyMgr>.Inst.RecvTroopsActionResultNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_WORLDMAP_DATA_NTF, SLGMapLevel.WorldMapDataNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_GANG_DEL_WORLD_MAP_DATA_NTF, SLGMapLevel.WorldMapDataDelNtf);

        // This troop state removal sits after the world map removals here, though it is registered
        // among the troop notices.
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_TROOPS_STATE_DONE_NTF, SingleObj<ArmyMgr>.Inst.RecvTroopsDeleteNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_WORLDMAP_TROOP_BUF_NTF, SingleObj<ArmyMgr>.Inst.RecvTroopsBuffInfoNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_CITYHIT_TIME_NTF,SingleObj<ArmyMgr>.Inst.OnRcvAttackTimeInfo);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_CITYHIT_INFO_NTF,SingleObj<ArmyMgr>.Inst.OnRcvAttackInfo);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_EXIT_COMBATMAP_NTF, SLGMapLevel.ExitCombatmapNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_CANCLE_EXIT_MAP_NTF,SLGMapLevel.CancleExitCombatMapNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_MAPCITY_STATE_NTF, SLGMapLevel.RecvCityStateByMapNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_MAINCITY_STATE_NTF, SingleObj<ArmyMgr>.Inst.RecvMainCityStateNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_GET_TROOPS_INFO_NTF, SingleObj<ArmyMgr>.Inst.OnRcvGlobalTroopsInfo);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_REFORCEMENT_NTF,SingleObj<ReinforcementsInfoMgr>.Inst.OnRcvReforcementNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_REFORCEMENT_DEL_NTF,SingleObj<ReinforcementsInfoMgr>.Inst.OnRcvReforcementDelNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_REFORCEMENT_ALL_NTF,SingleObj<ReinforcementsInfoMgr>.Inst.OnRcvAllReforcementNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_COMMON_RANK_GET_NTF,SingleObj<BoomValueMgr>.Inst.RecvBoomRankListInfoNtf);

        //PI15-1080 小地图
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_WORLD_MAP_UPDATE_CITY_PLAYER, SLGMapLevel.WorldMapCityInfoChangeNtf);
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(CSCMDID.CS_WORLD_MAP_UPDATE_CITY_GANG, SLGMapLevel.WorldMapGangInfoChangeNtf); 

        // PI15-1260 邮件未查看数量通知
        MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification(PkgCS.CSCMDID.CS_MAIL_UNREAD_CNT_NTF, SingleObj<MailMgr>.Inst.HandleRecvMailUnReadCntNtf);
        // Mirrors the last step of RegisterNotifications, so FunctionMgrFactory managers drop
        // their handlers after the ones above.
        SingleObj<FunctionMgrFactory>.Inst.UnRegNetMsg();
    }

    //PI13-309 [GM端] 新用户统计
    static void IsNewUserNot(CSMsgResult result, CSPKG msg)
    {
        // 只在第一次接收到这个请求时认为是新用户，后面不再认为是新用户
        if (result == CSMsgResult.kSuccess
            && msg != null
            && msg.stHead.dwCmd == (uint)CSCMDID.CS_CREATE_ROLE_NTF)
        {
            // Only ever sets the flag to true. Nothing in this class clears it, so repeated
            // notices leave it unchanged.
            Singleton<PlayerGameInfo>.Instance().mIsNewUser = true;
        }
    }

    /// <summary>
    /// Forwards the tower selection notice to the PvP tower select form only while that form
    /// exists. If no form is open the message is dropped and not queued.
    /// </summary>
    static void PvpTowerSelect(CSMsgResult result, CSPKG msg)
    {
        // The three-part guard used by several handlers in this class: the result must be
        // kSuccess, msg must be non-null, and the header command must equal the one this handler
        // was registered for. If any part fails, the handler returns with no effect and no error.
        if (result == CSMsgResult.kSuccess
            && msg != null
            && msg.stHead.dwCmd == (uint)CSCMDID.CS_RTPVP_TOWERSELET_NTF)
        {
            if (PvpTowerSelectForm.Instance != null)
            {
                // The original result and msg are passed on, so the form reads the body itself.
                PvpTowerSelectForm.Instance.OnTowerSelecte(result, msg);
            }
        }

    }
    /// <summary>
    /// Handles CS_RTPVP_BEGIN_NTF. The handler with the same name on PVPLevel is bound to
    /// CS_RTPVP_FIGHT_NTF instead, so the two are not interchangeable.
    /// </summary>
    static void PVPBeginNtf(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.kSuccess
            && msg != null
            && msg.stHead.dwCmd == (uint)CSCMDID.CS_RTPVP_BEGIN_NTF)
        {
            if (PvpTowerSelectForm.Instance != null)
            {
                // Reaches the form's own PVPBeginNtf only while the form instance exists.
                PvpTowerSelectForm.Instance.PVPBeginNtf(result, msg);
            }
        }
    }
    /// <summary>
    /// Unlike the two PvP handlers above, this one unpacks the body here and passes the form only
    /// the changed player's openid.
    /// </summary>
    static void PvpTowerSeletChange(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.kSuccess
            && msg != null
            && msg.stHead.dwCmd == (uint)CSCMDID.CS_RTPVP_TOWERSELET_CHANGE_NTF)
        {
            // The body is read before the form check, and the form check only decides whether the
            // value is used.
            var rsp = msg.stBody.stCSRTPvpTowerSelectChangeNtf;
            if (PvpTowerSelectForm.Instance != null)
            {
                // szOpenid is a byte buffer, decoded as UTF-8 into a string before being handed to
                // setTowerSelect.
                PvpTowerSelectForm.Instance.setTowerSelect(StringUtility.UTF8BytesToString(rsp.szOpenid));
            }
        }
    }

    // 直接提示统一的错误信息
    public static bool HandleGlobalError(int errorCode)
    {
        // 已经成功收到针对该错误的处理
        bool handledError = true;

        // Casts the raw int to GLOBALERRORCODE and picks an attribute to re-request. For example,
        // GERROR_DIAMOND_NOT_ENOUGH requests ATTR_DIAMOND and returns true, while a code not
        // listed reaches default and returns false.
        switch((GLOBALERRORCODE)errorCode)
        {
            // GERROR_UNKNOWN counts as handled and returns true, though nothing is requested.
            case GLOBALERRORCODE.GERROR_UNKNOWN:
                break;

            // A level-limit error triggers a request to refresh the player's level attribute.
            case GLOBALERRORCODE.GERROR_PLAYER_LV_LIMIT:
                Singleton<PlayerGameInfo>.Instance().RequestGetAttrByKeyword(ATTRDATATYPE.ATTR_LEVEL);
                break;

            // A ticket shortage triggers a request to refresh the heart attribute.
            case GLOBALERRORCODE.GERROR_TICKET_NOT_ENOUGH:
                Singleton<PlayerGameInfo>.Instance().RequestGetAttrByKeyword(ATTRDATATYPE.ATTR_HEART);
                break;

            case GLOBALERRORCODE.GERROR_DIAMOND_NOT_ENOUGH:
                Singleton<PlayerGameInfo>.Instance().RequestGetAttrByKeyword(ATTRDATATYPE.ATTR_DIAMOND);
                break;

            default:
                // For any unlisted code this returns false, so the caller knows none of the cases
                // above applied.
                handledError = false;
                break;
        }

        return handledError;
    }

    /// <summary>
    /// Reads the bag body without checking result or msg, so msg must be non-null and must carry a
    /// CSBagItemNtf.
    /// </summary>
    public static void BagItemNft(CSMsgResult result, CSPKG msg)
    {
        CSBagItemNtf rsp = msg.stBody.stCSBagItemNtf;

        // iCnt sets the loop bound, so astItems must hold at least iCnt entries. A count of zero
        // skips decoding but still sends both notifications below.
        for (int i = 0; i < rsp.iCnt; i++)
        {
            // Passes each item's resource ID, count narrowed to ushort, type cast to ITEM_TYPE,
            // and a trailing 0.
            SingleObj<ItemMgr>.Inst.DecodeItem(rsp.astItems[i].wResID, (ushort)rsp.astItems[i].nCount, (ITEM_TYPE)rsp.astItems[i].bType, 0);
        }
        // Runs once after the whole batch is decoded, so listeners see all items at once rather
        // than one at a time.
        SingleObj<ItemMgr>.Inst.NotificationToAllDeg();
        // Broadcasts "OnUpdateBagItem" with a null payload. Receivers must read the new state from
        // ItemMgr.
        SingleObj<GameMsgMrg>.Inst.SendMsg("OnUpdateBagItem", null);
    }

    /// <summary>
    /// Same steps as BagItemNft, but reads stCSBagItemChgNtf and makes the same calls for each
    /// item.
    /// </summary>
    public static void BagItemChangeNft(CSMsgResult result, CSPKG msg)
    {
        CSBagItemChgNtf rsp = msg.stBody.stCSBagItemChgNtf;

        for (int i = 0; i < rsp.iCnt; i++)
        {
            SingleObj<ItemMgr>.Inst.DecodeItem(rsp.astItems[i].wResID, (ushort)rsp.astItems[i].nCount, (ITEM_TYPE)rsp.astItems[i].bType, 0);
        }
        SingleObj<ItemMgr>.Inst.NotificationToAllDeg();
        SingleObj<GameMsgMrg>.Inst.SendMsg("OnUpdateBagItem", null);
    }

    /// <summary>
    /// Applies a full city snapshot. Level-up buildings are cleared before decoding, every building
    /// is decoded and routed through UpdateCityData, then the boom value, workers, tutorial and
    /// level-up arrows are updated in that order.
    /// </summary>
    public static void CityDataNft(CSMsgResult result, CSPKG msg)
    {
        CSCityDataNtf rsp = msg.stBody.stCSCityDataNtf;
        SingleObj<CityMgr>.Inst.ClearLevelUpBuildings();
        // bCnt bounds the loop over astBuildings. With zero buildings only the clear and the later
        // steps run.
        for (int i = 0; i < rsp.stCityData.stBuildingList.bCnt; i++)
        {
            SingleObj<CityMgr>.Inst.DecodeCityInfo(rsp.stCityData.stBuildingList.astBuildings[i]);
            UpdateCityData(rsp.stCityData.stBuildingList.astBuildings[i]);
        }
        // Called once for the whole snapshot with position 0, whereas the change handler passes a
        // single building's position.
        SingleObj<BoomValueMgr>.Inst.OnBoomValueChange(BoomValueType.BVT_City,0);

        // Workers are decoded after all buildings.
        SingleObj<CityMgr>.Inst.DecodeWorker(rsp.stCityData.stWorkers);

        if (MainForm.Instance != null)
        {
            // The ore tutorial trigger runs only when the main form exists.
            MainForm.Instance.TriggerOreTutorial();
        }
        // Runs last, after every building has been decoded.
        SingleObj<CityMgr>.Inst.UpdateBuildInfosLvUPArrow();
    }

    /// <summary>
    /// Despite the name, this is a notification handler. It passes the workshop block to
    /// WearFixData.InitData without checking result or msg.
    /// </summary>
    public static void WorkshopDataMgr(CSMsgResult result, CSPKG msg)
    {
        CSWearFixDataMgrDataNtf rsp = msg.stBody.stCSWearFixDataMgrDataNtf;
        MonoSingleton<WearFixData>.Instance().InitData(rsp.stWorkshop);
    }

    public static void EmbassyHelpDataNtf(CSMsgResult result, CSPKG msg)
    {
        var rsp = msg.stBody.stCSEmbassyHelpDateNtf;

        // Passes only the inner stEmbassyHelpDateNtf struct, not the whole body.
        SingleObj<EmbassyHelpNet>.Inst.ReflashDate(rsp.stEmbassyHelpDateNtf);
    }

    public static void EmbassyHelpedNtf(CSMsgResult result, CSPKG msg)
    {
        var rsp = msg.stBody.stCSEmbassyHelpedNtf;

        // Passes only the inner stEmbassyHelpedNtf struct to GetHelped.
        SingleObj<EmbassyHelpNet>.Inst.GetHelped(rsp.stEmbassyHelpedNtf);
    }

    /// <summary>
    /// Applies incremental building changes. bCnt bounds the loop over astData, and bType on each
    /// entry selects the branch.
    /// </summary>
    public static void CityDataChangeNft(CSMsgResult result, CSPKG msg)
    {
        CSBuildingChgNtf rsp = msg.stBody.stCSBuidlingChgNtf;
        for (int i = 0; i < rsp.bCnt; i++)
        {
            switch ((BUILDING_STATECHG_DEF)rsp.astData[i].bType)
            {
                // Create and change run the same steps: clear level-up buildings, decode the
                // building, route it through UpdateCityData, update the city at its position, then
                // update the boom value unless bBdType is 1.
                case BUILDING_STATECHG_DEF.BUILDING_CHG_CREATE:
                    {
                        SingleObj<CityMgr>.Inst.ClearLevelUpBuildings();
                        SingleObj<CityMgr>.Inst.DecodeCityInfo(rsp.astData[i].stData.stBdData);
                        ComDtBuilding _building = rsp.astData[i].stData.stBdData;
                        // The null check covers UpdateCityData and UpdateCity. DecodeCityInfo on
                        // the line above has already been called.
                        if (_building != null)
                        {
                            UpdateCityData(_building);
                            // iPostion is narrowed to ushort before UpdateCity uses it as a
                            // position.
                            SingleObj<CityMgr>.Inst.UpdateCity((ushort)_building.iPostion);
                        }
                        //PI13-224
                        if (_building != null && _building.bBdType != 1)
                            SingleObj<BoomValueMgr>.Inst.OnBoomValueChange(BoomValueType.BVT_City, (ushort)rsp.astData[i].stData.stBdData.iPostion);
                    }
                    break;
                // Same steps as the create branch.
                case BUILDING_STATECHG_DEF.BUILDING_CHG_CHANGE:
                    {
                        SingleObj<CityMgr>.Inst.ClearLevelUpBuildings();
                        SingleObj<CityMgr>.Inst.DecodeCityInfo(rsp.astData[i].stData.stBdData);
                        ComDtBuilding _building = rsp.astData[i].stData.stBdData;
                        if (_building != null)
                        {
                            UpdateCityData(_building);
                            SingleObj<CityMgr>.Inst.UpdateCity((ushort)_building.iPostion);
                        }
                        //PI13-224
                        if (_building != null && _building.bBdType != 1)
                            SingleObj<BoomValueMgr>.Inst.OnBoomValueChange(BoomValueType.BVT_City, (ushort)rsp.astData[i].stData.stBdData.iPostion);
                    }
                    break;
                case BUILDING_STATECHG_DEF.BUILDING_CHG_WORKER:
                    {
                        // Worker changes carry stNPCWorker instead of building data.
                        SingleObj<CityMgr>.Inst.DecodeWorker(rsp.astData[i].stData.stNPCWorker);
                    }
                    break;
                case BUILDING_STATECHG_DEF.BUILDING_CHG_DESTROY:
                    {
                        // Destroy entries use iLandPostion from stDelBlock, and the entry is
                        // skipped when stDelBlock is null.
                        if (rsp.astData[i].stData.stDelBlock != null)
                            SingleObj<CityMgr>.Inst.DeleteBuilding((ushort)rsp.astData[i].stData.stDelBlock.iLandPostion);
                    }
                    break;
                // Unknown change types do nothing in the switch but still reach the UpdateCityData
                // call below.
                default:
                    break;
            }
            // Runs for every entry whatever its type. UpdateCityData returns at once when stBdData
            // is null, so worker and destroy entries without building data pass through.
            UpdateCityData(rsp.astData[i].stData.stBdData);
        }

        if (MainForm.Instance != null)
        {
            // As in CityDataNft, the tutorial trigger and arrow refresh run once after the whole
            // batch, not once per entry.
            MainForm.Instance.TriggerOreTutorial();
        }
        SingleObj<CityMgr>.Inst.UpdateBuildInfosLvUPArrow();
    }

    //城建签文功能增加属性（圣泉信物、军备车间、军校学院、特工大厅）
    static void UpdateCityData(ComDtBuilding bdData)
    {
        // A null building returns with no effect, so callers can pass stBdData without checking
        // it.
        if (bdData == null)
            return;
        // Only three types do any work: the trevi fountain, the furnace and the playground. Every
        // other listed case and default fall through to break.
        switch ((BUILDING_TYPE_DEF)bdData.bBdType)
        {
            case BUILDING_TYPE_DEF.BUILDING_TYPE_DEPOT:
                {
                    //倉庫                    
                }
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_TREVIFOUNTAIN:
                {
                    //圣泉信物
                    WishPoolMgr wishpoolMgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<WishPoolMgr>();
                    // Looks up WishPoolMgr from FunctionMgrFactory and passes the fountain payload
                    // stTrevi.
                    wishpoolMgr.UpdateData(bdData.stBdData.stTrevi);
                }
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE:
                {
                    //熔炉
                    ForgingMgr forgingMgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>();
                    // Looks up ForgingMgr from the same factory and passes the furnace payload
                    // stFurnace.
                    forgingMgr.UpdateNetData(bdData.stBdData.stFurnace);
                }
                break;
            // The playground payload goes to MilitaryMgr, which is reached through SingleObj and
            // not through FunctionMgrFactory.
            case BUILDING_TYPE_DEF.BUILDING_TYPE_PLAYGROUND:
                {
                    //军备车间
                    SingleObj<MilitaryMgr>.Inst.UpdateCampsInfo(bdData.stBdData.stPlayGround);
                }
                break;
            // Main city, study, embassy and war college cases are empty, so they behave like
            // default.
            case BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY:
                {
                    //明星大厅
                }
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY:
                {
                    //学院
                }
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY:
                {
                    //特工大厅，庇护所暂时不用处理
                }
                break;
            case BUILDING_TYPE_DEF.BUILDING_TYPE_WARCOLLEGE:
                {
                    //军校
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Uses the three-part guard described for PvpTowerSelect, then passes stAttribute to
    /// PlayerGameInfo.UpdatePlayerInfo.
    /// </summary>
    static void PlayerAttributeInfoNtf(CSMsgResult result, CSPKG msg)
    {
        if (result == CSMsgResult.kSuccess
            && msg != null
            && msg.stHead.dwCmd == (uint)CSCMDID.CS_ACCOUNT_ATTRIBUTE_NTF)
        {
            CSAttributeNtf rsp = msg.stBody.stCSAttributeNtf;
            Singleton<PlayerGameInfo>.Instance().UpdatePlayerInfo(rsp.stAttribute);
        }
    }

    // PI11-2137 增加团队副本的红点提示
    static void RaidsInfoNtf(CSMsgResult result, CSPKG msg)
    {
        // Same guard, with CS_RAIDSSTATUS_NTF as the expected command.
        if (result == CSMsgResult.kSuccess
            && msg != null
            && msg.stHead.dwCmd == (uint)CSCMDID.CS_RAIDSSTATUS_NTF)
        {
            CSRaidsStatusNtf rsp = msg.stBody.stCSRaidsStatusNtf;
            // Passes stRaidsStatus to PlayerGameInfo.UpdateRaidsInfo.
            Singleton<PlayerGameInfo>.Instance().UpdateRaidsInfo(rsp.stRaidsStatus);
        }
    }

    // PI11-2639 冷却遣返CD
    static void ActiveBanNtf(CSMsgResult result, CSPKG msg)
    {
        // Same guard, with CS_ACTIVE_BAN_NTF as the expected command.
        if (result == CSMsgResult.kSuccess
            && msg != null
            && msg.stHead.dwCmd == (uint)CSCMDID.CS_ACTIVE_BAN_NTF)
        {
            CSActivityBanNtf rsp = msg.stBody.stCSActivityBanNtf;
            // Passes the remaining seconds and the ban type unchanged to
            // PlayerGameInfo.UpdateActiveBanCdTime.
            Singleton<PlayerGameInfo>.Instance().UpdateActiveBanCdTime(rsp.dwLeftSecond, rsp.bType);
        }
    }

    // PI12-352 狩猎场通知
    static void StoreInfoNtf(CSMsgResult result, CSPKG msg)
    {
        // Same guard, with CS_MARKET_NOTIFY as the expected command.
        if (result == CSMsgResult.kSuccess
            && msg != null
            && msg.stHead.dwCmd == (uint)CSCMDID.CS_MARKET_NOTIFY)
        {
            var rsp = msg.stBody.stCSMarketNotify;
            // bNotifyType is cast to MARKET_NOTIFY_TYPE and passed with one market entry to the
            // static PlayerStoreInfo.NotifyUpdate.
            PlayerStoreInfo.NotifyUpdate((MARKET_NOTIFY_TYPE)rsp.bNotifyType, rsp.stMarketOneInfo);
        }
    }

    // PI12-436 vip升级福利
    static void VipLevelUpAwardNtf(CSMsgResult result, CSPKG msg)
    {
        // Same guard, with CS_VIP_LEVEL_UP_AWARD_NTF as the expected command.
        if (result == CSMsgResult.kSuccess
            && msg != null
            && msg.stHead.dwCmd == (uint)CSCMDID.CS_VIP_LEVEL_UP_AWARD_NTF)
        {
            var rsp = msg.stBody.stCVipLevelUpAwardNtf;
            // Passes the whole award body to PlayerVipInfo, leaving the unpacking to that class.
            PlayerVipInfo.OnVipLevelUpAward(rsp);
        }
    }
}
