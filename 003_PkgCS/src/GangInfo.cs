/*
 * Keeps the player's gang state in static fields and lists and drives the gang protocol. Request
 * methods build a CSPKG with ssProtocolUtility, fill its body and send it through SSNetwork with a
 * paired response handler. The Ntf methods take pushed messages with the same (result, msg) shape.
 * Handlers drop transport failures and null messages, switch on the reply's result code, update
 * the shared state, show a tip (mostly localized through MultiLangDataManager), and invoke the
 * matching static Action so open forms can redraw. Some flows span several calls: a request stores
 * context such as _isSearchAll, WorshipTargetOpenId or CurrentApplyTrophyId that a later handler
 * reads, and several lists are rebuilt from GangDataManager configuration before server data is
 * laid over them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Common;
using UnityEngine;

public static class GangInfo
{
    /// <summary>
    /// Sizes CardShowInfo and is the largest number of tower guids RequestSetShowHero will send.
    /// The show-hero reply copies exactly this many entries.
    /// </summary>
    public const int MaxShowHeroCount = 3;
    public static uint GangId;                       // 联盟Id
    public static uint GangTitle;                    // 联盟身份
    public static uint GangDonateCountDown;          // 联盟捐献倒计时
    public static uint GangDonateStatus;             // 联盟捐献状态
    public static uint GangTechUpgradeCountDown;     // 联盟科技条目升级CD
    public static uint GangTotalExploit;             // 联盟功勋
    public static uint GangPersonalExploit;          // 个人功勋
    public static bool CanGetWorshipAward;           // 是否可领取被膜拜奖励
    public static uint BeWorshippedCount;            // 被膜拜次数
    public static uint RemainWorshipCount;           // 剩余献花次数
    public static uint GangMemberCount;              // 当前联盟人数

    /// <summary>
    /// Taken from the count field of the dungeon list reply. It can differ from
    /// GetOpenedChapterCount, which counts chapters with a nonzero begin time in
    /// GangDungeonChapterList.
    /// </summary>
    public static uint OpenedChapters;   // 开启章节数目
    public static uint LatestChapterId;
    public const int MaxOpenDungeonCount = 2;    // 最大联盟副本开放数量
    public const int GangDungeonBeginningChapterId = 7;  // 联盟副本初始章节Id

    /// <summary>
    /// Set from every dungeon info reply, failed ones included, because it is assigned before the
    /// result code is checked.
    /// </summary>
    public static string CurrentFightPlayer; // 当前挑战副本的玩家
    public static uint LatestDungeonId;

    public static uint DarkKnightPersonalScore = 0;    // 黑暗军团活动中的个人积分
    public static uint DarkKnightGangScore = 0;    // 黑暗军团活动中的联盟积分

    /// <summary>
    /// Overwritten by each successful exploit ranklist reply.
    /// </summary>
    public static uint NextDailyRanklistRefreshTime;
    public static uint NextWeeklyRanklistRefreshTime;

    /// <summary>
    /// Read by DecodeGangExploitRanklist to number rows at 30 per page. RequestGangExploitRanklist
    /// does not change it, so whoever pages the list must update it.
    /// </summary>
    public static int CurrentGangExploitRanklistPage = 0;
    /// <summary>
    /// Saved by RequestGangWorship and read by DecodeGangWorship, which matches rank rows by this
    /// id and passes LastWorshipType on to GangWorshipDelegate.
    /// </summary>
    public static string WorshipTargetOpenId = "";
    public static PkgCS.GANG_WORSHIP_TYPE LastWorshipType = PkgCS.GANG_WORSHIP_TYPE.GWT_FREE;

    /// <summary>
    /// Records the type sent with the last exploit ranklist request.
    /// </summary>
    public static int CheckExploitRanklistType = 0;

    /// <summary>
    /// Filled on a successful show-hero query; until then the slots keep whatever they held before.
    /// </summary>
    public static PkgCS.CSCardShowTowerInfo[] CardShowInfo = new PkgCS.CSCardShowTowerInfo[MaxShowHeroCount];

    /// <summary>
    /// 我的联盟信息
    /// </summary>
    public static GangInformation MyGang = new GangInformation();

    /// <summary>
    /// 要查看的目标联盟信息
    /// </summary>
    public static GangInformation TargetGang = new GangInformation();

    /// <summary>
    /// Target list for the list-all search, meaning empty search text. GangSearchNtf adds to it and
    /// RequestGangList clears it.
    /// </summary>
    public static List<GangInformation> GangBriefInfos = new List<GangInformation>();

    /// <summary>
    /// 搜索到的联盟信息
    /// </summary>
    public static List<GangInformation> GangSearchedBriefInfos = new List<GangInformation>();

    /// <summary>
    /// 申请者们
    /// </summary>
    public static List<GangApplicant> GangApplicants = new List<GangApplicant>();
            
    /// <summary>
    /// 联盟成员们
    /// </summary>
    public static List<GangMember> GangMembers = new List<GangMember>();

    /// <summary>
    /// 其他联盟联盟成员们
    /// </summary>
    public static List<GangMember> TargetGangMembers = new List<GangMember>();

    /// <summary>
    /// 联盟科技列表
    /// </summary>
    public static List<GangTechInfo> GangTechInfoList = new List<GangTechInfo>();

    /// <summary>
    /// 联盟商品列表
    /// </summary>
    public static List<GangMallCommodityInfo> GangMallCommodityInfoList = new List<GangMallCommodityInfo>();

    /// <summary>
    /// Rebuilt on each successful exploit ranklist reply. DecodeGangWorship increments Flower on
    /// its rows in place.
    /// </summary>
    public static List<GangMemberRankExploit> GangMemberRankExploitList = new List<GangMemberRankExploit>();

    /// <summary>
    /// Set by RequestGangList and read by GangSearchNtf to choose between GangBriefInfos and
    /// GangSearchedBriefInfos. A newer search request therefore redirects any search notifications
    /// that arrive after it.
    /// </summary>
    static bool _isSearchAll = false;

    /// <summary>
    /// Saved by RequestApplyGangDungeonTrophy so DecodeApplyGangDungeonTrophy knows which trophy to
    /// add the player to.
    /// </summary>
    public static uint CurrentApplyTrophyId = 0;

    /// <summary>
    /// 联盟副本章节列表
    /// </summary>
    public static List<GangDungeonChapter> GangDungeonChapterList = new List<GangDungeonChapter>();

    /// <summary>
    /// 当前副本怪物信息
    /// </summary>
    public static GangDungeonFightInfo CurrentDungeonMonsterInfo = new GangDungeonFightInfo();

    /// <summary>
    /// 联盟副本专利品列表
    /// </summary>
    public static List<GangDungeonTrophyInfo> GangDungeonTrophyList = new List<GangDungeonTrophyInfo>();

    /// <summary>
    /// 联盟副本伤害数据
    /// </summary>
    public static GangDungeonDamageInfo CurrentDungeonDamageInfo = new GangDungeonDamageInfo();

    /// <summary>
    /// 各种联盟活动的状态
    /// </summary>
    public static List<PkgCS.GangActivity> GangActivities = new List<PkgCS.GangActivity>();

    /// <summary>
    /// Own-gang damage ranks above this value are stored as 255.
    /// </summary>
    public static int MaxRankCount = 20;

    public static int DarkKnightCurrentWave = 0;       // 当前波次
    public static int DarkKnightCurrentWaveMonsterCount = 0;    // 当前波次剩余怪物数量
    public static ulong DarkKnightNextWaveApperaTime = 0;  // 下一波怪物出现时间

    /// <summary>
    /// Set by RequestGangList. GangSearchNtf uses it to pick between the own-gang and other-gang
    /// delegate pairs.
    /// </summary>
    public static bool IsSearchOtherGang = false;

    #region 联盟信息刷新返回方法

    /// <summary>
    /// 刷新获取列表
    /// </summary>
    public static System.Action PackRefreshDelegate;

    /// <summary>
    /// 检索获取列表
    /// </summary>
    public static System.Action PackSearchDelegate;

    /// <summary>
    /// 刷新其他联盟的信息
    /// </summary>
    public static System.Action PackRefreshOtherGangDelegate;

    /// <summary>
    /// 检索其他联盟的信息
    /// </summary>
    public static System.Action PackSearchOtherGangDelegate;

    /// <summary>
    /// 检查我自己联盟详情
    /// </summary>
    public static System.Action CheckMyGangDetailDelegate;

    /// <summary>
    /// 检查其他联盟详情
    /// </summary>
    public static System.Action CheckOtherGangDetailDelegate;

    /// <summary>
    /// 创建联盟
    /// </summary>
    public static System.Action<sbyte> CreateGangDelegate;

    /// <summary>
    /// 检查我自己联盟的申请列表
    /// </summary>
    public static System.Action CheckMyGangApplyListDelegate;

    /// <summary>
    /// 刷新新的申请者
    /// </summary>
    public static System.Action<bool> RefreshNewApplicantsDelegate;

    /// <summary>
    /// 检查我自己联盟成员列表
    /// </summary>
    public static System.Action CheckMyGangMemberListDelegate;

    /// <summary>
    /// 检查其他联盟成员列表
    /// </summary>
    public static System.Action CheckOtherGangMemberListDelegate;

    /// <summary>
    /// 请求加入联盟
    /// </summary>
    public static System.Action<uint, bool> ApplyGangDelegate;  

    /// <summary>
    /// 已经加入了联盟
    /// </summary>
    public static System.Action<uint, bool> JoinGangDelegate;

    /// <summary>
    /// 踢人
    /// </summary>
    public static System.Action KickMemberDelegate;

    /// <summary>
    /// 接收入盟申请
    /// </summary>
    public static System.Action ReceiveApplicantDelegate;

    /// <summary>
    /// 拒绝入盟申请
    /// </summary>
    public static System.Action RefuseApplicantDelegate;

    /// <summary>
    /// 退出联盟
    /// </summary>
    public static System.Action<sbyte> QuitGangDelegate;

    /// <summary>
    /// 修改联盟设置
    /// </summary>
    public static System.Action<sbyte> ChangeSettingDelegate;

    /// <summary>
    /// 主动解散联盟
    /// </summary>
    public static System.Action GangDemiseDelegate;

    /// <summary>
    /// 替代联盟盟主
    /// </summary>
    public static System.Action ReplaceGangLeaderDelegate;

    /// <summary>
    /// 联盟晋升
    /// </summary>
    public static System.Action PromotionDelegate;

    /// <summary>
    /// 联盟降级
    /// </summary>
    public static System.Action DemotionDelegate;

    /// <summary>
    /// 联盟成员显示小秘塔
    /// </summary>
    public static System.Action CheckShowHeroDelegate;


    /// <summary>
    /// 查看联盟科技列表
    /// </summary>
    public static System.Action CheckGangAllTechDelegate;

    /// <summary>
    /// 查看联盟单个科技信息
    /// </summary>
    public static System.Action<GangTechInfo> CheckGangSingleTechDelegate;

    /// <summary>
    /// 联盟科技条目升级
    /// </summary>
    public static System.Action<GangTechInfo> UpgradeGangTechDelegate;

    /// <summary>
    /// 联盟科技捐献
    /// </summary>
    public static System.Action<uint, sbyte, uint> DonateGangTechDelegate;

    /// <summary>
    /// 查看联盟商店
    /// </summary>
    public static System.Action CheckGangMallDelegate;

    /// <summary>
    /// 购买联盟商品
    /// </summary>
    public static System.Action BuyGangMallCommodityDelegate;

    /// <summary>
    /// 联盟进货
    /// </summary>
    public static System.Action StockGangMallCommodityDelegate;

    /// <summary>
    /// 获取联盟功勋排行榜
    /// </summary>
    public static System.Action CheckGangExploitRanklistDelegate;

    /// <summary>
    /// 联盟献花
    /// </summary>
    public static System.Action<PkgCS.GANG_WORSHIP_TYPE> GangWorshipDelegate;

    /// <summary>
    /// 领取膜拜奖励
    /// </summary>
    public static System.Action GetGangWorshipRewardDelegate;

    /// <summary>
    /// 检测是否可以领取膜拜奖励
    /// </summary>
    public static System.Action CheckCanGetGangWorshipReward;
     

    /// <summary>
    /// 检查联盟副本章节列表
    /// </summary>
    public static System.Action CheckGangDungeonChapterListDelegate;

    /// <summary>
    /// 检查联盟副本详情
    /// </summary>
    public static System.Action<uint> CheckGangDungeonDetailDelegate;
        
    /// <summary>
    /// 打开联盟副本章节
    /// </summary>
    public static System.Action OpenGangDungeonChapterDelegate;

    /// <summary>
    /// 手动关闭联盟副本章节
    /// </summary>
    public static System.Action CloseGangDungeonChapterDelegate;    

    /// <summary>
    /// 检查联盟副本战利品列表
    /// </summary>
    public static System.Action CheckGangDungeonTrophyListDelegate;
      
    /// <summary>
    /// 申请联盟副本战利品
    /// </summary>
    public static System.Action ApplyGangDungeonTrophyDelegate;

    /// <summary>
    /// 查看联盟副本伤害排名
    /// </summary>
    public static System.Action CheckGangDungeonDamageRanklistTypeOneDelegate;

    /// <summary>
    /// 查看联盟副本伤害排名
    /// </summary>
    public static System.Action CheckGangDungeonDamageRanklistTypeTwoDelegate;

    /// <summary>
    /// 查看联盟副本伤害排名
    /// </summary>
    public static System.Action CheckGangDungeonDamageRanklistTypeThreeDelegate;


    /// <summary>
    /// 联盟帮助代码回调
    /// </summary>
    public static System.Action RefreshBtnGangHelp;

    /// <summary>
    /// 刷新黑暗军团传送门状态
    /// </summary>
    public static System.Action CheckDarkKnightPortalAttack;

    #endregion
    /// <summary>
    /// 请求联盟列表（here：搜索其他联盟放在这）
    /// </summary>
    /// <param name="requestName"></param>
    public static void RequestGangList(string requestName, bool isSearchOtherGang = false)
    {
        // Empty or null search text means list all: it is sent as a single zero byte and clears
        // GangBriefInfos. Any other text is sent as UTF-8 and clears GangSearchedBriefInfos. So
        // RequestGangList("") empties the browse list and RequestGangList("abc") empties the
        // search list.
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_SEARCH_REQ);
        var body = request.stBody.stCSGangSearchReq;
        body.szSearchString = string.IsNullOrEmpty(requestName) ? new byte[] { 0, } : requestName.StringToUTF8Bytes();
        _isSearchAll = string.IsNullOrEmpty(requestName);

        if (_isSearchAll)
        {
            GangBriefInfos.Clear();
        }
        else
        {
            GangSearchedBriefInfos.Clear();
        }

        // Remembered for GangSearchNtf's choice of delegate.
        IsSearchOtherGang = isSearchOtherGang;

        // The reply handler only reports a failure code; the list contents are built in
        // GangSearchNtf.
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGangListResponse, display: true);
    }


    /// <summary>
    /// 返回联盟列表
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestGangListResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangSearchRes;
        // A nonzero result shows a retry tip. Zero does nothing here and leaves the list to the
        // search notifications.
        if (stAck.chResult != 0)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取失败,请重试"));
            return;
        }
        #endregion
    }


    /// <summary>
    /// 创建联盟
    /// </summary>
    /// <param name="createGangName"></param>
    /// <param name="iconIndex"></param>
    public static void RequestCreateGang(string createGangName, uint iconIndex)
    {
        // The name goes out as UTF-8 bytes and the icon index is narrowed to ushort.
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_CREATE_REQ);
        var body = request.stBody.stCSGangCreateReq;
        body.szName = createGangName.StringToUTF8Bytes();
        body.wIconIndex = (ushort)iconIndex;

        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestCreateGangResponse, display: true);
    }

    /// <summary>
    /// 返回创建联盟
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestCreateGangResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }
              
        var stAck = msg.stBody.stCSGangCreateRes;
        // On code 0 the new id is stored before the delegate runs, so listeners already see the
        // new GangId.
        if (stAck.chResult == 0)
        {
            GangId = stAck.dwUniqueId;

            // 如果当前在探索界面，返回到个人思考界面(解决创建联盟王国界面显示问题)
            if (Application.loadedLevelName == "lianmeng_bigmap")
            {
                SLGMapLevel.GetWorldMapData(PkgCS.eMapType.eMapTypeGang, 0);
            }
        }

        // Listeners get the raw code for success and failure alike and must interpret it
        // themselves.
        if (CreateGangDelegate != null)
        {
            CreateGangDelegate(stAck.chResult);
        }
    }
        

    /// <summary>
    /// 申请入盟
    /// </summary>
    /// <param name="requestGangId"></param>
    public static void RequestApplyGang(uint requestGangId)
    {
        // Id 0 is ignored without sending anything.
        if (requestGangId == 0)
            return;

        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_JOIN_REQ);
        var body = request.stBody.stCSGangJoinReq;
        body.dwUniqueId = requestGangId;

        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestApplyGangResponse, display: true);
    }

    /// <summary>
    /// 返回申请入盟结果
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestApplyGangResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        var stAck = msg.stBody.stCSGangJoinRes;

        // Codes -10, -9 and 0 end silently. Codes -8, -7, -1 and -11 only show a tip. Code 1 means
        // joined and code 2 means the application was filed; only these two change state or call
        // delegates. Any other code does nothing.
        switch (stAck.chResult)
        {
            #region 无用反馈
            case -10:

                return;
            case -9:

                return;
            case 0:

                return;
            #endregion
                
            #region 需要提示但不让其他通知处理
            case -8:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("等级不够"));
                return;
            case -7:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("联盟已满"));
                return;            
            #endregion

            #region 通知处理
            case -1:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未知错误"));
                return;
            case 1:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("加入联盟"));

                // GangId is updated even when no listener is attached.
                GangId = stAck.dwUniqueId;

                // The reload of the gang world map runs only when a JoinGangDelegate listener
                // exists, and only after that listener has been called.
                if (JoinGangDelegate != null)
                {
                    JoinGangDelegate(GangId, true);

                    SLGMapLevel.GetWorldMapData(PkgCS.eMapType.eMapTypeGang, 0);
                }

                return;
            case -11:
                // The punishment period is divided by 3600 in unsigned integer arithmetic before
                // formatting, so 86400 seconds is shown as "24.00".
                FloatingTipManager.Instance.PopMsgBox(
                    string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("退出联盟以后{0}小时不能申请和加入其它联盟."),
                        (ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().QuitPunishPeriod / 3600u)
                            .ToString("0.00")));
                return;
            #endregion

            case 2:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("申请成功"));

                if (ApplyGangDelegate != null)
                {
                    // Receives the gang id from the reply and true. GangId itself is not changed
                    // by an application.
                    ApplyGangDelegate(stAck.dwUniqueId, true);
                }

                return;
        }
    }
    #region 返回申请或加入联盟的搜索结果
    public static void GangSearchNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        var stAck = msg.stBody.stCSGangSearchNtf;

        // Iterates only the first wCount entries of astGangs, converting each UTF-8 byte field to
        // a string.
        for (int i = 0; i < stAck.wCount; i++)
        {
            var gangInfo = new GangInformation
            {
                GangId = stAck.astGangs[i].dwUniqueId,
                GangLeaderName = StringUtility.UTF8BytesToString(stAck.astGangs[i].szLeaderName),
                GangLeaderOpenId = StringUtility.UTF8BytesToString(stAck.astGangs[i].szLeaderOpenId),
                GangName = StringUtility.UTF8BytesToString(stAck.astGangs[i].szName),
                GangNotice = StringUtility.UTF8BytesToString(stAck.astGangs[i].szNotice),
                ProvingType = stAck.astGangs[i].dwPrivilege,
                PlayerLevelLimit = stAck.astGangs[i].wLevelLimit,
                GangShortName = StringUtility.UTF8BytesToString(stAck.astGangs[i].szShortName),
                MemberCount = stAck.astGangs[i].wMemberCount,
                MaxMemberCount = stAck.astGangs[i].wMaxMemberCount,
                Status = stAck.astGangs[i].bState,
                ChangeShortNameCount = stAck.astGangs[i].wAlterShortName,
                Flag = stAck.astGangs[i].bFlag,
                GangIcon = stAck.astGangs[i].wIconIndex,
                GangFighting = stAck.astGangs[i].dwFighting
            };

            #region 丢进一个临时列表中去
            // Any older entry with the same GangId is removed before the new one is appended, so
            // repeated notifications update an entry rather than duplicate it. For example, [A, B]
            // plus a new copy of B gives [A, new B].
            if (_isSearchAll)
            {
                for (int j = GangBriefInfos.Count - 1; j >= 0; j--)
                {
                    if (GangBriefInfos[j].GangId == gangInfo.GangId)
                    {
                        GangBriefInfos.Remove(GangBriefInfos[j]);
                    }
                }
                GangBriefInfos.Add(gangInfo);
            }
            else if (!_isSearchAll)
            {
                for (int j = GangSearchedBriefInfos.Count - 1; j >= 0; j--)
                {
                    if (GangSearchedBriefInfos[j].GangId == gangInfo.GangId)
                    {
                        GangSearchedBriefInfos.Remove(GangSearchedBriefInfos[j]);
                    }
                }
                GangSearchedBriefInfos.Add(gangInfo);
            }
            #endregion
        }

        // 刷新搜索到的联盟信息
        if (!IsSearchOtherGang)
        {
            if (_isSearchAll)
            {
                if (PackRefreshDelegate != null)
                {
                    PackRefreshDelegate();
                }
            }
            else
            {
                if (PackSearchDelegate != null)
                {
                    PackSearchDelegate();
                }
            }
        }
        else
        {
            if (_isSearchAll)
            {
                if (PackRefreshOtherGangDelegate != null)
                {
                    PackRefreshOtherGangDelegate();
                }
            }
            else
            {
                if (PackSearchOtherGangDelegate != null)
                {
                    PackSearchOtherGangDelegate();
                }
            }
        }
    }
        
    #endregion

    #region 返回申请或加入联盟的申请者列表
    public static void GangApplistNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        // Each notification replaces the applicant list wholesale with the first wTotalCount
        // entries of astMembers.
        GangApplicants.Clear();

        var stAck = msg.stBody.stCSGangApplyListNtf;

        for (int i = 0; i < stAck.wTotalCount; i++)
        {
            var info = new GangApplicant
            {
                PlayerLevel = stAck.astMembers[i].wLevel,
                PlayerName = StringUtility.UTF8BytesToString(stAck.astMembers[i].szNickName),
                PlayerFighting = stAck.astMembers[i].dwFighting
            };

            GangApplicants.Add(info);
        }

        // Both delegates are called. The second gets true when at least one applicant is listed
        // and false for an empty list.
        if (CheckMyGangApplyListDelegate != null)
        {
            CheckMyGangApplyListDelegate();
        }

        if (RefreshNewApplicantsDelegate != null)
        {
            RefreshNewApplicantsDelegate(GangApplicants.Count > 0);
        }
    }
    #endregion

    /// <summary>
    /// 请求联盟自己详细信息
    /// </summary>
    public static void RequestMyGangBriefInfo()
    {
        // Asks for the current GangId. The reply goes to RequestGangBriefInfoResponse, which fills
        // MyGang, closes the lord detail form and fires CheckMyGangDetailDelegate.
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_BRIEF_INFO_REQ);
        var body = request.stBody.stCSGangBriefInfoReq;
        body.dwUniqueId = GangId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGangBriefInfoResponse);
    }

    /// <summary>
    /// 请求联盟别人的详细信息
    /// </summary>
    /// <param name="targetGangId"></param>
    public static void RequestTargetGangBriefInfo(uint targetGangId)
    {
        // Same request for any gang id; the reply fills TargetGang instead of MyGang and fires the
        // other-gang delegate.
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_BRIEF_INFO_REQ);
        var body = request.stBody.stCSGangBriefInfoReq;
        body.dwUniqueId = targetGangId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestTargetGangBriefInfoResponse);
    }

    /// <summary>
    /// 请求联盟自己详细信息，带回调
    /// </summary>
    public static void RequestMyGangBriefInfo(Action callBack)
    {
        // The inline handler fills MyGang and runs callBack only on success with a body. Unlike
        // RequestGangBriefInfoResponse, it closes no form and fires no delegate.
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_BRIEF_INFO_REQ);
        var body = request.stBody.stCSGangBriefInfoReq;
        body.dwUniqueId = GangId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request,
            (result, rsMsg) =>
            {
                if (result != CSMsgResult.CS_ERR_NONE || rsMsg == null)
                {
                    return;
                }

                var stAck = rsMsg.stBody.stCSGangBriefInfoRes;
                if (stAck == null)
                {
                    return;
                }

                SetMyGangInfo(stAck);
                if (callBack != null)
                    callBack();
            });
    }

    /// <summary>
    /// 解析出我的联盟信息
    /// </summary>
    /// <param name="ntf"></param>
    public static void SetMyGangInfo(PkgCS.CSGangBriefInfoRes ntf)
    {
        // Copies every brief field into the shared MyGang object in place, so anything holding
        // that object sees the update.
        MyGang.GangId = ntf.stGangBriefInfoContext.dwUniqueId;
        MyGang.GangName = ntf.stGangBriefInfoContext.szName.UTF8BytesToString();
        MyGang.GangShortName = ntf.stGangBriefInfoContext.szShortName.UTF8BytesToString();
        MyGang.PlayerLevelLimit = ntf.stGangBriefInfoContext.wLevelLimit;
        MyGang.ProvingType = ntf.stGangBriefInfoContext.dwPrivilege;
        MyGang.MemberCount = ntf.stGangBriefInfoContext.wMemberCount;
        MyGang.MaxMemberCount = ntf.stGangBriefInfoContext.wMaxMemberCount;
        MyGang.GangIcon = ntf.stGangBriefInfoContext.wIconIndex;
        MyGang.GangNotice = ntf.stGangBriefInfoContext.szNotice.UTF8BytesToString();
        MyGang.GangLeaderName = ntf.stGangBriefInfoContext.szLeaderName.UTF8BytesToString();
        MyGang.GangLeaderOpenId = ntf.stGangBriefInfoContext.szLeaderOpenId.UTF8BytesToString();
        MyGang.GangLeaderLevel = ntf.stGangBriefInfoContext.bLeaderLevel;
        MyGang.ChangeShortNameCount = ntf.stGangBriefInfoContext.wAlterShortName;
        MyGang.Flag = ntf.stGangBriefInfoContext.bFlag;
        MyGang.GangFighting = ntf.stGangBriefInfoContext.dwFighting;
    }

    /// <summary>
    /// 解析出目标联盟信息
    /// </summary>
    /// <param name="ntf"></param>
    public static void SetTargetGangInfo(PkgCS.CSGangBriefInfoRes ntf)
    {
        // Same field mapping as SetMyGangInfo, written into TargetGang.
        TargetGang.GangId = ntf.stGangBriefInfoContext.dwUniqueId;
        TargetGang.GangName = ntf.stGangBriefInfoContext.szName.UTF8BytesToString();
        TargetGang.GangShortName = ntf.stGangBriefInfoContext.szShortName.UTF8BytesToString();
        TargetGang.PlayerLevelLimit = ntf.stGangBriefInfoContext.wLevelLimit;
        TargetGang.ProvingType = ntf.stGangBriefInfoContext.dwPrivilege;
        TargetGang.MemberCount = ntf.stGangBriefInfoContext.wMemberCount;
        TargetGang.MaxMemberCount = ntf.stGangBriefInfoContext.wMaxMemberCount;
        TargetGang.GangIcon = ntf.stGangBriefInfoContext.wIconIndex;
        TargetGang.GangNotice = ntf.stGangBriefInfoContext.szNotice.UTF8BytesToString();
        TargetGang.GangLeaderName = ntf.stGangBriefInfoContext.szLeaderName.UTF8BytesToString();
        TargetGang.GangLeaderOpenId = ntf.stGangBriefInfoContext.szLeaderOpenId.UTF8BytesToString();
        TargetGang.GangLeaderLevel = ntf.stGangBriefInfoContext.bLeaderLevel;
        TargetGang.ChangeShortNameCount = ntf.stGangBriefInfoContext.wAlterShortName;
        TargetGang.Flag = ntf.stGangBriefInfoContext.bFlag;
        TargetGang.GangFighting = ntf.stGangBriefInfoContext.dwFighting;
    }

    /// <summary>
    /// 返回联盟自己详细信息
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestGangBriefInfoResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangBriefInfoRes;
        if (stAck == null)
        {
            return;
        }

        SetMyGangInfo(stAck);
        #endregion

        #region 解消息通知，核心代码
        #region 关闭盟关详情界面以刷新

        // The lord detail form is closed before the delegate is called.
        Form.SafeClose(FormType.FORM_TYPE_LORDDETAIL);

        #endregion

        #region 刷新联盟主面板
        if (CheckMyGangDetailDelegate != null)
        {
            CheckMyGangDetailDelegate();
        }
        #endregion
        #endregion

    }

    /// <summary>
    /// 返回联盟别人详细信息
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestTargetGangBriefInfoResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangBriefInfoRes;
        if (stAck == null)
        {
            return;
        }

        SetTargetGangInfo(stAck);
        #endregion

        #region 解消息通知，核心代码
        if (CheckOtherGangDetailDelegate != null)
        {
            CheckOtherGangDetailDelegate();
        }
        #endregion
    }

    public static void RequestCheckGangDonate()
    {
        // Does nothing when the player has no gang. It sends the same brief info request, but the
        // reply goes to a handler that also opens the donate form.
        if (GangId == 0)
            return;

        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_BRIEF_INFO_REQ);
        var body = request.stBody.stCSGangBriefInfoReq;
        body.dwUniqueId = GangId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestCheckGangDonateResponse);
    }
    public static void RequestCheckGangDonateResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }      

        var stAck = msg.stBody.stCSGangBriefInfoRes;
        if (stAck == null)
        {
            return;
        }
            
        // MyGang is refreshed and the detail delegate fired before GangDonateForm is pushed.
        SetMyGangInfo(stAck);

        if (CheckMyGangDetailDelegate != null)
        {
            CheckMyGangDetailDelegate();
        }

        MonoSingleton<FormManager>.Instance().PushForm("GangDonateForm", true);
    }

    /// <summary>
    /// 联盟修改信息
    /// </summary>
    /// <param name="opType">0:修改联盟名；  1：修改申请权限；2：修改联盟简称；3：修改标识；4：修改联盟图标</param>
    public static void RequestModifyGangConfig(uint opType, GangInformation info)
    {
        // opType selects which setting changes, but the other values are sent as well. An empty
        // name or short name leaves that byte field as the freshly built package has it. The icon
        // and level limit are narrowed to ushort.
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_SETTING_REQ);
        var body = request.stBody.stCSGangSettingReq;
        body.stCSGangSettingContext.wSettingContent = (ushort)opType;
        body.stCSGangSettingContext.dwPrivilege = info.ProvingType;
        if (!string.IsNullOrEmpty(info.GangShortName))
        {
            body.stCSGangSettingContext.szShortName = info.GangShortName.StringToUTF8Bytes();
        }
        body.stCSGangSettingContext.wIconIndex = (ushort)info.GangIcon;
        body.stCSGangSettingContext.wLevelLimit = (ushort)info.PlayerLevelLimit;
        if (!string.IsNullOrEmpty(info.GangName))
        {
            body.stCSGangSettingContext.szName = info.GangName.StringToUTF8Bytes();
        }
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestModifyGangConfigResponse, display: true);
    }

    /// <summary>
    /// 返回联盟修改信息
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestModifyGangConfigResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangSettingRes;
        if (stAck == null)
        {
            return;
        }
        #endregion

        #region 解消息通知，核心代码        
        // The delegate gets the result code whatever its value.
        if (ChangeSettingDelegate != null)
        {
            ChangeSettingDelegate(stAck.chResult);
        }
        #endregion
    }

    /// <summary>
    /// 主动请求申请列表
    /// </summary>
    public static void RequestGangApplyList()
    {
        // Sends the current GangId. Its reply handler only reports errors; GangApplicants is
        // filled only by GangApplistNtf.
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_APPLYLIST_REQ);
        var body = request.stBody.stCSGangApplyListReq;
        body.dwUniqueId = GangId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGangApplyListResponse);
    }
    /// <summary>
    /// 返回申请列表
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestGangApplyListResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangApplyListRes;
        if (stAck == null)
        {
            return;
        }
        // Code 0 is silent, -1 shows a generic failure, and any other code is shown with its
        // number.
        switch (stAck.chResult)
        {
            case 0:
                break;
            case -1:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取列表失败"));
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取列表失败,错误代码{0}"), stAck.chResult));
                break;
        }
        #endregion
    }

    /// <summary>
    /// 主动同意申请某人
    /// </summary>
    public static void RequestAccpetApply(string openId)
    {
        // CS_GANG_OPERATION_REQ is shared by the member operations in this class, which are told
        // apart by dwOpType. This method uses 1; the refuse, kick, dismiss, demise, replace,
        // promotion and demotion requests use 2, 4, 8, 16, 32, 64 and 128.
        if (string.IsNullOrEmpty(openId))
            return;
        
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_OPERATION_REQ);
        var body = request.stBody.stCSGangOperationReq;
        body.stCSGangOperationContext.dwOpType = 1;
        body.stCSGangOperationContext.szOpenId = openId.StringToUTF8Bytes();
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestAccpetApplyResponse, display: true);
    }    

    /// <summary>
    /// 返回接受申请
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestAccpetApplyResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangOperationRes;
        if (stAck == null)
        {
            return;
        }

        // Only code 0 fires ReceiveApplicantDelegate. Every other code just shows a tip, and
        // unlisted codes are shown with their number.
        switch (stAck.chResult)
        {
            case 0:

                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("接收成功"));

                if (ReceiveApplicantDelegate != null)
                {
                    ReceiveApplicantDelegate();
                }
                break;
            case -8:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("等级不够"));
                break;
            case -7:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("联盟已满"));
                break;
            case -11:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该玩家目前还在惩罚时间内"));
                break;
            case -2:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该玩家已加入其他联盟"));
                break;
            case -1:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未知错误"));
                break;
            case 1:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("该玩家已加入联盟"));
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("接收失败,错误代码{0}"), stAck.chResult));
                break;
        }
        #endregion
    }

    /// <summary>
    /// 主动拒绝申请某人
    /// </summary>
    public static void RequestRefuseApply(string openId)
    {
        if (string.IsNullOrEmpty(openId))
            return;
        
        // Op type 2. The reply shows no tip and fires RefuseApplicantDelegate for any result code.
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_OPERATION_REQ);
        var body = request.stBody.stCSGangOperationReq;
        body.stCSGangOperationContext.dwOpType = 2;
        body.stCSGangOperationContext.szOpenId = openId.StringToUTF8Bytes();
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestRefuseApplyResponse, display: true);
    }
    /// <summary>
    /// 返回拒绝申请
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestRefuseApplyResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangOperationRes;
        if (stAck == null)
        {
            return;
        }
        #endregion

        #region 解消息通知，核心代码        

        if (RefuseApplicantDelegate != null)
        {
            RefuseApplicantDelegate();
        }

        #endregion
    }

    #region 返回与我有关的联盟成员列表

    /// <summary>
    /// 请求与我有关的联盟成员列表
    /// </summary>
    public static void RequestGangMemberList(uint gangId)
    {
        // Any gang id may be asked for. The reply handler only shows error codes; the member lists
        // are built in GangMemberListNtf.
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_MEMBERLIST_REQ);
        var body = request.stBody.stCSGangMemberListReq;
        body.dwUniqueId = gangId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestMyGangMemberListResponse);
    }
    /// <summary>
    /// 返回与我有关的联盟成员列表
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestMyGangMemberListResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangMemberListRes;
        if (stAck == null)
        {
            return;
        }

        switch (stAck.chResult)
        {
            case 0:
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取列表失败,错误代码{0}"), stAck.chResult));
                break;
        }
        #endregion       
    }
    #endregion

    #region 分发联盟成员列表
    /// <summary>
    /// 分发联盟成员列表
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void GangMemberListNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangMemberListNtf;
        if (stAck == null)
        {
            return;
        }

        // A list whose dwGangID is not the player's GangId goes to TargetGangMembers. With GangId
        // 0, for example, every member list counts as another gang's.
        if (stAck.dwGangID != GangId)
        {
            TargetGangMembers.Clear();
            // Cleared and rebuilt from the first wTotalCount members of the notification.
            for (int i = 0; i < stAck.wTotalCount; i++)
            {
                GangMember info = new GangMember
                {
                    PlayerLevel = stAck.astMembers[i].wLevel,
                    PlayerOpenId = StringUtility.UTF8BytesToString(stAck.astMembers[i].szOpenId),
                    PlayerGangId = stAck.dwGangID,
                    PlayerName = StringUtility.UTF8BytesToString(stAck.astMembers[i].szNickName),
                    PlayerGangTitle = stAck.astMembers[i].bTitle,
                    PlayerWeeklyContribution = stAck.astMembers[i].RankExploit[1],
                    LastLogoutTime = stAck.astMembers[i].iLastLogoutTime,
                    PlayerHeadIcon = "fever_103",
                    PlayerFighting = stAck.astMembers[i].dwFighting,
                    PlayerProsperous = stAck.astMembers[i].dwProsper
                };

                TargetGangMembers.Add(info);
            }

            // Sorted by title and then by level, both descending; titles 0, 2, 1 come out as 2, 1,
            // 0. ToList makes a new list object, so code holding the old reference keeps the
            // unsorted copy.
            TargetGangMembers =
                TargetGangMembers.OrderByDescending(m => m.PlayerGangTitle).ThenByDescending(m => m.PlayerLevel)
                    .ToList();

            if (CheckOtherGangMemberListDelegate != null)
            {
                CheckOtherGangMemberListDelegate();
            }
        }
        else
        {
            // Own-gang branch: the same rebuild and sort, into GangMembers, followed by the
            // own-gang delegate.
            GangMembers.Clear();
            for (int i = 0; i < stAck.wTotalCount; i++)
            {
                GangMember info = new GangMember
                {
                    PlayerLevel = stAck.astMembers[i].wLevel,
                    PlayerOpenId = StringUtility.UTF8BytesToString(stAck.astMembers[i].szOpenId),
                    PlayerGangId = stAck.dwGangID,
                    PlayerName = StringUtility.UTF8BytesToString(stAck.astMembers[i].szNickName),
                    PlayerGangTitle = stAck.astMembers[i].bTitle,
                    PlayerWeeklyContribution = stAck.astMembers[i].RankExploit[1],
                    LastLogoutTime = stAck.astMembers[i].iLastLogoutTime,
                    PlayerHeadIcon = "fever_103",
                    PlayerFighting = stAck.astMembers[i].dwFighting,
                    PlayerProsperous = stAck.astMembers[i].dwProsper
                };

                GangMembers.Add(info);
            }

            GangMembers = GangMembers.OrderByDescending(m => m.PlayerGangTitle).ThenByDescending(m => m.PlayerLevel).ToList();

            if (CheckMyGangMemberListDelegate != null)
            {
                CheckMyGangMemberListDelegate();
            }
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// 主动请求退盟
    /// </summary>
    public static void RequestQuitGang()
    {
        // No request is sent without a gang.
        if (GangId == 0)
            return;

        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_LEAVE_REQ);
        var body = request.stBody.stCSGangLeaveReq;
        body.dwUniqueId = GangId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestQuitGangResponse, display: true);
    }
    /// <summary>
    /// 返回请求退盟
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestQuitGangResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangLeaveRes;
        // 退盟成功
        if (stAck.chResult == 0)
        {
            // Only a success clears the local GangId. QuitGangDelegate is then given whatever code
            // arrived.
            GangId = 0;
        }

        if (QuitGangDelegate != null)
        {
            QuitGangDelegate(stAck.chResult);
        }

        #endregion

    }

    /// <summary>
    /// 主动请求修改宣言
    /// </summary>
    public static void RequestSetGangNotice(string notice)
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_SETNOTICE_REQ);
        var body = request.stBody.stCSGangSetNoticeReq;
        // An empty notice is sent as a single zero byte.
        body.szNotice = string.IsNullOrEmpty(notice) ? new byte[] { 0 } : notice.StringToUTF8Bytes();
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestSetGangNoticeResponse, display: true);
    }
    /// <summary>
    /// 返回修改宣言
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestSetGangNoticeResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangSetNoticeRes;

        switch (stAck.chResult)
        {
            case 0:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("修改成功"));
                // On success the brief info is fetched again, which refreshes MyGang, closes the
                // lord detail form and fires CheckMyGangDetailDelegate.
                RequestMyGangBriefInfo();
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("修改失败,错误代码{0}"), stAck.chResult));
                break;
        }
        #endregion
    }



    /// <summary>
    /// 主动请求解散
    /// </summary>
    public static void RequestDismissGang()
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_OPERATION_REQ);
        var body = request.stBody.stCSGangOperationReq;
        // Op type 8, with no target id.
        body.stCSGangOperationContext.dwOpType = 8;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestDismissResponse, display: true);
    }
    /// <summary>
    /// 返回请求解散
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestDismissResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangOperationRes;
        if (stAck == null)
        {
            return;
        }

        switch (stAck.chResult)
        {                
            case 0:
                // On success the UI is unwound: the gang main form is popped only if it is on top,
                // and the personal world map is reloaded when the current scene is
                // "lianmeng_bigmap". GangId is then cleared.
                if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_GANGMAIN))
                {
                    MonoSingleton<FormManager>.Instance().PopForm();
                }

                if (Application.loadedLevelName == "lianmeng_bigmap")
                {
                    SLGMapLevel.GetWorldMapData(PkgCS.eMapType.eMapTypePerson, 0);
                }
                GangId = 0;
                break;
            case -15:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("联盟只剩下一个成员的时候才能解散联盟"));                
                break;
            default:                
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("解散失败,错误代码{0}"), stAck.chResult));
                break;
        }
        #endregion
    }

    /// <summary>
    /// 发送联盟邮件
    /// </summary>
    public static void RequestSendMail(string title, string body)
    {
        // At least one of title or body must be non-empty; the other may be empty.
        if (string.IsNullOrEmpty(title) && string.IsNullOrEmpty(body))
        {
            return;
        }

        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_SEND_MAIL_REQ);
        var reqData = request.stBody.stCSSendMailReq;
        reqData.bType = (byte)PkgCS.eMailType.eMailLeagueType;
        reqData.szTheme = StringUtility.StringToUTF8Bytes(title);
        // Both the destination and the content are constructed for the league mail type before the
        // content text is set.
        reqData.stDestId.construct((uint)PkgCS.eMailType.eMailLeagueType);
        reqData.stContent.construct((uint)PkgCS.eMailType.eMailLeagueType);
        reqData.stContent.stLeague.szContent = StringUtility.StringToUTF8Bytes(body);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestSendMailResponse, display: true);
    }

    /// <summary>
    /// 发送联盟邮件回调
    /// </summary>
    public static void RequestSendMailResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        PkgCS.CSSendMailRes rsp = msg.stBody.stCSSendMailRes;
        if (rsp == null)
        {
            return;
        }

        // This reply carries iRet, compared with ProtocalError.E_NoError, rather than a chResult
        // code.
        switch (rsp.iRet)
        {
            case (int)PkgCS.ProtocalError.E_NoError:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("发送成功"));
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("发送失败,错误代码{0}"), rsp.iRet));
                break;
        }
    }


    /// <summary>
    /// 玩家联盟身份变更通知
    /// </summary>
    public static void PlayerGangInfoNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSPlayerGangInfoNtf;

        // Every notification overwrites these cached values, GangId included.
        GangId = stAck.dwGangId;
        GangTitle = stAck.bTitle;
        GangPersonalExploit = stAck.dwExploit;
        GangTotalExploit = stAck.dwGangExploit;
        RemainWorshipCount = stAck.dwWorshipCount;
        GangMemberCount = stAck.wGangMemberCount;
        // A title of 1 or higher also triggers a fetch of the applicant list.
        if (GangTitle >= 1)
        {
            RequestGangApplyList();
        }        
        #endregion

        #region 解消息通知，核心代码
        // GangDemiseDelegate fires after every such notification, whatever fields changed.
        if (GangDemiseDelegate != null)
        {
            GangDemiseDelegate();
        }
        #endregion
    }

    /// <summary>
    /// 盟主主动解散联盟通知
    /// </summary>
    public static void GangDemiseNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        // Only the transport check is done; no state is changed.
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }
    }
    /// <summary>
    /// 成员加入联盟申请通知
    /// </summary>
    public static void GangApplyNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解消息通知，核心代码
        const string text = "有玩家申请联盟";
        // The fixed text is used as a language key. Afterwards the applicant list is fetched
        // again, and GangApplistNtf rebuilds GangApplicants.
        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(text));

        RequestGangApplyList();
        #endregion
    }


    /// <summary>
    /// 主动请求踢人
    /// </summary>
    public static void RequestKickGangMember(string openId)
    {
        if (string.IsNullOrEmpty(openId))
            return;
        
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_OPERATION_REQ);
        var body = request.stBody.stCSGangOperationReq;
        // Op type 4.
        body.stCSGangOperationContext.dwOpType = 4;
        body.stCSGangOperationContext.szOpenId = openId.StringToUTF8Bytes();
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestKickGangMemberResponse, display: true);
    }
    /// <summary>
    /// 返回请求踢人
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestKickGangMemberResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangOperationRes;
        if (stAck == null)
        {
            return;
        }

        switch (stAck.chResult)
        {
            // Success closes the member detail form and then fires KickMemberDelegate. Code -12
            // has its own tip; others show their number.
            case 0:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("踢人成功"));
                Form.SafeClose(FormType.FORM_TYPE_GANGMEMBERDETAIL);
                if (KickMemberDelegate != null)
                {
                    KickMemberDelegate();
                }
                break;
            case -12:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("成员正在保护时间内"));
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("踢人失败,错误代码{0}"), stAck.chResult));
                break;
        }
        #endregion
    }

    /// <summary>
    /// 主动请求转让
    /// </summary>
    public static void RequestDemiseGangLeader(string openId)
    {
        if (string.IsNullOrEmpty(openId))
            return;
        
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_OPERATION_REQ);
        var body = request.stBody.stCSGangOperationReq;
        // Op type 16.
        body.stCSGangOperationContext.dwOpType = 16;
        body.stCSGangOperationContext.szOpenId = openId.StringToUTF8Bytes();
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestDemiseGangLeaderResponse, display: true);
    }
    /// <summary>
    /// 返回请求转让
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestDemiseGangLeaderResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangOperationRes;
        if (stAck == null)
        {
            return;
        }

        switch (stAck.chResult)
        {
            case 0:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("转让成功"));
                Form.SafeClose(FormType.FORM_TYPE_GANGMEMBERDETAIL);
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("转让失败,错误代码{0}"), stAck.chResult));
                break;
        }
        #endregion

        // Fired after the switch for any result code, success or not.
        if (GangDemiseDelegate != null)
        {
            GangDemiseDelegate();
        }

    }


    /// <summary>
    /// 主动请求取代族长
    /// </summary>
    public static void RequestReplaceGangLeader(string openId)
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_OPERATION_REQ);
        var body = request.stBody.stCSGangOperationReq;
        // Op type 32.
        body.stCSGangOperationContext.dwOpType = 32;
        body.stCSGangOperationContext.szOpenId = openId.StringToUTF8Bytes();
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestReplaceGangLeaderResponse, display: true);
    }
    /// <summary>
    /// 返回请求取代族长
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestReplaceGangLeaderResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangOperationRes;
        if (stAck == null)
        {
            return;
        }

        switch (stAck.chResult)
        {
            case 0:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("操作成功"));
                // On success GangTitle is set to leader locally straight away, without waiting for
                // a PlayerGangInfoNtf.
                GangTitle = (uint)PkgCS.GANGTITLE.GANGTITLE_LEADER;
                Form.SafeClose(FormType.FORM_TYPE_GANGMEMBERDETAIL);
                break;
            case -4:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石不足"));
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取代失败,错误代码{0}"), stAck.chResult));
                break;
        }
        #endregion

        // Fired for any result code.
        if (ReplaceGangLeaderDelegate != null)
        {
            ReplaceGangLeaderDelegate();
        }
    }


    /// <summary>
    /// 主动请求晋升
    /// </summary>
    public static void RequestPromotion(string openId)
    {
        if (string.IsNullOrEmpty(openId))
            return;
        
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_OPERATION_REQ);
        var body = request.stBody.stCSGangOperationReq;
        // Op type 64.
        body.stCSGangOperationContext.dwOpType = 64;
        body.stCSGangOperationContext.szOpenId = openId.StringToUTF8Bytes();
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestPromotionResponse, display: true);
    }
    /// <summary>
    /// 返回请求晋升
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestPromotionResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangOperationRes;
        if (stAck == null)
        {
            return;
        }

        switch (stAck.chResult)
        {
            case 0:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("升职成功"));
                Form.SafeClose(FormType.FORM_TYPE_GANGMEMBERDETAIL);
                break;
            case -17:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("长老人数达到上限"));
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("升职失败,错误代码{0}"), stAck.chResult));
                break;
        }
        #endregion

        // Fired for any result code, including -17 and other failures.
        if (PromotionDelegate != null)
        {
            PromotionDelegate();
        }
    }

    /// <summary>
    /// 主动请求降职
    /// </summary>
    public static void RequestDemotion(string openId)
    {
        if (string.IsNullOrEmpty(openId))
            return;
        
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_OPERATION_REQ);
        var body = request.stBody.stCSGangOperationReq;
        // Op type 128.
        body.stCSGangOperationContext.dwOpType = 128;
        body.stCSGangOperationContext.szOpenId = openId.StringToUTF8Bytes();
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestDemotionResponse, display: true);
    }
    /// <summary>
    /// 返回请求降职
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestDemotionResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangOperationRes;
        if (stAck == null)
        {
            return;
        }

        switch (stAck.chResult)
        {
            case 0:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("降职成功"));
                Form.SafeClose(FormType.FORM_TYPE_GANGMEMBERDETAIL);
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("降职失败,错误代码{0}"), stAck.chResult));
                break;
        }
        #endregion

        // Fired for any result code.
        if (DemotionDelegate != null)
        {
            DemotionDelegate();
        }
    }

    public static void RequestGangMemberShowHero(string openId)
    {
        if (string.IsNullOrEmpty(openId))
            return;

        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_CARD_SHOW_QUERY_REQ);
        var body = request.stBody.stCSCardShowQueryReq;
        // Asks for the towers the given player has chosen to show.
        body.szShower = openId.StringToUTF8Bytes();
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGangMemberShowHeroResponse);
    }
    public static void RequestGangMemberShowHeroResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSCardShowQueryRes;
        if (stAck == null)
        {
            return;
        }

        if (stAck.iResult == 0)
        {
            // Copies the first MaxShowHeroCount entries, so astShowTower must hold at least that
            // many. A nonzero iResult changes nothing and fires no delegate.
            for (int i = 0; i < MaxShowHeroCount; i++)
            {
                CardShowInfo[i] = stAck.astShowTower[i];
            }

            if (CheckShowHeroDelegate != null)
            {
                CheckShowHeroDelegate();
            }
        }
        #endregion
    }

    public static void RequestSetShowHero(ulong[] towerGuid)
    {
        // Arrays with more than MaxShowHeroCount guids are dropped without sending.
        if (towerGuid.Length > MaxShowHeroCount)
        {
            return;
        }

        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_CARD_SHOW_REQ);
        var body = request.stBody.stCSCardShowReq;
        body.ShowTower = towerGuid;
        body.bShowCount = MaxShowHeroCount;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestSetShowHeroResponse, display: true);
    }
    public static void RequestSetShowHeroResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        // The reply is not inspected beyond the transport check.
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }
    }

    public static void RequestGangChatTarget(string openId)
    {
        if (string.IsNullOrEmpty(openId))
            return;

        // Empty ids and the player's own LoginOpenID are skipped.
        if (MonoSingleton<SSNetwork>.Instance().LoginOpenID == openId)
        {
            return;
        }

        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_MEMBERDETAIL_REQ);
        var body = request.stBody.stCSGangMemberDetailReq;
        body.szOpenId = openId.StringToUTF8Bytes();
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGangChatTargetResponse);
    }

    public static void RequestGangChatTargetResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangMemberDetailRes;
        if (stAck == null)
        {
            return;
        }

        // On success it opens a chat with the returned player's id, nickname, level and portrait.
        if (stAck.chResult == 0 && stAck.stDetail != null)
        {
            SingleObj<ChatManager>.Inst.ChatToSomeOne(StringUtility.UTF8BytesToString(stAck.stDetail.szOpenId), StringUtility.UTF8BytesToString(stAck.stDetail.szNickName), stAck.stDetail.wLevel, StringUtility.UTF8BytesToString(stAck.stDetail.szPotrait));
        }
        #endregion
    }

    #region 联盟科技
    public static void GangSciTechNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangSciTechNtf;
        if (stAck == null)
        {
            return;
        }

        // Countdown, total exploit and donate status are overwritten before the tech list is
        // cleared and rebuilt.
        GangDonateCountDown = stAck.dwTime;
        GangTotalExploit = stAck.dwExploit;
        GangDonateStatus = stAck.bState;
        GangTechInfoList.Clear();

        for (int i = 0; i < stAck.wCount; i++)
        {
            GangTechInfo info = new GangTechInfo();
            info.TechIndex = stAck.astSciTech[i].wIndex;
            // Name, icon, first effect and both level values come from GetGangDonateEntryConfig,
            // keyed by tech index and server level. Only effect slot 0 is filled.
            info.TechName = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(stAck.astSciTech[i].wIndex, stAck.astSciTech[i].stInfo.wLevel).Title;
            info.TechIcon = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(stAck.astSciTech[i].wIndex, stAck.astSciTech[i].stInfo.wLevel).Icon;
            info.TechLevel = stAck.astSciTech[i].stInfo.wLevel;
            info.TechExp = stAck.astSciTech[i].stInfo.dwExp;
            info.TechUpgradeTime = stAck.astSciTech[i].stInfo.dwUpgradeTime;
            info.TechEffectType[0] = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(stAck.astSciTech[i].wIndex, stAck.astSciTech[i].stInfo.wLevel).Effect1Type;
            info.TechEffectValue[0] = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(stAck.astSciTech[i].wIndex, stAck.astSciTech[i].stInfo.wLevel).Effect1Value;
            info.Status = stAck.astSciTech[i].stInfo.bState;
            // This replaces the server level assigned a few lines above, so TechLevel ends up
            // holding the config's EntryLevel.
            info.TechLevel = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(stAck.astSciTech[i].wIndex, stAck.astSciTech[i].stInfo.wLevel).EntryLevel;
            info.TechMainLevel = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(stAck.astSciTech[i].wIndex, stAck.astSciTech[i].stInfo.wLevel).MainLevel;

            GangTechInfoList.Add(info);
        }
        #endregion

        #region 解消息通知，核心代码

        if (CheckGangAllTechDelegate != null)
        {
            CheckGangAllTechDelegate();
        }
        #endregion
    }

    /// <summary>
    /// 主动请求单项科技状态信息
    /// </summary>
    public static void RequestGangSingleTechStatus(uint techIndex)
    {
        // Index 0 is ignored.
        if (techIndex == 0)
            return;
        
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_ROLE_DONATE_INFO_REQ);
        var body = request.stBody.stCSRoleDonateInfoReq;
        body.wIndex = (ushort)techIndex;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGangSingleTechStatusResponse);
    }

    /// <summary>
    /// 分发单个联盟科技捐献状态
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void GangSciTechDonateNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangSciTechDonateNtf;
        if (ntf == null)
        {
            return;
        }

        GangTotalExploit = ntf.dwExploit;

        // Only the first entry with this index is updated. A tech not yet listed is added from its
        // level-0 config. Total gang exploit is refreshed, but no delegate is fired.
        bool isDirty = false;
        foreach (var tech in GangTechInfoList.Where(tech => tech.TechIndex == ntf.wIndex))
        {
            isDirty = true;
            tech.TechExp = ntf.dwExp;
            break;
        }

        if (!isDirty)
        {
            GangTechInfo info = new GangTechInfo();
            info.TechIndex = ntf.wIndex;
            info.TechName = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(ntf.wIndex, 0).Title;
            info.TechIcon = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(ntf.wIndex, 0).Icon;
            info.TechLevel = 0;
            info.TechExp = ntf.dwExp;
            info.TechUpgradeTime = 0;
            info.TechEffectType[0] = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(ntf.wIndex, 0).Effect1Type;
            info.TechEffectValue[0] = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(ntf.wIndex, 0).Effect1Value;
            info.TechLevel = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(ntf.wIndex, 0).EntryLevel;
            info.TechMainLevel = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(ntf.wIndex, 0).MainLevel;

            GangTechInfoList.Add(info);
        }
        #endregion
    }

    /// <summary>
    /// 分发单个联盟科技升级CD状态
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void GangSciTechUpgradeNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangSciTechUpgradeNtf;
        if (ntf == null)
        {
            return;
        }

        // Every entry with this index gets the new time and its own UpgradeGangTechDelegate call.
        // No match means no call.
        foreach (var info in GangTechInfoList.Where(info => info.TechIndex == ntf.wIndex))
        {
            info.TechUpgradeTime = ntf.dwTime;

            if (UpgradeGangTechDelegate != null)
            {
                UpgradeGangTechDelegate(info);
            }
        }
        #endregion
    }
    #region

    public static void RequestGangSingleTechStatusResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSRoleDonateInfoRes;
        if (stAck == null)
        {
            return;
        }

        // Only code 0 applies the state. It is written to each matching entry, with one
        // CheckGangSingleTechDelegate call per entry.
        if (stAck.chResult == 0)
        {
            foreach (var info in GangTechInfoList)
            {
                if (info.TechIndex == stAck.wIndex)
                {
                    info.Status = stAck.bState;

                    if (CheckGangSingleTechDelegate != null)
                    {
                        CheckGangSingleTechDelegate(info);
                    }
                }
            }

        }

        #endregion
    }

    public static void RequestCheckPlayerDonate(uint techIndex, byte donateType)
    {
        // No local checks on index or type; the server decides.
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_DONATE_REQ);
        var body = request.stBody.stCSGangDonateReq;
        body.wIndex = (ushort)techIndex;
        body.bType = donateType;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestCheckPlayerDonateResponse);
    }
    public static void RequestCheckPlayerDonateResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSGangDonateRes;
        if (stAck == null)
        {
            return;
        }

        // Code 0 decodes the donation and -18 sets GangDonateStatus to 1. Other codes change no
        // state but still reach the delegate below.
        switch (stAck.chResult)
        {
            case 0:
                DecodePlayerDonate(stAck);
                break;
            case -18:
                GangDonateStatus = 1;
                break;
        }

        if (DonateGangTechDelegate != null)
        {
            DonateGangTechDelegate(stAck.wIndex, stAck.chResult, stAck.dwLockTime);
        }
        #endregion
    }

    private static void DecodePlayerDonate(PkgCS.CSGangDonateRes ntf)
    {
        // The gain is the new personal exploit minus the stored one, computed before the stored
        // value is replaced, and shown as both the personal and the gang gain. For example, stored
        // 120 and reply 150 give 30 and 30, and GangPersonalExploit becomes 150.
        uint exploit = ntf.dwExploit - GangPersonalExploit;
        FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你获得了{0}点个人功勋，{1}点联盟功勋"), exploit, exploit));
        GangPersonalExploit = ntf.dwExploit;
        GangDonateCountDown = ntf.dwTime;

        bool isDirty = false;
        // Updates the first matching tech's exp and state, or adds a new entry from level-0 config
        // the same way GangSciTechDonateNtf does.
        foreach (var tech in GangTechInfoList.Where(tech => tech.TechIndex == ntf.wIndex))
        {
            isDirty = true;
            tech.TechExp = ntf.dwExp;
            tech.Status = ntf.bState;
            break;
        }

        if (!isDirty)
        {
            GangTechInfo info = new GangTechInfo();
            info.TechIndex = ntf.wIndex;
            info.TechName = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(ntf.wIndex, 0).Title;
            info.TechIcon = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(ntf.wIndex, 0).Icon;
            info.TechLevel = 0;
            info.TechExp = ntf.dwExp;
            info.TechUpgradeTime = 0;
            info.TechEffectType[0] = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(ntf.wIndex, 0).Effect1Type;
            info.TechEffectValue[0] = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(ntf.wIndex, 0).Effect1Value;
            info.Status = ntf.bState;
            info.TechLevel = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(ntf.wIndex, 0).EntryLevel;
            info.TechMainLevel = ResDataSingleton<GangDataManager>.Instance().GetGangDonateEntryConfig(ntf.wIndex, 0).MainLevel;

            GangTechInfoList.Add(info);
        }

        if (DonateGangTechDelegate != null)
        {
            DonateGangTechDelegate(ntf.wIndex, ntf.chResult, ntf.dwLockTime);
        }
    }
    #endregion

    /// <summary>
    /// 联盟科技条目升级
    /// </summary>
    /// <param name="techIndex"></param>
    public static void RequestGangSciTechUpgrade(uint techIndex)
    {
        // Index 0 is ignored.
        if (techIndex == 0)
            return;
        
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_SCITECH_UPGRADE_REQ);
        var body = request.stBody.stCSGangSciTechUpgradeReq;
        body.wIndex = (ushort)techIndex;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGangSciTechUpgradeResponse);
    }

    /// <summary>
    /// 联盟科技条目升级返回
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestGangSciTechUpgradeResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangSciTechUpgradeRes;
        if (ntf == null)
        {
            return;
        }

        // Code 0 sets the upgrade time on the matching techs and fires UpgradeGangTechDelegate for
        // each. The listed negative codes map to fixed tips, and others show their number.
        switch (ntf.chResult)
        {
            case 0:
                foreach (var info in GangTechInfoList.Where(info => info.TechIndex == ntf.wIndex))
                {
                    info.TechUpgradeTime = ntf.dwTime;

                    if (UpgradeGangTechDelegate != null)
                    {
                        UpgradeGangTechDelegate(info);
                    }
                }
                break;
            case -25:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("科技条目达到等级上限"));
                break;
            case -24:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("科技条目正在升级"));
                break;
            case -23:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("科技条目经验不足"));
                break;
            case -22:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("科技条目经验已满"));
                break;
            case -21:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石不足"));
                break;
            case -20:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("金币不足"));
                break;
            case -19:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("禁止捐献"));
                break;
            case -18:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("捐献锁死"));
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("升级失败,错误代码{0}"), ntf.chResult));
                break;
        }
        #endregion
    }


    /// <summary>
    /// 联盟已发展的科技条目个数
    /// </summary>
    public static uint GetDevelopedTechCount()
    {
        // Adds up TechLevel over all entries, starting from 0; levels 2, 0 and 3 give 5.
        return GangTechInfoList.Aggregate(0u, (current, info) => current + info.TechLevel);
    }


    /// <summary>
    /// 清除冷却时间
    /// </summary>
    public static void RequestClearGangDonateCountDown()
    {
        // The request carries no body fields.
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_ROLE_DONATE_TIME_CLEAR_REQ);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestClearGangDonateCountDownResponse);
    }
    /// <summary>
    /// 清除冷却时间返回
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestClearGangDonateCountDownResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stCSRoleDonateTimeClearRes;
        if (stAck == null)
        {
            return;
        }

        switch (stAck.chResult)
        {
            case 0:
                // Success zeroes both countdown and status and then fires
                // CheckGangAllTechDelegate.
                GangDonateCountDown = 0;
                GangDonateStatus = 0;
                if (CheckGangAllTechDelegate != null)
                {
                    CheckGangAllTechDelegate();
                }
                break;
            case -21:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石不足"));
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("清除冷却时间失败,错误代码{0}"), stAck.chResult));
                break;
        }
        #endregion
    }
    #endregion

    #region 联盟商店

    /// <summary>
    /// 主动查看联盟商店
    /// </summary>
    public static void RequestGangMallInfo()
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_SHOP_REQ);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGangMallInfoResponse);
    }
    /// <summary>
    /// 返回联盟商店信息
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestGangMallInfoResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangShopRes;
        if (ntf == null)
        {
            return;
        }

        // Total gang exploit is taken from the reply before its result code is checked.
        GangTotalExploit = ntf.dwExploit;

        // The list is rebuilt from every configured commodity with GroupNum 0 ahead of the result
        // check. Server counts are applied only on code 0.
        GangMallCommodityInfoList.Clear();
        foreach (var config in ResDataSingleton<GangDataManager>.Instance().GetGangCommodityConfigs())
        {
            GangMallCommodityInfo info = new GangMallCommodityInfo
            {
                ItemId = config.Id,
                GroupNum = 0
            };
            GangMallCommodityInfoList.Add(info);
        }

        switch (ntf.chResult)
        {
            case 0:
                for (int i = 0; i < ntf.stShop.wCount; i++)
                {
                    // Each server item sets GroupNum on configured items with the same id; items
                    // not in configuration are dropped. With config ids 10 and 11 and server items
                    // 11:5 and 12:3, the list ends as 10:0 and 11:5.
                    foreach (var commodity in GangMallCommodityInfoList.Where(commodity => commodity.ItemId == ntf.stShop.astItemList[i].dwItemId))
                    {
                        commodity.GroupNum = ntf.stShop.astItemList[i].wGroupNum;
                    }
                }
                if (CheckGangMallDelegate != null)
                {
                    CheckGangMallDelegate();
                }
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取商品列表失败,错误代码{0}"), ntf.chResult));
                break;
        }
        #endregion
    }

    /// <summary>
    /// 请求购买联盟商品
    /// </summary>
    public static void RequestBuyGangCommodity(uint itemId, uint itemCount)
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_SHOP_BUY_REQ);
        var body = request.stBody.stCSGangShopBuyReq;
        body.stItem.dwItemId = itemId;
        // The count is narrowed to ushort.
        body.stItem.wGroupNum = (ushort)itemCount;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestBuyGangCommodityResponse);
    }
    /// <summary>
    /// 请求购买联盟商品返回
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestBuyGangCommodityResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangShopBuyRes;
        if (ntf == null)
        {
            return;
        }

        switch(ntf.chResult)
        {
            case 0:
                // Success sets personal exploit and the item's count from the reply, fires the
                // delegate, then shows the tip. Codes other than 0, -27 and -26 do nothing.
                GangPersonalExploit = ntf.dwExploit;

                foreach (var info in GangMallCommodityInfoList.Where(info => info.ItemId == ntf.stItem.dwItemId))
                {
                    info.GroupNum = ntf.stItem.wGroupNum;
                }

                if (BuyGangMallCommodityDelegate != null)
                {
                    BuyGangMallCommodityDelegate();
                }
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("购买成功"));
                break;
            case -27:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("联盟商店物品不足"));
                break;
            case -26:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("个人功勋不足"));
                break;
        }
        #endregion
    }

    /// <summary>
    /// 请求联盟商品进货
    /// </summary>
    public static void RequestStockGangCommodity(uint itemId, uint itemCount)
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_SHOP_STOCK_REQ);
        var body = request.stBody.stCSGangShopStockReq;
        body.stItem.dwItemId = itemId;
        body.stItem.wGroupNum = (ushort)itemCount;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestStockGangCommodityResponse);
    }
    /// <summary>
    /// 请求联盟商品进货返回
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestStockGangCommodityResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangShopStockRes;
        if (ntf == null)
        {
            return;
        }

        switch (ntf.chResult)
        {
            case 0:
                // Stocking updates the total gang exploit rather than the personal one. Code -10
                // has a privilege tip, and other unlisted codes are silent.
                GangTotalExploit = ntf.dwExploit;

                foreach (var info in GangMallCommodityInfoList.Where(info => info.ItemId == ntf.stItem.dwItemId))
                {
                    info.GroupNum = ntf.stItem.wGroupNum;
                }

                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("进货成功"));

                if (StockGangMallCommodityDelegate != null)
                {
                    StockGangMallCommodityDelegate();
                }

                break;
            case -27:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("联盟商店物品不足"));
                break;
            case -26:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("联盟功勋不足"));
                break;
            case -10:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("权限不足"));
                break;
        }
        #endregion
    }

    /// <summary>
    /// 主动请求获取联盟功勋排行榜
    /// </summary>
    public static void RequestGangExploitRanklist(int exploitType, int pageIndex)
    {
        // Stored before sending. The type is narrowed to sbyte and the page to short.
        CheckExploitRanklistType = exploitType;

        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_RANK_EXPLOIT_REQ);
        var body = request.stBody.stCSGangRankExploitReq;
        body.chType = (sbyte)exploitType;
        body.nPageIndex = (short)pageIndex;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGangExploitRanklistResponse);
    }

    /// <summary>
    /// 返回查询获取联盟功勋排行榜信息
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestGangExploitRanklistResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangRankExploitRes;
        if (ntf == null)
        {
            return;
        }
        switch (ntf.chResult)
        {
            case 0:
                DecodeGangExploitRanklist(ntf);
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("查询排行榜失败,错误代码{0}"), ntf.chResult));
                break;
        }
        #endregion
    }
    private static void DecodeGangExploitRanklist(PkgCS.CSGangRankExploitRes ntf)
    {
        // The ranklist form is pushed before the list is filled, and the delegate fires
        // afterwards.
        MonoSingleton<FormManager>.Instance().PushForm("GangExploitRanklistForm", true);

        NextDailyRanklistRefreshTime = ntf.dwRefreshTime;

        GangMemberRankExploitList.Clear();

        // Position uses CurrentGangExploitRanklistPage, not the requested page, at 30 rows per
        // page; page 1 with i = 4 gives 35.
        for (int i = 0; i < ntf.wCount; i++)
        {
            GangMemberRankExploit info = new GangMemberRankExploit
            {
                OpenId = StringUtility.UTF8BytesToString(ntf.astMembers[i].szOpenId),
                NickName = StringUtility.UTF8BytesToString(ntf.astMembers[i].szNickName),
                Potrait = StringUtility.UTF8BytesToString(ntf.astMembers[i].szPotrait),
                Level = ntf.astMembers[i].wLevel,
                RankExploit = ntf.astMembers[i].dwRankExploit,
                Flower = ntf.astMembers[i].iFlower,
                Position = CurrentGangExploitRanklistPage * 30 + i + 1
            };

            GangMemberRankExploitList.Add(info);
        }

        if (CheckGangExploitRanklistDelegate != null)
        {
            CheckGangExploitRanklistDelegate();
        }
    }

    /// <summary>
    /// 请求联盟献花
    /// </summary>
    /// <param name="openId"></param>
    public static void RequestGangWorship(string openId, sbyte worshipType)
    {
        if (string.IsNullOrEmpty(openId))
            return;
        
        // An empty id or a type outside GWT_FREE to GWT_FATE is ignored.
        if (worshipType < (int)PkgCS.GANG_WORSHIP_TYPE.GWT_FREE ||
            worshipType > (int)PkgCS.GANG_WORSHIP_TYPE.GWT_FATE)
        {
            return;
        }

        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_WORSHIP_REQ);
        var body = request.stBody.stCSGangWorshipReq;
        body.chType = worshipType;
        body.szOpenId = openId.StringToUTF8Bytes();

        // Target and type are saved before sending so DecodeGangWorship can use them.
        WorshipTargetOpenId = openId;
        LastWorshipType = (PkgCS.GANG_WORSHIP_TYPE)worshipType;

        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGangWorshipResponse);
    }

    /// <summary>
    /// 返回联盟献花信息
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestGangWorshipResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangWorshipRes;
        if (ntf == null)
        {
            return;
        }

        // Only code 0 changes state. The listed failure codes show fixed tips, and others show
        // their number.
        switch (ntf.chResult)
        {
            case 0:
                DecodeGangWorship(ntf);
                break;
            case -28:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("献花次数不足"));
                break;
            case -32:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("献花目标错误"));
                break;
            case -21:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石不足"));
                break;
            case -29:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("金币不足"));
                break;
            case -30:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("VIP等级不足"));
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("献花失败,错误代码{0}"), ntf.chResult));
                break;
        }
        #endregion
    }
    private static void DecodeGangWorship(PkgCS.CSGangWorshipRes ntf)
    {
        // The remaining count goes down by one but not below 0: 3 becomes 2, and 0 stays 0.
        if (RemainWorshipCount < 1)
        {
            RemainWorshipCount = 0;
        }
        else
        {
            RemainWorshipCount--;
        }

        // Every rank row for the saved target gets one more flower, with no reload of the list.
        foreach (var info in GangMemberRankExploitList.Where(info => info.OpenId == WorshipTargetOpenId))
        {
            info.Flower++;
        }

        if (GangWorshipDelegate != null)
        {
            GangWorshipDelegate(LastWorshipType);
        }
    }

    /// <summary>
    /// 领取膜拜奖励
    /// </summary>
    public static void RequestGetGangWorshipAward()
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_WORSHIP_AWARD_REQ);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGetGangWorshipAwardResponse);
    }
    /// <summary>
    /// 领取膜拜奖励回执
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestGetGangWorshipAwardResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangWorshipAwardRes;
        if (ntf == null)
        {
            return;
        }

        switch (ntf.chResult)
        {
            case 0:
                // The total shown is BeWorshippedCount times the configured WorshippedRewardMoney,
                // e.g. 4 × 50 = 200. BeWorshippedCount is the value stored by the last
                // RequestCheckCanGetWorshipAwardResponse.
                MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("提示"),
                                                     string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("你累计获得了{0}金币"), BeWorshippedCount * ResDataSingleton<GangDataManager>.Instance().GetGangConfigData().WorshippedRewardMoney),
                                                     ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null);
                if (GetGangWorshipRewardDelegate != null)
                {
                    GetGangWorshipRewardDelegate();
                }
                break;
            case -31:
                MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("提示"),
                                                     ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("没有获得任何奖励"),
                                                     ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null);
                break;
        }
        #endregion
    }

    /// <summary>
    /// 请求确认是否有膜拜奖励
    /// </summary>
    public static void RequestCheckCanGetWorshipAward()
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_WORSHIP_AWARD_OK_REQ);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestCheckCanGetWorshipAwardResponse);
    }
    /// <summary>
    /// 请求确认是否有膜拜奖励回执
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestCheckCanGetWorshipAwardResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangWorshipAwardOkRes;
        if (ntf == null)
        {
            return;
        }

        switch (ntf.chResult)
        {
            case 0:
                // CanGetWorshipAward is true whenever the count is nonzero.
                BeWorshippedCount = ntf.dwCount;
                CanGetWorshipAward = ntf.dwCount != 0;
                if (CheckCanGetGangWorshipReward != null)
                {
                    CheckCanGetGangWorshipReward();
                }
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("查询失败,错误代码{0}"), ntf.chResult));
                break;
        }
        #endregion
    }

    #endregion

    #region 联盟副本
    /// <summary>
    /// 请求打开联盟副本
    /// </summary>
    public static void RequestOpenGangChapter(uint chapterId)
    {
        // Chapter 0 is ignored.
        if (chapterId == 0)
            return;
        
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_DUNGEON_OPEN_REQ);
        var body = request.stBody.stCSGangDungeonOpenReq;
        body.dwDungeonId = chapterId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestOpenGangChapterResponse);
    }
    /// <summary>
    /// 请求打开联盟副本返回
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestOpenGangChapterResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangDungeonOpenRes;
        if (ntf == null)
        {
            return;
        }

        switch (ntf.chResult)
        {
            case 0:
                foreach (var chapter in GangDungeonChapterList.Where(chapter => chapter.ChapterId == ntf.dwDungeonId))
                {
                    // BeginTime is taken from HeartBeat's current server seconds, not from the
                    // reply, and the chapter points at its first dungeon again.
                    chapter.BeginTime = (uint)HeartBeat.Instance.CurrentServerSec;
                    chapter.DungeonId = ResDataSingleton<GangDataManager>.Instance().GetGangDungeonConfig(chapter.ChapterId).ChapterFirstDungeonId;                        
                }
                if (OpenGangDungeonChapterDelegate != null)
                {
                    OpenGangDungeonChapterDelegate();
                }
                break;
            case -34:
                // Code -34 shows the prerequisite chapter from config.
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("必须通过第{0}关普通难度才能开启"), ResDataSingleton<GangDataManager>.Instance().GetGangDungeonConfig(ntf.dwDungeonId).PreChapterId));
                break;
            case -33:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("副本重复开启"));
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("错误Id为{0}"), ntf.chResult));
                break;
        }
        #endregion
    }

    /// <summary>
    /// 请求关闭联盟副本
    /// </summary>
    public static void RequestCloseGangChapter(uint chapterId)
    {        
        if (chapterId == 0)
            return;
        
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_DUNGEON_CLOSE_REQ);
        var body = request.stBody.stCSGangDungeonCloseReq;
        body.dwDungeonId = chapterId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestCloseGangChapterResponse);
    }
    /// <summary>
    /// 请求关闭联盟副本返回
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestCloseGangChapterResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangDungeonCloseRes;
        if (ntf == null)
        {
            return;
        }

        switch (ntf.chResult)
        {
            case 0:                
                // For the closed chapter, BeginTime goes to 0, so it no longer counts as opened,
                // and DungeonId goes back to the chapter's first dungeon from config.
                foreach (var chapter in GangDungeonChapterList.Where(chapter => chapter.ChapterId == ntf.dwDungeonId))
                {
                    for (var j = 0; j < ResDataSingleton<GangDataManager>.Instance().GetAllGangDungoen().Count; j++)
                    {
                        if (chapter.ChapterId == ResDataSingleton<GangDataManager>.Instance().GetAllGangDungoen()[j].ChapterId)
                        {
                            chapter.BeginTime = 0;
                            chapter.DungeonId = ResDataSingleton<GangDataManager>.Instance().GetAllGangDungoen()[j].ChapterFirstDungeonId;                            
                        }
                    }
                }
                if (CloseGangDungeonChapterDelegate != null)
                {
                    CloseGangDungeonChapterDelegate();
                }
                break;
            case -38:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("副本关闭时间未到"));
                break;
            case -36:
                FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("副本正在挑战当中"));
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("关闭失败, 错误Id为{0}"), ntf.chResult));
                break;
        }
        #endregion
    }
        

    /// <summary>
    /// 请求获取联盟副本详情
    /// </summary>
    public static void RequestGetGangChapterInfo(uint chapterId)
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_DUNGEON_INFO_REQ);
        var body = request.stBody.stCSGangDungeonInfoReq;
        body.dwDungeonId = chapterId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGetGangChapterInfoResponse);
    }

    /// <summary>
    /// 请求获取联盟副本详情返回
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestGetGangChapterInfoResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangDungeonInfoRes;
        if (ntf == null)
        {
            return;
        }

        // Set before the result check.
        CurrentFightPlayer = StringUtility.UTF8BytesToString(ntf.szNickName);
        switch (ntf.chResult)
        {
            case 0:
                CurrentDungeonMonsterInfo.Reset();
                CurrentDungeonMonsterInfo.DungeonId = ntf.dwDungeonId;
                CurrentDungeonMonsterInfo.LevelId = ntf.dwLevelId;
                // Remaining chances are total minus used: 5 total with 2 used gives 3.
                CurrentDungeonMonsterInfo.RemainChance = (uint)ntf.bTotalTimes - ntf.bCurTimes;
                CurrentDungeonMonsterInfo.TotalChance = ntf.bTotalTimes;
                CurrentDungeonMonsterInfo.GroupMonsterCount = ntf.bMonCnt;
                // When any monsters are reported, the whole astMonInfo array is copied by index,
                // so MonInfo must be at least as long as it.
                if (ntf.bMonCnt != 0)
                {
                    for (int i = 0; i < ntf.astMonInfo.Length; i++)
                    {
                        CurrentDungeonMonsterInfo.MonInfo[i] = ntf.astMonInfo[i];
                    }
                }
                if (CheckGangDungeonDetailDelegate != null)
                {
                    // The delegate receives the level id from the reply.
                    CheckGangDungeonDetailDelegate(ntf.dwLevelId);
                }
                break;
            case -34:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("通关第{0}章才能进入"), ResDataSingleton<GangDataManager>.Instance().GetGangDungeonConfig(ntf.dwDungeonId).PreChapterId));
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取联盟副本章节信息失败, 错误Id为{0}"), ntf.chResult));
                break;
        }
        #endregion
    }

    /// <summary>
    /// 请求获取联盟副本列表
    /// </summary>
    public static void RequestGetGangDungeonList()
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_DUNGEON_LIST_REQ);
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGetGangDungeonListResponse);
    }

    /// <summary>
    /// 请求获取联盟副本列表返回
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestGetGangDungeonListResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangDungeonListRes;
        if (ntf == null)
        {
            return;
        }

        switch (ntf.chResult)
        {
            case 0:
                DecodeGangDungeonList(ntf);
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取联盟副本详情失败, 错误Id为{0}"), ntf.chResult));
                break;
        }
        #endregion
    }
    private static void DecodeGangDungeonList(PkgCS.CSGangDungeonListRes ntf)
    {
        // Chapters are first rebuilt from every configured gang dungeon, each closed (BeginTime 0)
        // and set to its first dungeon.
        GangDungeonChapterList.Clear();

        for (int i = 0; i < ResDataSingleton<GangDataManager>.Instance().GetAllGangDungoen().Count; i++)
        {
            GangDungeonChapter info = new GangDungeonChapter
            {
                ChapterId = ResDataSingleton<GangDataManager>.Instance().GetAllGangDungoen()[i].ChapterId,
                BeginTime = 0,
                DungeonId = ResDataSingleton<GangDataManager>.Instance().GetAllGangDungoen()[i].ChapterFirstDungeonId
            };

            GangDungeonChapterList.Add(info);
        }

        OpenedChapters = ntf.bCount;
        LatestChapterId = ntf.dwLatestId;
        // Then each of the first bCount open entries in the reply sets begin time and current
        // level on the configured chapter with the same id. Ids not in config are ignored.
        for (int i = 0; i < ntf.bCount; i++)
        {
            foreach (var chapter in GangDungeonChapterList.Where(chapter => chapter.ChapterId == ntf.astDungeons[i].dwDungeonId))
            {
                chapter.BeginTime = ntf.astDungeons[i].dwBeginTime;
                chapter.DungeonId = ntf.astDungeons[i].dwLevelId;
            }
        }

        if (CheckGangDungeonChapterListDelegate != null)
        {
            CheckGangDungeonChapterListDelegate();
        }
    }
    public static int GetOpenedChapterCount()
    {
        // A chapter counts as opened when BeginTime is nonzero, so a list reply with one open
        // chapter among three configured makes this return 1.
        return GangDungeonChapterList.Count(chapter => chapter.BeginTime != 0);
    }

    /// <summary>
    /// 请求获取联盟副本战利品列表
    /// </summary>
    public static void RequestGetGangDungeonTrophyList()
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_DUNGEON_DROP_APPLY_LIST_REQ);
        var body = request.stBody.stCSGangDungeonDropApplyListReq;
        // Uses the dungeon id from the last successful chapter info reply, so
        // RequestGetGangChapterInfo must have succeeded first.
        body.dwDungeonId = CurrentDungeonMonsterInfo.DungeonId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGetGangDungeonTrophyListResponse);
    }

    /// <summary>
    /// 请求获取联盟副本战利品列表返回
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestGetGangDungeonTrophyListResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangDungeonDropApplyListRes;
        if (ntf == null)
        {
            return;
        }

        switch (ntf.chResult)
        {
            case 0:
                DecodeGangDungeonTrophyList(ntf);            
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取联盟副本战利品列表失败, 错误Id为{0}"), ntf.chResult));
                break;
        }
        #endregion
    }
    private static void DecodeGangDungeonTrophyList(PkgCS.CSGangDungeonDropApplyListRes ntf)
    {
        // Rebuilt from the first bCount entries. Each applicant is written into info.Applicants by
        // index, so that array needs at least bCount slots.
        GangDungeonTrophyList.Clear();

        for (int i = 0; i < ntf.bCount; i++)
        {
            GangDungeonTrophyInfo info = new GangDungeonTrophyInfo
            {
                ItemId = ntf.astLists[i].dwItemId,
                ItemCount = ntf.astLists[i].dwItemCount,
                ApplicantCount = ntf.astLists[i].bCount
            };
            for (int j = 0; j < ntf.astLists[i].bCount; j++)
            {
                info.Applicants[j].OpenId = StringUtility.UTF8BytesToString(ntf.astLists[i].astApplicants[j].szOpenId);
                info.Applicants[j].Level = ntf.astLists[i].astApplicants[j].wLevel;
                info.Applicants[j].NickName = StringUtility.UTF8BytesToString(ntf.astLists[i].astApplicants[j].szNickName);
                info.Applicants[j].Potrait = StringUtility.UTF8BytesToString(ntf.astLists[i].astApplicants[j].szPotrait);
            }

            GangDungeonTrophyList.Add(info);
        }

        if (CheckGangDungeonTrophyListDelegate != null)
        {
            CheckGangDungeonTrophyListDelegate();
        }
    }

    /// <summary>
    /// 请求申请联盟副本战利品
    /// </summary>
    public static void RequestApplyGangDungeonTrophy(uint itemId)
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_DUNGEON_DROP_APPLY_REQ);
        var body = request.stBody.stCSGangDungeonDropApplyReq;
        body.dwItemId = itemId;
        // Saved for the reply handler before sending.
        CurrentApplyTrophyId = itemId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestApplyGangDungeonTrophyResponse);
    }

    /// <summary>
    ///  请求申请联盟副本战利品返回
    /// </summary>
    /// <param name="result"></param>
    /// <param name="msg"></param>
    public static void RequestApplyGangDungeonTrophyResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangDungeonDropApplyRes;
        if (ntf == null)
        {
            return;
        }

        switch (ntf.chResult)
        {
            case 0:
                DecodeApplyGangDungeonTrophy(ntf);
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("申请战利品失败,错误Id的为{0}"), ntf.chResult));
                break;
        }
        #endregion
    }
    private static void DecodeApplyGangDungeonTrophy(PkgCS.CSGangDungeonDropApplyRes ntf)
    {
        // Local update without refetching. The player is removed from every trophy's applicants,
        // then added once to the trophy matching CurrentApplyTrophyId, so afterwards the player is
        // listed under that trophy only. ApplicantCount is decremented per matching slot before
        // the array is filtered.
        foreach (var trophy in GangDungeonTrophyList)
        {
            for (int i = 0; i < trophy.ApplicantCount; i++)
            {
                if (trophy.Applicants[i].OpenId == MonoSingleton<SSNetwork>.Instance().LoginOpenID)
                {
                    trophy.ApplicantCount--;
                }
            }
            var except = trophy.Applicants.Where(x => x.OpenId != MonoSingleton<SSNetwork>.Instance().LoginOpenID);
            trophy.Applicants = except.ToArray();
            if (trophy.ItemId == CurrentApplyTrophyId)
            {
                // Writes at index ApplicantCount, so the filtered array must still have a slot at
                // that index.
                trophy.Applicants[trophy.ApplicantCount] = new GangDungeonTrophyApplicant
                    {
                        Level = Singleton<PlayerGameInfo>.Instance().Level.Value,
                        NickName = Singleton<PlayerGameInfo>.Instance().Nickname,
                        OpenId = MonoSingleton<SSNetwork>.Instance().LoginOpenID,
                        Potrait = "head_icon_tower_111"
                    };

                trophy.ApplicantCount++;
            }
        }

        if (ApplyGangDungeonTrophyDelegate != null)
        {
            ApplyGangDungeonTrophyDelegate();
        }
    }

    public static void RequestGangDungeonDamageRanklist(uint chapterId, byte rankType, byte pageId)
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_DUNGEON_HURT_RANK_REQ);
        var body = request.stBody.stCSGangDungeonHurtRankReq;
        body.bPageId = pageId;
        body.bRankType = rankType;
        body.dwDungeonId = chapterId;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGangDungeonDamageRanklistResponse);
    }
    public static void RequestGangDungeonDamageRanklistResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var ntf = msg.stBody.stCSGangDungeonHurtRankRes;
        if (ntf == null)
        {
            return;
        }

        switch (ntf.chResult)
        {
            case 0:
                DecodeGangDungeonDamageRanklist(ntf);
                break;
            default:
                FloatingTipManager.Instance.PopMsgBox(string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取联盟副本伤害排名失败,错误Id的为{0}"), ntf.chResult));
                break;
        }
        #endregion

    }
    private static void DecodeGangDungeonDamageRanklist(PkgCS.CSGangDungeonHurtRankRes ntf)
    {
        // bRankType 0 is the own-gang page, 1 the global page and 2 the top entries. Each fires
        // its own delegate, and any other type is ignored.
        switch (ntf.bRankType)
        {
            case 0:                
                // The own-gang page is replaced by a new object on each reply, while the global
                // page object below is reused and overwritten.
                CurrentDungeonDamageInfo.GangDungeonRank = new GangDungeonDamageRankPage();

                CurrentDungeonDamageInfo.GangDungeonRank.Count = ntf.stInfo.stGangDungeonRank.bCount;
                CurrentDungeonDamageInfo.GangDungeonRank.MyDamage = ntf.stInfo.stGangDungeonRank.ullHurt;
                // The rank is kept when it is at most MaxRankCount and stored as 255 otherwise:
                // rank 20 stays 20, rank 25 becomes 255.
                if (ntf.stInfo.stGangDungeonRank.bRank <= MaxRankCount)
                    CurrentDungeonDamageInfo.GangDungeonRank.MyRank = ntf.stInfo.stGangDungeonRank.bRank;
                else
                    CurrentDungeonDamageInfo.GangDungeonRank.MyRank = 255;

                for (int i = 0; i < ntf.stInfo.stGangDungeonRank.bCount; i++)
                {
                    if(i> MaxRankCount)
                    {
                        break;
                    }
                    CurrentDungeonDamageInfo.GangDungeonRank.RankList[i].Damage = ntf.stInfo.stGangDungeonRank.astRankList[i].ullHurt;
                    CurrentDungeonDamageInfo.GangDungeonRank.RankList[i].Level = ntf.stInfo.stGangDungeonRank.astRankList[i].wLevel;
                    CurrentDungeonDamageInfo.GangDungeonRank.RankList[i].NickName = StringUtility.UTF8BytesToString(ntf.stInfo.stGangDungeonRank.astRankList[i].szNickName);
                    CurrentDungeonDamageInfo.GangDungeonRank.RankList[i].Potrait = StringUtility.UTF8BytesToString(ntf.stInfo.stGangDungeonRank.astRankList[i].szPotrait);
                }

                if (CheckGangDungeonDamageRanklistTypeOneDelegate != null)
                {
                    CheckGangDungeonDamageRanklistTypeOneDelegate();
                }
                break;
            case 1:
                CurrentDungeonDamageInfo.GlobalGangDungeonRank.Count = ntf.stInfo.stGlobalGangDungeonRank.bCount;
                // Copies the first bCount entries into existing RankList slots; slots past the
                // count keep old values.
                for (int i = 0; i < ntf.stInfo.stGlobalGangDungeonRank.bCount; i++)
                {
                    CurrentDungeonDamageInfo.GlobalGangDungeonRank.RankList[i].Damage = ntf.stInfo.stGlobalGangDungeonRank.astRankList[i].ullHurt;
                    CurrentDungeonDamageInfo.GlobalGangDungeonRank.RankList[i].Level = ntf.stInfo.stGlobalGangDungeonRank.astRankList[i].wLevel;
                    CurrentDungeonDamageInfo.GlobalGangDungeonRank.RankList[i].NickName = StringUtility.UTF8BytesToString(ntf.stInfo.stGlobalGangDungeonRank.astRankList[i].szNickName);
                    CurrentDungeonDamageInfo.GlobalGangDungeonRank.RankList[i].Potrait = StringUtility.UTF8BytesToString(ntf.stInfo.stGlobalGangDungeonRank.astRankList[i].szPotrait);
                }

                if (CheckGangDungeonDamageRanklistTypeTwoDelegate != null)
                {
                    CheckGangDungeonDamageRanklistTypeTwoDelegate();
                }
                break;
            case 2:
                // Stores the two top gang records as received.
                CurrentDungeonDamageInfo.GlobalGangDungeonTop.FastGangInfo = ntf.stInfo.stGlobalGangDungeonTop.stFast;
                CurrentDungeonDamageInfo.GlobalGangDungeonTop.FirstGangInfo = ntf.stInfo.stGlobalGangDungeonTop.stFirst;

                if (CheckGangDungeonDamageRanklistTypeThreeDelegate != null)
                {
                    CheckGangDungeonDamageRanklistTypeThreeDelegate();
                }
                break;
        }
    }

    #endregion


    #region 黑暗军团通用

    public static void RequestGangActivityCtrl(ushort activityType, byte opertionType, ulong startTime = 0)
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_ACTIVITY_CONTROL_REQ);
        var body = request.stBody.stGangActivityCtrlReq;
        body.bOpType = opertionType;
        body.wType = activityType;
        // A new control data object carrying DarkKnight data is built for every activity type, and
        // the start time is narrowed to uint.
        body.stGangActivityCtrlData = new PkgCS.GangActivityCtrlData();
        var DataEntry = body.stGangActivityCtrlData;
        DataEntry.stDarkKnightCtrlData = new PkgCS.DarkKnightCtrlData();
        DataEntry.stDarkKnightCtrlData.dwTime = (uint)startTime;

        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestGangActivityCtrlResponse);
    }

    public static void RequestGangActivityCtrlResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        var rsp = msg.stBody.stGangActivityCtrlRes;
        if (rsp == null)
        {
            return;
        }

        // Three codes get a fixed tip, and others are silent.
        switch (rsp.iResult)
        {
            case (int)PkgCS.ProtocalError.E_NoError:
                FloatingTipManager.Instance.PopMsgBox("已确定黑暗军团活动开启时间，请注意防守。");
                break;

            case (int)PkgCS.ProtocalError.E_NotOpenTime:
                FloatingTipManager.Instance.PopMsgBox("非活动时间内，无法开启活动");
                break;

            case (int)PkgCS.ProtocalError.E_Dark_NotDailyCount:
                FloatingTipManager.Instance.PopMsgBox("当前活动次数为0，无法开启活动");
                break;

            default:
                break;
        }
    }

    public static void GangDarkKnightScoreNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stDarkKnightScoreNtf;
        if (stAck == null)
        {
            return;
        }

        // Both scores are overwritten from the notification.
        DarkKnightPersonalScore = stAck.dwScore;
        DarkKnightGangScore = stAck.dwGangScore;
        #endregion
    }

    public static void GangActivityNtf(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        var rsp = msg.stBody.stGangActivityNtf;
        if (rsp == null)
        {
            return;
        }

        // For each reported activity, the first stored entry with the same wType, searching from
        // the end, is removed and the new one appended. Stored [T1, T2] plus a new T1 gives [T2,
        // new T1].
        for (int i = 0; i < rsp.wCount; ++i)
        {
            for (int j = GangActivities.Count - 1; j >= 0; j--)
            {
                if (GangActivities[j].wType == rsp.astActivityList[i].wType)
                {
                    GangActivities.Remove(GangActivities[j]);
                    break;
                }
            }

            // A DarkKnight activity reported in the closed state also resets both scores to 0.
            if (rsp.astActivityList[i].wType == (int)PkgCS.GANG_ACTIVITY_TYPE.GAT_DarkKnight
                && rsp.astActivityList[i].bState == (int)PkgCS.GANG_ACTIVITY_STATE.GAS_Closed)
            {
                DarkKnightPersonalScore = 0;
                DarkKnightGangScore = 0;
            }

            GangActivities.Add(rsp.astActivityList[i]);
        }
    }

    public static void RequestInvitePlayerJoin(byte[] targetOpenId)
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_GANG_INVITE_REQ);
        var body = request.stBody.stCSGangInviteReq;
        // The open id is sent as the given bytes, without conversion.
        body.szOpenid = targetOpenId;

        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestInvitePlayerJoinResponse);
    }
    public static void RequestInvitePlayerJoinResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        var stAck = msg.stBody.stCSGangInviteRes;
        if (stAck == null)
        {
            return;
        }

        // Codes not listed produce no tip.
        switch (stAck.chResult)
        {
            case (int)PkgCS.ProtocalError.E_Gang_Not_Privilege:
                FloatingTipManager.Instance.PopMsgBox("权限不足");
                break;

            case (int)PkgCS.ProtocalError.E_Gang_Member_Full:
                FloatingTipManager.Instance.PopMsgBox("联盟人数已满");
                break;

            case (int)PkgCS.ProtocalError.E_Gang_Already_In:
                FloatingTipManager.Instance.PopMsgBox("对方已经加入了联盟");
                break;

            case (int)PkgCS.ProtocalError.E_NoError:
                FloatingTipManager.Instance.PopMsgBox("邀请成功, 请等待对方回应");
                break;

            case (int)PkgCS.ProtocalError.E_Unknown:
                FloatingTipManager.Instance.PopMsgBox("未知错误");
                break;

            default:
                break;
        }
    }

    #endregion

    #region 黑暗军团副本

    public static void RequestDarkKnightPortalAttackStatus()
    {
        var request = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_WORLD_MAP_DARK_KNIGTH_SHOW_DATA_REQ);
        var body = request.stBody.stDarkKnightShowDataReq;
        // The request sets no body fields.
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref request, RequestDarkKnightPortalAttackStatusResponse);
    }
    public static void RequestDarkKnightPortalAttackStatusResponse(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (result != CSMsgResult.CS_ERR_NONE || msg == null)
        {
            return;
        }

        #region 解码
        var stAck = msg.stBody.stDarkKnightShowDataRes;
        if (stAck == null)
        {
            return;
        }

        // Wave, remaining monster count and next-wave time overwrite the cached values before
        // CheckDarkKnightPortalAttack fires.
        DarkKnightCurrentWave = stAck.bNowDarkKnightWave;
        DarkKnightCurrentWaveMonsterCount = stAck.wNowDarkKnightCnt;
        DarkKnightNextWaveApperaTime = stAck.dwNextTime;

        if (CheckDarkKnightPortalAttack != null)
        {
            CheckDarkKnightPortalAttack();
        }

        #endregion
    }

    #endregion
}
