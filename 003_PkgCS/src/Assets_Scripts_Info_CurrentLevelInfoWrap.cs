/*
 * Exposes the static level state and helpers of Assets.Scripts.Info.CurrentLevelInfo to Lua
 * scripts through the tolua binding layer. Register declares a Lua class table and binds each
 * Lua-visible name to one of the static callbacks below. When Lua calls a method or reads or
 * writes a field, the runtime invokes the matching callback with the raw Lua state pointer. The
 * callback reads arguments off the Lua stack, forwards them to CurrentLevelInfo, pushes any result
 * back, and returns how many values it pushed. Because every field is static on CurrentLevelInfo,
 * all Lua code reads and writes one shared copy of the level state.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own. Each member is either the one-time registration routine or a
/// stateless callback that translates between the Lua stack and a static member of
/// CurrentLevelInfo.
/// </summary>
public class Assets_Scripts_Info_CurrentLevelInfoWrap {
	/// <summary>
	/// Must run while the Lua state is open for class registration, since BeginClass and EndClass
	/// bracket every RegFunction and RegVar call. Lua code can only see these names after EndClass
	/// has completed.
	/// </summary>
	public static void Register(LuaInterface.LuaState L) {
		// The base type passed here is System.Object, so Lua lookups that miss a name on this
		// table fall through to whatever the binding registered for System.Object instead of to
		// another game class.
		L.BeginClass(typeof(Assets.Scripts.Info.CurrentLevelInfo), typeof(System.Object));
		// RegFunction binds a Lua-visible name to a static callback. The Lua names match the C#
		// method names, so Lua code calls them on the class table, for example
		// CurrentLevelInfo.Reset().
		L.RegFunction("GetAssistInTowers", GetAssistInTowers);
		L.RegFunction("GetTowerCanBuildCount", GetTowerCanBuildCount);
		L.RegFunction("GetInnerBuyInfo", GetInnerBuyInfo);
		L.RegFunction("SetCurrentLevel", SetCurrentLevel);
		L.RegFunction("GetTreasurePrefabIndex", GetTreasurePrefabIndex);
		L.RegFunction("GetAvailableTowerCard", GetAvailableTowerCard);
		L.RegFunction("Reset", Reset);
		L.RegFunction("ResetPVPTowerList", ResetPVPTowerList);
		L.RegFunction("GetPVPTowerCard", GetPVPTowerCard);
		L.RegFunction("GetMyPVPTowerCard", GetMyPVPTowerCard);
		L.RegFunction("GetNewGuideCard", GetNewGuideCard);
		L.RegFunction("PVPMatchNtf", PVPMatchNtf);
		L.RegFunction("FindBossMonster", FindBossMonster);
		// The name New lets Lua construct an instance, even though every other binding here works
		// on static members.
		L.RegFunction("New", _CreateAssets_Scripts_Info_CurrentLevelInfo);
		// Setting the __tostring metamethod makes Lua's tostring() and print() on an instance go
		// through Lua_ToString rather than show a raw userdata address.
		L.RegFunction("__tostring", Lua_ToString);
		// RegVar pairs a getter and a setter for a field. Reading the field from Lua calls the
		// first callback, and assigning to it calls the second.
		L.RegVar("Config", get_Config, set_Config);
		L.RegVar("SwithInfo", get_SwithInfo, set_SwithInfo);
		L.RegVar("CurrentSceneName", get_CurrentSceneName, set_CurrentSceneName);
		L.RegVar("CurrentSceneIndex", get_CurrentSceneIndex, set_CurrentSceneIndex);
		L.RegVar("DisplayName", get_DisplayName, set_DisplayName);
		L.RegVar("szBGM", get_szBGM, set_szBGM);
		L.RegVar("GameMode", get_GameMode, set_GameMode);
		L.RegVar("LastLevel", get_LastLevel, set_LastLevel);
		L.RegVar("CurrentLevel", get_CurrentLevel, set_CurrentLevel);
		L.RegVar("UseCustomTower", get_UseCustomTower, set_UseCustomTower);
		L.RegVar("CurrentArea", get_CurrentArea, set_CurrentArea);
		L.RegVar("MonsterDataLevel", get_MonsterDataLevel, set_MonsterDataLevel);
		L.RegVar("GoldDropProp", get_GoldDropProp, set_GoldDropProp);
		L.RegVar("StartCoin", get_StartCoin, set_StartCoin);
		L.RegVar("MaxLuoHp", get_MaxLuoHp, set_MaxLuoHp);
		L.RegVar("StartLuoHp", get_StartLuoHp, set_StartLuoHp);
		L.RegVar("IsRandomTower", get_IsRandomTower, set_IsRandomTower);
		L.RegVar("BuildRandomTowerCost", get_BuildRandomTowerCost, set_BuildRandomTowerCost);
		L.RegVar("MaxTime", get_MaxTime, set_MaxTime);
		L.RegVar("BossIcon", get_BossIcon, set_BossIcon);
		L.RegVar("MonsterHpAddition", get_MonsterHpAddition, set_MonsterHpAddition);
		L.RegVar("MonsterAtkAddition", get_MonsterAtkAddition, set_MonsterAtkAddition);
		L.RegVar("ItemHpAddition", get_ItemHpAddition, set_ItemHpAddition);
		L.RegVar("PathLength", get_PathLength, set_PathLength);
		L.RegVar("IsHaveHero", get_IsHaveHero, set_IsHaveHero);
		L.RegVar("HeroCanUseFever", get_HeroCanUseFever, set_HeroCanUseFever);
		L.RegVar("HeroCanUseFriend", get_HeroCanUseFriend, set_HeroCanUseFriend);
		L.RegVar("HeroCanDrag", get_HeroCanDrag, set_HeroCanDrag);
		L.RegVar("HeroCanCharge", get_HeroCanCharge, set_HeroCanCharge);
		L.RegVar("HeroSkillCanUseNum", get_HeroSkillCanUseNum, set_HeroSkillCanUseNum);
		L.RegVar("EndlessStartBatchIndex", get_EndlessStartBatchIndex, set_EndlessStartBatchIndex);
		L.RegVar("AntModeStartBatch", get_AntModeStartBatch, set_AntModeStartBatch);
		L.RegVar("ProvingDifficultLevel", get_ProvingDifficultLevel, set_ProvingDifficultLevel);
		L.RegVar("PlayTreasureMode", get_PlayTreasureMode, set_PlayTreasureMode);
		L.RegVar("ClearBaseScore", get_ClearBaseScore, set_ClearBaseScore);
		L.RegVar("BaseExp", get_BaseExp, set_BaseExp);
		L.RegVar("FailExp", get_FailExp, set_FailExp);
		L.RegVar("NewNeutralHouseId", get_NewNeutralHouseId, set_NewNeutralHouseId);
		L.RegVar("NewTowerTipId", get_NewTowerTipId, set_NewTowerTipId);
		L.RegVar("NewTowerGotId", get_NewTowerGotId, set_NewTowerGotId);
		L.RegVar("NewTowerBeforeHandCard", get_NewTowerBeforeHandCard, set_NewTowerBeforeHandCard);
		L.RegVar("AvailableTowerCards", get_AvailableTowerCards, set_AvailableTowerCards);
		L.RegVar("PVPTowerCards", get_PVPTowerCards, set_PVPTowerCards);
		L.RegVar("PVPTowerCardsMy", get_PVPTowerCardsMy, set_PVPTowerCardsMy);
		L.RegVar("NewGuideCards", get_NewGuideCards, set_NewGuideCards);
		L.RegVar("CurrenTowertList", get_CurrenTowertList, set_CurrenTowertList);
		L.RegVar("CurLevelTarget", get_CurLevelTarget, set_CurLevelTarget);
		L.RegVar("HasTutorial", get_HasTutorial, set_HasTutorial);
		L.RegVar("OfflineBattleRatio", get_OfflineBattleRatio, set_OfflineBattleRatio);
		L.RegVar("DropMpRate", get_DropMpRate, set_DropMpRate);
		L.RegVar("DropMpMax", get_DropMpMax, set_DropMpMax);
		L.RegVar("AntiAbility", get_AntiAbility, set_AntiAbility);
		L.RegVar("AntiStar", get_AntiStar, set_AntiStar);
		L.RegVar("DeltaTeamAverageRatio", get_DeltaTeamAverageRatio, set_DeltaTeamAverageRatio);
		L.RegVar("SelfTeamAbility", get_SelfTeamAbility, set_SelfTeamAbility);
		L.RegVar("OppTeamAbility", get_OppTeamAbility, set_OppTeamAbility);
		L.RegVar("SelfAssTowerAbility", get_SelfAssTowerAbility, set_SelfAssTowerAbility);
		L.RegVar("OppAssTowerAbility", get_OppAssTowerAbility, set_OppAssTowerAbility);
		L.RegVar("IsTutorialLevel", get_IsTutorialLevel, set_IsTutorialLevel);
		L.RegVar("IsConfigLevel", get_IsConfigLevel, set_IsConfigLevel);
		L.RegVar("DisplayDropItemList", get_DisplayDropItemList, set_DisplayDropItemList);
		L.RegVar("TowerTypeInMap", get_TowerTypeInMap, set_TowerTypeInMap);
		L.RegVar("BuySkillUseCardCount", get_BuySkillUseCardCount, set_BuySkillUseCardCount);
		L.RegVar("BuyReviveUseCardCount", get_BuyReviveUseCardCount, set_BuyReviveUseCardCount);
		L.RegVar("IsPureMode", get_IsPureMode, set_IsPureMode);
		L.RegVar("IsProvingMode", get_IsProvingMode, set_IsProvingMode);
		L.RegVar("PvpMatchInfoMe", get_PvpMatchInfoMe, set_PvpMatchInfoMe);
		L.RegVar("PvpMatchInfoOther", get_PvpMatchInfoOther, set_PvpMatchInfoOther);
		L.RegVar("actorMgr", get_actorMgr, set_actorMgr);
		L.RegVar("GangChapter", get_GangChapter, set_GangChapter);
		L.RegVar("GangDungeonMonsterInitialHp", get_GangDungeonMonsterInitialHp, set_GangDungeonMonsterInitialHp);
		L.RegVar("GangDungeonMonsterTotalHp", get_GangDungeonMonsterTotalHp, set_GangDungeonMonsterTotalHp);
		L.RegVar("GangDungeonDamage", get_GangDungeonDamage, set_GangDungeonDamage);
		L.RegVar("GangDungeonMonsterRemainHp", get_GangDungeonMonsterRemainHp, set_GangDungeonMonsterRemainHp);
		L.RegVar("AntIQ", get_AntIQ, set_AntIQ);
		L.RegVar("AntHP", get_AntHP, set_AntHP);
		L.RegVar("AntAtk", get_AntAtk, set_AntAtk);
		L.RegVar("AntBattleAbt", get_AntBattleAbt, set_AntBattleAbt);
		// A null setter registers DifficultyConfig as read-only from Lua. Lua code can read it,
		// but the binding provides no path for assigning to it.
		L.RegVar("DifficultyConfig", get_DifficultyConfig, null);
		L.RegVar("TowerCanBuild", get_TowerCanBuild, set_TowerCanBuild);
		L.RegVar("TowersForBattle", get_TowersForBattle, set_TowersForBattle);
		// TowersCanBuildByPlayer and the four registrations after it also pass null as the setter.
		// Their values can only change from C# code.
		L.RegVar("TowersCanBuildByPlayer", get_TowersCanBuildByPlayer, null);
		L.RegVar("IsPVPMode", get_IsPVPMode, null);
		L.RegVar("IsEndlessMode", get_IsEndlessMode, null);
		L.RegVar("IsNormalLevel", get_IsNormalLevel, null);
		L.RegVar("CurLevelDifficulty", get_CurLevelDifficulty, null);
		// DifficultySelection is writable. Its neighbour CurLevelDifficulty, registered just
		// above, has no setter.
		L.RegVar("DifficultySelection", get_DifficultySelection, set_DifficultySelection);
		// Closes the class table opened by BeginClass. A later BeginClass for another type depends
		// on this call having happened first.
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks the method as one native code calls through a
	/// function pointer. Ahead-of-time compiled Unity builds need this marker to produce a callable
	/// entry point for the Lua runtime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssets_Scripts_Info_CurrentLevelInfo(IntPtr L) {
		try {
			// lua_gettop gives the number of values on the stack, which here is the number of
			// arguments Lua passed to New.
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments is accepted. CurrentLevelInfo.New() succeeds, but
			// CurrentLevelInfo.New(1) takes the else branch.
			if (count == 0) {
				Assets.Scripts.Info.CurrentLevelInfo obj = new Assets.Scripts.Info.CurrentLevelInfo();
				// PushObject puts a userdata that references the new object on the stack, and the
				// return value of 1 tells Lua that one result was pushed.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else {
				// luaL_throw raises a Lua error with this message, so the Lua caller sees a script
				// error instead of receiving nil.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Assets.Scripts.Info.CurrentLevelInfo.New");
			}
		}
		catch(Exception e) {
			// Converts any C# exception from the constructor into a Lua error, so it does not
			// cross back into native Lua code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAssistInTowers(IntPtr L) {
		try {
			// Zero arguments are required, so Lua must use dot syntax. With colon syntax,
			// CurrentLevelInfo:GetAssistInTowers() pushes the class table as argument 1, the count
			// becomes 1, and the check raises an error.
			ToLua.CheckArgsCount(L, 0);
			// The List<UInt32> is returned to Lua as a userdata wrapping the C# list rather than
			// as a Lua table. Lua code reaches its elements through the list's bound members.
			System.Collections.Generic.List<UInt32> o = Assets.Scripts.Info.CurrentLevelInfo.GetAssistInTowers();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			// The same catch block ends every method wrapper in this class. Failures inside
			// CurrentLevelInfo, including those from argument checks, surface in Lua as errors
			// carrying the exception text.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTowerCanBuildCount(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			// An int result goes through lua_pushinteger, whereas the UInt16 result in
			// GetTreasurePrefabIndex goes through lua_pushnumber. Either way Lua receives a plain
			// number.
			int o = Assets.Scripts.Info.CurrentLevelInfo.GetTowerCanBuildCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInnerBuyInfo(IntPtr L) {
		try {
			// Exactly one argument, the purchase type, is expected at stack index 1.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that the value at index 1 is of type PkgCS.INNERBUY_TYPE before
			// the cast. A wrong type becomes a Lua error through the catch block and is not passed
			// on.
			PkgCS.INNERBUY_TYPE arg0 = (PkgCS.INNERBUY_TYPE)ToLua.CheckObject(L, 1, typeof(PkgCS.INNERBUY_TYPE));
			// The returned RESINFO.BtlInnerBuyInfo is pushed as a userdata below, so Lua reads its
			// fields through whatever binding exists for that type.
			RESINFO.BtlInnerBuyInfo o = Assets.Scripts.Info.CurrentLevelInfo.GetInnerBuyInfo(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCurrentLevel(IntPtr L) {
		try {
			// Takes two arguments: a level number at index 1 and a list of tower ids at index 2.
			ToLua.CheckArgsCount(L, 2);
			// luaL_checknumber yields a double, and the cast to UInt16 drops any fraction, so 12.9
			// becomes level 12. C# leaves the result unspecified for numbers outside 0 to 65535,
			// so callers keep the level inside that range.
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 1);
			// The second argument must already be a C# List<UInt32> held as a userdata. A plain
			// Lua table is a different type and does not pass this check.
			System.Collections.Generic.List<UInt32> arg1 = (System.Collections.Generic.List<UInt32>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UInt32>));
			Assets.Scripts.Info.CurrentLevelInfo.SetCurrentLevel(arg0, arg1);
			// Returning 0 tells Lua the call produced no results, so a Lua expression that uses
			// its value sees nil.
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTreasurePrefabIndex(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			// The UInt16 result widens to double without loss in lua_pushnumber, so for example
			// 65535 reaches Lua as 65535.
			UInt16 o = Assets.Scripts.Info.CurrentLevelInfo.GetTreasurePrefabIndex();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAvailableTowerCard(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			// The card key is read as a number and cast to UInt32, truncating any fraction.
			// Negative numbers and numbers of 2^32 or more have no specified result.
			UInt32 arg0 = (UInt32)LuaDLL.luaL_checknumber(L, 1);
			// The TowerCard lookup is keyed by this UInt32. The wrapper pushes whatever
			// CurrentLevelInfo returns without checking it.
			TowerCard o = Assets.Scripts.Info.CurrentLevelInfo.GetAvailableTowerCard(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			// Reset takes no arguments and returns nothing. Lua calls it as
			// CurrentLevelInfo.Reset(), and any exception it throws becomes a Lua error.
			Assets.Scripts.Info.CurrentLevelInfo.Reset();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetPVPTowerList(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			// Reset and ResetPVPTowerList are bound separately, so Lua can call either one on its
			// own.
			Assets.Scripts.Info.CurrentLevelInfo.ResetPVPTowerList();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPVPTowerCard(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			// Same argument handling as GetAvailableTowerCard: one UInt32 key at index 1 and a
			// TowerCard pushed back.
			UInt32 arg0 = (UInt32)LuaDLL.luaL_checknumber(L, 1);
			TowerCard o = Assets.Scripts.Info.CurrentLevelInfo.GetPVPTowerCard(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMyPVPTowerCard(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			// Identical argument handling to GetPVPTowerCard. Only the CurrentLevelInfo method
			// called differs.
			UInt32 arg0 = (UInt32)LuaDLL.luaL_checknumber(L, 1);
			TowerCard o = Assets.Scripts.Info.CurrentLevelInfo.GetMyPVPTowerCard(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNewGuideCard(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			// Same pattern again, with the key forwarded to GetNewGuideCard.
			UInt32 arg0 = (UInt32)LuaDLL.luaL_checknumber(L, 1);
			TowerCard o = Assets.Scripts.Info.CurrentLevelInfo.GetNewGuideCard(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PVPMatchNtf(IntPtr L) {
		try {
			// Both arguments must be present. The message result is at index 1 and the packet at
			// index 2, in that order.
			ToLua.CheckArgsCount(L, 2);
			// Each argument is type-checked on its own with CheckObject. Swapping the two
			// arguments fails the first check and raises a Lua error.
			CSMsgResult arg0 = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG arg1 = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			// The result of the call is not returned to Lua. The wrapper pushes nothing and
			// returns 0.
			Assets.Scripts.Info.CurrentLevelInfo.PVPMatchNtf(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindBossMonster(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			// The actor list must be a C# List<Actor3D> userdata. A Lua table of actors does not
			// pass this check.
			System.Collections.Generic.List<Actor3D> arg0 = (System.Collections.Generic.List<Actor3D>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<Actor3D>));
			Actor3D o = Assets.Scripts.Info.CurrentLevelInfo.FindBossMonster(arg0);
			// The found actor is pushed with ToLua.Push, the overload chosen for Actor3D, rather
			// than with PushObject as the TowerCard results above are.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L) {
		// ToObject reads the value at index 1, which is the instance tostring() was called on,
		// without raising an error for a non-object value.
		object obj = ToLua.ToObject(L, 1);

		// If a C# object is found, its own ToString() result becomes the Lua string.
		if (obj != null) {
			LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else {
			// For nil or a value that maps to no C# object, Lua receives nil instead of a string.
			LuaDLL.lua_pushnil(L);
		}

		// Both branches push exactly one value, so the metamethod always reports one result.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Config(IntPtr L) {
		// Getters have no try/catch block, unlike the setters and method wrappers. An exception
		// thrown while the static field is read is not converted by this callback.
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.Config);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SwithInfo(IntPtr L) {
		// The object-typed fields, Config and SwithInfo, reach Lua as userdata. Lua code that
		// changes members of the pushed object is working on the object the field refers to, not
		// on a Lua table.
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.SwithInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentSceneName(IntPtr L) {
		// Strings are pushed with lua_pushstring, so Lua receives an ordinary Lua string value
		// rather than a userdata.
		LuaDLL.lua_pushstring(L, Assets.Scripts.Info.CurrentLevelInfo.CurrentSceneName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentSceneIndex(IntPtr L) {
		// CurrentSceneIndex is read back as a number. Its setter accepts a UInt16, so values
		// written from Lua stay within 0 to 65535 when they are in range.
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.CurrentSceneIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DisplayName(IntPtr L) {
		LuaDLL.lua_pushstring(L, Assets.Scripts.Info.CurrentLevelInfo.DisplayName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_szBGM(IntPtr L) {
		LuaDLL.lua_pushstring(L, Assets.Scripts.Info.CurrentLevelInfo.szBGM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameMode(IntPtr L) {
		// GameMode is an int on the C# side and is pushed with lua_pushinteger. Writing 2.9
		// through set_GameMode stores 2, which this getter then returns.
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.GameMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LastLevel(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.LastLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentLevel(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.CurrentLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UseCustomTower(IntPtr L) {
		// Boolean fields come back as Lua booleans, so a Lua test like `if
		// CurrentLevelInfo.UseCustomTower then` works directly without comparing against a number.
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.UseCustomTower);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentArea(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.CurrentArea);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MonsterDataLevel(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.MonsterDataLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GoldDropProp(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.GoldDropProp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartCoin(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.StartCoin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxLuoHp(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.MaxLuoHp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartLuoHp(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.StartLuoHp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsRandomTower(IntPtr L) {
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.IsRandomTower);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BuildRandomTowerCost(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.BuildRandomTowerCost);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxTime(IntPtr L) {
		// MaxTime is stored as uint, and its setter casts the Lua number to uint. This getter
		// pushes the stored value back as a double.
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.MaxTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BossIcon(IntPtr L) {
		LuaDLL.lua_pushstring(L, Assets.Scripts.Info.CurrentLevelInfo.BossIcon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MonsterHpAddition(IntPtr L) {
		// MonsterHpAddition, MonsterAtkAddition and ItemHpAddition are written as uint by their
		// setters and read back as Lua numbers here, so fractions written from Lua are dropped.
		// For example, 1.5 is stored and read back as 1.
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.MonsterHpAddition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MonsterAtkAddition(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.MonsterAtkAddition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemHpAddition(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.ItemHpAddition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PathLength(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.PathLength);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsHaveHero(IntPtr L) {
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.IsHaveHero);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroCanUseFever(IntPtr L) {
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.HeroCanUseFever);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroCanUseFriend(IntPtr L) {
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.HeroCanUseFriend);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroCanDrag(IntPtr L) {
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.HeroCanDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroCanCharge(IntPtr L) {
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.HeroCanCharge);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroSkillCanUseNum(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.HeroSkillCanUseNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndlessStartBatchIndex(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.EndlessStartBatchIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AntModeStartBatch(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.AntModeStartBatch);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProvingDifficultLevel(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.ProvingDifficultLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlayTreasureMode(IntPtr L) {
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.PlayTreasureMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ClearBaseScore(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.ClearBaseScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BaseExp(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.BaseExp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FailExp(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.FailExp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NewNeutralHouseId(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.NewNeutralHouseId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NewTowerTipId(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.NewTowerTipId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NewTowerGotId(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.NewTowerGotId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NewTowerBeforeHandCard(IntPtr L) {
		// A single TowerCard is pushed as a userdata. Nil handling is left to ToLua.PushObject.
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.NewTowerBeforeHandCard);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AvailableTowerCards(IntPtr L) {
		// AvailableTowerCards, PVPTowerCards, PVPTowerCardsMy and NewGuideCards are all
		// Dictionary<UInt32, TowerCard> fields. Each getter hands Lua the dictionary object
		// itself, not a converted Lua table.
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.AvailableTowerCards);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PVPTowerCards(IntPtr L) {
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.PVPTowerCards);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PVPTowerCardsMy(IntPtr L) {
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.PVPTowerCardsMy);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NewGuideCards(IntPtr L) {
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.NewGuideCards);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrenTowertList(IntPtr L) {
		// The Lua name CurrenTowertList is spelled the same as the C# field, so Lua code must use
		// exactly this spelling.
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.CurrenTowertList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurLevelTarget(IntPtr L) {
		LuaDLL.lua_pushstring(L, Assets.Scripts.Info.CurrentLevelInfo.CurLevelTarget);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasTutorial(IntPtr L) {
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.HasTutorial);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OfflineBattleRatio(IntPtr L) {
		// OfflineBattleRatio is an int. Its setter truncates any fraction written from Lua, so
		// 1.75 is stored as 1.
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.OfflineBattleRatio);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DropMpRate(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.DropMpRate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DropMpMax(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.DropMpMax);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AntiAbility(IntPtr L) {
		// AntiAbility, AntiStar and DeltaTeamAverageRatio hold IntSimpleCryptoWrapper objects. Lua
		// receives the wrapper object as a userdata, not a plain number.
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.AntiAbility);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AntiStar(IntPtr L) {
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.AntiStar);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DeltaTeamAverageRatio(IntPtr L) {
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.DeltaTeamAverageRatio);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SelfTeamAbility(IntPtr L) {
		// SelfTeamAbility, OppTeamAbility, SelfAssTowerAbility and OppAssTowerAbility are numeric
		// fields. Lua gets them as numbers, and their setters cast the incoming value to uint.
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.SelfTeamAbility);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OppTeamAbility(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.OppTeamAbility);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SelfAssTowerAbility(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.SelfAssTowerAbility);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OppAssTowerAbility(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.OppAssTowerAbility);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsTutorialLevel(IntPtr L) {
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.IsTutorialLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsConfigLevel(IntPtr L) {
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.IsConfigLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DisplayDropItemList(IntPtr L) {
		// DisplayDropItemList is a RESINFO.DropItem array. It goes through ToLua.Push, the
		// overload for its array type, not through PushObject.
		ToLua.Push(L, Assets.Scripts.Info.CurrentLevelInfo.DisplayDropItemList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TowerTypeInMap(IntPtr L) {
		// TowerTypeInMap is a HashSet<UInt32>. Lua receives the set object and uses its bound
		// members to test membership.
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.TowerTypeInMap);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BuySkillUseCardCount(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.BuySkillUseCardCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BuyReviveUseCardCount(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.BuyReviveUseCardCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPureMode(IntPtr L) {
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.IsPureMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsProvingMode(IntPtr L) {
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.IsProvingMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PvpMatchInfoMe(IntPtr L) {
		// PvpMatchInfoMe and PvpMatchInfoOther are pushed separately, so Lua reads each player's
		// PkgCS.CSRTPvpPlayerInfo record through its own field.
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.PvpMatchInfoMe);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PvpMatchInfoOther(IntPtr L) {
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.PvpMatchInfoOther);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_actorMgr(IntPtr L) {
		// actorMgr holds an ActorMgr, which the setter checks as a Unity object. It is pushed with
		// ToLua.Push, so a destroyed Unity object is treated the way that overload treats one.
		ToLua.Push(L, Assets.Scripts.Info.CurrentLevelInfo.actorMgr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangChapter(IntPtr L) {
		LuaDLL.lua_pushnumber(L, Assets.Scripts.Info.CurrentLevelInfo.GangChapter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangDungeonMonsterInitialHp(IntPtr L) {
		// The four GangDungeon fields are ints pushed with lua_pushinteger. Each setter truncates
		// fractions, so writing 1000.6 stores 1000.
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.GangDungeonMonsterInitialHp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangDungeonMonsterTotalHp(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.GangDungeonMonsterTotalHp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangDungeonDamage(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.GangDungeonDamage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GangDungeonMonsterRemainHp(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.GangDungeonMonsterRemainHp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AntIQ(IntPtr L) {
		// AntIQ, AntHP, AntAtk and AntBattleAbt follow the same int pattern as the GangDungeon
		// fields, both when read here and when written by their setters.
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.AntIQ);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AntHP(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.AntHP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AntAtk(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.AntAtk);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AntBattleAbt(IntPtr L) {
		LuaDLL.lua_pushinteger(L, Assets.Scripts.Info.CurrentLevelInfo.AntBattleAbt);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DifficultyConfig(IntPtr L) {
		// DifficultyConfig has no setter callback at all. This getter is the only binding for it.
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.DifficultyConfig);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TowerCanBuild(IntPtr L) {
		// TowerCanBuild and TowersForBattle are both List<UInt32> fields with setters. The
		// similarly named TowersCanBuildByPlayer, two getters below, is read-only.
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.TowerCanBuild);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TowersForBattle(IntPtr L) {
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.TowersForBattle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TowersCanBuildByPlayer(IntPtr L) {
		// The value is pushed like the other lists, but Lua has no setter for
		// TowersCanBuildByPlayer, so it can only change from C#.
		ToLua.PushObject(L, Assets.Scripts.Info.CurrentLevelInfo.TowersCanBuildByPlayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPVPMode(IntPtr L) {
		// IsPVPMode, IsEndlessMode and IsNormalLevel are read-only booleans. Lua can test them but
		// cannot assign them.
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.IsPVPMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsEndlessMode(IntPtr L) {
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.IsEndlessMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNormalLevel(IntPtr L) {
		LuaDLL.lua_pushboolean(L, Assets.Scripts.Info.CurrentLevelInfo.IsNormalLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurLevelDifficulty(IntPtr L) {
		// CurLevelDifficulty is read-only, and ToLua.Push chooses the conversion for its static
		// type.
		ToLua.Push(L, Assets.Scripts.Info.CurrentLevelInfo.CurLevelDifficulty);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DifficultySelection(IntPtr L) {
		// DifficultySelection is read with ToLua.Push and written with set_DifficultySelection,
		// which requires an Assets.Scripts.Info.LevelDifficulty value.
		ToLua.Push(L, Assets.Scripts.Info.CurrentLevelInfo.DifficultySelection);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Config(IntPtr L) {
		try {
			// Setters take the new value from stack index 2. For a field assignment such as
			// CurrentLevelInfo.Config = x, index 1 holds the table being indexed and index 2 holds
			// x. The value must be a ResLevelCryptoConfig, or the catch block turns the type
			// failure into a Lua error.
			Assets.Scripts.Framework.ResDataModule.ResLevelCryptoConfig arg0 = (Assets.Scripts.Framework.ResDataModule.ResLevelCryptoConfig)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Framework.ResDataModule.ResLevelCryptoConfig));
			Assets.Scripts.Info.CurrentLevelInfo.Config = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SwithInfo(IntPtr L) {
		try {
			// SwithInfo takes an Assets.Scripts.Framework.ResDataModule.LevelSwitchInfo from the
			// same index 2. Any other type fails the check before the field is touched.
			Assets.Scripts.Framework.ResDataModule.LevelSwitchInfo arg0 = (Assets.Scripts.Framework.ResDataModule.LevelSwitchInfo)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Framework.ResDataModule.LevelSwitchInfo));
			Assets.Scripts.Info.CurrentLevelInfo.SwithInfo = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentSceneName(IntPtr L) {
		try {
			// ToLua.CheckString reads the string argument. If the check throws, the field keeps
			// its old value, because the assignment on the next line is never reached.
			string arg0 = ToLua.CheckString(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.CurrentSceneName = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentSceneIndex(IntPtr L) {
		try {
			// The double read from Lua is cast to UInt16 with the fraction dropped, so 3.8 stores
			// 3. Numbers outside 0 to 65535 have no specified C# result, so Lua callers keep
			// indices inside that range.
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.CurrentSceneIndex = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DisplayName(IntPtr L) {
		try {
			string arg0 = ToLua.CheckString(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.DisplayName = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_szBGM(IntPtr L) {
		try {
			string arg0 = ToLua.CheckString(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.szBGM = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GameMode(IntPtr L) {
		try {
			// GameMode is stored as int. The cast truncates toward zero, so -1.5 stores -1 and
			// 4.99 stores 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.GameMode = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LastLevel(IntPtr L) {
		try {
			// LastLevel uses the same UInt16 conversion as CurrentLevel below. Writing 120 to
			// either stores 120, and a fractional value loses its fraction.
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.LastLevel = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentLevel(IntPtr L) {
		try {
			// Assigning CurrentLevel here changes only this one field. The two-argument
			// SetCurrentLevel method is bound separately and is called only when Lua calls it
			// explicitly.
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.CurrentLevel = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UseCustomTower(IntPtr L) {
		try {
			// luaL_checkboolean supplies the value, so the field receives a C# bool converted from
			// the Lua argument rather than a number or a string.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.UseCustomTower = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentArea(IntPtr L) {
		try {
			// CurrentArea and MonsterDataLevel, on the next setter, share the UInt16 conversion
			// and its 0 to 65535 range.
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.CurrentArea = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MonsterDataLevel(IntPtr L) {
		try {
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.MonsterDataLevel = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GoldDropProp(IntPtr L) {
		try {
			// GoldDropProp, StartCoin, MaxLuoHp and StartLuoHp are ints. Writing 250.0 stores 250,
			// and any fractional part is discarded.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.GoldDropProp = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StartCoin(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.StartCoin = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxLuoHp(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.MaxLuoHp = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StartLuoHp(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.StartLuoHp = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsRandomTower(IntPtr L) {
		try {
			// IsRandomTower is set from a boolean. BuildRandomTowerCost, in the next setter, is a
			// separate int field and is not changed here.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.IsRandomTower = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BuildRandomTowerCost(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.BuildRandomTowerCost = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxTime(IntPtr L) {
		try {
			// MaxTime is a uint, so the Lua number must lie between 0 and 4294967295. Inside that
			// range, 90.5 becomes 90.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.MaxTime = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BossIcon(IntPtr L) {
		try {
			// BossIcon takes a string through the same CheckString path as the scene and display
			// names.
			string arg0 = ToLua.CheckString(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.BossIcon = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MonsterHpAddition(IntPtr L) {
		try {
			// MonsterHpAddition is cast to uint. Negative Lua numbers fall outside the uint range
			// and have no specified converted value.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.MonsterHpAddition = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MonsterAtkAddition(IntPtr L) {
		try {
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.MonsterAtkAddition = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ItemHpAddition(IntPtr L) {
		try {
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.ItemHpAddition = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PathLength(IntPtr L) {
		try {
			// PathLength is a uint like the three addition fields above it. Fractions written from
			// Lua are truncated, so 15.9 stores 15.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.PathLength = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsHaveHero(IntPtr L) {
		try {
			// The hero flags IsHaveHero, HeroCanUseFever, HeroCanUseFriend, HeroCanDrag and
			// HeroCanCharge are each set on their own. Changing one leaves the others as they
			// were.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.IsHaveHero = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroCanUseFever(IntPtr L) {
		try {
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.HeroCanUseFever = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroCanUseFriend(IntPtr L) {
		try {
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.HeroCanUseFriend = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroCanDrag(IntPtr L) {
		try {
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.HeroCanDrag = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroCanCharge(IntPtr L) {
		try {
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.HeroCanCharge = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroSkillCanUseNum(IntPtr L) {
		try {
			// HeroSkillCanUseNum is an int count. Writing 3.0 stores 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.HeroSkillCanUseNum = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EndlessStartBatchIndex(IntPtr L) {
		try {
			// EndlessStartBatchIndex and AntModeStartBatch, on the next setter, are int batch
			// values converted with truncation toward zero.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.EndlessStartBatchIndex = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AntModeStartBatch(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.AntModeStartBatch = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ProvingDifficultLevel(IntPtr L) {
		try {
			// ProvingDifficultLevel uses the UInt16 conversion, so it is limited to 0 to 65535,
			// unlike the boolean IsProvingMode set further down.
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.ProvingDifficultLevel = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PlayTreasureMode(IntPtr L) {
		try {
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.PlayTreasureMode = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ClearBaseScore(IntPtr L) {
		try {
			// ClearBaseScore, BaseExp and FailExp are uint values. A Lua number such as 500.7 is
			// stored as 500.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.ClearBaseScore = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BaseExp(IntPtr L) {
		try {
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.BaseExp = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FailExp(IntPtr L) {
		try {
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.FailExp = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NewNeutralHouseId(IntPtr L) {
		try {
			// NewNeutralHouseId, NewTowerTipId and NewTowerGotId are UInt16 ids converted the same
			// way as the level numbers.
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.NewNeutralHouseId = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NewTowerTipId(IntPtr L) {
		try {
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.NewTowerTipId = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NewTowerGotId(IntPtr L) {
		try {
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.NewTowerGotId = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NewTowerBeforeHandCard(IntPtr L) {
		try {
			// Only a TowerCard userdata passes CheckObject here. Any other type raises a Lua error
			// before the field is changed.
			TowerCard arg0 = (TowerCard)ToLua.CheckObject(L, 2, typeof(TowerCard));
			Assets.Scripts.Info.CurrentLevelInfo.NewTowerBeforeHandCard = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AvailableTowerCards(IntPtr L) {
		try {
			// The dictionary must already exist as a C# Dictionary<UInt32, TowerCard> object. The
			// field is then set to the object Lua passed in.
			System.Collections.Generic.Dictionary<System.UInt32, TowerCard> arg0 = (System.Collections.Generic.Dictionary<System.UInt32, TowerCard>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.UInt32, TowerCard>));
			Assets.Scripts.Info.CurrentLevelInfo.AvailableTowerCards = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PVPTowerCards(IntPtr L) {
		try {
			// PVPTowerCards and PVPTowerCardsMy are separate fields. Assigning one leaves the
			// other untouched.
			System.Collections.Generic.Dictionary<System.UInt32, TowerCard> arg0 = (System.Collections.Generic.Dictionary<System.UInt32, TowerCard>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.UInt32, TowerCard>));
			Assets.Scripts.Info.CurrentLevelInfo.PVPTowerCards = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PVPTowerCardsMy(IntPtr L) {
		try {
			System.Collections.Generic.Dictionary<System.UInt32, TowerCard> arg0 = (System.Collections.Generic.Dictionary<System.UInt32, TowerCard>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.UInt32, TowerCard>));
			Assets.Scripts.Info.CurrentLevelInfo.PVPTowerCardsMy = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NewGuideCards(IntPtr L) {
		try {
			// NewGuideCards has the same dictionary type and the same check as the two PVP card
			// fields above.
			System.Collections.Generic.Dictionary<System.UInt32, TowerCard> arg0 = (System.Collections.Generic.Dictionary<System.UInt32, TowerCard>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.UInt32, TowerCard>));
			Assets.Scripts.Info.CurrentLevelInfo.NewGuideCards = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrenTowertList(IntPtr L) {
		try {
			// CurrenTowertList requires a List<TowerGrid> userdata, using the field's own spelling
			// of the name.
			System.Collections.Generic.List<TowerGrid> arg0 = (System.Collections.Generic.List<TowerGrid>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<TowerGrid>));
			Assets.Scripts.Info.CurrentLevelInfo.CurrenTowertList = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurLevelTarget(IntPtr L) {
		try {
			// CurLevelTarget is a string field set through CheckString, like BossIcon and the
			// scene names.
			string arg0 = ToLua.CheckString(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.CurLevelTarget = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HasTutorial(IntPtr L) {
		try {
			// HasTutorial and IsTutorialLevel, set further down, are separate booleans. Setting
			// one does not change the other.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.HasTutorial = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OfflineBattleRatio(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.OfflineBattleRatio = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DropMpRate(IntPtr L) {
		try {
			// DropMpRate and DropMpMax are cast to uint, so fractions are truncated. Writing 0.5
			// stores 0.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.DropMpRate = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DropMpMax(IntPtr L) {
		try {
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.DropMpMax = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AntiAbility(IntPtr L) {
		try {
			// The value must be an IntSimpleCryptoWrapper userdata. A plain Lua number does not
			// pass this check, so Lua code cannot assign a number here directly.
			IntSimpleCryptoWrapper arg0 = (IntSimpleCryptoWrapper)ToLua.CheckObject(L, 2, typeof(IntSimpleCryptoWrapper));
			Assets.Scripts.Info.CurrentLevelInfo.AntiAbility = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AntiStar(IntPtr L) {
		try {
			IntSimpleCryptoWrapper arg0 = (IntSimpleCryptoWrapper)ToLua.CheckObject(L, 2, typeof(IntSimpleCryptoWrapper));
			Assets.Scripts.Info.CurrentLevelInfo.AntiStar = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DeltaTeamAverageRatio(IntPtr L) {
		try {
			// DeltaTeamAverageRatio takes the same IntSimpleCryptoWrapper type as AntiAbility and
			// AntiStar.
			IntSimpleCryptoWrapper arg0 = (IntSimpleCryptoWrapper)ToLua.CheckObject(L, 2, typeof(IntSimpleCryptoWrapper));
			Assets.Scripts.Info.CurrentLevelInfo.DeltaTeamAverageRatio = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SelfTeamAbility(IntPtr L) {
		try {
			// The four ability setters each accept a number and cast it to uint before storing it.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.SelfTeamAbility = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OppTeamAbility(IntPtr L) {
		try {
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.OppTeamAbility = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SelfAssTowerAbility(IntPtr L) {
		try {
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.SelfAssTowerAbility = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OppAssTowerAbility(IntPtr L) {
		try {
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.OppAssTowerAbility = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsTutorialLevel(IntPtr L) {
		try {
			// IsTutorialLevel and IsConfigLevel are independent booleans, each read from index 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.IsTutorialLevel = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsConfigLevel(IntPtr L) {
		try {
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.IsConfigLevel = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DisplayDropItemList(IntPtr L) {
		try {
			// CheckObjectArray reads index 2 as a RESINFO.DropItem[] and returns the converted
			// array, which is then stored in the field.
			RESINFO.DropItem[] arg0 = ToLua.CheckObjectArray<RESINFO.DropItem>(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.DisplayDropItemList = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TowerTypeInMap(IntPtr L) {
		try {
			// TowerTypeInMap requires a HashSet<UInt32> object. A Lua table of ids does not pass
			// this check.
			System.Collections.Generic.HashSet<UInt32> arg0 = (System.Collections.Generic.HashSet<UInt32>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.HashSet<UInt32>));
			Assets.Scripts.Info.CurrentLevelInfo.TowerTypeInMap = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BuySkillUseCardCount(IntPtr L) {
		try {
			// BuySkillUseCardCount and BuyReviveUseCardCount, in the next setter, are int counts
			// that truncate fractional input.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.BuySkillUseCardCount = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BuyReviveUseCardCount(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.BuyReviveUseCardCount = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsPureMode(IntPtr L) {
		try {
			// IsPureMode and IsProvingMode are set as booleans on their own. Neither setter
			// changes the other field.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.IsPureMode = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsProvingMode(IntPtr L) {
		try {
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.IsProvingMode = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PvpMatchInfoMe(IntPtr L) {
		try {
			// Each PvpMatchInfo field takes a PkgCS.CSRTPvpPlayerInfo checked on its own, so the
			// two players' records can be replaced one at a time.
			PkgCS.CSRTPvpPlayerInfo arg0 = (PkgCS.CSRTPvpPlayerInfo)ToLua.CheckObject(L, 2, typeof(PkgCS.CSRTPvpPlayerInfo));
			Assets.Scripts.Info.CurrentLevelInfo.PvpMatchInfoMe = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PvpMatchInfoOther(IntPtr L) {
		try {
			PkgCS.CSRTPvpPlayerInfo arg0 = (PkgCS.CSRTPvpPlayerInfo)ToLua.CheckObject(L, 2, typeof(PkgCS.CSRTPvpPlayerInfo));
			Assets.Scripts.Info.CurrentLevelInfo.PvpMatchInfoOther = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_actorMgr(IntPtr L) {
		try {
			// CheckUnityObject is used here instead of CheckObject because ActorMgr is checked as
			// a Unity object.
			ActorMgr arg0 = (ActorMgr)ToLua.CheckUnityObject(L, 2, typeof(ActorMgr));
			Assets.Scripts.Info.CurrentLevelInfo.actorMgr = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangChapter(IntPtr L) {
		try {
			// GangChapter is stored as uint, unlike the int GangDungeon fields that follow it.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.GangChapter = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangDungeonMonsterInitialHp(IntPtr L) {
		try {
			// The GangDungeon HP and damage setters each write one int field. Nothing here keeps
			// the initial, total, damage and remaining values consistent with one another.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.GangDungeonMonsterInitialHp = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangDungeonMonsterTotalHp(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.GangDungeonMonsterTotalHp = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangDungeonDamage(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.GangDungeonDamage = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GangDungeonMonsterRemainHp(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.GangDungeonMonsterRemainHp = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AntIQ(IntPtr L) {
		try {
			// The Ant stats are set one field at a time with int truncation. For example, AntHP =
			// 99.9 stores 99.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.AntIQ = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AntHP(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.AntHP = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AntAtk(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.AntAtk = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AntBattleAbt(IntPtr L) {
		try {
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			Assets.Scripts.Info.CurrentLevelInfo.AntBattleAbt = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TowerCanBuild(IntPtr L) {
		try {
			// TowerCanBuild and TowersForBattle both take a List<UInt32> through the same check. A
			// list accepted by one setter is accepted by the other.
			System.Collections.Generic.List<UInt32> arg0 = (System.Collections.Generic.List<System.UInt32>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UInt32>));
			Assets.Scripts.Info.CurrentLevelInfo.TowerCanBuild = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TowersForBattle(IntPtr L) {
		try {
			System.Collections.Generic.List<UInt32> arg0 = (System.Collections.Generic.List<System.UInt32>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UInt32>));
			Assets.Scripts.Info.CurrentLevelInfo.TowersForBattle = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DifficultySelection(IntPtr L) {
		try {
			// DifficultySelection must be an Assets.Scripts.Info.LevelDifficulty value, checked
			// with CheckObject against that type. A mismatch is caught below and reported to Lua
			// as an error.
			Assets.Scripts.Info.LevelDifficulty arg0 = (Assets.Scripts.Info.LevelDifficulty)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Info.LevelDifficulty));
			Assets.Scripts.Info.CurrentLevelInfo.DifficultySelection = arg0;
			return 0;
		}
		catch (Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
