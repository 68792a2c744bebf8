/// <summary>
/// Exposes KeyValuePair&lt;uint, TutorialTriggerData&gt; to Lua; this is the pair type that the
/// dictionary's enumerator yields. The binding covers a constructor, a ToString method, a
/// __tostring metamethod and read-only Key and Value properties. Because the pair is a struct, New
/// pushes it with PushValue, and each callback that reads it unboxes a copy from slot 1. Exceptions
/// inside the callbacks that have a try block become Lua errors through toluaL_exception.
/// </summary>
public class System_Collections_Generic_KeyValuePair_uint_TutorialTriggerDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// A null base type registers the pair with no parent class on the Lua side.
		L.BeginClass(typeof(System.Collections.Generic.KeyValuePair<uint, TutorialTriggerData>), null, "KeyValuePair_uint_TutorialTriggerData");
		L.RegFunction("ToString", new LuaInterface.LuaCSFunction(ToString));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateSystem_Collections_Generic_KeyValuePair_uint_TutorialTriggerData));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		L.RegVar("Key", new LuaInterface.LuaCSFunction(get_Key), null);
		L.RegVar("Value", new LuaInterface.LuaCSFunction(get_Value), null);
		L.EndClass();
	}

	/// <summary>
	/// With two arguments, the key is a number truncated to uint and the value must convert to
	/// TutorialTriggerData. With none, it builds the default pair, with Key 0 and Value null. Any
	/// other count is an error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateSystem_Collections_Generic_KeyValuePair_uint_TutorialTriggerData(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				TutorialTriggerData arg1 = (TutorialTriggerData)LuaInterface.ToLua.CheckObject(L, 2, typeof(TutorialTriggerData));
				System.Collections.Generic.KeyValuePair<uint, TutorialTriggerData> obj = new System.Collections.Generic.KeyValuePair<uint, TutorialTriggerData>(arg0, arg1);
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else if (count == 0)
			{
				System.Collections.Generic.KeyValuePair<uint, TutorialTriggerData> obj = new System.Collections.Generic.KeyValuePair<uint, TutorialTriggerData>();
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Collections.Generic.KeyValuePair<uint,TutorialTriggerData>.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Pushes the .NET text of the pair in the form [key, value], for example [5, ] when the value
	/// is null. SetBack then writes the unboxed local copy back into slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ToString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.KeyValuePair<uint, TutorialTriggerData> obj = (System.Collections.Generic.KeyValuePair<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.KeyValuePair<uint, TutorialTriggerData>));
			string o = obj.ToString();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int Lua_ToString(System.IntPtr L)
    {
        object obj = LuaInterface.ToLua.ToObject(L, 1);

        if (obj != null)
        {
            LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
        }
        else
        {
            LuaInterface.LuaDLL.lua_pushnil(L);
        }

        return 1;
    }

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Key(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Unboxing a nil receiver throws NullReferenceException, which the catch reports as
			// indexing Key on a nil value. The uint key reaches Lua as a number, which holds it
			// exactly.
			System.Collections.Generic.KeyValuePair<uint, TutorialTriggerData> obj = (System.Collections.Generic.KeyValuePair<uint, TutorialTriggerData>)o;
			uint ret = obj.Key;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Key on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.KeyValuePair<uint, TutorialTriggerData> obj = (System.Collections.Generic.KeyValuePair<uint, TutorialTriggerData>)o;
			TutorialTriggerData ret = obj.Value;
			// The value is pushed as a .NET object reference, and it is null for a pair built with
			// no arguments.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Value on a nil value" : e.Message);
		}
	}
}
