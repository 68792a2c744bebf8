/*
 * Exposes TutorialTriggerData to Lua as a read-only class. Register binds a getter with no setter
 * for each of eight fields, so Lua code cannot assign them through this binding. Each getter takes
 * the instance from the first Lua stack slot, casts it, pushes one field and returns 1, the number
 * of values pushed. Any exception becomes a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua bindings for TutorialTriggerData, the values of the trigger dictionary that
/// TutorialDataManager.GetAllTriggerData hands to the scripts: a getter for each field they read.
/// </summary>
public class TutorialTriggerDataWrap
{
	public static void Register(LuaState L)
	{
		// Every RegVar between BeginClass and EndClass attaches to this class. The class is
		// registered with object as its base.
		L.BeginClass(typeof(TutorialTriggerData), typeof(object), null);
		L.RegVar("flagId", get_flagId, null);
		L.RegVar("triggerType", get_triggerType, null);
		L.RegVar("triggerValue", get_triggerValue, null);
		L.RegVar("condition", get_condition, null);
		L.RegVar("tutorialId", get_tutorialId, null);
		L.RegVar("command", get_command, null);
		L.RegVar("delay", get_delay, null);
		L.RegVar("active", get_active, null);
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method for AOT builds so that the native Lua runtime can call back into it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flagId(IntPtr L)
	{
		// Declared outside the try so that the catch can tell a nil self (o is still null) from
		// other failures.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// With a nil self, o stays null and the field read throws. An object of another type
			// throws on the cast and reports that exception's own message instead.
			uint ret = ((TutorialTriggerData)o).flagId;
			// The uint widens exactly to a Lua number, so 4000000000 stays 4000000000.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index flagId on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_triggerType(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			uint ret = ((TutorialTriggerData)o).triggerType;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index triggerType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_triggerValue(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// triggerValue is signed, so negative config values reach Lua as negative numbers.
			int ret = ((TutorialTriggerData)o).triggerValue;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index triggerValue on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_condition(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((TutorialTriggerData)o).condition;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index condition on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tutorialId(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			uint ret = ((TutorialTriggerData)o).tutorialId;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tutorialId on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_command(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((TutorialTriggerData)o).command;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index command on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_delay(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			uint ret = ((TutorialTriggerData)o).delay;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index delay on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_active(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			uint ret = ((TutorialTriggerData)o).active;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index active on a nil value" : e.Message);
		}
	}
}
