/*
 * Makes LuaCommunicationUtil, a MonoSingleton, callable from Lua through tolua, with one method,
 * equality and string conversion. Each callback reads its arguments from the Lua stack by
 * position, calls C#, pushes any results and returns how many it pushed. Exceptions become Lua
 * errors through toluaL_exception.
 */
using System;
using LuaInterface;
using UnityEngine;

public class LuaCommunicationUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaCommunicationUtil), typeof(Assets.Scripts.Common.MonoSingleton<LuaCommunicationUtil>), null);
		L.RegFunction("SendTutorialCompleteFlagId", new LuaCSFunction(LuaCommunicationUtilWrap.SendTutorialCompleteFlagId));
		L.RegFunction("__eq", new LuaCSFunction(LuaCommunicationUtilWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(LuaCommunicationUtilWrap.Lua_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendTutorialCompleteFlagId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaCommunicationUtil luaCommunicationUtil = (LuaCommunicationUtil)ToLua.CheckObject(L, 1, typeof(LuaCommunicationUtil));
			// Lua numbers arrive as doubles, so the cast to uint truncates any fraction: 7.9
			// becomes 7.
			uint flagId = (uint)LuaDLL.luaL_checknumber(L, 2);
			bool flag = LuaDLL.luaL_checkboolean(L, 3);
			luaCommunicationUtil.SendTutorialCompleteFlagId(flagId, flag);
			// Nothing was pushed, so Lua gets no return values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a non-Unity argument fails at this cast and is
			// reported through the catch.
			UnityEngine.Object @object = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object object2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal
			// to nil.
			bool b = @object == object2;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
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
		// There is no try block here, and a null value becomes nil rather than a string.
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
		return 1;
	}
}
