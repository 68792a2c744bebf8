/*
 * Exposes PlayerGameInfo to Lua scripts through the ToLua binding layer: Register builds one Lua
 * class whose functions, constants and fields each map to a static callback in this class. Every
 * callback receives the raw Lua state, reads its arguments from the Lua stack, calls or reads the
 * matching C# member, pushes any result and returns how many values it pushed. For instance
 * members, stack slot 1 holds the PlayerGameInfo receiver, which a colon call such as
 * info:GetCardLevelLimit() supplies. Exceptions inside the try-wrapped callbacks are turned into
 * Lua errors by toluaL_exception. Register must run on a LuaState before any script touches the
 * class.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using PkgCS;

/// <summary>
/// Holds no state of its own; every member is static and the callbacks act only on the objects
/// found on the Lua stack.
/// </summary>
public class PlayerGameInfoWrap
{
	/// <summary>
	/// Fills the Lua class table for PlayerGameInfo. Each RegFunction, RegConstant and RegVar
	/// between BeginClass and EndClass attaches to that one table, so a new binding has to be added
	/// inside this bracket, next to a matching static callback below.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming Singleton<PlayerGameInfo> as the base type links this class to that type's Lua
		// table. Members that are not found here are then looked up there. The null name keeps the
		// default Lua class name taken from the type.
		L.BeginClass(typeof(PlayerGameInfo), typeof(Assets.Scripts.Common.Singleton<PlayerGameInfo>), null);
		// Each RegFunction maps a Lua-visible name to one callback, and the names are spelled
		// exactly as the C# methods, including the lowercase ones such as getNoProfitCdTime. A Lua
		// script that uses different casing will not find the function.
		L.RegFunction("IsShowingTutorial", new LuaCSFunction(IsShowingTutorial));
		L.RegFunction("GetCardLevelLimit", new LuaCSFunction(GetCardLevelLimit));
		L.RegFunction("CheckCardLevelCanUpgrade", new LuaCSFunction(CheckCardLevelCanUpgrade));
		L.RegFunction("IsInNoProfitMode", new LuaCSFunction(IsInNoProfitMode));
		L.RegFunction("getNoProfitCdTime", new LuaCSFunction(getNoProfitCdTime));
		L.RegFunction("getActiveBanCdTime", new LuaCSFunction(getActiveBanCdTime));
		L.RegFunction("InitLoginInfo", new LuaCSFunction(InitLoginInfo));
		L.RegFunction("UpdatePlayerInfo", new LuaCSFunction(UpdatePlayerInfo));
		L.RegFunction("BoardCastAttrDataChanged", new LuaCSFunction(BoardCastAttrDataChanged));
		L.RegFunction("UpdateRaidsInfo", new LuaCSFunction(UpdateRaidsInfo));
		L.RegFunction("UpdateZeroProfitCdTime", new LuaCSFunction(UpdateZeroProfitCdTime));
		L.RegFunction("UpdateActiveBanCdTime", new LuaCSFunction(UpdateActiveBanCdTime));
		L.RegFunction("RequestGetAttrByKeyword", new LuaCSFunction(RequestGetAttrByKeyword));
		L.RegFunction("isSubscribeValid", new LuaCSFunction(isSubscribeValid));
		L.RegFunction("getSubscribeData", new LuaCSFunction(getSubscribeData));
		L.RegFunction("getSubscribeLeftDays", new LuaCSFunction(getSubscribeLeftDays));
		L.RegFunction("DefaultNicknameNtf", new LuaCSFunction(DefaultNicknameNtf));
		L.RegFunction("GetUsedBuyTimesByPriv", new LuaCSFunction(GetUsedBuyTimesByPriv));
		L.RegFunction("GetLeftBuyEquipTimesByPriv", new LuaCSFunction(GetLeftBuyEquipTimesByPriv));
		L.RegFunction("GetBuyTimesMaxByPriv", new LuaCSFunction(GetBuyTimesMaxByPriv));
		L.RegFunction("LoadOpenForUse", new LuaCSFunction(LoadOpenForUse));
		L.RegFunction("IsTowerOpenForUse", new LuaCSFunction(IsTowerOpenForUse));
		L.RegFunction("IsHeroOpenForUse", new LuaCSFunction(IsHeroOpenForUse));
		L.RegFunction("IsGameModeOpenForUse", new LuaCSFunction(IsGameModeOpenForUse));
		L.RegFunction("BuyEliteCardUsedCountForLevel", new LuaCSFunction(BuyEliteCardUsedCountForLevel));
		L.RegFunction("SetBanRankType", new LuaCSFunction(SetBanRankType));
		L.RegFunction("IsRankListBan", new LuaCSFunction(IsRankListBan));
		L.RegFunction("IsCompletedFreeTutorial", new LuaCSFunction(IsCompletedFreeTutorial));
		L.RegFunction("IsCompletedFlagId", new LuaCSFunction(IsCompletedFlagId));
		L.RegFunction("RequestLordInfo", new LuaCSFunction(RequestLordInfo));
		L.RegFunction("OnRequestLordInfoRes", new LuaCSFunction(OnRequestLordInfoRes));
		// "New" is the Lua constructor entry, and "__tostring" is the metamethod that Lua's
		// tostring() calls on an instance of this class.
		L.RegFunction("New", new LuaCSFunction(_CreatePlayerGameInfo));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		// These are read-only Lua numbers. They are registered as doubles because Lua numbers are
		// doubles, so a script compares them as plain numbers.
		L.RegConstant("MAX_LEVEL_FLAG", 256d);
		L.RegConstant("MAX_LEVEL_NUM", 2048d);
		L.RegConstant("MaxTutorialFlagId", 1000d);
		L.RegConstant("MaxTutorialId", 1000d);
		// RegVar pairs a getter with a setter. Reading info.onAttrDataChanged in Lua calls the
		// getter, and assigning to it calls the setter.
		L.RegVar("onAttrDataChanged", new LuaCSFunction(get_onAttrDataChanged), new LuaCSFunction(set_onAttrDataChanged));
		L.RegVar("DefeatMonsterLevel", new LuaCSFunction(get_DefeatMonsterLevel), new LuaCSFunction(set_DefeatMonsterLevel));
		L.RegVar("CurrentTutorialFlag", new LuaCSFunction(get_CurrentTutorialFlag), new LuaCSFunction(set_CurrentTutorialFlag));
		L.RegVar("CurrentTutorialId", new LuaCSFunction(get_CurrentTutorialId), new LuaCSFunction(set_CurrentTutorialId));
		L.RegVar("PreviousTutorialId", new LuaCSFunction(get_PreviousTutorialId), new LuaCSFunction(set_PreviousTutorialId));
		L.RegVar("CurrentRepeatableTutorialId", new LuaCSFunction(get_CurrentRepeatableTutorialId), new LuaCSFunction(set_CurrentRepeatableTutorialId));
		L.RegVar("PreviousRepeatableTutorialId", new LuaCSFunction(get_PreviousRepeatableTutorialId), new LuaCSFunction(set_PreviousRepeatableTutorialId));
		L.RegVar("PreviousFreeTutorialId", new LuaCSFunction(get_PreviousFreeTutorialId), new LuaCSFunction(set_PreviousFreeTutorialId));
		L.RegVar("TutorialFlags", new LuaCSFunction(get_TutorialFlags), new LuaCSFunction(set_TutorialFlags));
		L.RegVar("Nickname", new LuaCSFunction(get_Nickname), new LuaCSFunction(set_Nickname));
		L.RegVar("ChangedNameCount", new LuaCSFunction(get_ChangedNameCount), new LuaCSFunction(set_ChangedNameCount));
		L.RegVar("mIsNewUser", new LuaCSFunction(get_mIsNewUser), new LuaCSFunction(set_mIsNewUser));
		L.RegVar("TutorialCompleteFlag", new LuaCSFunction(get_TutorialCompleteFlag), new LuaCSFunction(set_TutorialCompleteFlag));
		L.RegVar("Level", new LuaCSFunction(get_Level), new LuaCSFunction(set_Level));
		L.RegVar("Exp", new LuaCSFunction(get_Exp), new LuaCSFunction(set_Exp));
		L.RegVar("ExpeditionCoin", new LuaCSFunction(get_ExpeditionCoin), new LuaCSFunction(set_ExpeditionCoin));
		L.RegVar("Money", new LuaCSFunction(get_Money), new LuaCSFunction(set_Money));
		L.RegVar("BuyCoinLimitCount", new LuaCSFunction(get_BuyCoinLimitCount), new LuaCSFunction(set_BuyCoinLimitCount));
		L.RegVar("Diamond", new LuaCSFunction(get_Diamond), new LuaCSFunction(set_Diamond));
		L.RegVar("Wood", new LuaCSFunction(get_Wood), new LuaCSFunction(set_Wood));
		L.RegVar("Iron", new LuaCSFunction(get_Iron), new LuaCSFunction(set_Iron));
		L.RegVar("Crystal", new LuaCSFunction(get_Crystal), new LuaCSFunction(set_Crystal));
		L.RegVar("WoodStore", new LuaCSFunction(get_WoodStore), new LuaCSFunction(set_WoodStore));
		L.RegVar("IronStore", new LuaCSFunction(get_IronStore), new LuaCSFunction(set_IronStore));
		L.RegVar("CrystalStore", new LuaCSFunction(get_CrystalStore), new LuaCSFunction(set_CrystalStore));
		L.RegVar("Food", new LuaCSFunction(get_Food), new LuaCSFunction(set_Food));
		L.RegVar("VipExp", new LuaCSFunction(get_VipExp), new LuaCSFunction(set_VipExp));
		L.RegVar("EnableResPopMsg", new LuaCSFunction(get_EnableResPopMsg), new LuaCSFunction(set_EnableResPopMsg));
		L.RegVar("iUsedDiamondSum", new LuaCSFunction(get_iUsedDiamondSum), new LuaCSFunction(set_iUsedDiamondSum));
		L.RegVar("stSubscribe", new LuaCSFunction(get_stSubscribe), new LuaCSFunction(set_stSubscribe));
		L.RegVar("EndlessNum", new LuaCSFunction(get_EndlessNum), new LuaCSFunction(set_EndlessNum));
		L.RegVar("EndlessTicketBuyTimes", new LuaCSFunction(get_EndlessTicketBuyTimes), new LuaCSFunction(set_EndlessTicketBuyTimes));
		L.RegVar("EndlessRecord", new LuaCSFunction(get_EndlessRecord), new LuaCSFunction(set_EndlessRecord));
		L.RegVar("Heart", new LuaCSFunction(get_Heart), new LuaCSFunction(set_Heart));
		L.RegVar("mFriendInviteData", new LuaCSFunction(get_mFriendInviteData), new LuaCSFunction(set_mFriendInviteData));
		L.RegVar("invitorOpenid", new LuaCSFunction(get_invitorOpenid), new LuaCSFunction(set_invitorOpenid));
		L.RegVar("Raids", new LuaCSFunction(get_Raids), new LuaCSFunction(set_Raids));
		L.RegVar("RecoverFromNoProfitTime", new LuaCSFunction(get_RecoverFromNoProfitTime), new LuaCSFunction(set_RecoverFromNoProfitTime));
		L.RegVar("isNoProfitMode", new LuaCSFunction(get_isNoProfitMode), new LuaCSFunction(set_isNoProfitMode));
		L.RegVar("stPlayerLvlUp", new LuaCSFunction(get_stPlayerLvlUp), new LuaCSFunction(set_stPlayerLvlUp));
		L.RegVar("isLevelInited", new LuaCSFunction(get_isLevelInited), new LuaCSFunction(set_isLevelInited));
		L.RegVar("mRecoverBanTime", new LuaCSFunction(get_mRecoverBanTime), new LuaCSFunction(set_mRecoverBanTime));
		L.RegVar("VipLv", new LuaCSFunction(get_VipLv), new LuaCSFunction(set_VipLv));
		// A null setter makes LevelUpExp read-only from Lua. PlayerLevelUpInfo, AwardSubscribes
		// and BuyEndlessCardUsedCountTotal are registered the same way, so Lua can read them but
		// never assign them.
		L.RegVar("LevelUpExp", new LuaCSFunction(get_LevelUpExp), null);
		L.RegVar("HideStageRecord", new LuaCSFunction(get_HideStageRecord), new LuaCSFunction(set_HideStageRecord));
		L.RegVar("IsJustPassDiamondLevel", new LuaCSFunction(get_IsJustPassDiamondLevel), new LuaCSFunction(set_IsJustPassDiamondLevel));
		L.RegVar("PlayerLevelUpInfo", new LuaCSFunction(get_PlayerLevelUpInfo), null);
		L.RegVar("AwardSubscribes", new LuaCSFunction(get_AwardSubscribes), null);
		L.RegVar("BuyEndlessCardUsedCountTotal", new LuaCSFunction(get_BuyEndlessCardUsedCountTotal), null);
		L.RegVar("BuyEndlessCardUsedCountVip0", new LuaCSFunction(get_BuyEndlessCardUsedCountVip0), new LuaCSFunction(set_BuyEndlessCardUsedCountVip0));
		L.RegVar("Signature", new LuaCSFunction(get_Signature), new LuaCSFunction(set_Signature));
		// Registered under the delegate type's name so that a script can turn a Lua function into
		// a PlayerGameInfo.OnAttrDataChanged delegate. For example, it can build one and then
		// assign it to onAttrDataChanged.
		L.RegFunction("OnAttrDataChanged", new LuaCSFunction(PlayerGameInfo_OnAttrDataChanged));
		L.EndClass();
	}

	/// <summary>
	/// Backs PlayerGameInfo.New in Lua. The only accepted call is one with no arguments, which
	/// builds an instance through the parameterless constructor and pushes it as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePlayerGameInfo(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack. A call to PlayerGameInfo.New()
			// leaves it at 0, while PlayerGameInfo.New(5) makes it 1 and ends in the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PlayerGameInfo obj = new PlayerGameInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Raises a Lua error with this message instead of returning any results to the
				// script.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PlayerGameInfo.New");
			}
		}
		catch(Exception e)
		{
			// Turns any C# exception thrown while constructing the object into a Lua error, so the
			// failure surfaces in the calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns one boolean from IsShowingTutorial. The script must use a colon call, so that the
	/// receiver sits in slot 1 and the stack holds exactly one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsShowingTutorial(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless the stack holds exactly the given count. A
			// dot call without the receiver, info.IsShowingTutorial(), fails here with 0 values.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error unless slot 1 holds a PlayerGameInfo, so a wrong
			// receiver never reaches the C# method.
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			bool o = obj.IsShowingTutorial();
			LuaDLL.lua_pushboolean(L, o);
			// Returning 1 tells Lua that one value, the boolean just pushed, is the call's result.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns GetCardLevelLimit as a Lua integer. The only argument is the receiver in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCardLevelLimit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			int o = obj.GetCardLevelLimit();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes three stack values: the receiver, a number and a CardType. For example,
	/// info:CheckCardLevelCanUpgrade(7, cardType) fills slots 1 to 3 and passes the count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckCardLevelCanUpgrade(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			// luaL_checknumber raises a Lua error if slot 2 is not a number. The double is then
			// cast to uint, which drops any fraction, so 7.9 arrives as 7.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			// The card type is type-checked by ToLua against CardType before the cast, so a
			// mismatched value becomes a Lua error.
			CardType arg1 = (CardType)ToLua.CheckObject(L, 3, typeof(CardType));
			bool o = obj.CheckCardLevelCanUpgrade(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns IsInNoProfitMode as a Lua boolean, taking only the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInNoProfitMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			bool o = obj.IsInNoProfitMode();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns getNoProfitCdTime as a Lua integer, taking only the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNoProfitCdTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			int o = obj.getNoProfitCdTime();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the receiver and one number. The number is cast to int, so 3.5 becomes 3, and the
	/// result is returned as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getActiveBanCdTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.getActiveBanCdTime(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls InitLoginInfo and returns 0, so the Lua call yields no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitLoginInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			obj.InitLoginInfo();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards a CSAttribute object from slot 2 to UpdatePlayerInfo and yields nothing. Slot 2
	/// must hold that C# type, not a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdatePlayerInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			CSAttribute arg0 = (CSAttribute)ToLua.CheckObject(L, 2, typeof(CSAttribute));
			obj.UpdatePlayerInfo(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as UpdatePlayerInfo: it passes a type-checked CSAttribute to
	/// BoardCastAttrDataChanged and returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BoardCastAttrDataChanged(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			CSAttribute arg0 = (CSAttribute)ToLua.CheckObject(L, 2, typeof(CSAttribute));
			obj.BoardCastAttrDataChanged(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes a RaidsStatus from slot 2 to UpdateRaidsInfo and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateRaidsInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			RaidsStatus arg0 = (RaidsStatus)ToLua.CheckObject(L, 2, typeof(RaidsStatus));
			obj.UpdateRaidsInfo(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads slot 2 as a number, truncates it to uint and hands it to UpdateZeroProfitCdTime. No
	/// value is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateZeroProfitCdTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateZeroProfitCdTime(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two numbers after the receiver. Slot 2 becomes the uint first parameter and slot 3 the
	/// int second parameter, so swapping them in Lua swaps them in C#.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateActiveBanCdTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.UpdateActiveBanCdTime(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Passes an ATTRDATATYPE value from slot 2 to RequestGetAttrByKeyword. The call yields no
	/// results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGetAttrByKeyword(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			ATTRDATATYPE arg0 = (ATTRDATATYPE)ToLua.CheckObject(L, 2, typeof(ATTRDATATYPE));
			obj.RequestGetAttrByKeyword(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an int index after the receiver and returns the boolean from isSubscribeValid.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isSubscribeValid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.isSubscribeValid(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the subscribeentry chosen by the int in slot 2. It is pushed as a C# object through
	/// PushObject, not converted to a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSubscribeData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			subscribeentry o = obj.getSubscribeData(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an int after the receiver and returns getSubscribeLeftDays as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSubscribeLeftDays(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.getSubscribeLeftDays(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a CSMsgResult in slot 2 and a CSPKG in slot 3, in the same order as
	/// DefaultNicknameNtf's parameters, and yields no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DefaultNicknameNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			CSMsgResult arg0 = (CSMsgResult)ToLua.CheckObject(L, 2, typeof(CSMsgResult));
			CSPKG arg1 = (CSPKG)ToLua.CheckObject(L, 3, typeof(CSPKG));
			obj.DefaultNicknameNtf(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an int after the receiver and returns GetUsedBuyTimesByPriv as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUsedBuyTimesByPriv(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetUsedBuyTimesByPriv(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as GetUsedBuyTimesByPriv: one int in and one Lua integer out, taken from
	/// GetLeftBuyEquipTimesByPriv.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLeftBuyEquipTimesByPriv(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetLeftBuyEquipTimesByPriv(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One int in and one Lua integer out, taken from GetBuyTimesMaxByPriv.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBuyTimesMaxByPriv(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetBuyTimesMaxByPriv(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Hands a CSGetPlayerInfoRes from slot 2 to LoadOpenForUse and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadOpenForUse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			CSGetPlayerInfoRes arg0 = (CSGetPlayerInfoRes)ToLua.CheckObject(L, 2, typeof(CSGetPlayerInfoRes));
			obj.LoadOpenForUse(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an int id after the receiver and returns IsTowerOpenForUse as a boolean. The hero and
	/// game-mode checks below follow the same pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsTowerOpenForUse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsTowerOpenForUse(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an int id and returns IsHeroOpenForUse as a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHeroOpenForUse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsHeroOpenForUse(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an int id and returns IsGameModeOpenForUse as a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsGameModeOpenForUse(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsGameModeOpenForUse(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an int after the receiver and returns BuyEliteCardUsedCountForLevel as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BuyEliteCardUsedCountForLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.BuyEliteCardUsedCountForLevel(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a number in slot 2, cast to byte, and a numeric array in slot 3. Both are forwarded to
	/// SetBanRankType, and no values are returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBanRankType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			// The double is cast to byte, which drops any fraction, so 2.0 arrives as 2.
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			// CheckNumberArray reads slot 3 into a uint[]. It raises a Lua error if the slot
			// cannot be read as a numeric array.
			uint[] arg1 = ToLua.CheckNumberArray<uint>(L, 3);
			obj.SetBanRankType(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a method with an out parameter. The stack must still hold three values, so the script
	/// passes a placeholder third argument, for example info:IsRankListBan(id, nil). Two values
	/// come back: the boolean and the out number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRankListBan(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Starts unset because IsRankListBan fills it through its out parameter. The
			// placeholder in slot 3 is never read.
			uint arg1;
			bool o = obj.IsRankListBan(arg0, out arg1);
			LuaDLL.lua_pushboolean(L, o);
			// The uint out value is pushed as a Lua number after the boolean, so Lua receives them
			// in the order banned, value.
			LuaDLL.lua_pushnumber(L, arg1);
			// Returning 2 makes the Lua call produce both pushed values, for example local banned,
			// t = info:IsRankListBan(id, nil).
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a uint id after the receiver and returns IsCompletedFreeTutorial as a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsCompletedFreeTutorial(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsCompletedFreeTutorial(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a uint id after the receiver and returns IsCompletedFlagId as a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsCompletedFlagId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsCompletedFlagId(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads slot 2 through CheckByteBuffer into a byte[] and passes it to RequestLordInfo. No
	/// values are returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestLordInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.RequestLordInfo(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a CSMsgResult and a CSPKG, in that order, and forwards them to OnRequestLordInfoRes
	/// without returning values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRequestLordInfoRes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PlayerGameInfo obj = (PlayerGameInfo)ToLua.CheckObject(L, 1, typeof(PlayerGameInfo));
			CSMsgResult arg0 = (CSMsgResult)ToLua.CheckObject(L, 2, typeof(CSMsgResult));
			CSPKG arg1 = (CSPKG)ToLua.CheckObject(L, 3, typeof(CSPKG));
			obj.OnRequestLordInfoRes(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __tostring metamethod. It has no try block, and when slot 1 does not resolve to an
	/// object it pushes nil instead of calling ToString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		object obj = ToLua.ToObject(L, 1);

		if (obj != null)
		{
			// Delegates to the C# object's ToString, so the Lua text is whatever that override
			// produces.
			LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	/// <summary>
	/// Getter for onAttrDataChanged. Like every instance getter below, it fetches slot 1 without a
	/// type check and casts it. Any failure, including a failed cast, is caught.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onAttrDataChanged(IntPtr L)
	{
		// Declared outside the try so that the catch can tell whether the receiver itself was
		// missing.
		object o = null;

		try
		{
			// ToObject does no type checking. A wrong receiver type fails at the cast on the next
			// line, and a nil receiver makes o null, so the field access throws.
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			PlayerGameInfo.OnAttrDataChanged ret = obj.onAttrDataChanged;
			// ToLua.Push decides how to push the delegate value, rather than PushObject being used
			// as for the plain class-typed fields.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// Chooses the message: a null receiver gives "attempt to index onAttrDataChanged on a
			// nil value", mirroring Lua's own wording. Any other exception keeps its C# message.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onAttrDataChanged on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns DefeatMonsterLevel. The ushort widens to a Lua number, so a value of 65535 reaches
	/// Lua unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefeatMonsterLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			ushort ret = obj.DefeatMonsterLevel;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DefeatMonsterLevel on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns CurrentTutorialFlag as a Lua number. Every uint fits exactly in a double, so
	/// 4294967295 is not rounded.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentTutorialFlag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.CurrentTutorialFlag;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurrentTutorialFlag on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns CurrentTutorialId as a Lua number, following the same uint-to-number pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentTutorialId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.CurrentTutorialId;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurrentTutorialId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns PreviousTutorialId as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PreviousTutorialId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.PreviousTutorialId;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PreviousTutorialId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns CurrentRepeatableTutorialId as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentRepeatableTutorialId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.CurrentRepeatableTutorialId;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurrentRepeatableTutorialId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns PreviousRepeatableTutorialId as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PreviousRepeatableTutorialId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.PreviousRepeatableTutorialId;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PreviousRepeatableTutorialId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns PreviousFreeTutorialId as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PreviousFreeTutorialId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.PreviousFreeTutorialId;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PreviousFreeTutorialId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the TutorialFlags array, pushed through ToLua.Push for a uint[].
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TutorialFlags(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint[] ret = obj.TutorialFlags;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TutorialFlags on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns Nickname as a Lua string through lua_pushstring.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Nickname(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			string ret = obj.Nickname;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Nickname on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns ChangedNameCount as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChangedNameCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.ChangedNameCount;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ChangedNameCount on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns mIsNewUser as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mIsNewUser(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			bool ret = obj.mIsNewUser;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mIsNewUser on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the TutorialCompleteFlag dictionary. It is pushed as a C# object userdata, not
	/// converted to a Lua table, so Lua must use the dictionary's own registered members to read
	/// it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TutorialCompleteFlag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			Dictionary<int, bool> ret = obj.TutorialCompleteFlag;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TutorialCompleteFlag on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the Level holder object itself, not a number. A script needs the
	/// UintCrptoValueHolder type's own members to reach the stored value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Level(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			UintCrptoValueHolder ret = obj.Level;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Level on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the Exp holder as a UintCrptoValueHolder object, the same way as Level.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Exp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			UintCrptoValueHolder ret = obj.Exp;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Exp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns ExpeditionCoin as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ExpeditionCoin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.ExpeditionCoin;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ExpeditionCoin on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the Money field as a MoneyHolder object, not as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Money(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			MoneyHolder ret = obj.Money;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Money on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns BuyCoinLimitCount through lua_pushinteger because the field is an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BuyCoinLimitCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			int ret = obj.BuyCoinLimitCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BuyCoinLimitCount on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns Diamond as a UintCrptoValueHolder object, like Level and Exp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Diamond(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			UintCrptoValueHolder ret = obj.Diamond;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Diamond on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns Wood as a Lua number. Iron, Crystal, the three store fields, Food and VipExp below
	/// use the same uint pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Wood(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.Wood;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Wood on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns Iron as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Iron(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.Iron;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Iron on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns Crystal as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Crystal(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.Crystal;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Crystal on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns WoodStore as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WoodStore(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.WoodStore;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index WoodStore on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns IronStore as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IronStore(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.IronStore;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IronStore on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns CrystalStore as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CrystalStore(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.CrystalStore;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CrystalStore on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns Food as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Food(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.Food;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Food on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns VipExp as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipExp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.VipExp;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index VipExp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the static EnableResPopMsg. It ignores the stack and has no try block, because no
	/// receiver has to be resolved.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnableResPopMsg(IntPtr L)
	{
		LuaDLL.lua_pushboolean(L, PlayerGameInfo.EnableResPopMsg);
		return 1;
	}

	/// <summary>
	/// Returns iUsedDiamondSum as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_iUsedDiamondSum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.iUsedDiamondSum;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index iUsedDiamondSum on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the stSubscribe field as a subscribedata object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stSubscribe(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			subscribedata ret = obj.stSubscribe;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index stSubscribe on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns EndlessNum. Unlike the other holder fields, it is pushed through ToLua.PushValue,
	/// not PushObject, so its Lua form follows PushValue's rules for ValueHolder&lt;int&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndlessNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			ValueHolder<int> ret = obj.EndlessNum;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EndlessNum on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns EndlessTicketBuyTimes through PushValue, the same way as EndlessNum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndlessTicketBuyTimes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			ValueHolder<int> ret = obj.EndlessTicketBuyTimes;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EndlessTicketBuyTimes on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns EndlessRecord as an EndLessData object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndlessRecord(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			EndLessData ret = obj.EndlessRecord;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EndlessRecord on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns Heart as a HeartInfo object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Heart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			HeartInfo ret = obj.Heart;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Heart on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns mFriendInviteData as a friendinvitedata object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mFriendInviteData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			friendinvitedata ret = obj.mFriendInviteData;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mFriendInviteData on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns invitorOpenid as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_invitorOpenid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			string ret = obj.invitorOpenid;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index invitorOpenid on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns Raids as a RaidsInfo object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Raids(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			RaidsInfo ret = obj.Raids;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Raids on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns RecoverFromNoProfitTime. The float widens exactly to a Lua double, so 1.5 reads back
	/// as 1.5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RecoverFromNoProfitTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			float ret = obj.RecoverFromNoProfitTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RecoverFromNoProfitTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns isNoProfitMode as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isNoProfitMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			bool ret = obj.isNoProfitMode;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isNoProfitMode on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns stPlayerLvlUp as a PlayerLevelUp object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stPlayerLvlUp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			PlayerLevelUp ret = obj.stPlayerLvlUp;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index stPlayerLvlUp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns isLevelInited as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isLevelInited(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			bool ret = obj.isLevelInited;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isLevelInited on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the mRecoverBanTime dictionary as a C# object userdata, not as a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mRecoverBanTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			Dictionary<int, float> ret = obj.mRecoverBanTime;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mRecoverBanTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns VipLv as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipLv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.VipLv;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index VipLv on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the read-only LevelUpExp, returned as a Lua number. Assigning it from Lua is not
	/// routed here because Register gives it no setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LevelUpExp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint ret = obj.LevelUpExp;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LevelUpExp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns HideStageRecord as a HideStageData object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HideStageRecord(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			HideStageData ret = obj.HideStageRecord;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HideStageRecord on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns IsJustPassDiamondLevel as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsJustPassDiamondLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			bool ret = obj.IsJustPassDiamondLevel;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsJustPassDiamondLevel on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the read-only PlayerLevelUpInfo as a PlayerLevelUp object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlayerLevelUpInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			PlayerLevelUp ret = obj.PlayerLevelUpInfo;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PlayerLevelUpInfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the read-only AwardSubscribes list as a C# List object, not as a Lua array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AwardSubscribes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			List<subscribeentry> ret = obj.AwardSubscribes;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AwardSubscribes on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the read-only BuyEndlessCardUsedCountTotal through lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BuyEndlessCardUsedCountTotal(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			int ret = obj.BuyEndlessCardUsedCountTotal;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BuyEndlessCardUsedCountTotal on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns BuyEndlessCardUsedCountVip0 as a Lua integer. Unlike the total above, this one also
	/// has a setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BuyEndlessCardUsedCountVip0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			int ret = obj.BuyEndlessCardUsedCountVip0;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BuyEndlessCardUsedCountVip0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns Signature as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Signature(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			string ret = obj.Signature;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Signature on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for onAttrDataChanged. The value in slot 2 may be either a Lua function, which is
	/// wrapped in a delegate, or an existing delegate object. Assigning overwrites whatever
	/// delegate the field held before.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onAttrDataChanged(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			PlayerGameInfo.OnAttrDataChanged arg0 = null;
			// The branch depends on the Lua type of slot 2, so a plain Lua function and a C#
			// delegate handed back from the getter both work.
			LuaTypes types = LuaDLL.lua_type(L, 2);

			if (types == LuaTypes.LUA_TFUNCTION)
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// DelegateFactory builds a C# delegate of the exact OnAttrDataChanged type around
				// the Lua function, so C# code can invoke it like any other delegate.
				arg0 = DelegateFactory.CreateDelegate(typeof(PlayerGameInfo.OnAttrDataChanged), func) as PlayerGameInfo.OnAttrDataChanged;
			}
			else
			{
				// For anything that is not a Lua function, CheckObject requires an
				// OnAttrDataChanged delegate and raises a Lua error on any other type.
				arg0 = (PlayerGameInfo.OnAttrDataChanged)ToLua.CheckObject(L, 2, typeof(PlayerGameInfo.OnAttrDataChanged));
			}

			obj.onAttrDataChanged = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onAttrDataChanged on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for DefeatMonsterLevel. As in every instance setter below, slot 1 is the receiver and
	/// slot 2 the new value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DefeatMonsterLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			// The number is cast to ushort, which drops any fraction, so 12.9 is stored as 12.
			ushort arg0 = (ushort)LuaDLL.luaL_checknumber(L, 2);
			obj.DefeatMonsterLevel = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DefeatMonsterLevel on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores slot 2, truncated to uint, into CurrentTutorialFlag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentTutorialFlag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.CurrentTutorialFlag = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurrentTutorialFlag on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into CurrentTutorialId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentTutorialId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.CurrentTutorialId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurrentTutorialId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into PreviousTutorialId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PreviousTutorialId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.PreviousTutorialId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PreviousTutorialId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into CurrentRepeatableTutorialId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentRepeatableTutorialId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.CurrentRepeatableTutorialId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurrentRepeatableTutorialId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into PreviousRepeatableTutorialId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PreviousRepeatableTutorialId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.PreviousRepeatableTutorialId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PreviousRepeatableTutorialId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into PreviousFreeTutorialId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PreviousFreeTutorialId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.PreviousFreeTutorialId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PreviousFreeTutorialId on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the whole TutorialFlags array with the one read from slot 2. Individual elements
	/// are not merged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TutorialFlags(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			// CheckNumberArray raises a Lua error if slot 2 cannot be read as a numeric array, and
			// in that case the field keeps its old array.
			uint[] arg0 = ToLua.CheckNumberArray<uint>(L, 2);
			obj.TutorialFlags = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TutorialFlags on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores the string in slot 2 into Nickname.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Nickname(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			// CheckString raises a Lua error unless slot 2 can be taken as a string, so the
			// assignment never runs with a wrong type.
			string arg0 = ToLua.CheckString(L, 2);
			obj.Nickname = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Nickname on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into ChangedNameCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ChangedNameCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.ChangedNameCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ChangedNameCount on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores slot 2 into mIsNewUser.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mIsNewUser(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			// luaL_checkboolean requires an actual Lua boolean. Values that Lua treats as true,
			// such as 1 or a string, raise an error here instead.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.mIsNewUser = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mIsNewUser on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the TutorialCompleteFlag reference. CheckObject only accepts an object of exactly
	/// Dictionary&lt;int, bool&gt;, such as one obtained from the getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TutorialCompleteFlag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			Dictionary<int, bool> arg0 = (Dictionary<int, bool>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, bool>));
			obj.TutorialCompleteFlag = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TutorialCompleteFlag on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the Level holder object with the UintCrptoValueHolder from slot 2. A plain number
	/// in slot 2 fails the type check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Level(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			UintCrptoValueHolder arg0 = (UintCrptoValueHolder)ToLua.CheckObject(L, 2, typeof(UintCrptoValueHolder));
			obj.Level = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Level on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the Exp holder with the type-checked UintCrptoValueHolder from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Exp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			UintCrptoValueHolder arg0 = (UintCrptoValueHolder)ToLua.CheckObject(L, 2, typeof(UintCrptoValueHolder));
			obj.Exp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Exp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into ExpeditionCoin.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ExpeditionCoin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.ExpeditionCoin = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ExpeditionCoin on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces Money with the MoneyHolder from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Money(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			MoneyHolder arg0 = (MoneyHolder)ToLua.CheckObject(L, 2, typeof(MoneyHolder));
			obj.Money = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Money on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores slot 2, cast to int, into BuyCoinLimitCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BuyCoinLimitCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.BuyCoinLimitCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BuyCoinLimitCount on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the Diamond holder with a type-checked UintCrptoValueHolder.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Diamond(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			UintCrptoValueHolder arg0 = (UintCrptoValueHolder)ToLua.CheckObject(L, 2, typeof(UintCrptoValueHolder));
			obj.Diamond = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Diamond on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into Wood. The Iron, Crystal, store, Food and VipExp setters below
	/// work the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Wood(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.Wood = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Wood on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into Iron.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Iron(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.Iron = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Iron on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into Crystal.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Crystal(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.Crystal = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Crystal on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into WoodStore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_WoodStore(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.WoodStore = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index WoodStore on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into IronStore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IronStore(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.IronStore = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IronStore on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into CrystalStore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CrystalStore(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.CrystalStore = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CrystalStore on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into Food.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Food(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.Food = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Food on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into VipExp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_VipExp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.VipExp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index VipExp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for the static EnableResPopMsg. The new value is read from slot 2 and slot 1 is not
	/// used. There is no receiver, so the error path has no nil-value message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EnableResPopMsg(IntPtr L)
	{
		try
		{
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			PlayerGameInfo.EnableResPopMsg = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Stores a truncated uint into iUsedDiamondSum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_iUsedDiamondSum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.iUsedDiamondSum = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index iUsedDiamondSum on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces stSubscribe with the subscribedata object from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stSubscribe(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			subscribedata arg0 = (subscribedata)ToLua.CheckObject(L, 2, typeof(subscribedata));
			obj.stSubscribe = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index stSubscribe on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces EndlessNum. It reads back through CheckObject as ValueHolder&lt;int&gt;, even
	/// though the getter pushes with PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EndlessNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			ValueHolder<int> arg0 = (ValueHolder<int>)ToLua.CheckObject(L, 2, typeof(ValueHolder<int>));
			obj.EndlessNum = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EndlessNum on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces EndlessTicketBuyTimes with a ValueHolder&lt;int&gt; read through CheckObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EndlessTicketBuyTimes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			ValueHolder<int> arg0 = (ValueHolder<int>)ToLua.CheckObject(L, 2, typeof(ValueHolder<int>));
			obj.EndlessTicketBuyTimes = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EndlessTicketBuyTimes on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces EndlessRecord with the EndLessData object from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EndlessRecord(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			EndLessData arg0 = (EndLessData)ToLua.CheckObject(L, 2, typeof(EndLessData));
			obj.EndlessRecord = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EndlessRecord on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces Heart with the HeartInfo object from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Heart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			HeartInfo arg0 = (HeartInfo)ToLua.CheckObject(L, 2, typeof(HeartInfo));
			obj.Heart = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Heart on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces mFriendInviteData with the friendinvitedata object from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mFriendInviteData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			friendinvitedata arg0 = (friendinvitedata)ToLua.CheckObject(L, 2, typeof(friendinvitedata));
			obj.mFriendInviteData = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mFriendInviteData on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores the string in slot 2 into invitorOpenid.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_invitorOpenid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.invitorOpenid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index invitorOpenid on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces Raids with the RaidsInfo object from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Raids(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			RaidsInfo arg0 = (RaidsInfo)ToLua.CheckObject(L, 2, typeof(RaidsInfo));
			obj.Raids = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Raids on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores slot 2 into RecoverFromNoProfitTime after narrowing it from double to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RecoverFromNoProfitTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			// Narrowing to float keeps about seven significant digits, so 16777217 is stored as
			// 16777216 and small fractions on large values are lost.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.RecoverFromNoProfitTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RecoverFromNoProfitTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a strict Lua boolean into isNoProfitMode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isNoProfitMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isNoProfitMode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isNoProfitMode on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces stPlayerLvlUp with the PlayerLevelUp object from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stPlayerLvlUp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			PlayerLevelUp arg0 = (PlayerLevelUp)ToLua.CheckObject(L, 2, typeof(PlayerLevelUp));
			obj.stPlayerLvlUp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index stPlayerLvlUp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a strict Lua boolean into isLevelInited.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isLevelInited(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isLevelInited = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isLevelInited on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the mRecoverBanTime reference with a Dictionary&lt;int, float&gt; object taken from
	/// slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mRecoverBanTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			Dictionary<int, float> arg0 = (Dictionary<int, float>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, float>));
			obj.mRecoverBanTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mRecoverBanTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a truncated uint into VipLv.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_VipLv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.VipLv = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index VipLv on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces HideStageRecord with the HideStageData object from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HideStageRecord(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			HideStageData arg0 = (HideStageData)ToLua.CheckObject(L, 2, typeof(HideStageData));
			obj.HideStageRecord = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HideStageRecord on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores a strict Lua boolean into IsJustPassDiamondLevel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsJustPassDiamondLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsJustPassDiamondLevel = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsJustPassDiamondLevel on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores slot 2, cast to int, into BuyEndlessCardUsedCountVip0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BuyEndlessCardUsedCountVip0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.BuyEndlessCardUsedCountVip0 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BuyEndlessCardUsedCountVip0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores the string in slot 2 into Signature.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Signature(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			PlayerGameInfo obj = (PlayerGameInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Signature = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Signature on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Backs the Lua function PlayerGameInfo.OnAttrDataChanged(fn). It takes a Lua function in slot
	/// 1, with no receiver, and returns a C# delegate of that type that wraps it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayerGameInfo_OnAttrDataChanged(IntPtr L)
	{
		try
		{
			// CheckLuaFunction raises a Lua error unless slot 1 is a function, so no delegate is
			// built around another type.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			Delegate ret = DelegateFactory.CreateDelegate(typeof(PlayerGameInfo.OnAttrDataChanged), func);
			// The new delegate is pushed as the single result. A script can then assign it, for
			// example to info.onAttrDataChanged.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
