/*
 * Exposes TutorialData to Lua through tolua. Register declares the class, its CopyFrom and New
 * functions, and one readable and writable Lua field per data field. Each callback reads its
 * arguments from the Lua stack, with the object at index 1. It returns how many values it pushed:
 * 1 for getters and 0 for setters. Exceptions thrown inside each try are caught and reported to
 * the calling script as Lua errors through toluaL_exception.
 */
using System;
using LuaInterface;
using RESINFO;

public class TutorialDataWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass so it attaches to
	/// the TutorialData class. BeginClass names object as the base type.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TutorialData), typeof(object), null);
		L.RegFunction("CopyFrom", new LuaCSFunction(TutorialDataWrap.CopyFrom));
		// New is the name scripts call to construct an instance. __tostring is the metamethod Lua
		// uses when the object is printed or passed to tostring.
		L.RegFunction("New", new LuaCSFunction(TutorialDataWrap._CreateTutorialData));
		L.RegFunction("__tostring", new LuaCSFunction(TutorialDataWrap.Lua_ToString));
		// The string in each RegVar is the field name Lua scripts index. Changing it changes what
		// scripts must write, whatever the C# field is called.
		L.RegVar("id", new LuaCSFunction(TutorialDataWrap.get_id), new LuaCSFunction(TutorialDataWrap.set_id));
		L.RegVar("nextId", new LuaCSFunction(TutorialDataWrap.get_nextId), new LuaCSFunction(TutorialDataWrap.set_nextId));
		L.RegVar("command", new LuaCSFunction(TutorialDataWrap.get_command), new LuaCSFunction(TutorialDataWrap.set_command));
		L.RegVar("desc", new LuaCSFunction(TutorialDataWrap.get_desc), new LuaCSFunction(TutorialDataWrap.set_desc));
		L.RegVar("offsetX", new LuaCSFunction(TutorialDataWrap.get_offsetX), new LuaCSFunction(TutorialDataWrap.set_offsetX));
		L.RegVar("offsetY", new LuaCSFunction(TutorialDataWrap.get_offsetY), new LuaCSFunction(TutorialDataWrap.set_offsetY));
		L.RegVar("hint", new LuaCSFunction(TutorialDataWrap.get_hint), new LuaCSFunction(TutorialDataWrap.set_hint));
		L.RegVar("interupt", new LuaCSFunction(TutorialDataWrap.get_interupt), new LuaCSFunction(TutorialDataWrap.set_interupt));
		L.RegVar("recoverId", new LuaCSFunction(TutorialDataWrap.get_recoverId), new LuaCSFunction(TutorialDataWrap.set_recoverId));
		L.RegVar("free", new LuaCSFunction(TutorialDataWrap.get_free), new LuaCSFunction(TutorialDataWrap.set_free));
		L.RegVar("delay", new LuaCSFunction(TutorialDataWrap.get_delay), new LuaCSFunction(TutorialDataWrap.set_delay));
		L.RegVar("excommand", new LuaCSFunction(TutorialDataWrap.get_excommand), new LuaCSFunction(TutorialDataWrap.set_excommand));
		L.RegVar("frozen", new LuaCSFunction(TutorialDataWrap.get_frozen), new LuaCSFunction(TutorialDataWrap.set_frozen));
		L.RegVar("sync", new LuaCSFunction(TutorialDataWrap.get_sync), new LuaCSFunction(TutorialDataWrap.set_sync));
		L.RegVar("audioActive", new LuaCSFunction(TutorialDataWrap.get_audioActive), new LuaCSFunction(TutorialDataWrap.set_audioActive));
		L.RegVar("audioName", new LuaCSFunction(TutorialDataWrap.get_audioName), new LuaCSFunction(TutorialDataWrap.set_audioName));
		L.RegVar("showMask", new LuaCSFunction(TutorialDataWrap.get_showMask), new LuaCSFunction(TutorialDataWrap.set_showMask));
		L.EndClass();
	}

	/// <summary>
	/// lua_gettop returns the number of stack values, so TutorialData.New() yields one new object
	/// while TutorialData.New(1) raises the error below. The attribute lets this static method be
	/// handed to native code as a LuaCSFunction on AOT platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateTutorialData(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				TutorialData o = new TutorialData();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TutorialData.New");
			}
		}
		catch (Exception e)
		{
			// Any C# exception from the constructor or the push is turned into a Lua error here.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Expects the colon form, with the target object at index 1 and a ResTutorial at index 2.
	/// CopyFrom then overwrites every field, and nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyFrom(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TutorialData tutorialData = (TutorialData)ToLua.CheckObject(L, 1, typeof(TutorialData));
			// A value of another type at index 2 makes CheckObject fail here, before any field of
			// the target has changed.
			ResTutorial resInfo = (ResTutorial)ToLua.CheckObject(L, 2, typeof(ResTutorial));
			tutorialData.CopyFrom(resInfo);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Runs without a try block. A null object pushes nil, otherwise the object's ToString text is
	/// pushed, and one value is always reported.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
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

	/// <summary>
	/// Getters fetch index 1 with ToObject, which does no type check; the cast on the next line
	/// does it. uint fields are pushed with lua_pushnumber as a double, which holds every uint
	/// value exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// A nil object casts to null and fails only at the field read below. An object of
			// another class fails at this cast with InvalidCastException.
			TutorialData tutorialData = (TutorialData)obj;
			uint id = tutorialData.id;
			LuaDLL.lua_pushnumber(L, id);
			result = 1;
		}
		catch (Exception e)
		{
			// With a null obj the fixed nil-index text is used, so a script reading from nil gets
			// a Lua-style message. A wrong type keeps the cast exception's own message.
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index id on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same steps as get_id. nextId is read straight from the field, with no lookup of the tutorial
	/// it names.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_nextId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint nextId = tutorialData.nextId;
			LuaDLL.lua_pushnumber(L, nextId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index nextId on a nil value");
		}
		return result;
	}

	/// <summary>
	/// String fields are pushed with lua_pushstring instead of a number push, so Lua receives
	/// command as a string value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_command(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			string s = tutorialData.command;
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index command on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same string path as get_command, for desc.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_desc(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			string s = tutorialData.desc;
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index desc on a nil value");
		}
		return result;
	}

	/// <summary>
	/// int fields use lua_pushinteger rather than lua_pushnumber, and a negative offset such as -20
	/// reaches Lua with its sign.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_offsetX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			int offsetX = tutorialData.offsetX;
			LuaDLL.lua_pushinteger(L, offsetX);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index offsetX on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Mirrors get_offsetX for the vertical offset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_offsetY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			int offsetY = tutorialData.offsetY;
			LuaDLL.lua_pushinteger(L, offsetY);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index offsetY on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same string path as get_command. Each read pushes the field's current value, so a value
	/// assigned through set_hint is seen at once.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_hint(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			string s = tutorialData.hint;
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index hint on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same uint path as get_id. The Lua name registered for this field keeps the spelling interupt
	/// as well.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_interupt(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint interupt = tutorialData.interupt;
			LuaDLL.lua_pushnumber(L, interupt);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index interupt on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same uint path as get_id: recoverId is pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_recoverId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint recoverId = tutorialData.recoverId;
			LuaDLL.lua_pushnumber(L, recoverId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index recoverId on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same uint path; free is returned exactly as stored, with no interpretation here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_free(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint free = tutorialData.free;
			LuaDLL.lua_pushnumber(L, free);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index free on a nil value");
		}
		return result;
	}

	/// <summary>
	/// delay is pushed unchanged as a number; the getter does no unit conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_delay(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint delay = tutorialData.delay;
			LuaDLL.lua_pushnumber(L, delay);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index delay on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same string path as get_command, for excommand.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_excommand(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			string s = tutorialData.excommand;
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index excommand on a nil value");
		}
		return result;
	}

	/// <summary>
	/// frozen reaches Lua as a number, not a boolean. In Lua, 0 is truthy, so a test such as "if
	/// data.frozen then" passes even for 0, and scripts must compare the number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_frozen(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint frozen = tutorialData.frozen;
			LuaDLL.lua_pushnumber(L, frozen);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index frozen on a nil value");
		}
		return result;
	}

	/// <summary>
	/// sync is pushed as a number in the same way as frozen, so the same truthiness rule applies in
	/// Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sync(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint sync = tutorialData.sync;
			LuaDLL.lua_pushnumber(L, sync);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index sync on a nil value");
		}
		return result;
	}

	/// <summary>
	/// audioActive is also pushed as a number, so a stored 0 does not read as false in Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_audioActive(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint audioActive = tutorialData.audioActive;
			LuaDLL.lua_pushnumber(L, audioActive);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index audioActive on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same string path as get_command, for audioName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_audioName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			string s = tutorialData.audioName;
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index audioName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// showMask is an int, so it goes through lua_pushinteger like the offsets.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showMask(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			int showMask = tutorialData.showMask;
			LuaDLL.lua_pushinteger(L, showMask);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index showMask on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setters read the object at index 1 and the new value at index 2. The (uint) cast of the Lua
	/// number drops any fraction, so 12.9 stores 12. Nothing is pushed, hence a result of 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint id = (uint)LuaDLL.luaL_checknumber(L, 2);
			// Changing id here does not move the object in TutorialDataManager's tables, which
			// keep it under the key taken when it was loaded.
			tutorialData.id = id;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index id on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same numeric path as set_id. The new nextId is stored without checking that a tutorial with
	/// that id exists.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_nextId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint nextId = (uint)LuaDLL.luaL_checknumber(L, 2);
			tutorialData.nextId = nextId;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index nextId on a nil value");
		}
		return result;
	}

	/// <summary>
	/// ToLua.CheckString reads index 2 as a string before the field is replaced.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_command(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			string command = ToLua.CheckString(L, 2);
			tutorialData.command = command;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index command on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same string path as set_command, for desc.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_desc(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			string desc = ToLua.CheckString(L, 2);
			tutorialData.desc = desc;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index desc on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Casting the Lua number to int truncates toward zero, so -3.5 stores -3 and 3.5 stores 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_offsetX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			int offsetX = (int)LuaDLL.luaL_checknumber(L, 2);
			tutorialData.offsetX = offsetX;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index offsetX on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same int truncation as set_offsetX, applied to offsetY.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_offsetY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			int offsetY = (int)LuaDLL.luaL_checknumber(L, 2);
			tutorialData.offsetY = offsetY;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index offsetY on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same string path as set_command, for hint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_hint(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			string hint = ToLua.CheckString(L, 2);
			tutorialData.hint = hint;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index hint on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same uint cast as set_id, so any fraction is dropped before interupt is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_interupt(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint interupt = (uint)LuaDLL.luaL_checknumber(L, 2);
			tutorialData.interupt = interupt;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index interupt on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same uint path as set_id: for example, 4.2 stores recoverId 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_recoverId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint recoverId = (uint)LuaDLL.luaL_checknumber(L, 2);
			tutorialData.recoverId = recoverId;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index recoverId on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same uint path as set_id, storing the truncated value in free.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_free(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint free = (uint)LuaDLL.luaL_checknumber(L, 2);
			tutorialData.free = free;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index free on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same uint path; a Lua value of 1.5 stores delay 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_delay(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint delay = (uint)LuaDLL.luaL_checknumber(L, 2);
			tutorialData.delay = delay;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index delay on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same string path as set_command, for excommand.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_excommand(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			string excommand = ToLua.CheckString(L, 2);
			tutorialData.excommand = excommand;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index excommand on a nil value");
		}
		return result;
	}

	/// <summary>
	/// luaL_checknumber does not accept a Lua boolean, so scripts must pass 0 or another number
	/// rather than true or false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_frozen(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint frozen = (uint)LuaDLL.luaL_checknumber(L, 2);
			tutorialData.frozen = frozen;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index frozen on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same numeric rule as set_frozen: sync takes a number, not a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_sync(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint sync = (uint)LuaDLL.luaL_checknumber(L, 2);
			tutorialData.sync = sync;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index sync on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same numeric rule as set_frozen, applied to audioActive.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_audioActive(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			uint audioActive = (uint)LuaDLL.luaL_checknumber(L, 2);
			tutorialData.audioActive = audioActive;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index audioActive on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same string path as set_command, for audioName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_audioName(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			string audioName = ToLua.CheckString(L, 2);
			tutorialData.audioName = audioName;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index audioName on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Same int cast as set_offsetX, so a value such as 0.4 stores 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showMask(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TutorialData tutorialData = (TutorialData)obj;
			int showMask = (int)LuaDLL.luaL_checknumber(L, 2);
			tutorialData.showMask = showMask;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index showMask on a nil value");
		}
		return result;
	}
}
