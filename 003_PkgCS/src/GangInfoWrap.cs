/*
 * Exposes the static GangInfo class to Lua scripts through ToLua: Register fills a GangInfo table
 * whose entries point at the static callbacks below. Each function callback checks the Lua stack,
 * converts Lua numbers, strings and userdata into C# types, calls the GangInfo method of the same
 * name and returns how many values it pushed. Request functions take plain arguments from scripts,
 * while the Response and Ntf functions take a CSMsgResult and a PkgCS.CSPKG object handed over by
 * a script. The property accessors read or replace GangInfo's static members, so scripts and C#
 * code work on the same static state, including callback delegates built from Lua functions.
 * Exceptions raised in the function and setter callbacks are turned into Lua errors instead of
 * crossing the native boundary.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Holds only static members, so it is never instantiated; Register is its only public member and
/// must run against a LuaState before any script can find the GangInfo table.
/// </summary>
public class GangInfoWrap
{
	/// <summary>
	/// Fills the GangInfo table in one pass. The string on each line is the name scripts use, and
	/// it is separate from the C# method name, so the script-facing name changes only when the
	/// string here is edited.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the GangInfo table; every RegFunction, RegConstant and RegVar call below goes into
		// it until EndStaticLibs, so a new registration must sit between these two calls.
		L.BeginStaticLibs("GangInfo");
		// Binds a script-visible name to a static callback. Scripts call it with dot syntax, e.g.
		// GangInfo.RequestGangList(key, true); no self argument is passed, so the first real
		// argument sits at stack slot 1.
		L.RegFunction("RequestGangList", RequestGangList);
		// Response and Ntf entries are exposed too, so a script holding a reply's result and
		// package objects can pass them back into GangInfo.
		L.RegFunction("RequestGangListResponse", RequestGangListResponse);
		L.RegFunction("RequestCreateGang", RequestCreateGang);
		L.RegFunction("RequestCreateGangResponse", RequestCreateGangResponse);
		L.RegFunction("RequestApplyGang", RequestApplyGang);
		L.RegFunction("RequestApplyGangResponse", RequestApplyGangResponse);
		L.RegFunction("GangSearchNtf", GangSearchNtf);
		L.RegFunction("GangApplistNtf", GangApplistNtf);
		// The callback behind this name is the only one here that accepts two different argument
		// counts; it picks a C# overload from the count.
		L.RegFunction("RequestMyGangBriefInfo", RequestMyGangBriefInfo);
		L.RegFunction("RequestTargetGangBriefInfo", RequestTargetGangBriefInfo);
		L.RegFunction("SetMyGangInfo", SetMyGangInfo);
		L.RegFunction("SetTargetGangInfo", SetTargetGangInfo);
		L.RegFunction("RequestGangBriefInfoResponse", RequestGangBriefInfoResponse);
		L.RegFunction("RequestTargetGangBriefInfoResponse", RequestTargetGangBriefInfoResponse);
		L.RegFunction("RequestCheckGangDonate", RequestCheckGangDonate);
		L.RegFunction("RequestCheckGangDonateResponse", RequestCheckGangDonateResponse);
		L.RegFunction("RequestModifyGangConfig", RequestModifyGangConfig);
		L.RegFunction("RequestModifyGangConfigResponse", RequestModifyGangConfigResponse);
		L.RegFunction("RequestGangApplyList", RequestGangApplyList);
		L.RegFunction("RequestGangApplyListResponse", RequestGangApplyListResponse);
		// Scripts must use the spelling RequestAccpetApply exactly as registered here; a correctly
		// spelled name would not be found in the table.
		L.RegFunction("RequestAccpetApply", RequestAccpetApply);
		L.RegFunction("RequestAccpetApplyResponse", RequestAccpetApplyResponse);
		L.RegFunction("RequestRefuseApply", RequestRefuseApply);
		L.RegFunction("RequestRefuseApplyResponse", RequestRefuseApplyResponse);
		L.RegFunction("RequestGangMemberList", RequestGangMemberList);
		L.RegFunction("RequestMyGangMemberListResponse", RequestMyGangMemberListResponse);
		L.RegFunction("GangMemberListNtf", GangMemberListNtf);
		L.RegFunction("RequestQuitGang", RequestQuitGang);
		L.RegFunction("RequestQuitGangResponse", RequestQuitGangResponse);
		L.RegFunction("RequestSetGangNotice", RequestSetGangNotice);
		L.RegFunction("RequestSetGangNoticeResponse", RequestSetGangNoticeResponse);
		L.RegFunction("RequestDismissGang", RequestDismissGang);
		// Registered as RequestDismissResponse, not RequestDismissGangResponse, so the request and
		// reply names are not symmetric for scripts.
		L.RegFunction("RequestDismissResponse", RequestDismissResponse);
		L.RegFunction("RequestSendMail", RequestSendMail);
		L.RegFunction("RequestSendMailResponse", RequestSendMailResponse);
		L.RegFunction("PlayerGangInfoNtf", PlayerGangInfoNtf);
		L.RegFunction("GangDemiseNtf", GangDemiseNtf);
		L.RegFunction("GangApplyNtf", GangApplyNtf);
		L.RegFunction("RequestKickGangMember", RequestKickGangMember);
		L.RegFunction("RequestKickGangMemberResponse", RequestKickGangMemberResponse);
		L.RegFunction("RequestDemiseGangLeader", RequestDemiseGangLeader);
		L.RegFunction("RequestDemiseGangLeaderResponse", RequestDemiseGangLeaderResponse);
		L.RegFunction("RequestReplaceGangLeader", RequestReplaceGangLeader);
		L.RegFunction("RequestReplaceGangLeaderResponse", RequestReplaceGangLeaderResponse);
		L.RegFunction("RequestPromotion", RequestPromotion);
		L.RegFunction("RequestPromotionResponse", RequestPromotionResponse);
		L.RegFunction("RequestDemotion", RequestDemotion);
		L.RegFunction("RequestDemotionResponse", RequestDemotionResponse);
		L.RegFunction("RequestGangMemberShowHero", RequestGangMemberShowHero);
		L.RegFunction("RequestGangMemberShowHeroResponse", RequestGangMemberShowHeroResponse);
		L.RegFunction("RequestSetShowHero", RequestSetShowHero);
		L.RegFunction("RequestSetShowHeroResponse", RequestSetShowHeroResponse);
		L.RegFunction("RequestGangChatTarget", RequestGangChatTarget);
		L.RegFunction("RequestGangChatTargetResponse", RequestGangChatTargetResponse);
		L.RegFunction("GangSciTechNtf", GangSciTechNtf);
		L.RegFunction("RequestGangSingleTechStatus", RequestGangSingleTechStatus);
		L.RegFunction("GangSciTechDonateNtf", GangSciTechDonateNtf);
		L.RegFunction("GangSciTechUpgradeNtf", GangSciTechUpgradeNtf);
		L.RegFunction("RequestGangSingleTechStatusResponse", RequestGangSingleTechStatusResponse);
		L.RegFunction("RequestCheckPlayerDonate", RequestCheckPlayerDonate);
		L.RegFunction("RequestCheckPlayerDonateResponse", RequestCheckPlayerDonateResponse);
		L.RegFunction("RequestGangSciTechUpgrade", RequestGangSciTechUpgrade);
		L.RegFunction("RequestGangSciTechUpgradeResponse", RequestGangSciTechUpgradeResponse);
		// GetDevelopedTechCount and GetOpenedChapterCount are the only registered functions whose
		// callbacks push a value back to Lua; every other function callback returns nothing.
		L.RegFunction("GetDevelopedTechCount", GetDevelopedTechCount);
		L.RegFunction("RequestClearGangDonateCountDown", RequestClearGangDonateCountDown);
		L.RegFunction("RequestClearGangDonateCountDownResponse", RequestClearGangDonateCountDownResponse);
		L.RegFunction("RequestGangMallInfo", RequestGangMallInfo);
		L.RegFunction("RequestGangMallInfoResponse", RequestGangMallInfoResponse);
		L.RegFunction("RequestBuyGangCommodity", RequestBuyGangCommodity);
		L.RegFunction("RequestBuyGangCommodityResponse", RequestBuyGangCommodityResponse);
		L.RegFunction("RequestStockGangCommodity", RequestStockGangCommodity);
		L.RegFunction("RequestStockGangCommodityResponse", RequestStockGangCommodityResponse);
		L.RegFunction("RequestGangExploitRanklist", RequestGangExploitRanklist);
		L.RegFunction("RequestGangExploitRanklistResponse", RequestGangExploitRanklistResponse);
		L.RegFunction("RequestGangWorship", RequestGangWorship);
		L.RegFunction("RequestGangWorshipResponse", RequestGangWorshipResponse);
		L.RegFunction("RequestGetGangWorshipAward", RequestGetGangWorshipAward);
		L.RegFunction("RequestGetGangWorshipAwardResponse", RequestGetGangWorshipAwardResponse);
		L.RegFunction("RequestCheckCanGetWorshipAward", RequestCheckCanGetWorshipAward);
		L.RegFunction("RequestCheckCanGetWorshipAwardResponse", RequestCheckCanGetWorshipAwardResponse);
		L.RegFunction("RequestOpenGangChapter", RequestOpenGangChapter);
		L.RegFunction("RequestOpenGangChapterResponse", RequestOpenGangChapterResponse);
		L.RegFunction("RequestCloseGangChapter", RequestCloseGangChapter);
		L.RegFunction("RequestCloseGangChapterResponse", RequestCloseGangChapterResponse);
		L.RegFunction("RequestGetGangChapterInfo", RequestGetGangChapterInfo);
		L.RegFunction("RequestGetGangChapterInfoResponse", RequestGetGangChapterInfoResponse);
		L.RegFunction("RequestGetGangDungeonList", RequestGetGangDungeonList);
		L.RegFunction("RequestGetGangDungeonListResponse", RequestGetGangDungeonListResponse);
		L.RegFunction("GetOpenedChapterCount", GetOpenedChapterCount);
		L.RegFunction("RequestGetGangDungeonTrophyList", RequestGetGangDungeonTrophyList);
		L.RegFunction("RequestGetGangDungeonTrophyListResponse", RequestGetGangDungeonTrophyListResponse);
		L.RegFunction("RequestApplyGangDungeonTrophy", RequestApplyGangDungeonTrophy);
		L.RegFunction("RequestApplyGangDungeonTrophyResponse", RequestApplyGangDungeonTrophyResponse);
		L.RegFunction("RequestGangDungeonDamageRanklist", RequestGangDungeonDamageRanklist);
		L.RegFunction("RequestGangDungeonDamageRanklistResponse", RequestGangDungeonDamageRanklistResponse);
		L.RegFunction("RequestGangActivityCtrl", RequestGangActivityCtrl);
		L.RegFunction("RequestGangActivityCtrlResponse", RequestGangActivityCtrlResponse);
		L.RegFunction("GangDarkKnightScoreNtf", GangDarkKnightScoreNtf);
		L.RegFunction("GangActivityNtf", GangActivityNtf);
		L.RegFunction("RequestInvitePlayerJoin", RequestInvitePlayerJoin);
		L.RegFunction("RequestInvitePlayerJoinResponse", RequestInvitePlayerJoinResponse);
		// Constants are stored as Lua numbers, hence the double casts. These three values are
		// literals in this table, not values read from GangInfo at run time.
		L.RegConstant("MaxShowHeroCount", (double)3);
		L.RegConstant("MaxOpenDungeonCount", (double)2);
		L.RegConstant("GangDungeonBeginningChapterId", (double)7);
		// RegVar pairs a getter with a setter: reading GangInfo.CurrentGangExploitRanklistPage in
		// Lua calls get_, assigning it calls set_, and both act on the same static member of
		// GangInfo.
		L.RegVar("CurrentGangExploitRanklistPage", get_CurrentGangExploitRanklistPage, set_CurrentGangExploitRanklistPage);
		L.RegVar("GangId", get_GangId, set_GangId);
		L.RegVar("GangTitle", get_GangTitle, set_GangTitle);
		L.RegVar("GangDonateCountDown", get_GangDonateCountDown, set_GangDonateCountDown);
		L.RegVar("GangDonateStatus", get_GangDonateStatus, set_GangDonateStatus);
		L.RegVar("GangTechUpgradeCountDown", get_GangTechUpgradeCountDown, set_GangTechUpgradeCountDown);
		L.RegVar("GangTotalExploit", get_GangTotalExploit, set_GangTotalExploit);
		L.RegVar("GangPersonalExploit", get_GangPersonalExploit, set_GangPersonalExploit);
		L.RegVar("CanGetWorshipAward", get_CanGetWorshipAward, set_CanGetWorshipAward);
		L.RegVar("BeWorshippedCount", get_BeWorshippedCount, set_BeWorshippedCount);
		L.RegVar("RemainWorshipCount", get_RemainWorshipCount, set_RemainWorshipCount);
		L.RegVar("GangMemberCount", get_GangMemberCount, set_GangMemberCount);
		L.RegVar("OpenedChapters", get_OpenedChapters, set_OpenedChapters);
		L.RegVar("LatestChapterId", get_LatestChapterId, set_LatestChapterId);
		L.RegVar("CurrentFightPlayer", get_CurrentFightPlayer, set_CurrentFightPlayer);
		L.RegVar("LatestDungeonId", get_LatestDungeonId, set_LatestDungeonId);
		L.RegVar("DarkKnightPersonalScore", get_DarkKnightPersonalScore, set_DarkKnightPersonalScore);
		L.RegVar("DarkKnightGangScore", get_DarkKnightGangScore, set_DarkKnightGangScore);
		L.RegVar("NextDailyRanklistRefreshTime", get_NextDailyRanklistRefreshTime, set_NextDailyRanklistRefreshTime);
		L.RegVar("NextWeeklyRanklistRefreshTime", get_NextWeeklyRanklistRefreshTime, set_NextWeeklyRanklistRefreshTime);
		L.RegVar("WorshipTargetOpenId", get_WorshipTargetOpenId, set_WorshipTargetOpenId);
		L.RegVar("LastWorshipType", get_LastWorshipType, set_LastWorshipType);
		L.RegVar("CheckExploitRanklistType", get_CheckExploitRanklistType, set_CheckExploitRanklistType);
		L.RegVar("CardShowInfo", get_CardShowInfo, set_CardShowInfo);
		// From here the variables hold objects and lists rather than numbers or strings; their
		// getters push through ToLua.PushObject instead of the numeric push calls.
		L.RegVar("MyGang", get_MyGang, set_MyGang);
		L.RegVar("TargetGang", get_TargetGang, set_TargetGang);
		L.RegVar("GangBriefInfos", get_GangBriefInfos, set_GangBriefInfos);
		L.RegVar("GangSearchedBriefInfos", get_GangSearchedBriefInfos, set_GangSearchedBriefInfos);
		L.RegVar("GangApplicants", get_GangApplicants, set_GangApplicants);
		L.RegVar("GangMembers", get_GangMembers, set_GangMembers);
		L.RegVar("TargetGangMembers", get_TargetGangMembers, set_TargetGangMembers);
		L.RegVar("GangTechInfoList", get_GangTechInfoList, set_GangTechInfoList);
		L.RegVar("GangMallCommodityInfoList", get_GangMallCommodityInfoList, set_GangMallCommodityInfoList);
		L.RegVar("GangMemberRankExploitList", get_GangMemberRankExploitList, set_GangMemberRankExploitList);
		L.RegVar("GangDungeonChapterList", get_GangDungeonChapterList, set_GangDungeonChapterList);
		L.RegVar("CurrentDungeonMonsterInfo", get_CurrentDungeonMonsterInfo, set_CurrentDungeonMonsterInfo);
		L.RegVar("GangDungeonTrophyList", get_GangDungeonTrophyList, set_GangDungeonTrophyList);
		L.RegVar("CurrentApplyTrophyId", get_CurrentApplyTrophyId, set_CurrentApplyTrophyId);
		L.RegVar("CurrentDungeonDamageInfo", get_CurrentDungeonDamageInfo, set_CurrentDungeonDamageInfo);
		L.RegVar("GangActivities", get_GangActivities, set_GangActivities);
		L.RegVar("IsSearchOtherGang", get_IsSearchOtherGang, set_IsSearchOtherGang);
		// Delegate variables: a script can assign a Lua function, which the matching setter wraps
		// as a C# delegate before storing it in GangInfo.
		L.RegVar("PackRefreshDelegate", get_PackRefreshDelegate, set_PackRefreshDelegate);
		L.RegVar("PackSearchDelegate", get_PackSearchDelegate, set_PackSearchDelegate);
		L.RegVar("PackRefreshOtherGangDelegate", get_PackRefreshOtherGangDelegate, set_PackRefreshOtherGangDelegate);
		L.RegVar("PackSearchOtherGangDelegate", get_PackSearchOtherGangDelegate, set_PackSearchOtherGangDelegate);
		L.RegVar("CheckMyGangDetailDelegate", get_CheckMyGangDetailDelegate, set_CheckMyGangDetailDelegate);
		L.RegVar("CreateGangDelegate", get_CreateGangDelegate, set_CreateGangDelegate);
		L.RegVar("CheckMyGangApplyListDelegate", get_CheckMyGangApplyListDelegate, set_CheckMyGangApplyListDelegate);
		L.RegVar("RefreshNewApplicantsDelegate", get_RefreshNewApplicantsDelegate, set_RefreshNewApplicantsDelegate);
		L.RegVar("CheckMyGangMemberListDelegate", get_CheckMyGangMemberListDelegate, set_CheckMyGangMemberListDelegate);
		L.RegVar("CheckOtherGangMemberListDelegate", get_CheckOtherGangMemberListDelegate, set_CheckOtherGangMemberListDelegate);
		L.RegVar("ApplyGangDelegate", get_ApplyGangDelegate, set_ApplyGangDelegate);
		L.RegVar("JoinGangDelegate", get_JoinGangDelegate, set_JoinGangDelegate);
		L.RegVar("KickMemberDelegate", get_KickMemberDelegate, set_KickMemberDelegate);
		L.RegVar("ReceiveApplicantDelegate", get_ReceiveApplicantDelegate, set_ReceiveApplicantDelegate);
		L.RegVar("RefuseApplicantDelegate", get_RefuseApplicantDelegate, set_RefuseApplicantDelegate);
		L.RegVar("QuitGangDelegate", get_QuitGangDelegate, set_QuitGangDelegate);
		L.RegVar("ChangeSettingDelegate", get_ChangeSettingDelegate, set_ChangeSettingDelegate);
		L.RegVar("GangDemiseDelegate", get_GangDemiseDelegate, set_GangDemiseDelegate);
		L.RegVar("ReplaceGangLeaderDelegate", get_ReplaceGangLeaderDelegate, set_ReplaceGangLeaderDelegate);
		L.RegVar("PromotionDelegate", get_PromotionDelegate, set_PromotionDelegate);
		L.RegVar("DemotionDelegate", get_DemotionDelegate, set_DemotionDelegate);
		L.RegVar("CheckShowHeroDelegate", get_CheckShowHeroDelegate, set_CheckShowHeroDelegate);
		L.RegVar("CheckGangAllTechDelegate", get_CheckGangAllTechDelegate, set_CheckGangAllTechDelegate);
		L.RegVar("CheckGangSingleTechDelegate", get_CheckGangSingleTechDelegate, set_CheckGangSingleTechDelegate);
		L.RegVar("UpgradeGangTechDelegate", get_UpgradeGangTechDelegate, set_UpgradeGangTechDelegate);
		L.RegVar("DonateGangTechDelegate", get_DonateGangTechDelegate, set_DonateGangTechDelegate);
		L.RegVar("CheckGangMallDelegate", get_CheckGangMallDelegate, set_CheckGangMallDelegate);
		L.RegVar("BuyGangMallCommodityDelegate", get_BuyGangMallCommodityDelegate, set_BuyGangMallCommodityDelegate);
		L.RegVar("StockGangMallCommodityDelegate", get_StockGangMallCommodityDelegate, set_StockGangMallCommodityDelegate);
		L.RegVar("CheckGangExploitRanklistDelegate", get_CheckGangExploitRanklistDelegate, set_CheckGangExploitRanklistDelegate);
		L.RegVar("GangWorshipDelegate", get_GangWorshipDelegate, set_GangWorshipDelegate);
		L.RegVar("GetGangWorshipRewardDelegate", get_GetGangWorshipRewardDelegate, set_GetGangWorshipRewardDelegate);
		L.RegVar("CheckCanGetGangWorshipReward", get_CheckCanGetGangWorshipReward, set_CheckCanGetGangWorshipReward);
		L.RegVar("CheckGangDungeonChapterListDelegate", get_CheckGangDungeonChapterListDelegate, set_CheckGangDungeonChapterListDelegate);
		L.RegVar("CheckGangDungeonDetailDelegate", get_CheckGangDungeonDetailDelegate, set_CheckGangDungeonDetailDelegate);
		L.RegVar("OpenGangDungeonChapterDelegate", get_OpenGangDungeonChapterDelegate, set_OpenGangDungeonChapterDelegate);
		L.RegVar("CloseGangDungeonChapterDelegate", get_CloseGangDungeonChapterDelegate, set_CloseGangDungeonChapterDelegate);
		L.RegVar("CheckGangDungeonTrophyListDelegate", get_CheckGangDungeonTrophyListDelegate, set_CheckGangDungeonTrophyListDelegate);
		L.RegVar("ApplyGangDungeonTrophyDelegate", get_ApplyGangDungeonTrophyDelegate, set_ApplyGangDungeonTrophyDelegate);
		L.RegVar("CheckGangDungeonDamageRanklistTypeOneDelegate", get_CheckGangDungeonDamageRanklistTypeOneDelegate, set_CheckGangDungeonDamageRanklistTypeOneDelegate);
		L.RegVar("CheckGangDungeonDamageRanklistTypeTwoDelegate", get_CheckGangDungeonDamageRanklistTypeTwoDelegate, set_CheckGangDungeonDamageRanklistTypeTwoDelegate);
		L.RegVar("CheckGangDungeonDamageRanklistTypeThreeDelegate", get_CheckGangDungeonDamageRanklistTypeThreeDelegate, set_CheckGangDungeonDamageRanklistTypeThreeDelegate);
		// MaxRankCount is an int variable registered among the delegates; its accessors use
		// lua_pushinteger and an int cast, not the delegate path.
		L.RegVar("MaxRankCount", get_MaxRankCount, set_MaxRankCount);
		L.RegVar("RefreshBtnGangHelp", get_RefreshBtnGangHelp, set_RefreshBtnGangHelp);
		// Closes the GangInfo table; any new registration must go above this line to land in that
		// table.
		L.EndStaticLibs();
	}

	/// <summary>
	/// Lua entry GangInfo.RequestGangList(key, append). Like every function callback here it
	/// follows the lua_CFunction contract: read arguments from stack slots starting at 1 and return
	/// the number of results pushed. The attribute lets AOT builds such as IL2CPP hand this static
	/// method to native Lua as a function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangList(IntPtr L)
	{
		// Argument checks can throw; the try keeps those exceptions inside C# so the catch can
		// convert them.
		try
		{
			// Demands exactly two arguments, so GangInfo.RequestGangList('abc') without the flag
			// raises a Lua error here instead of defaulting append.
			ToLua.CheckArgsCount(L, 2);
			string key = ToLua.CheckString(L, 1);
			// luaL_checkboolean accepts only a real Lua boolean at slot 2, so nil or 0 for append
			// is rejected rather than read as false.
			bool append = LuaDLL.luaL_checkboolean(L, 2);
			// Both arguments are checked before this call, so a malformed call never reaches
			// GangInfo.
			GangInfo.RequestGangList(key, append);
			// Zero results: in Lua the call evaluates to nothing.
			return 0;
		}
		catch (Exception e)
		{
			// Converts the C# exception into a Lua error that surfaces in the calling script with
			// its message, instead of letting a managed exception unwind through native Lua
			// frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Hands a list reply to GangInfo. Every Response and Ntf callback in this class has this
	/// shape: exactly two arguments, a CSMsgResult at slot 1 and a PkgCS.CSPKG at slot 2, and no
	/// result pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangListResponse(IntPtr L)
	{
		try
		{
			// Both objects are required; a script holding only the package still has to pass the
			// result first, and any count other than two fails here.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error when slot 1 is not a CSMsgResult; the cast only
			// restates the checked type.
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			// The slots are checked in order, so passing the package first fails on slot 1 before
			// slot 2 is examined.
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			// Runs only after both slots pass their type checks.
			GangInfo.RequestGangListResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua entry for creating a gang from a name string and an icon number, both required and in
	/// that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestCreateGang(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The name is forwarded as is; this callback applies no length or content check of its
			// own.
			string gangName = ToLua.CheckString(L, 1);
			// luaL_checknumber returns a double and the uint cast truncates toward zero, so an
			// icon of 12.9 reaches GangInfo as 12; negative or too large values have no defined
			// uint result under C#'s default unchecked conversion.
			uint icon = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.RequestCreateGang(gangName, icon);
			return 0;
		}
		catch (Exception e)
		{
			// Errors from either check, or from inside GangInfo.RequestCreateGang, come out here
			// as a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply counterpart of RequestCreateGang; takes the result and package objects a script
	/// received.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestCreateGangResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestCreateGangResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a single gang id as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestApplyGang(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// A Lua number is a double, which holds every uint value exactly, so an id up to
			// 4294967295 arrives unchanged once it is a whole number.
			uint id = (uint)LuaDLL.luaL_checknumber(L, 1);
			GangInfo.RequestApplyGang(id);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply counterpart of RequestApplyGang, with the usual result-then-package argument order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestApplyGangResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestApplyGangResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Ntf callbacks take the same two objects as the Response ones; scripts pass a notice's result
	/// and package through unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GangSearchNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.GangSearchNtf(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two-object contract as GangSearchNtf, routed to GangInfo.GangApplistNtf.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GangApplistNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.GangApplistNtf(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Overloaded entry: GangInfo.RequestMyGangBriefInfo() and
	/// GangInfo.RequestMyGangBriefInfo(callback) both land here, and the argument count chooses the
	/// C# overload.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestMyGangBriefInfo(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count, because a C function's stack holds only its
			// arguments when it starts.
			int count = LuaDLL.lua_gettop(L);

			// No arguments: the parameterless overload runs and nothing else is read from the
			// stack.
			if (count == 0)
			{
				GangInfo.RequestMyGangBriefInfo();
				return 0;
			}
			else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(Action)))
			{
				// One argument that TypeChecker accepts as an Action reaches here; it may be a Lua
				// function or an Action that already exists as a C# object.
				Action action = null;
				// The raw Lua type decides how to build the delegate: a Lua function must be
				// wrapped, while a C# Action userdata can be taken as is.
				LuaTypes funcType = LuaDLL.lua_type(L, 1);

				if (funcType != LuaTypes.LUA_TFUNCTION)
				{
					// Not a Lua function, so this is the C# Action object TypeChecker accepted;
					// ToObject fetches it without a second type check.
					action = (Action)ToLua.ToObject(L, 1);
				}
				else
				{
					// The Lua function is held as a LuaFunction reference before wrapping.
					LuaFunction func = ToLua.ToLuaFunction(L, 1);
					// DelegateFactory builds an Action that calls the Lua function when invoked;
					// the as cast gives null only if the factory returned another delegate type.
					action = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
				}

				// The delegate is passed, not the LuaFunction, so the C# overload is typed on a
				// plain Action.
				GangInfo.RequestMyGangBriefInfo(action);
				return 0;
			}
			// Any other shape, e.g. two arguments or a single number, ends with a Lua error naming
			// the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GangInfo.RequestMyGangBriefInfo");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the target gang's id, unlike RequestMyGangBriefInfo, which needs no id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestTargetGangBriefInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Same double-to-uint narrowing as the other ids: 250.0 arrives as 250, and a
			// fractional part is dropped.
			uint targetId = (uint)LuaDLL.luaL_checknumber(L, 1);
			GangInfo.RequestTargetGangBriefInfo(targetId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lets a script pass a CSGangBriefInfoRes straight into GangInfo without a CSMsgResult, unlike
	/// the Response callbacks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMyGangInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The local is named e like the catch variable; they live in separate scopes, so they
			// do not clash.
			PkgCS.CSGangBriefInfoRes e = (PkgCS.CSGangBriefInfoRes)ToLua.CheckObject(L, 1, typeof(PkgCS.CSGangBriefInfoRes));
			GangInfo.SetMyGangInfo(e);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument check as SetMyGangInfo; only the GangInfo method that receives the object
	/// differs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetGangInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PkgCS.CSGangBriefInfoRes e = (PkgCS.CSGangBriefInfoRes)ToLua.CheckObject(L, 1, typeof(PkgCS.CSGangBriefInfoRes));
			GangInfo.SetTargetGangInfo(e);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply path for the brief-info request, with the standard result and package pair.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangBriefInfoResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGangBriefInfoResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply path for RequestTargetGangBriefInfo; kept as its own entry so a script can route the
	/// two replies separately.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestTargetGangBriefInfoResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestTargetGangBriefInfoResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Parameterless request; CheckArgsCount(L, 0) makes even a stray argument an error, e.g.
	/// GangInfo.RequestCheckGangDonate(1) fails.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestCheckGangDonate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GangInfo.RequestCheckGangDonate();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the donate check; result at slot 1, package at slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestCheckGangDonateResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestCheckGangDonateResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a gang id and a GangInformation object; the object must be a ToLua-wrapped
	/// GangInformation to pass CheckObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestModifyGangConfig(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			uint gangId = (uint)LuaDLL.luaL_checknumber(L, 1);
			// The id and the object are checked independently; this callback does not compare the
			// id with anything inside the object.
			GangInformation gangInfo = (GangInformation)ToLua.CheckObject(L, 2, typeof(GangInformation));
			GangInfo.RequestModifyGangConfig(gangId, gangInfo);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the config change, in the standard two-object form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestModifyGangConfigResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestModifyGangConfigResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Parameterless request for the applicant list; any argument makes CheckArgsCount fail.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangApplyList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GangInfo.RequestGangApplyList();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply for the applicant list, forwarded as a result and package pair.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangApplyListResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGangApplyListResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts one applicant, identified by an openId string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestAccpetApply(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckString requires slot 1 to be usable as a string; anything else raises a Lua
			// error before GangInfo is called.
			string openId = ToLua.CheckString(L, 1);
			GangInfo.RequestAccpetApply(openId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to accepting an applicant.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestAccpetApplyResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestAccpetApplyResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Refuses one applicant by openId; same argument contract as RequestAccpetApply.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestRefuseApply(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string openId = ToLua.CheckString(L, 1);
			GangInfo.RequestRefuseApply(openId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to refusing an applicant.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestRefuseApplyResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestRefuseApplyResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a gang id; its reply comes back through RequestMyGangMemberListResponse, and
	/// GangMemberListNtf carries the same two objects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangMemberList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			uint gangId = (uint)LuaDLL.luaL_checknumber(L, 1);
			GangInfo.RequestGangMemberList(gangId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The registered name says MyGang although the request callback takes any gang id; scripts
	/// must use this name as registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestMyGangMemberListResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestMyGangMemberListResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Notice form of the member list, same two-object contract.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GangMemberListNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.GangMemberListNtf(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Parameterless quit request; extra arguments are rejected.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestQuitGang(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GangInfo.RequestQuitGang();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to quitting, with result then package.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestQuitGangResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestQuitGangResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the new notice text as one string, forwarded unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestSetGangNotice(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string notice = ToLua.CheckString(L, 1);
			GangInfo.RequestSetGangNotice(notice);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to setting the notice.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestSetGangNoticeResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestSetGangNoticeResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Parameterless dismiss request; the count check rejects any argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestDismissGang(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GangInfo.RequestDismissGang();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the dismiss request under its shorter registered name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestDismissResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestDismissResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a title and a content string in that order; swapping them raises no error, since both
	/// slots accept strings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestSendMail(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string title = ToLua.CheckString(L, 1);
			string content = ToLua.CheckString(L, 2);
			GangInfo.RequestSendMail(title, content);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to sending mail.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestSendMailResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestSendMailResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Notice about the player's gang state, passed through as result and package.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayerGangInfoNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.PlayerGangInfoNtf(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Notice for a leader handover, same two-object contract.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GangDemiseNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.GangDemiseNtf(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Notice for a new application, same two-object contract.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GangApplyNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.GangApplyNtf(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Kicks one member identified by openId; the only check is that slot 1 is a string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestKickGangMember(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string openId = ToLua.CheckString(L, 1);
			GangInfo.RequestKickGangMember(openId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the kick request.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestKickGangMemberResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestKickGangMemberResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Hands leadership to the member with the given openId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestDemiseGangLeader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string openId = ToLua.CheckString(L, 1);
			GangInfo.RequestDemiseGangLeader(openId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the leadership handover request.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestDemiseGangLeaderResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestDemiseGangLeaderResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the openId of the member named in the request; same one-string contract as the other
	/// member actions.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestReplaceGangLeader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string openId = ToLua.CheckString(L, 1);
			GangInfo.RequestReplaceGangLeader(openId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to RequestReplaceGangLeader.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestReplaceGangLeaderResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestReplaceGangLeaderResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Promotes the member with the given openId; the rank change itself is decided inside
	/// GangInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestPromotion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string openId = ToLua.CheckString(L, 1);
			GangInfo.RequestPromotion(openId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the promotion request.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestPromotionResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestPromotionResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Demotes the member with the given openId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestDemotion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string openId = ToLua.CheckString(L, 1);
			GangInfo.RequestDemotion(openId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the demotion request.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestDemotionResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestDemotionResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Asks for one member's shown heroes, keyed by the OpenID string in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangMemberShowHero(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string OpenID = ToLua.CheckString(L, 1);
			GangInfo.RequestGangMemberShowHero(OpenID);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply for a member's shown heroes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangMemberShowHeroResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGangMemberShowHeroResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an array of hero ids. The array length is not compared with the MaxShowHeroCount
	/// constant here; any count ToLua can convert is forwarded.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestSetShowHero(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckNumberArray<ulong> converts a Lua array into ulong[]; as each value passes
			// through a double, ids above 2^53 (9007199254740992) cannot arrive exactly.
			ulong[] heroIds = ToLua.CheckNumberArray<ulong>(L, 1);
			GangInfo.RequestSetShowHero(heroIds);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to setting the shown heroes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestSetShowHeroResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestSetShowHeroResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the chat target's openId as one string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangChatTarget(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string targetOpenId = ToLua.CheckString(L, 1);
			GangInfo.RequestGangChatTarget(targetOpenId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the chat target request.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangChatTargetResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGangChatTargetResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Notice carrying tech data, same two-object contract.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GangSciTechNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.GangSciTechNtf(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Asks for one tech's status by uint id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangSingleTechStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// A tech id of 3.0 from Lua arrives as 3; a fractional id is truncated, not rounded.
			uint techId = (uint)LuaDLL.luaL_checknumber(L, 1);
			GangInfo.RequestGangSingleTechStatus(techId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Donation notice for techs, forwarded unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GangSciTechDonateNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.GangSciTechDonateNtf(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Upgrade notice for techs, forwarded unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GangSciTechUpgradeNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.GangSciTechUpgradeNtf(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the single-tech status request.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangSingleTechStatusResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGangSingleTechStatusResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an id and a member type; both are Lua numbers narrowed to C# types of different
	/// widths.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestCheckPlayerDonate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			uint id = (uint)LuaDLL.luaL_checknumber(L, 1);
			// The byte cast keeps 0 to 255, e.g. 2.0 becomes 2; values outside that range have no
			// defined byte result under unchecked conversion.
			byte membertype = (byte)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.RequestCheckPlayerDonate(id, membertype);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the player donate check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestCheckPlayerDonateResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestCheckPlayerDonateResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Asks to upgrade the tech with the given uint id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangSciTechUpgrade(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			uint techId = (uint)LuaDLL.luaL_checknumber(L, 1);
			GangInfo.RequestGangSciTechUpgrade(techId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the tech upgrade request.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangSciTechUpgradeResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGangSciTechUpgradeResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One of two callbacks that return a value: it pushes GangInfo's count and returns 1 so the
	/// Lua call yields that number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDevelopedTechCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			uint o = GangInfo.GetDevelopedTechCount();
			// lua_pushnumber widens the uint to a double, which holds every uint exactly, so a
			// count of 12 reads as 12 in Lua.
			LuaDLL.lua_pushnumber(L, o);
			// One result pushed, matching the single value on the stack.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Parameterless request; extra arguments fail the count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestClearGangDonateCountDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GangInfo.RequestClearGangDonateCountDown();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to clearing the donate countdown.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestClearGangDonateCountDownResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestClearGangDonateCountDownResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Parameterless request for the mall contents.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangMallInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GangInfo.RequestGangMallInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply carrying the mall contents.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangMallInfoResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGangMallInfoResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Buys num units of commodity id; both numbers are narrowed to uint independently, so 2.5
	/// units would arrive as 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestBuyGangCommodity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			uint id = (uint)LuaDLL.luaL_checknumber(L, 1);
			uint num = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.RequestBuyGangCommodity(id, num);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the purchase.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestBuyGangCommodityResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestBuyGangCommodityResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same id-and-count shape as the buy request, forwarded to the stock method instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestStockGangCommodity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			uint id = (uint)LuaDLL.luaL_checknumber(L, 1);
			uint num = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.RequestStockGangCommodity(id, num);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the stock request.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestStockGangCommodityResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestStockGangCommodityResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a page and a list type as ints; it forwards them only and does not write
	/// CurrentGangExploitRanklistPage itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangExploitRanklist(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The int cast truncates toward zero, so page 1.9 arrives as 1 and -0.5 as 0.
			int page = (int)LuaDLL.luaL_checknumber(L, 1);
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.RequestGangExploitRanklist(page, type);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the exploit rank list request.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangExploitRanklistResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGangExploitRanklistResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a target openId and a worship type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangWorship(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string targetOpenId = ToLua.CheckString(L, 1);
			// sbyte keeps -128 to 127; a type of 1.0 arrives as 1. The value is passed as a raw
			// sbyte here, not as the GANG_WORSHIP_TYPE used by LastWorshipType.
			sbyte type = (sbyte)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.RequestGangWorship(targetOpenId, type);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the worship request.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangWorshipResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGangWorshipResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Parameterless claim request for the worship award.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGetGangWorshipAward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GangInfo.RequestGetGangWorshipAward();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to claiming the worship award.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGetGangWorshipAwardResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGetGangWorshipAwardResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Parameterless check whether the award can be claimed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestCheckCanGetWorshipAward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GangInfo.RequestCheckCanGetWorshipAward();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to that check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestCheckCanGetWorshipAwardResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestCheckCanGetWorshipAwardResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Opens the chapter with the given uint id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestOpenGangChapter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			uint id = (uint)LuaDLL.luaL_checknumber(L, 1);
			GangInfo.RequestOpenGangChapter(id);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to opening a chapter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestOpenGangChapterResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestOpenGangChapterResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Closes the chapter with the given id; same one-number contract as opening.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestCloseGangChapter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			uint id = (uint)LuaDLL.luaL_checknumber(L, 1);
			GangInfo.RequestCloseGangChapter(id);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to closing a chapter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestCloseGangChapterResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestCloseGangChapterResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Asks for one chapter's details by id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGetGangChapterInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			uint id = (uint)LuaDLL.luaL_checknumber(L, 1);
			GangInfo.RequestGetGangChapterInfo(id);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply with the chapter details.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGetGangChapterInfoResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGetGangChapterInfoResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Parameterless request for the dungeon list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGetGangDungeonList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GangInfo.RequestGetGangDungeonList();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply with the dungeon list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGetGangDungeonListResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGetGangDungeonListResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes GangInfo's opened chapter count and returns 1, so scripts get a plain number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOpenedChapterCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int o = GangInfo.GetOpenedChapterCount();
			// The count is an int, so lua_pushinteger is used instead of lua_pushnumber.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Parameterless request for the trophy list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGetGangDungeonTrophyList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GangInfo.RequestGetGangDungeonTrophyList();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply with the trophy list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGetGangDungeonTrophyListResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGetGangDungeonTrophyListResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Applies for the trophy with the given uint id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestApplyGangDungeonTrophy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			uint trophyId = (uint)LuaDLL.luaL_checknumber(L, 1);
			GangInfo.RequestApplyGangDungeonTrophy(trophyId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the trophy application.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestApplyGangDungeonTrophyResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestApplyGangDungeonTrophyResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes three numbers, a chapter id, a rank type and a third byte flag, all required and in
	/// this order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangDungeonDamageRanklist(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			uint chapterId = (uint)LuaDLL.luaL_checknumber(L, 1);
			// Both byte arguments keep 0 to 255 after the cast; a rank type of 2.0 arrives as 2.
			byte rankType = (byte)LuaDLL.luaL_checknumber(L, 2);
			byte zeroable = (byte)LuaDLL.luaL_checknumber(L, 3);
			GangInfo.RequestGangDungeonDamageRanklist(chapterId, rankType, zeroable);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the damage rank list request.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangDungeonDamageRanklistResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGangDungeonDamageRanklistResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an activity id, an operation code and a parameter, narrowed to three different integer
	/// widths.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangActivityCtrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// ushort keeps 0 to 65535, so an activity id of 70000 is outside what this cast can
			// carry.
			ushort activityId = (ushort)LuaDLL.luaL_checknumber(L, 1);
			byte oper = (byte)LuaDLL.luaL_checknumber(L, 2);
			// The parameter travels as a double, so ulong values above 2^53 lose their low bits
			// before this cast.
			ulong param = (ulong)LuaDLL.luaL_checknumber(L, 3);
			GangInfo.RequestGangActivityCtrl(activityId, oper, param);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the activity control request.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGangActivityCtrlResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestGangActivityCtrlResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Score notice, forwarded in the standard two-object form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GangDarkKnightScoreNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.GangDarkKnightScoreNtf(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Activity notice, forwarded in the standard two-object form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GangActivityNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.GangActivityNtf(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one byte buffer and hands its raw bytes to GangInfo; the bytes are not split into
	/// separate ids here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestInvitePlayerJoin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckByteBuffer reads a Lua string as bytes, so embedded zero bytes survive; a
			// non-string argument raises a Lua error.
			byte[] idList = ToLua.CheckByteBuffer(L, 1);
			GangInfo.RequestInvitePlayerJoin(idList);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reply to the invite request.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestInvitePlayerJoinResponse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult result = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG pkg = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			GangInfo.RequestInvitePlayerJoinResponse(result, pkg);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters have no try block because they only read one static member and push it; each returns
	/// 1 for that single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentGangExploitRanklistPage(IntPtr L)
	{
		// The page is an int, so it is pushed as a Lua integer.
		LuaDLL.lua_pushinteger(L, GangInfo.CurrentGangExploitRanklistPage);
		return 1;
	}

	/// <summary>
	/// The uint id is pushed as a double, which holds it exactly, so comparisons in Lua match the
	/// stored id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangId(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.GangId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangTitle(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.GangTitle);
		return 1;
	}

	/// <summary>
	/// Whatever unit the countdown uses, it reaches Lua unchanged as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangDonateCountDown(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.GangDonateCountDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangDonateStatus(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.GangDonateStatus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangTechUpgradeCountDown(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.GangTechUpgradeCountDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangTotalExploit(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.GangTotalExploit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangPersonalExploit(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.GangPersonalExploit);
		return 1;
	}

	/// <summary>
	/// Pushed as a real Lua boolean, so scripts can test it directly with if.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanGetWorshipAward(IntPtr L)
	{
		LuaDLL.lua_pushboolean(L, GangInfo.CanGetWorshipAward);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BeWorshippedCount(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.BeWorshippedCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RemainWorshipCount(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.RemainWorshipCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangMemberCount(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.GangMemberCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OpenedChapters(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.OpenedChapters);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LatestChapterId(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.LatestChapterId);
		return 1;
	}

	/// <summary>
	/// Pushes the string held by GangInfo; the getter does no conversion or copying of its own.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentFightPlayer(IntPtr L)
	{
		LuaDLL.lua_pushstring(L, GangInfo.CurrentFightPlayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LatestDungeonId(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.LatestDungeonId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DarkKnightPersonalScore(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.DarkKnightPersonalScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DarkKnightGangScore(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.DarkKnightGangScore);
		return 1;
	}

	/// <summary>
	/// The refresh time is a uint and arrives in Lua as an exact number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NextDailyRanklistRefreshTime(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.NextDailyRanklistRefreshTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NextWeeklyRanklistRefreshTime(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.NextWeeklyRanklistRefreshTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WorshipTargetOpenId(IntPtr L)
	{
		LuaDLL.lua_pushstring(L, GangInfo.WorshipTargetOpenId);
		return 1;
	}

	/// <summary>
	/// ToLua.Push picks its overload from the static type, so the enum reaches Lua through ToLua's
	/// enum handling, not as a plain number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LastWorshipType(IntPtr L)
	{
		ToLua.Push(L, GangInfo.LastWorshipType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckExploitRanklistType(IntPtr L)
	{
		LuaDLL.lua_pushinteger(L, GangInfo.CheckExploitRanklistType);
		return 1;
	}

	/// <summary>
	/// Pushes the CSCardShowTowerInfo array through ToLua.Push; set_CardShowInfo takes the same
	/// element type back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CardShowInfo(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CardShowInfo);
		return 1;
	}

	/// <summary>
	/// PushObject wraps the GangInformation for Lua; reading the field again after set_MyGang
	/// returns whatever object the setter stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyGang(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.MyGang);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TargetGang(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.TargetGang);
		return 1;
	}

	/// <summary>
	/// The list is pushed as a ToLua object, so scripts use the List methods ToLua exposes rather
	/// than a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangBriefInfos(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.GangBriefInfos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangSearchedBriefInfos(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.GangSearchedBriefInfos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangApplicants(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.GangApplicants);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangMembers(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.GangMembers);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TargetGangMembers(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.TargetGangMembers);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangTechInfoList(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.GangTechInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangMallCommodityInfoList(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.GangMallCommodityInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangMemberRankExploitList(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.GangMemberRankExploitList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangDungeonChapterList(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.GangDungeonChapterList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentDungeonMonsterInfo(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.CurrentDungeonMonsterInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangDungeonTrophyList(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.GangDungeonTrophyList);
		return 1;
	}

	/// <summary>
	/// The trophy id is a uint and is pushed as a number like the other ids.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentApplyTrophyId(IntPtr L)
	{
		LuaDLL.lua_pushnumber(L, GangInfo.CurrentApplyTrophyId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentDungeonDamageInfo(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.CurrentDungeonDamageInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangActivities(IntPtr L)
	{
		ToLua.PushObject(L, GangInfo.GangActivities);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSearchOtherGang(IntPtr L)
	{
		LuaDLL.lua_pushboolean(L, GangInfo.IsSearchOtherGang);
		return 1;
	}

	/// <summary>
	/// Pushes the stored Action through ToLua.Push; if no delegate has been stored, the getter has
	/// nothing of its own to add.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PackRefreshDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.PackRefreshDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PackSearchDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.PackSearchDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PackRefreshOtherGangDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.PackRefreshOtherGangDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PackSearchOtherGangDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.PackSearchOtherGangDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckMyGangDetailDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckMyGangDetailDelegate);
		return 1;
	}

	/// <summary>
	/// This delegate is Action&lt;sbyte&gt;, unlike the plain Action getters around it, but the
	/// push call is the same.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CreateGangDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CreateGangDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckMyGangApplyListDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckMyGangApplyListDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RefreshNewApplicantsDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.RefreshNewApplicantsDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckMyGangMemberListDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckMyGangMemberListDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckOtherGangMemberListDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckOtherGangMemberListDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ApplyGangDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.ApplyGangDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JoinGangDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.JoinGangDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_KickMemberDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.KickMemberDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReceiveApplicantDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.ReceiveApplicantDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RefuseApplicantDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.RefuseApplicantDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_QuitGangDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.QuitGangDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChangeSettingDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.ChangeSettingDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangDemiseDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.GangDemiseDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReplaceGangLeaderDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.ReplaceGangLeaderDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PromotionDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.PromotionDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DemotionDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.DemotionDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckShowHeroDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckShowHeroDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckGangAllTechDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckGangAllTechDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckGangSingleTechDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckGangSingleTechDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UpgradeGangTechDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.UpgradeGangTechDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DonateGangTechDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.DonateGangTechDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckGangMallDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckGangMallDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BuyGangMallCommodityDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.BuyGangMallCommodityDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StockGangMallCommodityDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.StockGangMallCommodityDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckGangExploitRanklistDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckGangExploitRanklistDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangWorshipDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.GangWorshipDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetGangWorshipRewardDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.GetGangWorshipRewardDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckCanGetGangWorshipReward(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckCanGetGangWorshipReward);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckGangDungeonChapterListDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckGangDungeonChapterListDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckGangDungeonDetailDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckGangDungeonDetailDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OpenGangDungeonChapterDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.OpenGangDungeonChapterDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CloseGangDungeonChapterDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CloseGangDungeonChapterDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckGangDungeonTrophyListDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckGangDungeonTrophyListDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ApplyGangDungeonTrophyDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.ApplyGangDungeonTrophyDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckGangDungeonDamageRanklistTypeOneDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckGangDungeonDamageRanklistTypeOneDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckGangDungeonDamageRanklistTypeTwoDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckGangDungeonDamageRanklistTypeTwoDelegate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CheckGangDungeonDamageRanklistTypeThreeDelegate(IntPtr L)
	{
		ToLua.Push(L, GangInfo.CheckGangDungeonDamageRanklistTypeThreeDelegate);
		return 1;
	}

	/// <summary>
	/// The only int variable among the delegate members; pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxRankCount(IntPtr L)
	{
		LuaDLL.lua_pushinteger(L, GangInfo.MaxRankCount);
		return 1;
	}

	/// <summary>
	/// The last getter; like the others it returns 1 after a single push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RefreshBtnGangHelp(IntPtr L)
	{
		ToLua.Push(L, GangInfo.RefreshBtnGangHelp);
		return 1;
	}

	/// <summary>
	/// Setters read the new value from slot 2: ToLua calls them with the GangInfo table in slot 1
	/// and the assigned value in slot 2, so GangInfo.CurrentGangExploitRanklistPage = 3 arrives
	/// with 3 at slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentGangExploitRanklistPage(IntPtr L)
	{
		try
		{
			// The int cast truncates, so a page of 2.7 is stored as 2; a non-number raises a Lua
			// error before anything is written.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// A plain assignment: the previous value is replaced and nothing else in GangInfo is
			// touched by this callback.
			GangInfo.CurrentGangExploitRanklistPage = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Assigning GangInfo.GangId from Lua overwrites the static id that the C# side reads.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangId(IntPtr L)
	{
		try
		{
			// A fractional id such as 5.5 is stored as 5; negative numbers have no defined uint
			// result.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.GangId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangTitle(IntPtr L)
	{
		try
		{
			// Same uint narrowing as GangId; the value is written without any range check.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.GangTitle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangDonateCountDown(IntPtr L)
	{
		try
		{
			// A countdown set from Lua replaces the stored one directly, e.g. 30.9 is stored as
			// 30.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.GangDonateCountDown = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangDonateStatus(IntPtr L)
	{
		try
		{
			// Status is stored as a uint; a script must pass a number, since a boolean is rejected
			// by luaL_checknumber.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.GangDonateStatus = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangTechUpgradeCountDown(IntPtr L)
	{
		try
		{
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.GangTechUpgradeCountDown = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangTotalExploit(IntPtr L)
	{
		try
		{
			// Exploit totals are narrowed like the other uint fields.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.GangTotalExploit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangPersonalExploit(IntPtr L)
	{
		try
		{
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.GangPersonalExploit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CanGetWorshipAward(IntPtr L)
	{
		try
		{
			// Requires a real Lua boolean; nil or 0 is an error, not false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			GangInfo.CanGetWorshipAward = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BeWorshippedCount(IntPtr L)
	{
		try
		{
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.BeWorshippedCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RemainWorshipCount(IntPtr L)
	{
		try
		{
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.RemainWorshipCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangMemberCount(IntPtr L)
	{
		try
		{
			// Member count set from Lua is stored as is; nothing here recounts the member list.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.GangMemberCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OpenedChapters(IntPtr L)
	{
		try
		{
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.OpenedChapters = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LatestChapterId(IntPtr L)
	{
		try
		{
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.LatestChapterId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentFightPlayer(IntPtr L)
	{
		try
		{
			// Requires a string at slot 2; the stored value replaces the previous player name.
			string arg0 = ToLua.CheckString(L, 2);
			GangInfo.CurrentFightPlayer = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LatestDungeonId(IntPtr L)
	{
		try
		{
			// Dungeon id narrowed to uint like the chapter id above it.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.LatestDungeonId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DarkKnightPersonalScore(IntPtr L)
	{
		try
		{
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.DarkKnightPersonalScore = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DarkKnightGangScore(IntPtr L)
	{
		try
		{
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.DarkKnightGangScore = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NextDailyRanklistRefreshTime(IntPtr L)
	{
		try
		{
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.NextDailyRanklistRefreshTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NextWeeklyRanklistRefreshTime(IntPtr L)
	{
		try
		{
			// Refresh times use the same uint narrowing as the daily one.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.NextWeeklyRanklistRefreshTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_WorshipTargetOpenId(IntPtr L)
	{
		try
		{
			// The target openId is stored as given; no check against the member list happens here.
			string arg0 = ToLua.CheckString(L, 2);
			GangInfo.WorshipTargetOpenId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LastWorshipType(IntPtr L)
	{
		try
		{
			// The value must be something ToLua can check as a GANG_WORSHIP_TYPE; a failed check
			// raises a Lua error and leaves the old value in place.
			PkgCS.GANG_WORSHIP_TYPE arg0 = (PkgCS.GANG_WORSHIP_TYPE)ToLua.CheckObject(L, 2, typeof(PkgCS.GANG_WORSHIP_TYPE));
			GangInfo.LastWorshipType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckExploitRanklistType(IntPtr L)
	{
		try
		{
			// Stored as an int after truncation, e.g. 1.0 becomes 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.CheckExploitRanklistType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CardShowInfo(IntPtr L)
	{
		try
		{
			// CheckObjectArray converts slot 2 into a CSCardShowTowerInfo array; an element of
			// another type makes the whole assignment fail.
			PkgCS.CSCardShowTowerInfo[] arg0 = ToLua.CheckObjectArray<PkgCS.CSCardShowTowerInfo>(L, 2);
			GangInfo.CardShowInfo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MyGang(IntPtr L)
	{
		try
		{
			// Requires a GangInformation object; after this, get_MyGang returns the object stored
			// here.
			GangInformation arg0 = (GangInformation)ToLua.CheckObject(L, 2, typeof(GangInformation));
			GangInfo.MyGang = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetGang(IntPtr L)
	{
		try
		{
			GangInformation arg0 = (GangInformation)ToLua.CheckObject(L, 2, typeof(GangInformation));
			GangInfo.TargetGang = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangBriefInfos(IntPtr L)
	{
		try
		{
			// Replaces the whole list in one assignment; no merging with the previous list
			// happens.
			List<GangInformation> arg0 = (List<GangInformation>)ToLua.CheckObject(L, 2, typeof(List<GangInformation>));
			GangInfo.GangBriefInfos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangSearchedBriefInfos(IntPtr L)
	{
		try
		{
			List<GangInformation> arg0 = (List<GangInformation>)ToLua.CheckObject(L, 2, typeof(List<GangInformation>));
			GangInfo.GangSearchedBriefInfos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangApplicants(IntPtr L)
	{
		try
		{
			// Applicant list replaced wholesale, with the same List type check.
			List<GangApplicant> arg0 = (List<GangApplicant>)ToLua.CheckObject(L, 2, typeof(List<GangApplicant>));
			GangInfo.GangApplicants = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangMembers(IntPtr L)
	{
		try
		{
			// Member list replaced; TargetGangMembers below is a separate field with the same
			// type.
			List<GangMember> arg0 = (List<GangMember>)ToLua.CheckObject(L, 2, typeof(List<GangMember>));
			GangInfo.GangMembers = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetGangMembers(IntPtr L)
	{
		try
		{
			List<GangMember> arg0 = (List<GangMember>)ToLua.CheckObject(L, 2, typeof(List<GangMember>));
			GangInfo.TargetGangMembers = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangTechInfoList(IntPtr L)
	{
		try
		{
			List<GangTechInfo> arg0 = (List<GangTechInfo>)ToLua.CheckObject(L, 2, typeof(List<GangTechInfo>));
			GangInfo.GangTechInfoList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangMallCommodityInfoList(IntPtr L)
	{
		try
		{
			List<GangMallCommodityInfo> arg0 = (List<GangMallCommodityInfo>)ToLua.CheckObject(L, 2, typeof(List<GangMallCommodityInfo>));
			GangInfo.GangMallCommodityInfoList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangMemberRankExploitList(IntPtr L)
	{
		try
		{
			List<GangMemberRankExploit> arg0 = (List<GangMemberRankExploit>)ToLua.CheckObject(L, 2, typeof(List<GangMemberRankExploit>));
			GangInfo.GangMemberRankExploitList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangDungeonChapterList(IntPtr L)
	{
		try
		{
			List<GangDungeonChapter> arg0 = (List<GangDungeonChapter>)ToLua.CheckObject(L, 2, typeof(List<GangDungeonChapter>));
			GangInfo.GangDungeonChapterList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentDungeonMonsterInfo(IntPtr L)
	{
		try
		{
			// A single GangDungeonFightInfo, not a list, unlike most of the dungeon fields around
			// it.
			GangDungeonFightInfo arg0 = (GangDungeonFightInfo)ToLua.CheckObject(L, 2, typeof(GangDungeonFightInfo));
			GangInfo.CurrentDungeonMonsterInfo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangDungeonTrophyList(IntPtr L)
	{
		try
		{
			List<GangDungeonTrophyInfo> arg0 = (List<GangDungeonTrophyInfo>)ToLua.CheckObject(L, 2, typeof(List<GangDungeonTrophyInfo>));
			GangInfo.GangDungeonTrophyList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentApplyTrophyId(IntPtr L)
	{
		try
		{
			// Trophy id narrowed to uint like the other ids.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.CurrentApplyTrophyId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentDungeonDamageInfo(IntPtr L)
	{
		try
		{
			GangDungeonDamageInfo arg0 = (GangDungeonDamageInfo)ToLua.CheckObject(L, 2, typeof(GangDungeonDamageInfo));
			GangInfo.CurrentDungeonDamageInfo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangActivities(IntPtr L)
	{
		try
		{
			// The element type is PkgCS.GangActivity, so a list of another GangActivity type fails
			// the check.
			List<PkgCS.GangActivity> arg0 = (List<PkgCS.GangActivity>)ToLua.CheckObject(L, 2, typeof(List<PkgCS.GangActivity>));
			GangInfo.GangActivities = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsSearchOtherGang(IntPtr L)
	{
		try
		{
			// Boolean check as in set_CanGetWorshipAward; only true or false is accepted.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			GangInfo.IsSearchOtherGang = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Delegate setters share this flow: read the Lua type at slot 2, take a C# Action object as
	/// is, or wrap a Lua function through DelegateFactory, then store the result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PackRefreshDelegate(IntPtr L)
	{
		try
		{
			// Starts as null; one of the two branches always assigns it before the store.
			Action arg0 = null;
			// The type test decides between unwrapping a C# delegate and wrapping a Lua function.
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				// Any non-function value must be a C# Action object; something else, e.g. a
				// number, fails CheckObject with a Lua error.
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				// A Lua function is captured as a LuaFunction so the delegate can call back into
				// Lua later.
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// The built Action calls the Lua function on each invocation; the as cast yields
				// null only if the factory produced another delegate type.
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			// Assignment replaces any previous delegate; it does not add a second handler.
			GangInfo.PackRefreshDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PackSearchDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.PackSearchDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PackRefreshOtherGangDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.PackRefreshOtherGangDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PackSearchOtherGangDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.PackSearchOtherGangDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckMyGangDetailDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CheckMyGangDetailDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CreateGangDelegate(IntPtr L)
	{
		try
		{
			// This delegate takes one sbyte, so the Lua function is called with one number when
			// the delegate runs.
			Action<sbyte> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				// A C# delegate passed here must be exactly Action<sbyte>; a plain Action fails
				// the check.
				arg0 = (Action<sbyte>)ToLua.CheckObject(L, 2, typeof(Action<sbyte>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action<sbyte>), func) as Action<sbyte>;
			}
			GangInfo.CreateGangDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckMyGangApplyListDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CheckMyGangApplyListDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RefreshNewApplicantsDelegate(IntPtr L)
	{
		try
		{
			// Action<bool>: the wrapped Lua function receives one boolean per invocation.
			Action<bool> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action<bool>)ToLua.CheckObject(L, 2, typeof(Action<bool>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action<bool>), func) as Action<bool>;
			}
			GangInfo.RefreshNewApplicantsDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckMyGangMemberListDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CheckMyGangMemberListDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckOtherGangMemberListDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CheckOtherGangMemberListDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ApplyGangDelegate(IntPtr L)
	{
		try
		{
			// Action<uint, bool>: the Lua function receives a number and a boolean, in that order.
			Action<uint, bool> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action<uint, bool>)ToLua.CheckObject(L, 2, typeof(Action<uint, bool>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action<uint, bool>), func) as Action<uint, bool>;
			}
			GangInfo.ApplyGangDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_JoinGangDelegate(IntPtr L)
	{
		try
		{
			// Same Action<uint, bool> signature as ApplyGangDelegate.
			Action<uint, bool> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action<uint, bool>)ToLua.CheckObject(L, 2, typeof(Action<uint, bool>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action<uint, bool>), func) as Action<uint, bool>;
			}
			GangInfo.JoinGangDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_KickMemberDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.KickMemberDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ReceiveApplicantDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.ReceiveApplicantDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RefuseApplicantDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.RefuseApplicantDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_QuitGangDelegate(IntPtr L)
	{
		try
		{
			// Takes an sbyte like CreateGangDelegate; DelegateFactory must support Action<sbyte>
			// for the wrapping branch to succeed.
			Action<sbyte> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action<sbyte>)ToLua.CheckObject(L, 2, typeof(Action<sbyte>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action<sbyte>), func) as Action<sbyte>;
			}
			GangInfo.QuitGangDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ChangeSettingDelegate(IntPtr L)
	{
		try
		{
			// Also Action<sbyte>, stored in a different GangInfo field.
			Action<sbyte> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action<sbyte>)ToLua.CheckObject(L, 2, typeof(Action<sbyte>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action<sbyte>), func) as Action<sbyte>;
			}
			GangInfo.ChangeSettingDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangDemiseDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.GangDemiseDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ReplaceGangLeaderDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.ReplaceGangLeaderDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PromotionDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.PromotionDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DemotionDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.DemotionDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckShowHeroDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CheckShowHeroDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckGangAllTechDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CheckGangAllTechDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckGangSingleTechDelegate(IntPtr L)
	{
		try
		{
			// Action<GangTechInfo>: the wrapped Lua function receives the GangTechInfo object as
			// its argument.
			Action<GangTechInfo> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action<GangTechInfo>)ToLua.CheckObject(L, 2, typeof(Action<GangTechInfo>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action<GangTechInfo>), func) as Action<GangTechInfo>;
			}
			GangInfo.CheckGangSingleTechDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UpgradeGangTechDelegate(IntPtr L)
	{
		try
		{
			// Same GangTechInfo signature as the single-tech delegate, stored separately.
			Action<GangTechInfo> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action<GangTechInfo>)ToLua.CheckObject(L, 2, typeof(Action<GangTechInfo>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action<GangTechInfo>), func) as Action<GangTechInfo>;
			}
			GangInfo.UpgradeGangTechDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DonateGangTechDelegate(IntPtr L)
	{
		try
		{
			// Three arguments, uint, sbyte and uint, passed to the Lua function in that order.
			Action<uint, sbyte, uint> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action<uint, sbyte, uint>)ToLua.CheckObject(L, 2, typeof(Action<uint, sbyte, uint>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action<uint, sbyte, uint>), func) as Action<uint, sbyte, uint>;
			}
			GangInfo.DonateGangTechDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckGangMallDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CheckGangMallDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BuyGangMallCommodityDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.BuyGangMallCommodityDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StockGangMallCommodityDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.StockGangMallCommodityDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckGangExploitRanklistDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CheckGangExploitRanklistDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangWorshipDelegate(IntPtr L)
	{
		try
		{
			// The delegate argument is the worship enum, the same type get_LastWorshipType pushes.
			Action<PkgCS.GANG_WORSHIP_TYPE> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action<PkgCS.GANG_WORSHIP_TYPE>)ToLua.CheckObject(L, 2, typeof(Action<PkgCS.GANG_WORSHIP_TYPE>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action<PkgCS.GANG_WORSHIP_TYPE>), func) as Action<PkgCS.GANG_WORSHIP_TYPE>;
			}
			GangInfo.GangWorshipDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GetGangWorshipRewardDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.GetGangWorshipRewardDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckCanGetGangWorshipReward(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CheckCanGetGangWorshipReward = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckGangDungeonChapterListDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CheckGangDungeonChapterListDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckGangDungeonDetailDelegate(IntPtr L)
	{
		try
		{
			// Action<uint>: the Lua function receives one numeric argument.
			Action<uint> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action<uint>)ToLua.CheckObject(L, 2, typeof(Action<uint>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action<uint>), func) as Action<uint>;
			}
			GangInfo.CheckGangDungeonDetailDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OpenGangDungeonChapterDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.OpenGangDungeonChapterDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CloseGangDungeonChapterDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CloseGangDungeonChapterDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckGangDungeonTrophyListDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CheckGangDungeonTrophyListDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ApplyGangDungeonTrophyDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.ApplyGangDungeonTrophyDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckGangDungeonDamageRanklistTypeOneDelegate(IntPtr L)
	{
		try
		{
			// The three rank list delegates use identical plain Action setters; only the GangInfo
			// field they write differs.
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CheckGangDungeonDamageRanklistTypeOneDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckGangDungeonDamageRanklistTypeTwoDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CheckGangDungeonDamageRanklistTypeTwoDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CheckGangDungeonDamageRanklistTypeThreeDelegate(IntPtr L)
	{
		try
		{
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			GangInfo.CheckGangDungeonDamageRanklistTypeThreeDelegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxRankCount(IntPtr L)
	{
		try
		{
			// Plain int setter among the delegates; 10.8 is stored as 10.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			GangInfo.MaxRankCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RefreshBtnGangHelp(IntPtr L)
	{
		try
		{
			// Last delegate setter, same two-branch flow as PackRefreshDelegate.
			Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (Action)ToLua.CheckObject(L, 2, typeof(Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Action), func) as Action;
			}
			// Replaces any earlier RefreshBtnGangHelp delegate with the new one.
			GangInfo.RefreshBtnGangHelp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
