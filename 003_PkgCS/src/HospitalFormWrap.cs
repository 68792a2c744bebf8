/*
 * Binds HospitalForm to Lua in the same tolua pattern. Register declares a Lua class with Form as
 * its base and attaches four instance methods, __eq and __tostring, three read-write fields and
 * four read-only properties. Method callbacks verify the argument count and check the receiver's
 * type with CheckObject before calling through. Field accessors instead fetch the receiver with
 * the unchecked ToObject and rely on the catch to turn a nil or wrong-typed receiver into a Lua
 * error. The return value tells Lua how many results were pushed: 1 for getters and
 * value-returning methods, 0 for setters and void methods.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class HospitalFormWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HospitalForm), typeof(Form), null);
		L.RegFunction("GetFormType", new LuaCSFunction(HospitalFormWrap.GetFormType));
		L.RegFunction("Refresh", new LuaCSFunction(HospitalFormWrap.Refresh));
		L.RegFunction("OnClickHero", new LuaCSFunction(HospitalFormWrap.OnClickHero));
		L.RegFunction("GuideFunc", new LuaCSFunction(HospitalFormWrap.GuideFunc));
		L.RegFunction("__eq", new LuaCSFunction(HospitalFormWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(HospitalFormWrap.Lua_ToString));
		// CostGrid, GridTowers and endTime get both a getter and a setter, so Lua can read and
		// assign them.
		L.RegVar("CostGrid", new LuaCSFunction(HospitalFormWrap.get_CostGrid), new LuaCSFunction(HospitalFormWrap.set_CostGrid));
		L.RegVar("GridTowers", new LuaCSFunction(HospitalFormWrap.get_GridTowers), new LuaCSFunction(HospitalFormWrap.set_GridTowers));
		// alphaClip, Instance, GetSelectList and GetCureObjs are registered with null setters, so
		// Lua only receives getters for them.
		L.RegVar("alphaClip", new LuaCSFunction(HospitalFormWrap.get_alphaClip), null);
		L.RegVar("endTime", new LuaCSFunction(HospitalFormWrap.get_endTime), new LuaCSFunction(HospitalFormWrap.set_endTime));
		L.RegVar("Instance", new LuaCSFunction(HospitalFormWrap.get_Instance), null);
		L.RegVar("GetSelectList", new LuaCSFunction(HospitalFormWrap.get_GetSelectList), null);
		L.RegVar("GetCureObjs", new LuaCSFunction(HospitalFormWrap.get_GetCureObjs), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFormType(IntPtr L)
	{
		int result;
		try
		{
			// The receiver is the only argument; CheckObject rejects anything that is not a
			// HospitalForm.
			ToLua.CheckArgsCount(L, 1);
			HospitalForm hospitalForm = (HospitalForm)ToLua.CheckObject(L, 1, typeof(HospitalForm));
			FormType formType = hospitalForm.GetFormType();
			// The FormType result goes through ToLua.Push and counts as the single return value.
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
	private static int Refresh(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HospitalForm hospitalForm = (HospitalForm)ToLua.CheckObject(L, 1, typeof(HospitalForm));
			hospitalForm.Refresh();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnClickHero(IntPtr L)
	{
		int result;
		try
		{
			// Two slots are expected: the form and a GameObject. CheckUnityObject confirms that
			// slot 2 is a GameObject before OnClickHero runs.
			ToLua.CheckArgsCount(L, 2);
			HospitalForm hospitalForm = (HospitalForm)ToLua.CheckObject(L, 1, typeof(HospitalForm));
			UnityEngine.GameObject caller = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			hospitalForm.OnClickHero(caller);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GuideFunc(IntPtr L)
	{
		int result;
		try
		{
			// GuideFunc takes no parameters, so only the receiver is counted.
			ToLua.CheckArgsCount(L, 1);
			HospitalForm hospitalForm = (HospitalForm)ToLua.CheckObject(L, 1, typeof(HospitalForm));
			hospitalForm.GuideFunc();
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
			// UnityEngine.Object's overloaded == applies, so a destroyed form compares equal to
			// nil. A non-Unity value in either slot fails the cast and is caught.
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
		// With no try block, a nil receiver pushes nil rather than raising an error.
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
	private static int get_CostGrid(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			// A nil receiver leads to a NullReferenceException at the field access, reported with
			// the CostGrid-specific message below.
			o = ToLua.ToObject(L, 1);
			HospitalForm hospitalForm = (HospitalForm)o;
			UIItemGrid uIItemGrid = hospitalForm.CostGrid;
			ToLua.Push(L, uIItemGrid);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index CostGrid on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GridTowers(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			HospitalForm hospitalForm = (HospitalForm)o;
			// Same nil-receiver handling as CostGrid, for the second UIItemGrid field.
			UIItemGrid uIItemGrid = hospitalForm.GridTowers;
			ToLua.Push(L, uIItemGrid);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index GridTowers on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_alphaClip(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			HospitalForm hospitalForm = (HospitalForm)o;
			// The AnimationClip is only ever read from Lua, because no setter is registered for
			// it.
			UnityEngine.AnimationClip animationClip = hospitalForm.alphaClip;
			ToLua.Push(L, animationClip);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index alphaClip on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_endTime(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			HospitalForm hospitalForm = (HospitalForm)o;
			float num = hospitalForm.endTime;
			// The float is widened to double for Lua's number type, so no precision is lost on the
			// way out.
			LuaDLL.lua_pushnumber(L, (double)num);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index endTime on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		// Static lookup with no receiver or error handling: whatever HospitalForm.Instance
		// currently holds is pushed.
		ToLua.Push(L, HospitalForm.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GetSelectList(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			HospitalForm hospitalForm = (HospitalForm)o;
			List<uint> getSelectList = hospitalForm.GetSelectList;
			// The List<uint> goes through PushObject, the generic object push, rather than the
			// typed Push overloads used for the Unity members.
			ToLua.PushObject(L, getSelectList);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index GetSelectList on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GetCureObjs(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			HospitalForm hospitalForm = (HospitalForm)o;
			// The GameObject getter is read-only from Lua and follows the same nil-receiver
			// handling as the fields.
			UnityEngine.GameObject getCureObjs = hospitalForm.GetCureObjs;
			ToLua.Push(L, getCureObjs);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index GetCureObjs on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CostGrid(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			HospitalForm hospitalForm = (HospitalForm)o;
			// Slot 2 must be a UIItemGrid, or CheckUnityObject throws before CostGrid is touched.
			UIItemGrid costGrid = (UIItemGrid)ToLua.CheckUnityObject(L, 2, typeof(UIItemGrid));
			hospitalForm.CostGrid = costGrid;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index CostGrid on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_GridTowers(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			HospitalForm hospitalForm = (HospitalForm)o;
			// Same validation as set_CostGrid, applied to GridTowers.
			UIItemGrid gridTowers = (UIItemGrid)ToLua.CheckUnityObject(L, 2, typeof(UIItemGrid));
			hospitalForm.GridTowers = gridTowers;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index GridTowers on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_endTime(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			HospitalForm hospitalForm = (HospitalForm)o;
			// luaL_checknumber requires slot 2 to be a number. Narrowing the double to float
			// rounds it: for example, 0.1 is stored as about 0.100000001, so reading endTime back
			// can differ slightly from the value set.
			float endTime = (float)LuaDLL.luaL_checknumber(L, 2);
			hospitalForm.endTime = endTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index endTime on a nil value" : e.Message);
		}
		return result;
	}
}
