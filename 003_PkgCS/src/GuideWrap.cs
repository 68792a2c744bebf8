/*
 * Exposes the Guide type to Lua through tolua. Register declares a Lua class for Guide with Form
 * as its base, binds three methods, the == and tostring metamethods, five read-write fields and a
 * read-only Instance, then closes the class. Each callback gets the Lua state pointer and reads
 * its arguments from the stack; for instance members, slot 1 holds the Guide itself. It then calls
 * the C# member, pushes any result and returns how many values it pushed. Exceptions caught inside
 * the callbacks go to toluaL_exception, so they surface in Lua as errors rather than escaping into
 * native code.
 */
using System;
using LuaInterface;

public class GuideWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call must sit between BeginClass and EndClass so that it
		// attaches to Guide's Lua class. Form is given as the base type of that class.
		L.BeginClass(typeof(Guide), typeof(Form), null);
		L.RegFunction("SetContent", new LuaCSFunction(GuideWrap.SetContent));
		L.RegFunction("StopDragEffect", new LuaCSFunction(GuideWrap.StopDragEffect));
		L.RegFunction("ShowDragEffect", new LuaCSFunction(GuideWrap.ShowDragEffect));
		// __eq and __tostring are Lua metamethod names, so == and tostring() on a Guide in Lua
		// route to op_Equality and Lua_ToString.
		L.RegFunction("__eq", new LuaCSFunction(GuideWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(GuideWrap.Lua_ToString));
		// RegVar pairs a getter with a setter, so both reading and assigning guide.m_GuildText in
		// Lua go through these callbacks.
		L.RegVar("m_GuildText", new LuaCSFunction(GuideWrap.get_m_GuildText), new LuaCSFunction(GuideWrap.set_m_GuildText));
		L.RegVar("tex_background", new LuaCSFunction(GuideWrap.get_tex_background), new LuaCSFunction(GuideWrap.set_tex_background));
		L.RegVar("go_finger", new LuaCSFunction(GuideWrap.get_go_finger), new LuaCSFunction(GuideWrap.set_go_finger));
		L.RegVar("go_circle", new LuaCSFunction(GuideWrap.get_go_circle), new LuaCSFunction(GuideWrap.set_go_circle));
		L.RegVar("Mask", new LuaCSFunction(GuideWrap.get_Mask), new LuaCSFunction(GuideWrap.set_Mask));
		// The setter slot is null, so Lua only gets a getter for Instance.
		L.RegVar("Instance", new LuaCSFunction(GuideWrap.get_Instance), null);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as one that native Lua code calls back into,
	/// which ahead-of-time compiled builds need in order to expose it as a native function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetContent(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the Guide at slot 1, so guide:SetContent(data) passes 2. Any
			// other count throws and ends up in the catch.
			ToLua.CheckArgsCount(L, 2);
			Guide guide = (Guide)ToLua.CheckObject(L, 1, typeof(Guide));
			TutorialData data = (TutorialData)ToLua.CheckObject(L, 2, typeof(TutorialData));
			guide.SetContent(data);
			// Zero results: SetContent returns nothing to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			// The null message argument supplies no custom text here, unlike the field accessors,
			// which pass their own message when the receiver is nil.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopDragEffect(IntPtr L)
	{
		int result;
		try
		{
			// Only the receiver is expected, so a call such as guide:StopDragEffect() with an
			// extra argument fails the count check.
			ToLua.CheckArgsCount(L, 1);
			Guide guide = (Guide)ToLua.CheckObject(L, 1, typeof(Guide));
			guide.StopDragEffect();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowDragEffect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Guide guide = (Guide)ToLua.CheckObject(L, 1, typeof(Guide));
			guide.ShowDragEffect();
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
			// ToObject does not check types, so a value that is not a UnityEngine.Object in either
			// slot makes the cast throw, and the catch handles it. The comparison uses
			// UnityEngine.Object's overloaded ==, so a destroyed object compares equal to null
			// instead of by reference alone.
			UnityEngine.Object @object = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object object2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = @object == object2;
			LuaDLL.lua_pushboolean(L, b);
			// One boolean was pushed, so one result is reported.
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
		// There is no try block: a nil or non-object slot 1 gives null here, and nil is pushed
		// instead of throwing.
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
	private static int get_m_GuildText(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			// Slot 1 is read without a type check. o is declared outside the try so the catch can
			// tell a nil receiver from other failures. For example, indexing m_GuildText on nil
			// leaves o null and the cast yields null. The field access then throws
			// NullReferenceException, and Lua sees "attempt to index m_GuildText on a nil value".
			// A receiver of the wrong type throws InvalidCastException instead, and that
			// exception's own message is reported.
			o = ToLua.ToObject(L, 1);
			Guide guide = (Guide)o;
			UILabel uILabel = guide.m_GuildText;
			ToLua.Push(L, uILabel);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index m_GuildText on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tex_background(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			Guide guide = (Guide)o;
			// Same pattern as m_GuildText: the GameObject field is pushed as one result, and a nil
			// receiver produces the tex_background-specific message.
			UnityEngine.GameObject gameObject = guide.tex_background;
			ToLua.Push(L, gameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index tex_background on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_go_finger(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			Guide guide = (Guide)o;
			// Reads go_finger with the same nil-receiver handling as the other accessors.
			UnityEngine.GameObject gameObject = guide.go_finger;
			ToLua.Push(L, gameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index go_finger on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_go_circle(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			Guide guide = (Guide)o;
			// Reads go_circle with the same nil-receiver handling as the other accessors.
			UnityEngine.GameObject gameObject = guide.go_circle;
			ToLua.Push(L, gameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index go_circle on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Mask(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			Guide guide = (Guide)o;
			// Reads Mask with the same nil-receiver handling as the other accessors.
			UnityEngine.GameObject gameObject = guide.Mask;
			ToLua.Push(L, gameObject);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index Mask on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		// There is no try block and no argument is read: Instance is static, so the current
		// Guide.Instance is pushed whatever Lua indexed it on.
		ToLua.Push(L, Guide.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_GuildText(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			Guide guide = (Guide)o;
			// CheckUnityObject validates slot 2 as a UILabel before assignment, so a wrong-typed
			// value throws before the field changes.
			UILabel m_GuildText = (UILabel)ToLua.CheckUnityObject(L, 2, typeof(UILabel));
			guide.m_GuildText = m_GuildText;
			// Setters push nothing, so they report zero results.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index m_GuildText on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_tex_background(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			Guide guide = (Guide)o;
			// Slot 2 must pass the GameObject check; only then is tex_background overwritten.
			UnityEngine.GameObject tex_background = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			guide.tex_background = tex_background;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index tex_background on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_go_finger(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			Guide guide = (Guide)o;
			// Same validation as the other GameObject setters, applied to go_finger.
			UnityEngine.GameObject go_finger = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			guide.go_finger = go_finger;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index go_finger on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_go_circle(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			Guide guide = (Guide)o;
			// Same validation as the other GameObject setters, applied to go_circle.
			UnityEngine.GameObject go_circle = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			guide.go_circle = go_circle;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index go_circle on a nil value" : e.Message);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Mask(IntPtr L)
	{
		object o = null;
		int result;
		try
		{
			o = ToLua.ToObject(L, 1);
			Guide guide = (Guide)o;
			// Same validation as the other GameObject setters, applied to Mask.
			UnityEngine.GameObject mask = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			guide.Mask = mask;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (o == null) ? "attempt to index Mask on a nil value" : e.Message);
		}
		return result;
	}
}
