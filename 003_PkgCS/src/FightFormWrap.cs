/// <summary>
/// Exposes FightForm to Lua scripts through the ToLua runtime. Register builds a class table in
/// which each method, metamethod and field name maps to one of the static callbacks below. Every
/// callback gets the raw Lua state pointer and reads its arguments from numbered stack slots; slot
/// 1 holds the FightForm receiver for methods and fields. It then forwards to the real member,
/// pushes any result and returns the count of values it pushed. Most callbacks catch C# exceptions
/// and pass them to toluaL_exception, so failures surface in Lua as errors and do not unwind into
/// native code.
/// </summary>
public class FightFormWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call is recorded into the class opened by BeginClass, so they
	/// must stay between BeginClass and EndClass. Exposing another FightForm member means adding
	/// both a callback below and a registration line here.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// BaseFightForm is passed as the base type, so names not registered here can be looked up
		// through the base class's own registration rather than being absent in Lua.
		L.BeginClass(typeof(FightForm), typeof(BaseFightForm), null);
		// The string is the name Lua scripts use. It need not equal the C# callback's name, as the
		// __eq and __tostring entries below show.
		L.RegFunction("GetFormType", GetFormType);
		L.RegFunction("SetBuildTower", SetBuildTower);
		L.RegFunction("ReOpen", ReOpen);
		L.RegFunction("FightEnd", FightEnd);
		L.RegFunction("StartLevel", StartLevel);
		L.RegFunction("ChangeUI", ChangeUI);
		L.RegFunction("InitBossUI", InitBossUI);
		L.RegFunction("BuildOneTowerThenStartGame", BuildOneTowerThenStartGame);
		L.RegFunction("StartGameWithoutAnyEffect", StartGameWithoutAnyEffect);
		L.RegFunction("StartGame", StartGame);
		L.RegFunction("BuildFourTowers", BuildFourTowers);
		L.RegFunction("OnTowerBuild", OnTowerBuild);
		L.RegFunction("AllowShowFingers", AllowShowFingers);
		L.RegFunction("PrepareMonsterInfoToShow", PrepareMonsterInfoToShow);
		L.RegFunction("OnChangeBatch", OnChangeBatch);
		L.RegFunction("BuildTwoTowers", BuildTwoTowers);
		L.RegFunction("LightsUp", LightsUp);
		L.RegFunction("ShowLuoBoHeart", ShowLuoBoHeart);
		L.RegFunction("ShowLuoBoHurt", ShowLuoBoHurt);
		// __eq and __tostring are Lua metamethods. Lua's == between two such values and tostring()
		// on one route to these two callbacks, not to ordinary member calls.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		// RegVar pairs a field name with a getter and a setter: reading the field from Lua runs
		// the getter, and assigning to it runs the setter.
		L.RegVar("lbl_luobohp", get_lbl_luobohp, set_lbl_luobohp);
		L.RegVar("lbl_gamespeed", get_lbl_gamespeed, set_lbl_gamespeed);
		L.RegVar("btn_setgamespeed", get_btn_setgamespeed, set_btn_setgamespeed);
		L.RegVar("btn_chooselevel", get_btn_chooselevel, set_btn_chooselevel);
		L.RegVar("btn_restartgame", get_btn_restartgame, set_btn_restartgame);
		L.RegVar("btn_levelintro", get_btn_levelintro, set_btn_levelintro);
		L.RegVar("btn_goon", get_btn_goon, set_btn_goon);
		L.RegVar("luoboHeart", get_luoboHeart, set_luoboHeart);
		L.RegVar("hurtObj", get_hurtObj, set_hurtObj);
		L.RegVar("startEffect", get_startEffect, set_startEffect);
		L.RegVar("go_extbtns", get_go_extbtns, set_go_extbtns);
		L.RegVar("btn_showmenu", get_btn_showmenu, set_btn_showmenu);
		L.RegVar("spr_showmenu", get_spr_showmenu, set_spr_showmenu);
		L.RegVar("panel_monsterinfo", get_panel_monsterinfo, set_panel_monsterinfo);
		L.RegVar("grid_monsterinfo", get_grid_monsterinfo, set_grid_monsterinfo);
		L.RegVar("btn_closemonsterinfo", get_btn_closemonsterinfo, set_btn_closemonsterinfo);
		L.RegVar("sfx_start", get_sfx_start, set_sfx_start);
		L.RegVar("lbl_buildCnt", get_lbl_buildCnt, set_lbl_buildCnt);
		// Passing null as the setter leaves TimeOut and Instance with no assignment path from Lua;
		// only their getters are reachable.
		L.RegVar("TimeOut", get_TimeOut, null);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets ahead-of-time compiled Mono builds hand this static
	/// method to native Lua as a function pointer; every callback below carries it. This one
	/// returns the form's FormType to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFormType(System.IntPtr L)
	{
		try
		{
			// Because slot 1 is the receiver, a parameterless method still expects exactly one
			// argument. A Lua call made with dot syntax and no receiver therefore has a count of 0
			// and fails here before anything else runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an argument error unless slot 1 holds a FightForm, so by the time
			// the cast runs the type is already known.
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			FormType o = obj.GetFormType();
			LuaInterface.ToLua.Push(L, o);
			// Returning 1 tells Lua that one value, the pushed form type, is the call's result.
			return 1;
		}
		catch (System.Exception e)
		{
			// toluaL_exception converts the caught exception into a Lua error, and its return
			// value becomes this callback's return value.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards a numeric value and a flag from Lua to SetBuildTower.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetBuildTower(System.IntPtr L)
	{
		try
		{
			// Three slots are required: the receiver, a number and a boolean. The count is checked
			// before any slot is read.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			// luaL_checknumber yields a double, and the cast to uint drops any fractional part, so
			// a Lua value of 3.7 reaches SetBuildTower as 3.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetBuildTower(arg0, arg1);
			// Returning 0 means the Lua call produces no results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls ReOpen on the FightForm passed in slot 1, not on the static Instance exposed further
	/// down.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ReOpen(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			obj.ReOpen();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls FightEnd on the receiver and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FightEnd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			obj.FightEnd();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards StartLevel; like the other parameterless wrappers, it checks for exactly the
	/// receiver and nothing more.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StartLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			obj.StartLevel();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls ChangeUI on the receiver and pushes no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangeUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			obj.ChangeUI();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls InitBossUI on the receiver; any exception it throws becomes a Lua error through the
	/// catch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitBossUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			obj.InitBossUI();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards BuildOneTowerThenStartGame with no arguments besides the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BuildOneTowerThenStartGame(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			obj.BuildOneTowerThenStartGame();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards StartGameWithoutAnyEffect. This is a separate entry point from StartGame, which
	/// requires a boolean argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StartGameWithoutAnyEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			obj.StartGameWithoutAnyEffect();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards StartGame with one boolean argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StartGame(System.IntPtr L)
	{
		try
		{
			// Two slots are required: the receiver and the boolean. Calling StartGame from Lua
			// without the flag fails this count check.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			// Slot 2 is read as a Lua boolean and passed directly as StartGame's only argument.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.StartGame(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls BuildFourTowers on the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BuildFourTowers(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			obj.BuildFourTowers();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards OnTowerBuild with one integer argument taken from a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnTowerBuild(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			// The cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2 before
			// OnTowerBuild sees it.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OnTowerBuild(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls AllowShowFingers on the receiver with no further arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AllowShowFingers(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			obj.AllowShowFingers();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls PrepareMonsterInfoToShow on the receiver; no value comes back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PrepareMonsterInfoToShow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			obj.PrepareMonsterInfoToShow();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards OnChangeBatch with an event object supplied from Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnChangeBatch(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			// Slot 2 goes through the same CheckObject type check as the receiver, here against
			// GameEventBase, so a plain Lua table or number is rejected before OnChangeBatch runs.
			GameEventBase arg0 = (GameEventBase)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameEventBase));
			obj.OnChangeBatch(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls BuildTwoTowers on the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BuildTwoTowers(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			obj.BuildTwoTowers();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls LightsUp on the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LightsUp(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			obj.LightsUp();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls ShowLuoBoHeart on the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowLuoBoHeart(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			obj.ShowLuoBoHeart();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls ShowLuoBoHurt on the receiver.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowLuoBoHurt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FightForm obj = (FightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(FightForm));
			obj.ShowLuoBoHurt();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs Lua's == for these wrapped objects.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so either side may resolve to null without error. A
			// value that is not a UnityEngine.Object makes the cast throw, and the catch turns
			// that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// The comparison uses UnityEngine.Object's overloaded == operator. Two references to
			// the same object compare true, and a destroyed object compares equal to null.
			bool o = arg0 == arg1;
			// The bool is pushed as a Lua boolean, giving Lua's == its answer.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs tostring() for these objects.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_ToString(System.IntPtr L)
	{
		// Unlike the other callbacks, this one has no try/catch; it only tests the resolved object
		// for null.
		object obj = LuaInterface.ToLua.ToObject(L, 1);

		if (obj != null)
		{
			// A non-null object is described by its own ToString implementation.
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
        }
		else
		{
			// A null object yields nil rather than a string.
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	/// <summary>
	/// Getter for lbl_luobohp, a UILabel field on the form.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_lbl_luobohp(System.IntPtr L)
	{
		// obj is declared outside the try so that the catch can tell whether slot 1 resolved to an
		// object, and choose the error message on that basis.
		object obj = null;

		try
		{
			// ToObject does no type check, unlike CheckObject in the method wrappers. A receiver
			// of the wrong type therefore fails at the cast on the next line with an
			// InvalidCastException.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			// If slot 1 resolved to null, this field read throws NullReferenceException. Since obj
			// is still null, the catch reports it as indexing a nil value.
			UILabel ret = self.lbl_luobohp;
			LuaInterface.ToLua.Push(L, ret);
			// Exactly one value, the field's current reference, is returned to Lua.
			return 1;
		}
		catch (System.Exception e)
		{
			// Example: a null receiver gives "attempt to index lbl_luobohp on a nil value", while
			// a non-FightForm receiver gives the cast exception's own message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index lbl_luobohp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the UILabel field lbl_gamespeed; it uses the same receiver and error handling as
	/// the lbl_luobohp getter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_lbl_gamespeed(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UILabel ret = self.lbl_gamespeed;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index lbl_gamespeed on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the GameObject field btn_setgamespeed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_btn_setgamespeed(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject ret = self.btn_setgamespeed;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index btn_setgamespeed on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for btn_chooselevel, which pushes the GameObject reference as is.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_btn_chooselevel(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject ret = self.btn_chooselevel;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index btn_chooselevel on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for btn_restartgame.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_btn_restartgame(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject ret = self.btn_restartgame;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index btn_restartgame on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for btn_levelintro.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_btn_levelintro(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject ret = self.btn_levelintro;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index btn_levelintro on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for btn_goon.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_btn_goon(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject ret = self.btn_goon;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index btn_goon on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the GameObject field luoboHeart. Scripts read it here, while the ShowLuoBoHeart
	/// method above is a separate call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_luoboHeart(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject ret = self.luoboHeart;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index luoboHeart on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for hurtObj.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hurtObj(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject ret = self.hurtObj;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index hurtObj on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for startEffect.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_startEffect(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject ret = self.startEffect;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index startEffect on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for go_extbtns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_go_extbtns(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject ret = self.go_extbtns;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index go_extbtns on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for btn_showmenu.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_btn_showmenu(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject ret = self.btn_showmenu;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index btn_showmenu on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for spr_showmenu, the one field here typed as UISprite.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_spr_showmenu(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UISprite ret = self.spr_showmenu;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index spr_showmenu on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for panel_monsterinfo.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_panel_monsterinfo(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject ret = self.panel_monsterinfo;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index panel_monsterinfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for grid_monsterinfo, the one field here typed as UIItemGrid.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_grid_monsterinfo(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UIItemGrid ret = self.grid_monsterinfo;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index grid_monsterinfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for btn_closemonsterinfo.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_btn_closemonsterinfo(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject ret = self.btn_closemonsterinfo;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index btn_closemonsterinfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for sfx_start.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_sfx_start(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject ret = self.sfx_start;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index sfx_start on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the UILabel field lbl_buildCnt.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_lbl_buildCnt(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UILabel ret = self.lbl_buildCnt;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index lbl_buildCnt on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for TimeOut. Register gives this field no setter, so this is the only way Lua can
	/// reach it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_TimeOut(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject ret = self.TimeOut;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index TimeOut on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Getter for the static Instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		// There is no try block and no read of slot 1; FightForm.Instance is pushed as is, whether
		// the script reads it from the class or from an object.
		LuaInterface.ToLua.Push(L, FightForm.Instance);
		return 1;
	}

	/// <summary>
	/// Setter for lbl_luobohp: slot 1 is the receiver and slot 2 is the value being assigned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_lbl_luobohp(System.IntPtr L)
	{
		object obj = null;

		try
		{
			// Receiver handling matches the getters: no type check at this step, and obj decides
			// which error message the catch uses.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			// CheckUnityObject validates slot 2 against UILabel before the cast, so assigning a
			// different kind of object fails here instead of being stored.
			UILabel arg0 = (UILabel)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UILabel));
			// Only the reference held by the form changes; this setter does nothing to the object
			// it replaces.
			self.lbl_luobohp = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index lbl_luobohp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for lbl_gamespeed; the value must pass the same UILabel check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_lbl_gamespeed(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UILabel arg0 = (UILabel)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UILabel));
			self.lbl_gamespeed = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index lbl_gamespeed on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for btn_setgamespeed; the assigned value is checked as a UnityEngine.GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_btn_setgamespeed(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.btn_setgamespeed = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index btn_setgamespeed on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for btn_chooselevel, with the same GameObject check on slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_btn_chooselevel(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.btn_chooselevel = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index btn_chooselevel on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for btn_restartgame.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_btn_restartgame(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.btn_restartgame = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index btn_restartgame on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for btn_levelintro.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_btn_levelintro(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.btn_levelintro = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index btn_levelintro on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for btn_goon.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_btn_goon(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.btn_goon = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index btn_goon on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for luoboHeart; replacing it changes which GameObject the form refers to afterwards.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_luoboHeart(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.luoboHeart = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index luoboHeart on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for hurtObj.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hurtObj(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.hurtObj = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index hurtObj on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for startEffect.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_startEffect(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.startEffect = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index startEffect on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for go_extbtns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_go_extbtns(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.go_extbtns = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index go_extbtns on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for btn_showmenu.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_btn_showmenu(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.btn_showmenu = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index btn_showmenu on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for spr_showmenu; here slot 2 is checked as a UISprite, not as a GameObject.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_spr_showmenu(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			// A GameObject that merely carries a UISprite component does not satisfy this check;
			// the value must itself be of type UISprite.
			UISprite arg0 = (UISprite)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UISprite));
			self.spr_showmenu = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index spr_showmenu on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for panel_monsterinfo.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_panel_monsterinfo(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.panel_monsterinfo = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index panel_monsterinfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for grid_monsterinfo; slot 2 must pass the check as a UIItemGrid.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_grid_monsterinfo(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UIItemGrid arg0 = (UIItemGrid)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UIItemGrid));
			self.grid_monsterinfo = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index grid_monsterinfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for btn_closemonsterinfo.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_btn_closemonsterinfo(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.btn_closemonsterinfo = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index btn_closemonsterinfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for sfx_start.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_sfx_start(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			self.sfx_start = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index sfx_start on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setter for lbl_buildCnt, with the UILabel check on slot 2. No setters exist for TimeOut or
	/// Instance, matching the null setters passed in Register.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_lbl_buildCnt(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FightForm self = (FightForm)obj;
			UILabel arg0 = (UILabel)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UILabel));
			self.lbl_buildCnt = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj == null ? "attempt to index lbl_buildCnt on a nil value" : e.Message);
		}
	}
}
