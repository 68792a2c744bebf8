/*
 * Exposes the UIItemGrid component to Lua through the ToLua binding layer. Register builds a Lua
 * class table that names UIGrid as its base and maps each Lua name to one static callback in this
 * class. Each callback reads its arguments from the Lua stack at L, with the grid instance at
 * index 1 for members. It then calls into UIItemGrid, pushes any result and returns how many
 * values it pushed. Exceptions are caught and turned into Lua errors by toluaL_exception. The
 * three delegate fields accept either a plain Lua function, which DelegateFactory wraps, or a
 * delegate object built by the matching constructor functions registered at the end.
 */
using System;

public class UIItemGridWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, because they
	/// attach to the class table that BeginClass opens. Registering after EndClass would not land
	/// on UIItemGrid.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UIItemGrid), typeof(UIGrid));
		L.RegFunction("getComponentsInChildren", new LuaInterface.LuaCSFunction(getComponentsInChildren));
		L.RegFunction("RefreshSlots", new LuaInterface.LuaCSFunction(RefreshSlots));
		L.RegFunction("SelectItemSlot", new LuaInterface.LuaCSFunction(SelectItemSlot));
		L.RegFunction("SelectAutoItemSlot", new LuaInterface.LuaCSFunction(SelectAutoItemSlot));
		L.RegFunction("SelectItemSlotWithData", new LuaInterface.LuaCSFunction(SelectItemSlotWithData));
		L.RegFunction("AutoScrollWithContraint", new LuaInterface.LuaCSFunction(AutoScrollWithContraint));
		L.RegFunction("GetGridActiveChildCount", new LuaInterface.LuaCSFunction(GetGridActiveChildCount));
		L.RegFunction("GetFollowGridPosition", new LuaInterface.LuaCSFunction(GetFollowGridPosition));
		// These two names are Lua metamethods, so Lua's == on two grid values and tostring(grid)
		// route to op_Equality and Lua_ToString rather than to ordinary methods.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		L.RegVar("m_template", new LuaInterface.LuaCSFunction(get_m_template), new LuaInterface.LuaCSFunction(set_m_template));
		L.RegVar("_OnSelectChange", new LuaInterface.LuaCSFunction(get__OnSelectChange), new LuaInterface.LuaCSFunction(set__OnSelectChange));
		L.RegVar("_OnSelect", new LuaInterface.LuaCSFunction(get__OnSelect), new LuaInterface.LuaCSFunction(set__OnSelect));
		L.RegVar("_OnShowUpOrDown", new LuaInterface.LuaCSFunction(get__OnShowUpOrDown), new LuaInterface.LuaCSFunction(set__OnShowUpOrDown));
		L.RegVar("_InitPos", new LuaInterface.LuaCSFunction(get__InitPos), new LuaInterface.LuaCSFunction(set__InitPos));
		L.RegVar("bChangeChildName", new LuaInterface.LuaCSFunction(get_bChangeChildName), new LuaInterface.LuaCSFunction(set_bChangeChildName));
		L.RegVar("SelectIndex", new LuaInterface.LuaCSFunction(get_SelectIndex), new LuaInterface.LuaCSFunction(set_SelectIndex));
		// Passing null as the setter leaves SelectItem readable but with no Lua setter. Selection
		// changes from Lua have to go through SelectIndex or the SelectItemSlot methods.
		L.RegVar("SelectItem", new LuaInterface.LuaCSFunction(get_SelectItem), null);
		L.RegVar("DataProvider", new LuaInterface.LuaCSFunction(get_DataProvider), new LuaInterface.LuaCSFunction(set_DataProvider));
		L.RegVar("AutoSelect", new LuaInterface.LuaCSFunction(get_AutoSelect), new LuaInterface.LuaCSFunction(set_AutoSelect));
		// These three are not grid methods. Each takes a Lua function and returns a C# delegate of
		// the named UIItemGrid delegate type, which can then be assigned to the matching
		// underscore field.
		L.RegFunction("OnShowUpOrDown", UIItemGrid_OnShowUpOrDown);
		L.RegFunction("OnSelect", UIItemGrid_OnSelect);
		L.RegFunction("OnSelectChange", UIItemGrid_OnSelectChange);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback that native Lua code may call. Every entry
	/// point in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int getComponentsInChildren(IntPtr L)
	{
		try
		{
			// Exactly one argument is required, the grid itself, as in
			// grid:getComponentsInChildren(). Any other count raises a Lua error before the grid
			// is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIItemGrid obj = (UIItemGrid)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIItemGrid));
			System.Collections.Generic.List<UIItemSlot> o = obj.getComponentsInChildren();
			// The List is pushed as a C# object, not built into a Lua table. The single return
			// value tells Lua that one result is on the stack.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Converts the exception into a Lua error so that no managed exception unwinds into
			// the native caller.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshSlots(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIItemGrid obj = (UIItemGrid)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIItemGrid));
			// luaL_checknumber yields a double and the cast truncates toward zero, so 2.7 becomes
			// 2 and -1.5 becomes -1. A non-number raises a Lua error.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RefreshSlots(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SelectItemSlot(IntPtr L)
	{
		try
		{
			// Inside this callback the stack holds only the call's arguments, so its top index is
			// the argument count. With colon syntax the count includes the grid.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The overloads are resolved by testing the runtime types of arguments 1 and 2.
			// grid:SelectItemSlot(3) matches this first branch. grid:SelectItemSlot(slot) fails
			// the int test and matches the UIItemSlot branch below. Because CheckTypes has already
			// matched, the unchecked ToObject and lua_tonumber reads are used.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(UIItemGrid), typeof(int)))
			{
				UIItemGrid obj1 = (UIItemGrid)LuaInterface.ToLua.ToObject(L, 1);
				// lua_tonumber returns a double, so a fractional index such as 1.9 is truncated to
				// 1 before the call.
				int obj0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj1.SelectItemSlot(obj0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(UIItemGrid), typeof(UIItemSlot)))
			{
				UIItemGrid obj1 = (UIItemGrid)LuaInterface.ToLua.ToObject(L, 1);
				UIItemSlot obj0 = (UIItemSlot)LuaInterface.ToLua.ToObject(L, 2);
				obj1.SelectItemSlot(obj0);
				return 0;
			}
			// Reached for any other argument count or types, for example a string as the second
			// argument or three arguments. The error names the method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UIItemGrid.SelectItemSlot");
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SelectAutoItemSlot(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIItemGrid obj = (UIItemGrid)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIItemGrid));
			obj.SelectAutoItemSlot();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SelectItemSlotWithData(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIItemGrid obj = (UIItemGrid)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIItemGrid));
			// The second argument must be a UIItemData object, or CheckObject raises a Lua error.
			UIItemData arg0 = (UIItemData)LuaInterface.ToLua.CheckObject(L, 2, typeof(UIItemData));
			obj.SelectItemSlotWithData(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AutoScrollWithContraint(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIItemGrid obj = (UIItemGrid)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIItemGrid));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.AutoScrollWithContraint(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetGridActiveChildCount(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIItemGrid obj = (UIItemGrid)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIItemGrid));
			int o = obj.GetGridActiveChildCount();
			// The count is pushed as a Lua integer, not a float.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetFollowGridPosition(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIItemGrid obj = (UIItemGrid)LuaInterface.ToLua.CheckObject(L, 1, typeof(UIItemGrid));
			UnityEngine.Vector3 o = obj.GetFollowGridPosition();
			// Uses the Vector3 overload of Push, so the position arrives in Lua as a vector value
			// and not as an opaque object.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object, so == uses Unity's overloaded
			// equality, under which a destroyed object compares equal to null. An operand that is
			// not a UnityEngine.Object fails the cast, and the catch reports it as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// Lua_ToString has no try/catch, unlike the other callbacks. A nil or non-object first
		// argument yields null and pushes nil instead of a string.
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
	static int get_m_template(IntPtr L)
	{
		// o is declared outside the try so that the catch can tell a nil receiver from a failing
		// member. If index 1 is nil, ToObject gives null, the cast still succeeds, and reading
		// obj.m_template throws NullReferenceException. The catch then reports "attempt to index
		// m_template on a nil value" instead of the raw exception text. All the getters and
		// setters below repeat this pattern.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			UnityEngine.GameObject ret = obj.m_template;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_template on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__OnSelectChange(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			// The delegate currently stored on the grid is pushed back to Lua. It may be one that
			// Lua assigned earlier through the setter.
			UIItemGrid.OnSelectChange ret = obj._OnSelectChange;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _OnSelectChange on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__OnSelect(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			UIItemGrid.OnSelect ret = obj._OnSelect;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _OnSelect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__OnShowUpOrDown(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			UIItemGrid.OnShowUpOrDown ret = obj._OnShowUpOrDown;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _OnShowUpOrDown on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__InitPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			// Boolean fields are pushed with lua_pushboolean, so Lua sees true or false rather
			// than an object.
			bool ret = obj._InitPos;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _InitPos on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_bChangeChildName(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			bool ret = obj.bChangeChildName;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index bChangeChildName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SelectIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			// SelectIndex is read through the grid's member and pushed as a Lua integer.
			int ret = obj.SelectIndex;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SelectIndex on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SelectItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			UIItemSlot ret = obj.SelectItem;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SelectItem on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DataProvider(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			// The DataProvider value read from the grid is pushed with PushObject, the same way
			// getComponentsInChildren pushes its list.
			System.Collections.Generic.List<UIItemData> ret = obj.DataProvider;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DataProvider on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AutoSelect(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			bool ret = obj.AutoSelect;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AutoSelect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_m_template(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			// The new template must be a GameObject. CheckUnityObject raises a Lua error for other
			// types, and the catch passes that message through.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.m_template = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index m_template on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__OnSelectChange(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			UIItemGrid.OnSelectChange arg0 = null;
			// The Lua type at index 2 picks the conversion. A Lua function is wrapped by
			// DelegateFactory into an OnSelectChange delegate. Any other value must already be an
			// OnSelectChange object, such as one returned by the OnSelectChange constructor
			// registered in Register, or CheckObject raises a Lua error.
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (UIItemGrid.OnSelectChange)LuaInterface.ToLua.CheckObject(L, 2, typeof(UIItemGrid.OnSelectChange));
			}
			else 
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// The as cast yields null instead of throwing if the factory returns a delegate of
				// another type, and that null is then stored.
				arg0 = DelegateFactory.CreateDelegate(typeof(UIItemGrid.OnSelectChange),func) as UIItemGrid.OnSelectChange;
			}

			// Plain assignment replaces any earlier handler instead of combining with it. Setting
			// a second Lua function drops the first.
			obj._OnSelectChange = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _OnSelectChange on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__OnSelect(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			UIItemGrid.OnSelect arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 // Same dispatch as set__OnSelectChange: values that are not functions must
				 // already be OnSelect delegates.
				 arg0 = (UIItemGrid.OnSelect)LuaInterface.ToLua.CheckObject(L, 2, typeof(UIItemGrid.OnSelect));
			}
			else 
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(UIItemGrid.OnSelect),func) as UIItemGrid.OnSelect;
			}

			obj._OnSelect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _OnSelect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__OnShowUpOrDown(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			UIItemGrid.OnShowUpOrDown arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 // Same dispatch as set__OnSelectChange, checked against the OnShowUpOrDown
				 // delegate type.
				 arg0 = (UIItemGrid.OnShowUpOrDown)LuaInterface.ToLua.CheckObject(L, 2, typeof(UIItemGrid.OnShowUpOrDown));
			}
			else 
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(UIItemGrid.OnShowUpOrDown),func) as UIItemGrid.OnShowUpOrDown;
			}

			obj._OnShowUpOrDown = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _OnShowUpOrDown on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__InitPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			// luaL_checkboolean reads the new flag from index 2 and raises a Lua error if it
			// cannot. The catch then reports e.Message, because the receiver was present.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj._InitPos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _InitPos on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_bChangeChildName(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.bChangeChildName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index bChangeChildName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_SelectIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			// As with RefreshSlots, the number is truncated toward zero, so assigning 3.6 stores
			// 3. The shown code applies no range check against the grid's children.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SelectIndex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SelectIndex on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_DataProvider(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			// CheckObject accepts only a value of the List<UIItemData> type at index 2, and any
			// other value raises a Lua error. The list object is then assigned directly to the
			// grid.
			System.Collections.Generic.List<UIItemData> arg0 = (System.Collections.Generic.List<UIItemData>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UIItemData>));
			obj.DataProvider = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DataProvider on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AutoSelect(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIItemGrid obj = (UIItemGrid)o;
			// AutoSelect takes the same boolean check as the other flag setters.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.AutoSelect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AutoSelect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UIItemGrid_OnShowUpOrDown(IntPtr L)
	{
		try
		{
			// These constructors take no grid. The only argument, at index 1, must be a Lua
			// function, or CheckLuaFunction raises a Lua error.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIItemGrid.OnShowUpOrDown), func);
			// The wrapped delegate is pushed as a C# object. Lua can pass it to the
			// _OnShowUpOrDown setter, which accepts delegate objects through its non-function
			// branch.
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UIItemGrid_OnSelect(IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			// Same wrapping as UIItemGrid_OnShowUpOrDown, producing an OnSelect delegate.
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIItemGrid.OnSelect), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UIItemGrid_OnSelectChange(IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			// Same wrapping, producing an OnSelectChange delegate that set__OnSelectChange accepts
			// without wrapping it again.
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(UIItemGrid.OnSelectChange), func);
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
