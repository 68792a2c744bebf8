/// <summary>
/// Exposes a Dictionary&lt;uint, TutorialTriggerData&gt; to Lua through the ToLua binding layer.
/// Register opens the class, maps each Lua-visible name to one static callback and closes it with
/// EndClass, and it has to run on a LuaState before scripts can use the type. Every callback
/// receives the raw Lua state and reads its arguments from stack slots, with the dictionary itself
/// in slot 1. It then calls the matching .NET member, pushes any results and returns how many it
/// pushed. Each callback except the __tostring one catches .NET exceptions and raises them as Lua
/// errors through toluaL_exception, so a missing key or a duplicate Add surfaces in the script.
/// Indexing works through get_Item/set_Item or through the this accessor, which binds a second
/// getter and setter pair doing the same work.
/// </summary>
public class System_Collections_Generic_Dictionary_uint_TutorialTriggerDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The dictionary is registered with object as its Lua base type, and every member below
		// attaches to this one class entry until EndClass closes it.
		L.BeginClass(typeof(System.Collections.Generic.Dictionary<uint, TutorialTriggerData>), typeof(object), "TutorialTriggerData");
		L.RegFunction("get_Item", new LuaInterface.LuaCSFunction(get_Item));
		L.RegFunction("set_Item", new LuaInterface.LuaCSFunction(set_Item));
		L.RegFunction("Add", new LuaInterface.LuaCSFunction(Add));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(Clear));
		L.RegFunction("ContainsKey", new LuaInterface.LuaCSFunction(ContainsKey));
		L.RegFunction("ContainsValue", new LuaInterface.LuaCSFunction(ContainsValue));
		L.RegFunction("GetObjectData", new LuaInterface.LuaCSFunction(GetObjectData));
		L.RegFunction("OnDeserialization", new LuaInterface.LuaCSFunction(OnDeserialization));
		L.RegFunction("Remove", new LuaInterface.LuaCSFunction(Remove));
		L.RegFunction("TryGetValue", new LuaInterface.LuaCSFunction(TryGetValue));
		L.RegFunction("GetEnumerator", new LuaInterface.LuaCSFunction(GetEnumerator));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateSystem_Collections_Generic_Dictionary_uint_TutorialTriggerData));
		// RegVar with a null setter makes this and the four properties below read-only from Lua,
		// because no setter exists to call.
		L.RegVar("this", new LuaInterface.LuaCSFunction(_this), null);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		L.RegVar("Count", new LuaInterface.LuaCSFunction(get_Count), null);
		L.RegVar("Comparer", new LuaInterface.LuaCSFunction(get_Comparer), null);
		L.RegVar("Keys", new LuaInterface.LuaCSFunction(get_Keys), null);
		L.RegVar("Values", new LuaInterface.LuaCSFunction(get_Values), null);
		L.EndClass();
	}

	/// <summary>
	/// Lua-side New picks a Dictionary constructor by argument count and by the type of each
	/// argument, pushes the new dictionary and returns 1 for that one result. The branches are
	/// tried in order, so a single numeric argument is taken as a capacity before the IDictionary
	/// and comparer checks are reached.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateSystem_Collections_Generic_Dictionary_uint_TutorialTriggerData(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments the script passed, since only those are on
			// the stack at entry.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = new System.Collections.Generic.Dictionary<uint, TutorialTriggerData>();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int)))
			{
				// The Lua number is truncated to int, so New(10.7) asks for capacity 10. A
				// negative capacity makes the constructor throw, and the catch below reports that
				// as a Lua error.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = new System.Collections.Generic.Dictionary<uint, TutorialTriggerData>(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.IDictionary<uint, TutorialTriggerData>)))
			{
				System.Collections.Generic.IDictionary<uint, TutorialTriggerData> arg0 = (System.Collections.Generic.IDictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.IDictionary<uint, TutorialTriggerData>));
				// Copies every entry of the source into the new dictionary, which does not stay
				// linked to the source afterwards.
				System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = new System.Collections.Generic.Dictionary<uint, TutorialTriggerData>(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.IEqualityComparer<uint>)))
			{
				System.Collections.Generic.IEqualityComparer<uint> arg0 = (System.Collections.Generic.IEqualityComparer<uint>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.IEqualityComparer<uint>));
				System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = new System.Collections.Generic.Dictionary<uint, TutorialTriggerData>(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(System.Collections.Generic.IEqualityComparer<uint>)))
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Collections.Generic.IEqualityComparer<uint> arg1 = (System.Collections.Generic.IEqualityComparer<uint>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.IEqualityComparer<uint>));
				System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = new System.Collections.Generic.Dictionary<uint, TutorialTriggerData>(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.Collections.Generic.IDictionary<uint, TutorialTriggerData>), typeof(System.Collections.Generic.IEqualityComparer<uint>)))
			{
				System.Collections.Generic.IDictionary<uint, TutorialTriggerData> arg0 = (System.Collections.Generic.IDictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.IDictionary<uint, TutorialTriggerData>));
				System.Collections.Generic.IEqualityComparer<uint> arg1 = (System.Collections.Generic.IEqualityComparer<uint>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.IEqualityComparer<uint>));
				// If the supplied comparer treats two source keys as equal, the copy throws
				// ArgumentException for the duplicate, and the catch turns it into a Lua error.
				System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = new System.Collections.Generic.Dictionary<uint, TutorialTriggerData>(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Reached for any other count or argument type, for example New(1, 2, 3) or a
				// single string argument.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Collections.Generic.Dictionary<uint,TutorialTriggerData>.New");
			}
		}
		catch(System.Exception e)
		{
			// Converts any .NET exception thrown above into a Lua error in the calling script.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// This is the getter bound by _this and does the same work as get_Item: the dictionary comes
	/// from slot 1 and the key from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _get_this(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<uint, TutorialTriggerData>));
			// luaL_checknumber raises a Lua error for a non-numeric key, and a fractional number
			// is truncated, so key 3.9 looks up entry 3.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The indexer throws KeyNotFoundException for a missing key, which reaches the script
			// as an error rather than nil. TryGetValue is the lookup that tolerates absent keys.
			TutorialTriggerData o = obj[arg0];
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// This is the setter bound by _this and matches set_Item: slot 1 holds the dictionary, slot 2
	/// the key and slot 3 the value. It returns 0 because nothing is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _set_this(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<uint, TutorialTriggerData>));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			TutorialTriggerData arg1 = (TutorialTriggerData)LuaInterface.ToLua.CheckObject(L, 3, typeof(TutorialTriggerData));
			// Indexer assignment adds the key if it is absent or overwrites the existing value,
			// unlike Add, which refuses a key that is already present.
			obj[arg0] = arg1;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

    /// <summary>
    /// Backs the read-only this variable. It copies the dictionary at slot 1 to the top of the
    /// stack and lets tolua_bindthis attach _get_this and _set_this to it, returning 1 for the
    /// value it leaves.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _this(System.IntPtr L)
    {
        try
        {
            LuaInterface.LuaDLL.lua_pushvalue(L, 1);
            LuaInterface.LuaDLL.tolua_bindthis(L, _get_this, _set_this);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }

	/// <summary>
	/// Call form of the indexer, with the dictionary as the first argument. Like _get_this, it
	/// fails on a missing key.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Item(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<uint, TutorialTriggerData>));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			TutorialTriggerData o = obj[arg0];
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// The value in slot 3 must convert to TutorialTriggerData, or CheckObject raises an error
	/// before the dictionary is touched.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Item(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<uint, TutorialTriggerData>));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			TutorialTriggerData arg1 = (TutorialTriggerData)LuaInterface.ToLua.CheckObject(L, 3, typeof(TutorialTriggerData));
			obj[arg0] = arg1;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Unlike set_Item, Add throws ArgumentException when the key is already present. Calling Add
	/// twice with key 7 keeps the first value and reports an error on the second call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Add(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<uint, TutorialTriggerData>));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			TutorialTriggerData arg1 = (TutorialTriggerData)LuaInterface.ToLua.CheckObject(L, 3, typeof(TutorialTriggerData));
			obj.Add(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Empties the dictionary, so Count reads 0 afterwards, while Comparer keeps the comparer
	/// chosen at construction.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Clear(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<uint, TutorialTriggerData>));
			obj.Clear();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Returns the key test as a Lua boolean, which a script can check before get_Item, since
	/// get_Item fails on an absent key.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ContainsKey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<uint, TutorialTriggerData>));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.ContainsKey(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Searches the values one by one with the default equality for TutorialTriggerData and pushes
	/// true or false. The argument must still convert to TutorialTriggerData.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ContainsValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<uint, TutorialTriggerData>));
			TutorialTriggerData arg0 = (TutorialTriggerData)LuaInterface.ToLua.CheckObject(L, 2, typeof(TutorialTriggerData));
			bool o = obj.ContainsValue(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Forwards .NET serialization. Both arguments must convert to SerializationInfo and
	/// StreamingContext, the method fills the info object in place, and nothing is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetObjectData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<uint, TutorialTriggerData>));
			System.Runtime.Serialization.SerializationInfo arg0 = (System.Runtime.Serialization.SerializationInfo)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Runtime.Serialization.SerializationInfo));
			// StreamingContext is a struct, so the cast unboxes the object returned by CheckObject
			// into a local copy.
			System.Runtime.Serialization.StreamingContext arg1 = (System.Runtime.Serialization.StreamingContext)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Runtime.Serialization.StreamingContext));
			obj.GetObjectData(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Any Lua value is accepted as the sender, because ToVarObject converts slot 2 without a type
	/// check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnDeserialization(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<uint, TutorialTriggerData>));
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			obj.OnDeserialization(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Pushes true if the key was present and removed, and false if it was absent. An absent key is
	/// not an error here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Remove(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<uint, TutorialTriggerData>));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.Remove(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Pushes two results, the found flag and then the value. CheckArgsCount demands a third
	/// argument as a placeholder for the out parameter, but its value is never read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TryGetValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<uint, TutorialTriggerData>));
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// When the key is missing, TryGetValue leaves this null, so the second result carries
			// no object.
			TutorialTriggerData arg1 = null;
			bool o = obj.TryGetValue(arg0, out arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			LuaInterface.ToLua.PushObject(L, arg1);
			return 2;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Returns a .NET enumerator over the entries. Each Current is a KeyValuePair&lt;uint,
	/// TutorialTriggerData&gt;, the type bound by the KeyValuePair wrapper class.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEnumerator(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<uint, TutorialTriggerData>));
			var o = obj.GetEnumerator();
			// The cast boxes the struct enumerator once, so Lua holds one object whose MoveNext
			// position carries over between calls. Adding or removing entries while iterating
			// makes the next MoveNext throw.
			LuaInterface.ToLua.Push(L, (System.Collections.IEnumerator)o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

    /// <summary>
    /// This __tostring metamethod has no try block. It pushes the .NET ToString text of slot 1, or
    /// nil when slot 1 yields no .NET object.
    /// </summary>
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

	/// <summary>
	/// Property getters read slot 1 with ToObject instead of CheckObject, so a wrong or nil
	/// receiver is only caught by the cast or the member access below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Count(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)o;
			int ret = obj.Count;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// A nil receiver leaves o null and fails with NullReferenceException on obj.Count, and
			// that case gets a Lua-style message. Any other failure, such as an
			// InvalidCastException for another type, keeps the exception's own message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Count on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Comparer(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)o;
			// This is the comparer chosen at construction. Dictionaries built without one report
			// the default uint comparer.
			System.Collections.Generic.IEqualityComparer<uint> ret = obj.Comparer;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Comparer on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Keys(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)o;
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData>.KeyCollection ret = obj.Keys;
			// Keys is a live view over the dictionary, so later Add or Remove calls show through
			// it.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Keys on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Values(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData> obj = (System.Collections.Generic.Dictionary<uint, TutorialTriggerData>)o;
			System.Collections.Generic.Dictionary<uint, TutorialTriggerData>.ValueCollection ret = obj.Values;
			// Values is likewise a live view, and it lists values in the same order as Keys lists
			// their keys.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Values on a nil value" : e.Message);
		}
	}
}
