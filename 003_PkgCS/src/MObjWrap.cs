/*
 * Binds MObj to Lua as a plain object type with a constructor, Dispose and string conversion. New
 * builds an instance and pushes it to Lua. Dispose checks that its single argument is an MObj
 * before calling it.
 */
using System;
using LuaInterface;

public class MObjWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MObj), typeof(object), null);
		L.RegFunction("Dispose", new LuaCSFunction(MObjWrap.Dispose));
		L.RegFunction("New", new LuaCSFunction(MObjWrap._CreateMObj));
		L.RegFunction("__tostring", new LuaCSFunction(MObjWrap.Lua_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateMObj(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Only the argument-free form is accepted; MObj.New(1) raises a Lua error.
			if (num == 0)
			{
				MObj obj = new MObj();
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MObj.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error if the first argument is not an MObj, so Dispose never
			// runs on a wrong type.
			MObj mobj = (MObj)ToLua.CheckObject(L, 1, typeof(MObj));
			mobj.Dispose();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		object obj = ToLua.ToObject(L, 1);
		string str;
		if (obj != null)
		{
			str = obj.ToString();
			LuaDLL.lua_pushstring(L, str);
		}
		else
		{
			LuaDLL.lua_pushnil(L);
		}
		// One value, a string or nil, is always returned.
		return 1;
	}
}
