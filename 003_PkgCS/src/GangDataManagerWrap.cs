/// <summary>
/// Exposes the gang data manager to Lua scripts through the LuaInterface bindings. Register
/// declares the class and binds each Lua-visible name to a static callback. The method callbacks
/// share one pattern: validate the argument count, fetch the instance from stack slot 1, read the
/// remaining slots as typed values, call the instance method of the same name, then push any result
/// and return how many values were pushed. The callbacks fall into three groups: update handlers
/// taking byte buffers, Reset methods taking arrays of RESINFO configs, and Get/Is queries taking
/// numeric ids. The wrapper keeps no state of its own; all data lives in the GangDataManager
/// instance that Lua passes in.
/// </summary>
public class GangDataManagerWrap
{
	/// <summary>
	/// Must run on the given LuaState before any Lua code touches GangDataManager, because until
	/// then none of the names below exist in Lua. Every RegFunction call has to sit between
	/// BeginClass and EndClass so it lands in this class's table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The second argument names ResDataSingleton<GangDataManager> as the base type, so members
		// not registered here can still be reached from Lua through that base class's table.
		L.BeginClass(typeof(GangDataManager), typeof(ResDataSingleton<GangDataManager>), null);
		// The string is the name Lua code calls and the delegate is the static callback below; the
		// two are matched only by this line, so renaming a C# method does not rename its Lua
		// entry.
		L.RegFunction("OnBattleResConfigUpdated", new LuaInterface.LuaCSFunction(OnBattleResConfigUpdated));
		L.RegFunction("ResetBattleResConfigData", new LuaInterface.LuaCSFunction(ResetBattleResConfigData));
		L.RegFunction("GetBattleResConfigById", new LuaInterface.LuaCSFunction(GetBattleResConfigById));
		L.RegFunction("ResetData", new LuaInterface.LuaCSFunction(ResetData));
		L.RegFunction("OnDataUpdated", new LuaInterface.LuaCSFunction(OnDataUpdated));
		L.RegFunction("OnIconUpdate", new LuaInterface.LuaCSFunction(OnIconUpdate));
		L.RegFunction("OnDonateDataUpdated", new LuaInterface.LuaCSFunction(OnDonateDataUpdated));
		L.RegFunction("OnDonateEntryDataUpdated", new LuaInterface.LuaCSFunction(OnDonateEntryDataUpdated));
		L.RegFunction("ResetGangIconData", new LuaInterface.LuaCSFunction(ResetGangIconData));
		L.RegFunction("ResetGangDonateData", new LuaInterface.LuaCSFunction(ResetGangDonateData));
		L.RegFunction("ResetGangDonateEntryData", new LuaInterface.LuaCSFunction(ResetGangDonateEntryData));
		L.RegFunction("OnCommodityDataUpdated", new LuaInterface.LuaCSFunction(OnCommodityDataUpdated));
		L.RegFunction("ResetGangDungeonData", new LuaInterface.LuaCSFunction(ResetGangDungeonData));
		L.RegFunction("ResetGangDungeonDropConfigData", new LuaInterface.LuaCSFunction(ResetGangDungeonDropConfigData));
		L.RegFunction("ResetSlgMonsterConfigData", new LuaInterface.LuaCSFunction(ResetSlgMonsterConfigData));
		L.RegFunction("GetSlgMonsterConfigById", new LuaInterface.LuaCSFunction(GetSlgMonsterConfigById));
		L.RegFunction("GetGangDungeonDropConfigByDungeonId", new LuaInterface.LuaCSFunction(GetGangDungeonDropConfigByDungeonId));
		L.RegFunction("GetGangCommodityConfig", new LuaInterface.LuaCSFunction(GetGangCommodityConfig));
		L.RegFunction("GetGangCommodityConfigs", new LuaInterface.LuaCSFunction(GetGangCommodityConfigs));
		L.RegFunction("GetGangIconData", new LuaInterface.LuaCSFunction(GetGangIconData));
		L.RegFunction("GetGangIconConfigDatas", new LuaInterface.LuaCSFunction(GetGangIconConfigDatas));
		// GetMoveConst returns a plain array rather than a List, so its callback pushes it
		// differently from the other collection queries.
		L.RegFunction("GetMoveConst", new LuaInterface.LuaCSFunction(GetMoveConst));
		L.RegFunction("GetGangConfigData", new LuaInterface.LuaCSFunction(GetGangConfigData));
		L.RegFunction("OnDungeonDataUpdated", new LuaInterface.LuaCSFunction(OnDungeonDataUpdated));
		L.RegFunction("OnGangDungeonDropConfigUpdated", new LuaInterface.LuaCSFunction(OnGangDungeonDropConfigUpdated));
		L.RegFunction("OnSlgMonsterDataUpdated", new LuaInterface.LuaCSFunction(OnSlgMonsterDataUpdated));
		L.RegFunction("ResetGangCommodityData", new LuaInterface.LuaCSFunction(ResetGangCommodityData));
		// Registered between the commodity reset and the donate lookups; the position in this list
		// has no effect on behaviour, only the name-to-callback pairing matters.
		L.RegFunction("GetPositionDesc", new LuaInterface.LuaCSFunction(GetPositionDesc));
		L.RegFunction("GetGangDonateConfig", new LuaInterface.LuaCSFunction(GetGangDonateConfig));
		L.RegFunction("GetGangDonateEntryConfig", new LuaInterface.LuaCSFunction(GetGangDonateEntryConfig));
		L.RegFunction("GetTotalTechCount", new LuaInterface.LuaCSFunction(GetTotalTechCount));
		L.RegFunction("GetTotalUnlockedTechCount", new LuaInterface.LuaCSFunction(GetTotalUnlockedTechCount));
		L.RegFunction("GetSingleTechTotalStarCount", new LuaInterface.LuaCSFunction(GetSingleTechTotalStarCount));
		L.RegFunction("GetSingleTechCurrentStarCount", new LuaInterface.LuaCSFunction(GetSingleTechCurrentStarCount));
		L.RegFunction("GetGangTechCurrentDisplayExp", new LuaInterface.LuaCSFunction(GetGangTechCurrentDisplayExp));
		L.RegFunction("GetGangTechDevelopCurrentStarExp", new LuaInterface.LuaCSFunction(GetGangTechDevelopCurrentStarExp));
		L.RegFunction("GetGangTechStarExp", new LuaInterface.LuaCSFunction(GetGangTechStarExp));
		L.RegFunction("GetGangTechDevelopProgressPercent", new LuaInterface.LuaCSFunction(GetGangTechDevelopProgressPercent));
		L.RegFunction("IsGangTechCanUpgrade", new LuaInterface.LuaCSFunction(IsGangTechCanUpgrade));
		L.RegFunction("IsGangTechReachMaxLevel", new LuaInterface.LuaCSFunction(IsGangTechReachMaxLevel));
		L.RegFunction("GetGangTechEffectTypeDesc", new LuaInterface.LuaCSFunction(GetGangTechEffectTypeDesc));
		L.RegFunction("GetGangEffectValue", new LuaInterface.LuaCSFunction(GetGangEffectValue));
		L.RegFunction("GetGangTechEffectValueDesc", new LuaInterface.LuaCSFunction(GetGangTechEffectValueDesc));
		L.RegFunction("GetUnlockMediumTechLevel", new LuaInterface.LuaCSFunction(GetUnlockMediumTechLevel));
		L.RegFunction("GetUnlockHighTechLevel", new LuaInterface.LuaCSFunction(GetUnlockHighTechLevel));
		L.RegFunction("GetGangDungeonConfig", new LuaInterface.LuaCSFunction(GetGangDungeonConfig));
		// The Lua name is registered exactly as the C# method is spelled, so Lua scripts must call
		// GetAllGangDungoen with that spelling.
		L.RegFunction("GetAllGangDungoen", new LuaInterface.LuaCSFunction(GetAllGangDungoen));
		L.RegFunction("GetGangDungeonWave", new LuaInterface.LuaCSFunction(GetGangDungeonWave));
		L.RegFunction("GetGangDungeonTrophyAllocationTimePoint", new LuaInterface.LuaCSFunction(GetGangDungeonTrophyAllocationTimePoint));
		// Lua creates instances with GangDataManager.New(), which is routed to
		// _CreateGangDataManager instead of a callback named New.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateGangDataManager));
		// Installs the __tostring metamethod so Lua's tostring() on an instance goes to
		// Lua_ToString.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// Closes the class table opened by BeginClass; registrations made after this would not
		// belong to GangDataManager.
		L.EndClass();
	}
	/// <summary>
	/// The attribute marks the static method as callable from native Lua code, which ahead-of-time
	/// compiled runtimes need in order to build a native entry point for it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateGangDataManager(System.IntPtr L)
	{
		try
		{
			// New is called with dot syntax, so there is no self argument; lua_gettop gives the
			// number of arguments actually passed. Example: GangDataManager.New() gives 0 and
			// builds an object, while GangDataManager.New(5) gives 1 and takes the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// Each New() call builds a fresh GangDataManager with its parameterless
				// constructor.
				GangDataManager obj = new GangDataManager();
				// The return value 1 after this push tells Lua that one result, the new object, is
				// on the stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument at all is rejected with a Lua error naming GangDataManager.New,
				// rather than being ignored.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GangDataManager.New");
			}
		}
		catch (System.Exception e)
		{
			// Turns the managed exception into a Lua error so it is reported to the Lua caller
			// instead of unwinding through native Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnBattleResConfigUpdated(System.IntPtr L)
	{
		try
		{
			// Lua calls this as manager:OnBattleResConfigUpdated(buffer); colon syntax puts the
			// instance in slot 1 and the buffer in slot 2, so the expected count is 2 and any
			// other count is rejected before anything is read.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Verifies that slot 1 holds a GangDataManager; a call made with a dot instead of a
			// colon puts the buffer here and fails the check.
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// Reads slot 2 as raw bytes; the wrapper does not parse them, that is left to the
			// instance method.
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			obj.OnBattleResConfigUpdated(arg0);
			// Returning 0 tells Lua this call produces no result values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetBattleResConfigData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// Converts slot 2 into a typed RESINFO.BattleResConfig array before handing it to the
			// Reset method, so the element type is checked here on the C# side.
			RESINFO.BattleResConfig[] arg0 = LuaInterface.ToLua.CheckObjectArray<RESINFO.BattleResConfig>(L, 2);
			obj.ResetBattleResConfigData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetBattleResConfigById(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// luaL_checknumber raises a Lua error if slot 2 is not a number; it yields a double,
			// and the cast to uint drops any fraction, so an id passed as 1001.9 is looked up as
			// 1001.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			RESINFO.BattleResConfig o = obj.GetBattleResConfigById(arg0);
			// The config returned by the lookup is pushed as a C# object for the Lua caller to
			// read.
			LuaInterface.ToLua.PushObject(L, o);
			// One value is returned to Lua: the pushed config.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// ResetData takes the ResGangConfig array as a whole from slot 2; like the other Reset
			// callbacks it returns nothing to Lua.
			RESINFO.ResGangConfig[] arg0 = LuaInterface.ToLua.CheckObjectArray<RESINFO.ResGangConfig>(L, 2);
			obj.ResetData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnDataUpdated(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			// Same shape as the battle-resource handler: the byte buffer from slot 2 goes
			// unchanged to OnDataUpdated.
			obj.OnDataUpdated(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnIconUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			// The icon update buffer is passed through as read; no length or content check happens
			// in the wrapper.
			obj.OnIconUpdate(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnDonateDataUpdated(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			// Donate data arrives as a byte buffer, while the matching ResetGangDonateData below
			// takes an already built config array.
			obj.OnDonateDataUpdated(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnDonateEntryDataUpdated(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			// Donate entry data follows the same buffer path; its lookup counterpart
			// GetGangDonateEntryConfig takes two keys.
			obj.OnDonateEntryDataUpdated(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetGangIconData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// Slot 2 must convert to an array of ResGangIconConfig; a value of another element
			// type raises a Lua error here.
			RESINFO.ResGangIconConfig[] arg0 = LuaInterface.ToLua.CheckObjectArray<RESINFO.ResGangIconConfig>(L, 2);
			obj.ResetGangIconData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetGangDonateData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// Hands the typed ResGangDonateConfig array to the instance; the array is built by
			// CheckObjectArray from slot 2.
			RESINFO.ResGangDonateConfig[] arg0 = LuaInterface.ToLua.CheckObjectArray<RESINFO.ResGangDonateConfig>(L, 2);
			obj.ResetGangDonateData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetGangDonateEntryData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// Same array conversion for ResGangDonateEntryConfig items.
			RESINFO.ResGangDonateEntryConfig[] arg0 = LuaInterface.ToLua.CheckObjectArray<RESINFO.ResGangDonateEntryConfig>(L, 2);
			obj.ResetGangDonateEntryData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnCommodityDataUpdated(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			// Commodity data comes in as bytes; the commodity configs are later read back through
			// GetGangCommodityConfig or GetGangCommodityConfigs.
			obj.OnCommodityDataUpdated(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetGangDungeonData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			RESINFO.ResGangDungeonConfig[] arg0 = LuaInterface.ToLua.CheckObjectArray<RESINFO.ResGangDungeonConfig>(L, 2);
			// The dungeon config array read here is the data that GetGangDungeonConfig and
			// GetAllGangDungoen are later asked about.
			obj.ResetGangDungeonData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetGangDungeonDropConfigData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			RESINFO.ResGangDungeonDropConfig[] arg0 = LuaInterface.ToLua.CheckObjectArray<RESINFO.ResGangDungeonDropConfig>(L, 2);
			// Drop configs are reset from a typed array; GetGangDungeonDropConfigByDungeonId reads
			// them by dungeon id.
			obj.ResetGangDungeonDropConfigData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetSlgMonsterConfigData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			RESINFO.ResSlgMonsterConfig[] arg0 = LuaInterface.ToLua.CheckObjectArray<RESINFO.ResSlgMonsterConfig>(L, 2);
			// Monster configs are reset from a ResSlgMonsterConfig array and read back through
			// GetSlgMonsterConfigById.
			obj.ResetSlgMonsterConfigData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSlgMonsterConfigById(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// This id is cast to ushort rather than uint, so only values from 0 to 65535 reach the
			// lookup directly, and fractions are dropped as elsewhere.
			ushort arg0 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The result type is SlgMonsterConfig, not the RESINFO record type passed to the Reset
			// method.
			SlgMonsterConfig o = obj.GetSlgMonsterConfigById(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangDungeonDropConfigByDungeonId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// The lookup key here is a dungeon id, not a drop-config id.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			GangDungeonDropConfig o = obj.GetGangDungeonDropConfigByDungeonId(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangCommodityConfig(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Returns a single commodity config for the uint id read from slot 2.
			GangCommodityConfig o = obj.GetGangCommodityConfig(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangCommodityConfigs(System.IntPtr L)
	{
		try
		{
			// The only argument is the instance itself, as in manager:GetGangCommodityConfigs(),
			// so the count is 1.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// The whole List is handed to Lua through PushObject, so Lua sees a C# List object
			// rather than a Lua table.
			System.Collections.Generic.List<GangCommodityConfig> o = obj.GetGangCommodityConfigs();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangIconData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Looks up icon data for one uint id; GetGangIconConfigDatas below returns all of
			// them.
			GangIconConfigData o = obj.GetGangIconData(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangIconConfigDatas(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// Takes no id and pushes the full icon list as one object.
			System.Collections.Generic.List<GangIconConfigData> o = obj.GetGangIconConfigDatas();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMoveConst(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// The result is a RESINFO.MoveGangConst array rather than a List.
			RESINFO.MoveGangConst[] o = obj.GetMoveConst();
			// The cast to System.Array picks the array overload of Push, so Lua receives it as an
			// array object instead of going through PushObject.
			LuaInterface.ToLua.Push(L, (System.Array)o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangConfigData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// Takes only the instance and pushes the single GangConfigData object it returns.
			GangConfigData o = obj.GetGangConfigData();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnDungeonDataUpdated(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			// Dungeon data is passed through as bytes; static dungeon configs are supplied
			// separately by ResetGangDungeonData.
			obj.OnDungeonDataUpdated(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnGangDungeonDropConfigUpdated(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			// The drop-config update buffer goes to OnGangDungeonDropConfigUpdated unchanged.
			obj.OnGangDungeonDropConfigUpdated(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnSlgMonsterDataUpdated(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			// Monster data updates arrive as bytes, while ResetSlgMonsterConfigData takes a typed
			// array.
			obj.OnSlgMonsterDataUpdated(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetGangCommodityData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// Commodity configs are reset from a ResGangCommodityConfig array read from slot 2.
			RESINFO.ResGangCommodityConfig[] arg0 = LuaInterface.ToLua.CheckObjectArray<RESINFO.ResGangCommodityConfig>(L, 2);
			obj.ResetGangCommodityData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPositionDesc(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The position id is read as uint and the resulting description is pushed with
			// lua_pushstring.
			string o = obj.GetPositionDesc(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangDonateConfig(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Fetches one donate config for the uint read from slot 2.
			GangDonateConfig o = obj.GetGangDonateConfig(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangDonateEntryConfig(System.IntPtr L)
	{
		try
		{
			// Self plus two numeric keys makes three slots; the keys are passed to the instance in
			// slot order, slot 2 first then slot 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// Swapping the two Lua arguments would swap the two keys given to
			// GetGangDonateEntryConfig.
			GangDonateEntryConfig o = obj.GetGangDonateEntryConfig(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetTotalTechCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// The count is an int and is pushed as a Lua integer.
			int o = obj.GetTotalTechCount();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetTotalUnlockedTechCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// Same single-argument shape as GetTotalTechCount, returning an int count of unlocked
			// techs.
			int o = obj.GetTotalUnlockedTechCount();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSingleTechTotalStarCount(System.IntPtr L)
	{
		try
		{
			// Three slots: the instance and two uint keys, passed in order as arg0 and arg1.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int o = obj.GetSingleTechTotalStarCount(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSingleTechCurrentStarCount(System.IntPtr L)
	{
		try
		{
			// Four slots: the instance and three uint keys, which are read from slots 2, 3 and 4
			// and passed in that order.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			uint arg2 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int o = obj.GetSingleTechCurrentStarCount(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangTechCurrentDisplayExp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			uint arg2 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// The result is a string, pushed with lua_pushstring rather than as a number.
			string o = obj.GetGangTechCurrentDisplayExp(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangTechDevelopCurrentStarExp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			uint arg2 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// The uint result is pushed as a Lua number; every uint value fits exactly in the
			// double that Lua numbers use, so none is rounded.
			uint o = obj.GetGangTechDevelopCurrentStarExp(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangTechStarExp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			uint arg2 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// Takes the same three uint keys as the other tech star queries and pushes the uint
			// experience value as a Lua number.
			uint o = obj.GetGangTechStarExp(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangTechDevelopProgressPercent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			uint arg2 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// The float result is widened to a double by lua_pushnumber; the wrapper does not
			// scale or clamp it.
			float o = obj.GetGangTechDevelopProgressPercent(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsGangTechCanUpgrade(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			uint arg2 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// Same three keys; the boolean answer is pushed as a Lua boolean.
			bool o = obj.IsGangTechCanUpgrade(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsGangTechReachMaxLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// Only two keys are needed here, so the expected count is 3 including the instance.
			bool o = obj.IsGangTechReachMaxLevel(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangTechEffectTypeDesc(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// The effect type is read with CheckObject against the ABSKILL_FUNC_DEF enum type and
			// the cast unboxes it; slot 2 must hold that enum value, and a plain number fails the
			// type check.
			PkgCS.ABSKILL_FUNC_DEF arg0 = (PkgCS.ABSKILL_FUNC_DEF)LuaInterface.ToLua.CheckObject(L, 2, typeof(PkgCS.ABSKILL_FUNC_DEF));
			string o = obj.GetGangTechEffectTypeDesc(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangEffectValue(System.IntPtr L)
	{
		try
		{
			// Four slots as in the tech star queries; the uint effect value goes back to Lua as a
			// number.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			uint arg2 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			uint o = obj.GetGangEffectValue(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangTechEffectValueDesc(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// Slot 2 carries the enum effect type and slot 3 the uint value, in that order, before
			// both go to GetGangTechEffectValueDesc.
			PkgCS.ABSKILL_FUNC_DEF arg0 = (PkgCS.ABSKILL_FUNC_DEF)LuaInterface.ToLua.CheckObject(L, 2, typeof(PkgCS.ABSKILL_FUNC_DEF));
			uint arg1 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			string o = obj.GetGangTechEffectValueDesc(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetUnlockMediumTechLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// A query with no keys; the unlock level comes back as a uint pushed as a Lua number.
			uint o = obj.GetUnlockMediumTechLevel();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetUnlockHighTechLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// Same shape as GetUnlockMediumTechLevel.
			uint o = obj.GetUnlockHighTechLevel();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangDungeonConfig(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Reads one dungeon config by its uint id from slot 2.
			GangDungeonConfig o = obj.GetGangDungeonConfig(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAllGangDungoen(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// Pushes the full List of dungeon configs as a single object.
			System.Collections.Generic.List<GangDungeonConfig> o = obj.GetAllGangDungoen();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangDungeonWave(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// For the dungeon id in slot 2, the resulting List<uint> is pushed whole as one
			// object.
			System.Collections.Generic.List<uint> o = obj.GetGangDungeonWave(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGangDungeonTrophyAllocationTimePoint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GangDataManager obj = (GangDataManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(GangDataManager));
			// Takes no key and pushes a List<int>, unlike the uint lists used elsewhere.
			System.Collections.Generic.List<int> o = obj.GetGangDungeonTrophyAllocationTimePoint();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		// Unlike the other callbacks this one has no argument count check and no try/catch; it
		// reads slot 1 as whatever object is stored there.
		object obj = LuaInterface.ToLua.ToObject(L, 1);

		// When slot 1 yields null, nil is pushed instead, so that ToString is never called on
		// null.
		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		// Both branches push exactly one value, so returning 1 always matches what is on the
		// stack.
		return 1;
	}
}
