/*
 * Exposes the SLGMapLevel class to Lua through the ToLua binding layer. Register declares the
 * class with BaseLevel as its Lua base, binds each Lua-visible method name to a static callback in
 * this class, and binds each property name to a getter and setter pair. Each callback receives a
 * raw Lua state pointer and checks the argument count and types on the Lua stack. It then calls
 * the matching SLGMapLevel member, pushes any results, and returns the number of values it pushed.
 * Instance callbacks expect the SLGMapLevel object at stack index 1, which a colon call supplies,
 * while static ones read their first argument from index 1.
 */
using System;
using LuaInterface;

public class SLGMapLevelWrap
{
	/// <summary>
	/// Every binding must sit between BeginClass and EndClass so that it lands in SLGMapLevel's
	/// class table. Passing BaseLevel as the base type lets Lua lookups that miss here fall through
	/// to BaseLevel's own bindings. Each RegFunction maps a Lua name to one of the static callbacks
	/// below, so renaming a string here changes the name Lua scripts must call.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SLGMapLevel), typeof(BaseLevel), null);
		L.RegFunction("OnRefreshGang", new LuaCSFunction(OnRefreshGang));
		L.RegFunction("OnCheckMyGangApplyList", new LuaCSFunction(OnCheckMyGangApplyList));
		L.RegFunction("OnCheckMyGang", new LuaCSFunction(OnCheckMyGang));
		L.RegFunction("InitFSM", new LuaCSFunction(InitFSM));
		L.RegFunction("InitCameraPos", new LuaCSFunction(InitCameraPos));
		L.RegFunction("ClearLevelInfo", new LuaCSFunction(ClearLevelInfo));
		L.RegFunction("WorldMapDataNtf", new LuaCSFunction(WorldMapDataNtf));
		L.RegFunction("PushWorldMapData", new LuaCSFunction(PushWorldMapData));
		L.RegFunction("WorldMapDataDelNtf", new LuaCSFunction(WorldMapDataDelNtf));
		L.RegFunction("RecvCityStateByMapNtf", new LuaCSFunction(RecvCityStateByMapNtf));
		L.RegFunction("MoveCameraToMyCtiy", new LuaCSFunction(MoveCameraToMyCtiy));
		L.RegFunction("AddSlgGO", new LuaCSFunction(AddSlgGO));
		L.RegFunction("MoveCityReqNew", new LuaCSFunction(MoveCityReqNew));
		L.RegFunction("LeaveMapReq", new LuaCSFunction(LeaveMapReq));
		L.RegFunction("GetWorldMapData", new LuaCSFunction(GetWorldMapData));
		L.RegFunction("EnterMapPos", new LuaCSFunction(EnterMapPos));
		L.RegFunction("GetMapControl", new LuaCSFunction(GetMapControl));
		L.RegFunction("MoveToGrid", new LuaCSFunction(MoveToGrid));
		L.RegFunction("EnterSLGMap", new LuaCSFunction(EnterSLGMap));
		L.RegFunction("RefreshTroopData", new LuaCSFunction(RefreshTroopData));
		L.RegFunction("ScreenToWorld", new LuaCSFunction(ScreenToWorld));
		L.RegFunction("InitGridMap", new LuaCSFunction(InitGridMap));
		L.RegFunction("DoAutoMoveToEmptyPlace", new LuaCSFunction(DoAutoMoveToEmptyPlace));
		L.RegFunction("DoAutoMoveToResPlace", new LuaCSFunction(DoAutoMoveToResPlace));
		L.RegFunction("DoAutoMoveToMonsterPlace", new LuaCSFunction(DoAutoMoveToMonsterPlace));
		L.RegFunction("DoExistMap", new LuaCSFunction(DoExistMap));
		L.RegFunction("ExitCombatmapNtf", new LuaCSFunction(ExitCombatmapNtf));
		L.RegFunction("CancleExitCombatMapNtf", new LuaCSFunction(CancleExitCombatMapNtf));
		L.RegFunction("DoMyCityExit", new LuaCSFunction(DoMyCityExit));
		L.RegFunction("ReturnToMainCity", new LuaCSFunction(ReturnToMainCity));
		L.RegFunction("DoOtherCityExit", new LuaCSFunction(DoOtherCityExit));
		L.RegFunction("DoMyCityCancleExit", new LuaCSFunction(DoMyCityCancleExit));
		L.RegFunction("DoOtherCityCancleExit", new LuaCSFunction(DoOtherCityCancleExit));
		L.RegFunction("GetCityById", new LuaCSFunction(GetCityById));
		L.RegFunction("WorldMapCityInfoChangeNtf", new LuaCSFunction(WorldMapCityInfoChangeNtf));
		L.RegFunction("WorldMapGangInfoChangeNtf", new LuaCSFunction(WorldMapGangInfoChangeNtf));
		// "New" routes Lua constructor calls to _CreateSLGMapLevel. "__tostring" installs a
		// metamethod so that Lua's tostring on an SLGMapLevel value prints the C# ToString result.
		L.RegFunction("New", new LuaCSFunction(_CreateSLGMapLevel));
		L.RegFunction("__tostring", new LuaCSFunction(Lua_ToString));
		// Seven of these properties are static on SLGMapLevel: slgMapData, nowMapType, Instance,
		// _defualtGrid, NowMapUid, NowMapPos and cnt. Their accessors below ignore the object
		// slot. The other four are gridMap, moveCityType, dungeonCamera and slgMapForm, and their
		// accessors read the target object from stack index 1.
		L.RegVar("slgMapData", new LuaCSFunction(get_slgMapData), new LuaCSFunction(set_slgMapData));
		L.RegVar("nowMapType", new LuaCSFunction(get_nowMapType), new LuaCSFunction(set_nowMapType));
		L.RegVar("gridMap", new LuaCSFunction(get_gridMap), new LuaCSFunction(set_gridMap));
		L.RegVar("Instance", new LuaCSFunction(get_Instance), new LuaCSFunction(set_Instance));
		L.RegVar("_defualtGrid", new LuaCSFunction(get__defualtGrid), new LuaCSFunction(set__defualtGrid));
		L.RegVar("NowMapUid", new LuaCSFunction(get_NowMapUid), new LuaCSFunction(set_NowMapUid));
		L.RegVar("NowMapPos", new LuaCSFunction(get_NowMapPos), new LuaCSFunction(set_NowMapPos));
		L.RegVar("moveCityType", new LuaCSFunction(get_moveCityType), new LuaCSFunction(set_moveCityType));
		L.RegVar("cnt", new LuaCSFunction(get_cnt), new LuaCSFunction(set_cnt));
		// The setter slot is null, so no setter from this class is bound for dungeonCamera and Lua
		// gets read access only.
		L.RegVar("dungeonCamera", new LuaCSFunction(get_dungeonCamera), null);
		L.RegVar("slgMapForm", new LuaCSFunction(get_slgMapForm), new LuaCSFunction(set_slgMapForm));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, which ahead-of-time compiled
	/// Mono or IL2CPP builds need in order to call it from Lua's C side.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSLGMapLevel(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments on the stack. SLGMapLevel.New() yields 0
			// and constructs an object, while SLGMapLevel.New(5) yields 1 and raises the "invalid
			// arguments" error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				SLGMapLevel obj = new SLGMapLevel();
				// The new object is pushed as a userdata reference, and the return value 1 tells
				// Lua that one result was produced.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SLGMapLevel.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRefreshGang(IntPtr L)
	{
		try
		{
			// The count includes the object itself. level:OnRefreshGang() passes exactly 1, and
			// any extra argument makes CheckArgsCount raise an error before the method runs.
			ToLua.CheckArgsCount(L, 1);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			obj.OnRefreshGang();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCheckMyGangApplyList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			// luaL_checkboolean accepts only a Lua boolean, so passing nil or a number raises an
			// argument error here instead of being coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.OnCheckMyGangApplyList(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCheckMyGang(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			obj.OnCheckMyGang();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitFSM(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			obj.InitFSM();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitCameraPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			obj.InitCameraPos();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearLevelInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			obj.ClearLevelInfo();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WorldMapDataNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// This is a static handler with no object slot, so Lua calls it with a dot, as
			// SLGMapLevel.WorldMapDataNtf(result, pkg). The same two-argument CSMsgResult and
			// CSPKG pattern is repeated by the other Ntf callbacks below.
			CSMsgResult arg0 = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG arg1 = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			SLGMapLevel.WorldMapDataNtf(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PushWorldMapData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The notification object is type-checked as CSGetWorldMapNtf and handed on unchanged
			// to the static PushWorldMapData.
			PkgCS.CSGetWorldMapNtf arg0 = (PkgCS.CSGetWorldMapNtf)ToLua.CheckObject(L, 1, typeof(PkgCS.CSGetWorldMapNtf));
			SLGMapLevel.PushWorldMapData(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WorldMapDataDelNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult arg0 = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG arg1 = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			SLGMapLevel.WorldMapDataDelNtf(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecvCityStateByMapNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult arg0 = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG arg1 = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			SLGMapLevel.RecvCityStateByMapNtf(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveCameraToMyCtiy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			// luaL_checknumber returns a double, and the cast keeps only float precision before
			// the value reaches MoveCameraToMyCtiy.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.MoveCameraToMyCtiy(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSlgGO(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			PkgCS.MapBaseData arg0 = (PkgCS.MapBaseData)ToLua.CheckObject(L, 1, typeof(PkgCS.MapBaseData));
			// The double from Lua is cast to uint, which drops any fractional part, so 3.7 arrives
			// as 3.
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
			SLGMapLevel.AddSlgGO(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveCityReqNew(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			// GridCoord is read with CheckObject, so Lua must pass a GridCoord object; a plain
			// table of coordinates does not pass this check.
			GridCoord arg0 = (GridCoord)ToLua.CheckObject(L, 2, typeof(GridCoord));
			obj.MoveCityReqNew(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LeaveMapReq(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			obj.LeaveMapReq();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorldMapData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// The map type is read with CheckObject as an eMapType object, unlike the id at index
			// 2, which is read as a number and cast to uint.
			PkgCS.eMapType arg0 = (PkgCS.eMapType)ToLua.CheckObject(L, 1, typeof(PkgCS.eMapType));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GridCoord arg2 = (GridCoord)ToLua.CheckObject(L, 3, typeof(GridCoord));
			SLGMapLevel.GetWorldMapData(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnterMapPos(IntPtr L)
	{
		try
		{
			// This binding mirrors GetWorldMapData: three static arguments with the same types in
			// the same order.
			ToLua.CheckArgsCount(L, 3);
			PkgCS.eMapType arg0 = (PkgCS.eMapType)ToLua.CheckObject(L, 1, typeof(PkgCS.eMapType));
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GridCoord arg2 = (GridCoord)ToLua.CheckObject(L, 3, typeof(GridCoord));
			SLGMapLevel.EnterMapPos(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMapControl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			// The returned GridMapControl is pushed as an object reference, so Lua shares the same
			// instance rather than receiving a copy of its data.
			GridMapControl o = obj.GetMapControl();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveToGrid(IntPtr L)
	{
		try
		{
			// A count of 4 covers the object, the target coordinate, a boolean flag and a float,
			// checked in that stack order.
			ToLua.CheckArgsCount(L, 4);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			GridCoord arg0 = (GridCoord)ToLua.CheckObject(L, 2, typeof(GridCoord));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.MoveToGrid(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnterSLGMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// EnterSLGMap is static and takes the response object directly, so no SLGMapLevel
			// object is needed on the stack.
			PkgCS.CSGetWorldMapRes arg0 = (PkgCS.CSGetWorldMapRes)ToLua.CheckObject(L, 1, typeof(PkgCS.CSGetWorldMapRes));
			SLGMapLevel.EnterSLGMap(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshTroopData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			// The id passes through a Lua double before the ulong cast, so only integers up to
			// 2^53 arrive unchanged.
			ulong arg0 = (ulong)LuaDLL.luaL_checknumber(L, 2);
			obj.RefreshTroopData(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenToWorld(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			// The screen position is converted from the Lua value at index 2 with ToVector2.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			UnityEngine.Vector3 arg1;
			// The C# out parameter becomes a second Lua return value, so Lua writes ok, pos =
			// level:ScreenToWorld(v). Both values are always pushed, so pos is present even when
			// ok is false, and the return value 2 reports both.
			bool o = obj.ScreenToWorld(arg0,out arg1);
			LuaDLL.lua_pushboolean(L, o);
			ToLua.Push(L, arg1);
			return 2;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitGridMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			obj.InitGridMap();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoAutoMoveToEmptyPlace(IntPtr L)
	{
		try
		{
			// Each of the three auto-move callbacks takes only the object and forwards the call
			// with no arguments.
			ToLua.CheckArgsCount(L, 1);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			obj.DoAutoMoveToEmptyPlace();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoAutoMoveToResPlace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			obj.DoAutoMoveToResPlace();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoAutoMoveToMonsterPlace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			obj.DoAutoMoveToMonsterPlace();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoExistMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			obj.DoExistMap();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExitCombatmapNtf(IntPtr L)
	{
		try
		{
			// ExitCombatmapNtf and CancleExitCombatMapNtf are static and follow the same
			// result-and-package argument pattern as WorldMapDataNtf.
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult arg0 = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG arg1 = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			SLGMapLevel.ExitCombatmapNtf(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancleExitCombatMapNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult arg0 = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG arg1 = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			SLGMapLevel.CancleExitCombatMapNtf(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoMyCityExit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			// The instance exit handlers take an ExitMapNtf object at index 2, while the cancel
			// handlers further down take a CancleExitMapNtf object instead.
			PkgCS.ExitMapNtf arg0 = (PkgCS.ExitMapNtf)ToLua.CheckObject(L, 2, typeof(PkgCS.ExitMapNtf));
			obj.DoMyCityExit(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReturnToMainCity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			// This callback takes only the object and pushes no results.
			obj.ReturnToMainCity();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoOtherCityExit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			PkgCS.ExitMapNtf arg0 = (PkgCS.ExitMapNtf)ToLua.CheckObject(L, 2, typeof(PkgCS.ExitMapNtf));
			obj.DoOtherCityExit(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoMyCityCancleExit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			// The payload must be a CancleExitMapNtf object; passing an ExitMapNtf fails the type
			// check.
			PkgCS.CancleExitMapNtf arg0 = (PkgCS.CancleExitMapNtf)ToLua.CheckObject(L, 2, typeof(PkgCS.CancleExitMapNtf));
			obj.DoMyCityCancleExit(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoOtherCityCancleExit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			PkgCS.CancleExitMapNtf arg0 = (PkgCS.CancleExitMapNtf)ToLua.CheckObject(L, 2, typeof(PkgCS.CancleExitMapNtf));
			obj.DoOtherCityCancleExit(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCityById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SLGMapLevel obj = (SLGMapLevel)ToLua.CheckObject(L, 1, typeof(SLGMapLevel));
			// The city id is cast from a double to ushort, which drops the fraction, so 12.9 looks
			// up city 12.
			ushort arg0 = (ushort)LuaDLL.luaL_checknumber(L, 2);
			CityInfo o = obj.GetCityById(arg0);
			// Whatever CityInfo GetCityById returns is pushed as the single Lua result.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WorldMapCityInfoChangeNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult arg0 = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG arg1 = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			// The two remaining static notification handlers take the same CSMsgResult and CSPKG
			// pair as the other Ntf bindings.
			SLGMapLevel.WorldMapCityInfoChangeNtf(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WorldMapGangInfoChangeNtf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CSMsgResult arg0 = (CSMsgResult)ToLua.CheckObject(L, 1, typeof(CSMsgResult));
			PkgCS.CSPKG arg1 = (PkgCS.CSPKG)ToLua.CheckObject(L, 2, typeof(PkgCS.CSPKG));
			SLGMapLevel.WorldMapGangInfoChangeNtf(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// ToObject performs no type check, so any C# object at index 1 is printed through its own
		// ToString. A value that yields null produces nil rather than an error.
		object obj = ToLua.ToObject(L, 1);

		if (obj != null)
		{
			LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_slgMapData(IntPtr L)
	{
		// The static getters have no try block and never read the stack; they push the current
		// static value, and returning 1 reports that single result.
		ToLua.PushObject(L, SLGMapLevel.slgMapData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nowMapType(IntPtr L)
	{
		// The enum is pushed with ToLua.Push, so Lua receives an eMapType value rather than being
		// converted here by lua_pushnumber.
		ToLua.Push(L, SLGMapLevel.nowMapType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gridMap(IntPtr L)
	{
		// o is declared outside the try block so that the catch can tell the two failures apart.
		// When no object was found, Lua gets the message "attempt to index gridMap on a nil
		// value"; otherwise it gets the original exception message, such as one from a failed
		// cast.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SLGMapLevel obj = (SLGMapLevel)o;
			// The cast to SLGMapLevel throws if index 1 holds an object of another type, and the
			// catch below then reports that exception's message.
			GridMap ret = obj.gridMap;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index gridMap on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		ToLua.PushObject(L, SLGMapLevel.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__defualtGrid(IntPtr L)
	{
		ToLua.PushObject(L, SLGMapLevel._defualtGrid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NowMapUid(IntPtr L)
	{
		// The uint is pushed as a Lua number, and every uint value fits exactly in a double.
		LuaDLL.lua_pushnumber(L, SLGMapLevel.NowMapUid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NowMapPos(IntPtr L)
	{
		ToLua.PushObject(L, SLGMapLevel.NowMapPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveCityType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SLGMapLevel obj = (SLGMapLevel)o;
			// moveCityType is an instance field, so this getter goes through the same nil-object
			// check as gridMap.
			PkgCS.ePosType ret = obj.moveCityType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index moveCityType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cnt(IntPtr L)
	{
		// cnt is pushed with lua_pushinteger because the field is an int.
		LuaDLL.lua_pushinteger(L, SLGMapLevel.cnt);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dungeonCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SLGMapLevel obj = (SLGMapLevel)o;
			// This getter is the only accessor bound for dungeonCamera, because Register passes
			// null as its setter.
			DungeonCameraOrthGrid ret = obj.dungeonCamera;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index dungeonCamera on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_slgMapForm(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SLGMapLevel obj = (SLGMapLevel)o;
			SLGMapForm ret = obj.slgMapForm;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index slgMapForm on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_slgMapData(IntPtr L)
	{
		try
		{
			// Setters read the new value from index 2, since index 1 holds the table or object
			// being assigned to. The static setters never inspect index 1.
			SLGMapData arg0 = (SLGMapData)ToLua.CheckObject(L, 2, typeof(SLGMapData));
			SLGMapLevel.slgMapData = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nowMapType(IntPtr L)
	{
		try
		{
			// As in GetWorldMapData, the enum must arrive as an eMapType object; a plain number
			// fails CheckObject.
			PkgCS.eMapType arg0 = (PkgCS.eMapType)ToLua.CheckObject(L, 2, typeof(PkgCS.eMapType));
			SLGMapLevel.nowMapType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_gridMap(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SLGMapLevel obj = (SLGMapLevel)o;
			// GridMap is checked with CheckUnityObject rather than CheckObject, and the cast
			// result is stored on the object taken from index 1.
			GridMap arg0 = (GridMap)ToLua.CheckUnityObject(L, 2, typeof(GridMap));
			obj.gridMap = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index gridMap on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		try
		{
			// Assigning this replaces the static SLGMapLevel.Instance that get_Instance returns to
			// every Lua caller.
			SLGMapLevel arg0 = (SLGMapLevel)ToLua.CheckObject(L, 2, typeof(SLGMapLevel));
			SLGMapLevel.Instance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__defualtGrid(IntPtr L)
	{
		try
		{
			// The coordinate must be a GridCoord object and is stored in the static _defualtGrid.
			GridCoord arg0 = (GridCoord)ToLua.CheckObject(L, 2, typeof(GridCoord));
			SLGMapLevel._defualtGrid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NowMapUid(IntPtr L)
	{
		try
		{
			// A fractional Lua number is truncated by the cast, so 7.5 stores 7 in NowMapUid.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			SLGMapLevel.NowMapUid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NowMapPos(IntPtr L)
	{
		try
		{
			// NowMapPos takes a PosData object, checked at index 2, and stores it in the static
			// field.
			PkgCS.PosData arg0 = (PkgCS.PosData)ToLua.CheckObject(L, 2, typeof(PkgCS.PosData));
			SLGMapLevel.NowMapPos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveCityType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SLGMapLevel obj = (SLGMapLevel)o;
			// The value at index 2 must be an ePosType object, and it is written to the field of
			// the object at index 1.
			PkgCS.ePosType arg0 = (PkgCS.ePosType)ToLua.CheckObject(L, 2, typeof(PkgCS.ePosType));
			obj.moveCityType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index moveCityType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cnt(IntPtr L)
	{
		try
		{
			// The double is truncated to int before being stored, so -2.9 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			SLGMapLevel.cnt = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_slgMapForm(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SLGMapLevel obj = (SLGMapLevel)o;
			// slgMapForm is validated with CheckUnityObject, and a nil object at index 1 produces
			// the "attempt to index slgMapForm" message.
			SLGMapForm arg0 = (SLGMapForm)ToLua.CheckUnityObject(L, 2, typeof(SLGMapForm));
			obj.slgMapForm = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index slgMapForm on a nil value" : e.Message);
		}
	}
}
