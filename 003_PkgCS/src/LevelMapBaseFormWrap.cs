/*
 * Exposes LevelMapBaseForm to Lua. Register declares it as a class with Form as its base and binds
 * eleven instance methods plus __eq and __tostring; no fields or properties are registered. Each
 * method callback checks the exact argument count (receiver included) and validates the receiver
 * with CheckObject. It then converts the remaining Lua values to the C# parameter types, calls the
 * form, and pushes a boolean or FormType when the method returns one. Any exception along the way,
 * including a failed check, becomes a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

public class LevelMapBaseFormWrap
{
	public static void Register(LuaState L)
	{
		// There are no RegVar calls here, so only methods are registered for this type.
		L.BeginClass(typeof(LevelMapBaseForm), typeof(Form), null);
		L.RegFunction("DoAwake", new LuaCSFunction(LevelMapBaseFormWrap.DoAwake));
		L.RegFunction("OnRefreshGang", new LuaCSFunction(LevelMapBaseFormWrap.OnRefreshGang));
		L.RegFunction("OnCheckMyGangApplyList", new LuaCSFunction(LevelMapBaseFormWrap.OnCheckMyGangApplyList));
		L.RegFunction("OnCheckMyGang", new LuaCSFunction(LevelMapBaseFormWrap.OnCheckMyGang));
		L.RegFunction("ShowLevelMap", new LuaCSFunction(LevelMapBaseFormWrap.ShowLevelMap));
		L.RegFunction("FirstActive", new LuaCSFunction(LevelMapBaseFormWrap.FirstActive));
		L.RegFunction("ProcessLvBtnState", new LuaCSFunction(LevelMapBaseFormWrap.ProcessLvBtnState));
		L.RegFunction("GetFormType", new LuaCSFunction(LevelMapBaseFormWrap.GetFormType));
		L.RegFunction("ChangeToModel", new LuaCSFunction(LevelMapBaseFormWrap.ChangeToModel));
		L.RegFunction("MoveLvMap", new LuaCSFunction(LevelMapBaseFormWrap.MoveLvMap));
		L.RegFunction("ReflashPlayerInfo", new LuaCSFunction(LevelMapBaseFormWrap.ReflashPlayerInfo));
		L.RegFunction("__eq", new LuaCSFunction(LevelMapBaseFormWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(LevelMapBaseFormWrap.Lua_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DoAwake(IntPtr L)
	{
		int result;
		try
		{
			// The receiver is the only argument.
			ToLua.CheckArgsCount(L, 1);
			LevelMapBaseForm levelMapBaseForm = (LevelMapBaseForm)ToLua.CheckObject(L, 1, typeof(LevelMapBaseForm));
			levelMapBaseForm.DoAwake();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnRefreshGang(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LevelMapBaseForm levelMapBaseForm = (LevelMapBaseForm)ToLua.CheckObject(L, 1, typeof(LevelMapBaseForm));
			levelMapBaseForm.OnRefreshGang();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnCheckMyGangApplyList(IntPtr L)
	{
		int result;
		try
		{
			// Slot 2 must pass luaL_checkboolean, so a nil or number there raises an error instead
			// of being coerced.
			ToLua.CheckArgsCount(L, 2);
			LevelMapBaseForm levelMapBaseForm = (LevelMapBaseForm)ToLua.CheckObject(L, 1, typeof(LevelMapBaseForm));
			bool refreshTriggeredByUserClick = LuaDLL.luaL_checkboolean(L, 2);
			levelMapBaseForm.OnCheckMyGangApplyList(refreshTriggeredByUserClick);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnCheckMyGang(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LevelMapBaseForm levelMapBaseForm = (LevelMapBaseForm)ToLua.CheckObject(L, 1, typeof(LevelMapBaseForm));
			levelMapBaseForm.OnCheckMyGang();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowLevelMap(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LevelMapBaseForm levelMapBaseForm = (LevelMapBaseForm)ToLua.CheckObject(L, 1, typeof(LevelMapBaseForm));
			// luaL_checknumber returns a double, and the cast to ushort truncates toward zero: 3.9
			// becomes chapter 3. C# leaves the result unspecified for values outside 0 to 65535 in
			// an unchecked cast.
			ushort chapterIndex = (ushort)LuaDLL.luaL_checknumber(L, 2);
			bool isNeedMoveLvBtn = LuaDLL.luaL_checkboolean(L, 3);
			levelMapBaseForm.ShowLevelMap(chapterIndex, isNeedMoveLvBtn);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FirstActive(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LevelMapBaseForm levelMapBaseForm = (LevelMapBaseForm)ToLua.CheckObject(L, 1, typeof(LevelMapBaseForm));
			// The key is truncated to ushort the same way as ShowLevelMap's chapter index.
			ushort key = (ushort)LuaDLL.luaL_checknumber(L, 2);
			bool b = levelMapBaseForm.FirstActive(key);
			// FirstActive's boolean result is pushed as the single return value.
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
	private static int ProcessLvBtnState(IntPtr L)
	{
		int result;
		try
		{
			// Five slots are expected: the form, a Transform, an ELevelState, and two booleans.
			ToLua.CheckArgsCount(L, 5);
			LevelMapBaseForm levelMapBaseForm = (LevelMapBaseForm)ToLua.CheckObject(L, 1, typeof(LevelMapBaseForm));
			UnityEngine.Transform btn = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			// The enum is read with CheckObject against its own type, unlike the numeric
			// parameters, which come from luaL_checknumber.
			LevelMapBaseForm.ELevelState buttonState = (LevelMapBaseForm.ELevelState)ToLua.CheckObject(L, 3, typeof(LevelMapBaseForm.ELevelState));
			bool utilMapSucceed = LuaDLL.luaL_checkboolean(L, 4);
			bool forceRfresh = LuaDLL.luaL_checkboolean(L, 5);
			levelMapBaseForm.ProcessLvBtnState(btn, buttonState, utilMapSucceed, forceRfresh);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFormType(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LevelMapBaseForm levelMapBaseForm = (LevelMapBaseForm)ToLua.CheckObject(L, 1, typeof(LevelMapBaseForm));
			FormType formType = levelMapBaseForm.GetFormType();
			ToLua.Push(L, formType);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeToModel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LevelMapBaseForm levelMapBaseForm = (LevelMapBaseForm)ToLua.CheckObject(L, 1, typeof(LevelMapBaseForm));
			// The cast truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
			int vIPLeve = (int)LuaDLL.luaL_checknumber(L, 2);
			levelMapBaseForm.ChangeToModel(vIPLeve);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MoveLvMap(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LevelMapBaseForm levelMapBaseForm = (LevelMapBaseForm)ToLua.CheckObject(L, 1, typeof(LevelMapBaseForm));
			// MoveLvMap's boolean result is pushed as one value.
			bool b = levelMapBaseForm.MoveLvMap();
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
	private static int ReflashPlayerInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LevelMapBaseForm levelMapBaseForm = (LevelMapBaseForm)ToLua.CheckObject(L, 1, typeof(LevelMapBaseForm));
			levelMapBaseForm.ReflashPlayerInfo();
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
			UnityEngine.Object @object = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object object2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object equality applies, so a destroyed form equals nil. Values that are
			// not Unity objects fail the cast inside the try.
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
		// There is no try block: a nil receiver yields a Lua nil instead of a string.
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
}
