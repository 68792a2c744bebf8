/*
 * Exposes TutorialDataManager to Lua. Register declares the class with
 * ResDataSingleton<TutorialDataManager> as its base and binds each public manager method, plus New
 * and __tostring, to a static callback. Each callback checks the argument count (the manager
 * itself counts, at index 1), converts the stack values and calls the matching method. It then
 * pushes any result and returns how many values it pushed. C# exceptions are turned into Lua
 * errors through toluaL_exception.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using RESINFO;

public class TutorialDataManagerWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass must come before every registration and EndClass after the last one, so that
		// each function attaches to this class.
		L.BeginClass(typeof(TutorialDataManager), typeof(ResDataSingleton<TutorialDataManager>), null);
		L.RegFunction("GetTutorialData", new LuaCSFunction(TutorialDataManagerWrap.GetTutorialData));
		L.RegFunction("ResetData", new LuaCSFunction(TutorialDataManagerWrap.ResetData));
		L.RegFunction("OnDataUpdated", new LuaCSFunction(TutorialDataManagerWrap.OnDataUpdated));
		L.RegFunction("OnTriggerUpdate", new LuaCSFunction(TutorialDataManagerWrap.OnTriggerUpdate));
		L.RegFunction("ResetTriggerData", new LuaCSFunction(TutorialDataManagerWrap.ResetTriggerData));
		L.RegFunction("GetTutorialTriggerDataByTutorialId", new LuaCSFunction(TutorialDataManagerWrap.GetTutorialTriggerDataByTutorialId));
		L.RegFunction("GetAllTriggerData", new LuaCSFunction(TutorialDataManagerWrap.GetAllTriggerData));
		L.RegFunction("New", new LuaCSFunction(TutorialDataManagerWrap._CreateTutorialDataManager));
		L.RegFunction("__tostring", new LuaCSFunction(TutorialDataManagerWrap.Lua_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Accepts only a call with no arguments, so TutorialDataManager.New() runs the public
	/// constructor and does all of that constructor's loading on each call. The attribute marks the
	/// static method as a native LuaCSFunction callback, which AOT platforms require before it can
	/// be handed to native code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateTutorialDataManager(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				TutorialDataManager o = new TutorialDataManager();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				// luaL_throw raises a Lua error with this message, and its return value becomes
				// the result.
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TutorialDataManager.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the manager and an id. luaL_checknumber returns a double, and the cast drops the
	/// fraction, so 7.9 looks up id 7. The found TutorialData, or null when absent, is pushed as
	/// the one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTutorialData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TutorialDataManager tutorialDataManager = (TutorialDataManager)ToLua.CheckObject(L, 1, typeof(TutorialDataManager));
			uint id = (uint)LuaDLL.luaL_checknumber(L, 2);
			TutorialData tutorialData = tutorialDataManager.GetTutorialData(id);
			ToLua.PushObject(L, tutorialData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Index 2 must be an array of ResTutorial for CheckObjectArray. The manager's tutorial table
	/// is rebuilt, and no value is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TutorialDataManager tutorialDataManager = (TutorialDataManager)ToLua.CheckObject(L, 1, typeof(TutorialDataManager));
			ResTutorial[] tutorials = ToLua.CheckObjectArray<ResTutorial>(L, 2);
			tutorialDataManager.ResetData(tutorials);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// CheckByteBuffer reads index 2 as a byte array, which the manager decodes to rebuild its
	/// tutorial table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDataUpdated(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TutorialDataManager tutorialDataManager = (TutorialDataManager)ToLua.CheckObject(L, 1, typeof(TutorialDataManager));
			byte[] lbb = ToLua.CheckByteBuffer(L, 2);
			tutorialDataManager.OnDataUpdated(lbb);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same steps as OnDataUpdated, but the bytes go to the trigger table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnTriggerUpdate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TutorialDataManager tutorialDataManager = (TutorialDataManager)ToLua.CheckObject(L, 1, typeof(TutorialDataManager));
			byte[] lbb = ToLua.CheckByteBuffer(L, 2);
			tutorialDataManager.OnTriggerUpdate(lbb);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Same steps as ResetData, with a ResTutorialTrigger array for the trigger table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetTriggerData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TutorialDataManager tutorialDataManager = (TutorialDataManager)ToLua.CheckObject(L, 1, typeof(TutorialDataManager));
			ResTutorialTrigger[] resTriggers = ToLua.CheckObjectArray<ResTutorialTrigger>(L, 2);
			tutorialDataManager.ResetTriggerData(resTriggers);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Converts the id the same way as GetTutorialData. The pushed result is null when no trigger
	/// matches.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTutorialTriggerDataByTutorialId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TutorialDataManager tutorialDataManager = (TutorialDataManager)ToLua.CheckObject(L, 1, typeof(TutorialDataManager));
			uint tutorialId = (uint)LuaDLL.luaL_checknumber(L, 2);
			TutorialTriggerData tutorialTriggerDataByTutorialId = tutorialDataManager.GetTutorialTriggerDataByTutorialId(tutorialId);
			ToLua.PushObject(L, tutorialTriggerDataByTutorialId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes only the manager. The pushed object is the manager's own dictionary, so Lua holds the
	/// same instance that later resets clear and refill.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAllTriggerData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TutorialDataManager tutorialDataManager = (TutorialDataManager)ToLua.CheckObject(L, 1, typeof(TutorialDataManager));
			Dictionary<uint, TutorialTriggerData> allTriggerData = tutorialDataManager.GetAllTriggerData();
			ToLua.PushObject(L, allTriggerData);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Runs without a try block. It pushes nil for a null object, otherwise the object's ToString
	/// text, and always reports one value.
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
}
