/*
 * Exposes a level data manager object to Lua scripts. Register declares the class, its singleton
 * base type, its methods, one numeric constant and its properties on the LuaState, and each static
 * callback below is what Lua reaches when a script uses one of those names. Every method callback
 * follows one path: check the argument count, read the instance from stack slot 1 and the
 * arguments from slot 2 onward, call the manager member of the same name, push any result, and
 * return how many values it pushed. Property callbacks read slot 1 without a type check so a
 * missing target gets a readable error. Every callback except __tostring turns a thrown .NET
 * exception into a Lua error rather than letting it escape into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state: every member is static, so all per-object data lives on the LevelDataManager
/// instance that Lua passes in slot 1.
/// </summary>
public class Assets_Scripts_Framework_ResDataModule_LevelDataManagerWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket every RegFunction, RegConstant and RegVar call here, so any
	/// new binding has to go between them to become part of this class's Lua table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The second type passed to BeginClass links this class to the Lua class of its base,
		// ResDataSingleton<LevelDataManager>.
		L.BeginClass(typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager), typeof(ResDataSingleton<Assets.Scripts.Framework.ResDataModule.LevelDataManager>));
		// Each name string is what Lua scripts call and has to match the script side exactly.
		// These are instance methods, so scripts use the colon form, mgr:GetAreaLevels(id), which
		// puts the instance in slot 1 as every callback expects.
		L.RegFunction("GetAreaLevels", new LuaCSFunction(GetAreaLevels));
		L.RegFunction("OnLevelPlusUpdated", new LuaCSFunction(OnLevelPlusUpdated));
		L.RegFunction("ResetLevelPlusData", new LuaCSFunction(ResetLevelPlusData));
		L.RegFunction("PushLevelPlusData", new LuaCSFunction(PushLevelPlusData));
		L.RegFunction("GetLevelPlusData", new LuaCSFunction(GetLevelPlusData));
		L.RegFunction("ResetData", new LuaCSFunction(ResetData));
		L.RegFunction("GetIsLevelPassed", new LuaCSFunction(GetIsLevelPassed));
		L.RegFunction("OnDataUpdated", new LuaCSFunction(OnDataUpdated));
		L.RegFunction("GetModeLevels", new LuaCSFunction(GetModeLevels));
		L.RegFunction("OnAreaDataUpdated", new LuaCSFunction(OnAreaDataUpdated));
		L.RegFunction("LevelIsLock", new LuaCSFunction(LevelIsLock));
		L.RegFunction("GetModeCurrentId", new LuaCSFunction(GetModeCurrentId));
		L.RegFunction("GetLevelNextId", new LuaCSFunction(GetLevelNextId));
		L.RegFunction("OnSubContentGuideDataUpdated", new LuaCSFunction(OnSubContentGuideDataUpdated));
		L.RegFunction("OnLevelSwitchDataUpdated", new LuaCSFunction(OnLevelSwitchDataUpdated));
		L.RegFunction("GetLevelSwitchInfo", new LuaCSFunction(GetLevelSwitchInfo));
		L.RegFunction("GetAllArea", new LuaCSFunction(GetAllArea));
		L.RegFunction("GetLevelAreaConfig", new LuaCSFunction(GetLevelAreaConfig));
		L.RegFunction("GetAreaLevelCount", new LuaCSFunction(GetAreaLevelCount));
		L.RegFunction("GetAllAreaLevelIds", new LuaCSFunction(GetAllAreaLevelIds));
		L.RegFunction("GetAreaEndLevelCnt", new LuaCSFunction(GetAreaEndLevelCnt));
		L.RegFunction("GetLevelAreaID", new LuaCSFunction(GetLevelAreaID));
		L.RegFunction("IsAreaEndLevel", new LuaCSFunction(IsAreaEndLevel));
		L.RegFunction("GetGameMode", new LuaCSFunction(GetGameMode));
		L.RegFunction("GetLevelConfig", new LuaCSFunction(GetLevelConfig));
		L.RegFunction("GetUnLockTowerId", new LuaCSFunction(GetUnLockTowerId));
		L.RegFunction("GetLevelAvailableTower", new LuaCSFunction(GetLevelAvailableTower));
		L.RegFunction("GetTutorialPrefabName", new LuaCSFunction(GetTutorialPrefabName));
		L.RegFunction("getTowerUnlockLevelName", new LuaCSFunction(getTowerUnlockLevelName));
		L.RegFunction("GetRaidsCostValue", new LuaCSFunction(GetRaidsCostValue));
		L.RegFunction("GetLevelDrop", new LuaCSFunction(GetLevelDrop));
		L.RegFunction("GetSubContentGuideConfigByLevel", new LuaCSFunction(GetSubContentGuideConfigByLevel));
		// Unlike the entries above, New is registered from the method group directly, which
		// converts to the same delegate type implicitly.
		L.RegFunction("New", _CreateAssets_Scripts_Framework_ResDataModule_LevelDataManager);
		// __tostring is the metamethod behind Lua's tostring, so printing a manager from Lua shows
		// the object's own ToString text.
		L.RegFunction("__tostring", Lua_ToString);
		// Lua reads NormalLevelIDMax as the literal 400 given here. It is passed as a double
		// because that is Lua's number type.
		L.RegConstant("NormalLevelIDMax", 400.0);
		// RegVar pairs a getter with a setter. A null setter, as for MaxNormalLevelId,
		// LevelSwitchData, LevelData, LevelCryptoData and EndlessLevelCostHeartCount, leaves Lua
		// no callback for assigning that property.
		L.RegVar("IsSelect", get_IsSelect, set_IsSelect);
		L.RegVar("LevelInfoList", get_LevelInfoList, set_LevelInfoList);
		L.RegVar("LevelModeList", get_LevelModeList, set_LevelModeList);
		L.RegVar("MaxNormalLevelId", get_MaxNormalLevelId, null);
		L.RegVar("LevelSwitchData", get_LevelSwitchData, null);
		L.RegVar("LevelData", get_LevelData, null);
		L.RegVar("DropItems", get_DropItems, set_DropItems);
		L.RegVar("DropTowers", get_DropTowers, set_DropTowers);
		L.RegVar("LevelCryptoData", get_LevelCryptoData, null);
		L.RegVar("EndlessLevelCostHeartCount", get_EndlessLevelCostHeartCount, null);
		L.EndClass();
	}
	/// <summary>
	/// The attribute marks this static method as a callback invoked from native Lua code.
	/// Ahead-of-time compiled platforms need it to call the method through a function pointer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateAssets_Scripts_Framework_ResDataModule_LevelDataManager(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed. New is called without an instance,
			// so LevelDataManager.New() gives 0 and builds an object, while New(1) gives 1 and
			// raises the error below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = new Assets.Scripts.Framework.ResDataModule.LevelDataManager();
				// Returning 1 tells Lua that one value, the new instance, was left on the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Assets.Scripts.Framework.ResDataModule.LevelDataManager.New");
			}
		}
		catch (Exception e)
		{
			// A constructor exception is reported to Lua as an error here instead of unwinding
			// through native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAreaLevels(IntPtr L)
	{
		try
		{
			// The count of 2 includes the instance. mgr:GetAreaLevels(3) passes two values, while
			// a dot call such as mgr.GetAreaLevels(3) passes only one and fails this check.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject rejects a slot 1 value of another type. Each method callback below reads
			// its instance the same way.
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			// luaL_checknumber raises an error if slot 2 is not a number. The double is then
			// truncated toward zero by the cast, so 3.9 becomes area 3.
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			// The manager's list comes back to Lua as one returned value.
			System.Collections.Generic.List<System.UInt16> o = obj.GetAreaLevels(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnLevelPlusUpdated(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			// CheckByteBuffer reads slot 2 as a byte array and hands it to the manager as is.
			// OnDataUpdated, OnAreaDataUpdated, OnSubContentGuideDataUpdated and
			// OnLevelSwitchDataUpdated take their payload the same way.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.OnLevelPlusUpdated(arg0);
			// Returning 0 means the call yields no results, so a script that assigns its result
			// gets nil.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResetLevelPlusData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			// CheckObjectArray reads slot 2 as an array of ResLevelPlus objects. ResetData further
			// down reads ResLevelConfig arrays the same way.
			RESINFO.ResLevelPlus[] arg0 = ToLua.CheckObjectArray<RESINFO.ResLevelPlus>(L, 2);
			obj.ResetLevelPlusData(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PushLevelPlusData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			// PushLevelPlusData takes a single ResLevelPlus where ResetLevelPlusData takes an
			// array. CheckObject rejects a slot 2 value of another type, including a plain Lua
			// table.
			RESINFO.ResLevelPlus arg0 = (RESINFO.ResLevelPlus)ToLua.CheckObject(L, 2, typeof(RESINFO.ResLevelPlus));
			obj.PushLevelPlusData(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLevelPlusData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			// This lookup is keyed by a string read from slot 2, unlike the numeric level ids the
			// other lookups take.
			string arg0 = ToLua.CheckString(L, 2);
			RESINFO.ResLevelPlus o = obj.GetLevelPlusData(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResetData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			RESINFO.ResLevelConfig[] arg0 = ToLua.CheckObjectArray<RESINFO.ResLevelConfig>(L, 2);
			obj.ResetData(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetIsLevelPassed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			// Here the id is cast to UInt32, while most level lookups use UInt16. A value such as
			// 70000 fits here but exceeds the 65535 ceiling of the 16-bit casts.
			System.UInt32 arg0 = (System.UInt32)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.GetIsLevelPassed(arg0);
			// The result is pushed as a real Lua boolean, so scripts can test it directly in an
			// if.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnDataUpdated(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.OnDataUpdated(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetModeLevels(IntPtr L)
	{
		try
		{
			// Three slots are expected: the instance, then a GAME_MODE, then a DUNGEON_TYPE.
			// Passing the two enums in the wrong order fails the type check on slot 2.
			ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			// Enum arguments are read through CheckObject with the enum type and unboxed by the
			// cast, so slot 2 has to hold a GAME_MODE value, not a different enum.
			PkgCS.GAME_MODE arg0 = (PkgCS.GAME_MODE)ToLua.CheckObject(L, 2, typeof(PkgCS.GAME_MODE));
			PkgCS.DUNGEON_TYPE arg1 = (PkgCS.DUNGEON_TYPE)ToLua.CheckObject(L, 3, typeof(PkgCS.DUNGEON_TYPE));
			System.Collections.Generic.List<PkgCS.COMDT_LEVEL_INFO> o = obj.GetModeLevels(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnAreaDataUpdated(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.OnAreaDataUpdated(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LevelIsLock(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			// The level id is truncated to UInt16 the same way as the area id in GetAreaLevels.
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.LevelIsLock(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetModeCurrentId(IntPtr L)
	{
		try
		{
			// This takes the same three slots in the same order as GetModeLevels.
			ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			PkgCS.GAME_MODE arg0 = (PkgCS.GAME_MODE)ToLua.CheckObject(L, 2, typeof(PkgCS.GAME_MODE));
			PkgCS.DUNGEON_TYPE arg1 = (PkgCS.DUNGEON_TYPE)ToLua.CheckObject(L, 3, typeof(PkgCS.DUNGEON_TYPE));
			System.UInt16 o = obj.GetModeCurrentId(arg0, arg1);
			// The UInt16 result goes out through lua_pushnumber, so Lua receives a plain number.
			// The int results further down use lua_pushinteger instead.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLevelNextId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			// The next id comes back as a UInt16 and is pushed the same way as GetModeCurrentId's
			// result.
			System.UInt16 o = obj.GetLevelNextId(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnSubContentGuideDataUpdated(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.OnSubContentGuideDataUpdated(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnLevelSwitchDataUpdated(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			// The switch payload arrives as bytes. GetLevelSwitchInfo below and the read-only
			// LevelSwitchData property are the ways back out to Lua.
			obj.OnLevelSwitchDataUpdated(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLevelSwitchInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			// The LevelSwitchInfo result is pushed as one object, keyed by the UInt16 truncated
			// from slot 2.
			Assets.Scripts.Framework.ResDataModule.LevelSwitchInfo o = obj.GetLevelSwitchInfo(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAllArea(IntPtr L)
	{
		try
		{
			// GetAllArea takes no argument besides the instance, so the expected count is 1.
			ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16[] o = obj.GetAllArea();
			// The UInt16 array result goes through ToLua.Push, the array overload, rather than the
			// PushObject used for lists and dictionaries.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLevelAreaConfig(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			// The area config is keyed by the UInt16 read from slot 2 and pushed as one object.
			RESINFO.ResLevelAreaConfig o = obj.GetLevelAreaConfig(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAreaLevelCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetAreaLevelCount(arg0);
			// The count is an int and goes back through lua_pushinteger.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAllAreaLevelIds(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			// This method also takes an area id and returns a UInt16 list, the same shapes as
			// GetAreaLevels.
			System.Collections.Generic.List<System.UInt16> o = obj.GetAllAreaLevelIds(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAreaEndLevelCnt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			// The end-level count is an int and is pushed as an integer, as in GetAreaLevelCount.
			int o = obj.GetAreaEndLevelCnt(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLevelAreaID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			// The area id result is a UInt16 and goes out through lua_pushnumber.
			System.UInt16 o = obj.GetLevelAreaID(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsAreaEndLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			// Pushes a boolean for the given level id, which is truncated to UInt16 like the other
			// level ids.
			bool o = obj.IsAreaEndLevel(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetGameMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			// The game mode comes back as a plain int, not a GAME_MODE enum, so scripts compare it
			// against numbers.
			int o = obj.GetGameMode(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLevelConfig(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			// GetLevelConfig returns a ResLevelCryptoConfig, the value type of the LevelCryptoData
			// dictionary, not the ResLevelConfig type stored in LevelData.
			Assets.Scripts.Framework.ResDataModule.ResLevelCryptoConfig o = obj.GetLevelConfig(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetUnLockTowerId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			// A HashSet of Int32 values goes back to Lua as one returned object.
			System.Collections.Generic.HashSet<System.Int32> o = obj.GetUnLockTowerId(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLevelAvailableTower(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			// The result here is a list of UInt32 values, the same element type as the DropTowers
			// property.
			System.Collections.Generic.List<System.UInt32> o = obj.GetLevelAvailableTower(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTutorialPrefabName(IntPtr L)
	{
		try
		{
			// Three slots: the instance, a level id and a character passed as its numeric code.
			ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			// The third argument is a number cast to char by its code, so 65 becomes 'A'. A letter
			// string such as "A" fails luaL_checknumber because it cannot be read as a number.
			char arg1 = (char)LuaDLL.luaL_checknumber(L, 3);
			string o = obj.GetTutorialPrefabName(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getTowerUnlockLevelName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			// The tower id is read as UInt32. The registered Lua name also keeps this method's
			// lower-case first letter.
			System.UInt32 arg0 = (System.UInt32)LuaDLL.luaL_checknumber(L, 2);
			string o = obj.getTowerUnlockLevelName(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetRaidsCostValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			// The second argument is cast to Int32 after luaL_checknumber, so a fractional value
			// is truncated toward zero: 2.5 becomes 2.
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			System.Int32 o = obj.GetRaidsCostValue(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLevelDrop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			System.UInt16 arg0 = (System.UInt16)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaDLL.luaL_checknumber(L, 3);
			// The result is a SortedDictionary from Int32 keys to lists of BattleDropAward. Lua
			// receives the whole structure as a single returned value.
			System.Collections.Generic.SortedDictionary<System.Int32,System.Collections.Generic.List<PkgCS.BattleDropAward>> o = obj.GetLevelDrop(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSubContentGuideConfigByLevel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Framework.ResDataModule.LevelDataManager));
			// The level is read as Int32 here, unlike the UInt16 level ids most other calls take.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			RESINFO.ResSubContentGuideConfig o = obj.GetSubContentGuideConfigByLevel(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// ToObject reads slot 1 without checking its type, so this __tostring describes whatever
		// object it finds there.
		object obj = ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaDLL.lua_pushnil(L);
		}

		// Exactly one value, a string or nil, is left on the stack on either branch.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsSelect(IntPtr L)
	{
		// o is declared outside the try block so the catch can tell whether slot 1 produced an
		// object at all. Every getter and setter below repeats this pattern.
		object o = null;

		try
		{
			// Unlike CheckObject in the method callbacks, ToObject performs no type check. An
			// object of the wrong type fails the cast on the next line, and a missing one leaves
			// obj null so the property read throws.
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			bool ret = obj.IsSelect;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// If slot 1 yielded no object, o is still null and Lua sees "attempt to index IsSelect
			// on a nil value". If it yielded an object of another type, the cast threw and the
			// exception's own message is passed through instead.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsSelect on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LevelInfoList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			// Keys here are UInt32, unlike the UInt16 keys of LevelData and LevelCryptoData.
			System.Collections.Generic.Dictionary<System.UInt32,PkgCS.COMDT_LEVEL_INFO> ret = obj.LevelInfoList;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LevelInfoList on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LevelModeList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			// The list of COMDT_DUNGEON_INFO is pushed as one object. set_LevelModeList below
			// assigns this same property.
			System.Collections.Generic.List<PkgCS.COMDT_DUNGEON_INFO> ret = obj.LevelModeList;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LevelModeList on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MaxNormalLevelId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			// MaxNormalLevelId is an int pushed as an integer. It has no setter, so Lua can only
			// read it.
			int ret = obj.MaxNormalLevelId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxNormalLevelId on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LevelSwitchData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			// LevelSwitchData is a non-generic Hashtable, so its keys and values are typed only as
			// object.
			System.Collections.Hashtable ret = obj.LevelSwitchData;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LevelSwitchData on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LevelData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			// LevelData maps UInt16 keys to ResLevelConfig, the element type of the array that
			// ResetData takes.
			System.Collections.Generic.Dictionary<System.UInt16,RESINFO.ResLevelConfig> ret = obj.LevelData;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LevelData on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DropItems(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			// DropItems is a list of ItemCell, and set_DropItems below can assign it.
			System.Collections.Generic.List<ItemCell> ret = obj.DropItems;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DropItems on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DropTowers(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			System.Collections.Generic.List<System.UInt32> ret = obj.DropTowers;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DropTowers on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LevelCryptoData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			// LevelCryptoData maps UInt16 keys to the same ResLevelCryptoConfig type that
			// GetLevelConfig returns.
			System.Collections.Generic.Dictionary<System.UInt16,Assets.Scripts.Framework.ResDataModule.ResLevelCryptoConfig> ret = obj.LevelCryptoData;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LevelCryptoData on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EndlessLevelCostHeartCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			// The count is an int read from the instance and pushed as an integer. No setter is
			// registered for it.
			int ret = obj.EndlessLevelCostHeartCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EndlessLevelCostHeartCount on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_IsSelect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			// Slot 2 holds the assigned value, as in mgr.IsSelect = true, and luaL_checkboolean
			// reads it as a boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsSelect = arg0;
			// An assignment yields nothing to Lua, so 0 results are reported.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsSelect on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LevelInfoList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			// The assigned value must be an existing C# Dictionary<UInt32, COMDT_LEVEL_INFO>.
			// CheckObject rejects a value of another type, so a Lua table cannot be used here.
			System.Collections.Generic.Dictionary<System.UInt32,PkgCS.COMDT_LEVEL_INFO> arg0 = (System.Collections.Generic.Dictionary<System.UInt32,PkgCS.COMDT_LEVEL_INFO>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.UInt32,PkgCS.COMDT_LEVEL_INFO>));
			obj.LevelInfoList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LevelInfoList on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LevelModeList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			// The assigned value is type-checked against List<COMDT_DUNGEON_INFO> before it is
			// stored on the instance.
			System.Collections.Generic.List<PkgCS.COMDT_DUNGEON_INFO> arg0 = (System.Collections.Generic.List<PkgCS.COMDT_DUNGEON_INFO>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<PkgCS.COMDT_DUNGEON_INFO>));
			obj.LevelModeList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LevelModeList on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DropItems(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			// The assigned value has to be a C# List<ItemCell>, checked the same way as the other
			// collection setters.
			System.Collections.Generic.List<ItemCell> arg0 = (System.Collections.Generic.List<ItemCell>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<ItemCell>));
			obj.DropItems = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DropItems on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DropTowers(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Framework.ResDataModule.LevelDataManager obj = (Assets.Scripts.Framework.ResDataModule.LevelDataManager)o;
			// DropTowers accepts only a List<UInt32>, the same type its getter pushes, so a list
			// read from get_DropTowers can be assigned back.
			System.Collections.Generic.List<System.UInt32> arg0 = (System.Collections.Generic.List<System.UInt32>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.UInt32>));
			obj.DropTowers = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DropTowers on a nil value" : e.Message);
		}
	}
}
