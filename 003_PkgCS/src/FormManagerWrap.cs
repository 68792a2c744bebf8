/// <summary>
/// Exposes the FormManager singleton's form stack, shortcuts, atlases, camera and screen-corner
/// fields to Lua scripts through the ToLua binding layer. Register builds the Lua class table: it
/// maps each Lua name to one static callback here, and adds the equality and tostring metamethods,
/// property accessors and a delegate constructor. Each callback gets the raw Lua state and reads
/// its arguments from the Lua stack. For instance members the FormManager itself sits at index 1.
/// The callback then calls the matching FormManager member, pushes any results and returns how many
/// it pushed. All callbacks except Lua_ToString catch exceptions and hand them to toluaL_exception,
/// which raises them as Lua errors.
/// </summary>
public class FormManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table with MonoSingleton<FormManager> as its base, so Lua
		// lookups that miss here fall through to the base binding. Every RegFunction and RegVar
		// below attaches to this open table, so they must come after this call and before
		// EndClass.
		L.BeginClass(typeof(FormManager), typeof(Assets.Scripts.Common.MonoSingleton<FormManager>));
		L.RegFunction("GetFormStackNum", GetFormStackNum);
		L.RegFunction("GetForm", GetForm);
		L.RegFunction("GetShortcut", GetShortcut);
		L.RegFunction("PushForm", PushForm);
		L.RegFunction("GetAtlas", GetAtlas);
		L.RegFunction("WaitPushForm", WaitPushForm);
		L.RegFunction("PopAllFormUntilType", PopAllFormUntilType);
		L.RegFunction("IsFormActive", IsFormActive);
		L.RegFunction("GetFormFromStack", GetFormFromStack);
		L.RegFunction("PopForm", PopForm);
		L.RegFunction("PushFormTips", PushFormTips);
		L.RegFunction("SwitchForm", SwitchForm);
		L.RegFunction("SwitchFormOnce", SwitchFormOnce);
		L.RegFunction("QueryRoot", QueryRoot);
		L.RegFunction("ClearAllForms", ClearAllForms);
		L.RegFunction("GetAllAtlas", GetAllAtlas);
		L.RegFunction("Find", Find);
		L.RegFunction("DirtyForm", DirtyForm);
		L.RegFunction("Create", Create);
		L.RegFunction("GetUiCamera", GetUiCamera);
		L.RegFunction("IsTopmostFormByName", IsTopmostFormByName);
		L.RegFunction("IsTopmostFormByType", IsTopmostFormByType);
		L.RegFunction("GetTopMostFormType", GetTopMostFormType);
		L.RegFunction("GetTopMostFormTypeToInt", GetTopMostFormTypeToInt);
		L.RegFunction("IsTopFormActive", IsTopFormActive);
		L.RegFunction("HideForms", HideForms);
		L.RegFunction("GetFreeInCache", GetFreeInCache);
		L.RegFunction("FindTarget", FindTarget);
		L.RegFunction("SetButtonEnable", SetButtonEnable);
		L.RegFunction("PushShortcut", PushShortcut);
		L.RegFunction("PushCutByName", PushCutByName);
		L.RegFunction("PushGuide", PushGuide);
		L.RegFunction("ShouldResponseEscapeKey", ShouldResponseEscapeKey);
		// The Lua metamethod names __eq and __tostring make == and tostring() on a FormManager
		// userdata run op_Equality and Lua_ToString.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", Lua_ToString);
		// Each RegVar pairs a Lua field name with a getter and a setter callback. Reading or
		// assigning the field in Lua runs those callbacks, so the field looks like a plain Lua
		// field.
		L.RegVar("MSYH", get_MSYH, set_MSYH);
		L.RegVar("ScreenBottomLeftPos", get_ScreenBottomLeftPos, set_ScreenBottomLeftPos);
		L.RegVar("ScreenTopRightPos", get_ScreenTopRightPos, set_ScreenTopRightPos);
		L.RegVar("dependFromCall", get_dependFromCall, set_dependFromCall);
		// Passing null as the setter registers no write callback, so UIRoot can be read from Lua
		// through this table but has no assignment path here.
		L.RegVar("UIRoot", get_UIRoot, null);
		// Registered as a function rather than a field, so Lua code can call
		// FormManager.FormDepend(fn) to wrap a Lua function as a FormManager.FormDepend delegate.
		// The result can then be assigned to dependFromCall.
		L.RegFunction("FormDepend", FormManager_FormDepend);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native-callable LuaCSFunction, which Lua invokes
	/// directly with its state pointer. The int it returns is the number of values left on the Lua
	/// stack as results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetFormStackNum(System.IntPtr L)
	{
		try
		{
			// Exactly one argument, the manager itself, is accepted. Lua code must use colon
			// syntax (fm:GetFormStackNum()); a dot call without self, or any extra argument, fails
			// the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			int o = obj.GetFormStackNum();
			// The int is pushed as a Lua integer, and returning 1 tells Lua that one result is on
			// the stack.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetForm(System.IntPtr L)
	{
		try
		{
			// Two arguments: self at index 1 and the form name at index 2. CheckString raises a
			// Lua error when index 2 is not a string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Form o = obj.GetForm(arg0);
			// ToLua.Push converts the Form for Lua, so a returned null is expected to reach the
			// script as nil.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetShortcut(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = obj.GetShortcut(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// PushForm has two overloads, so the callback reads the argument count and runtime types by
	/// hand instead of using CheckArgsCount.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PushForm(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Overload chosen when slot 2 holds a Form. For example, fm:PushForm(someForm, true)
			// has 3 stack slots with types (FormManager, Form, bool), so this branch runs. It
			// calls the void overload and returns 0 results.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(FormManager), typeof(Form), typeof(bool)))
			{
				// CheckTypes has already validated every slot, so the unchecked ToObject and
				// lua_toboolean reads are enough here.
				FormManager obj = (FormManager)LuaInterface.ToLua.ToObject(L, 1);
				Form arg0 = (Form)LuaInterface.ToLua.ToObject(L, 2);
				bool arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				obj.PushForm(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(FormManager), typeof(string), typeof(bool)))
			{
				FormManager obj = (FormManager)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				bool arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				var o = obj.PushForm(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			// Reached when the count is not 3 or no type pattern matches, for example
			// fm:PushForm("Bag") with 2 slots. luaL_throw raises a Lua error carrying this
			// message.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: FormManager.PushForm");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAtlas(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UIAtlas o = obj.GetAtlas(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WaitPushForm(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// luaL_checknumber returns a double, which is narrowed to float before the call. A
			// delay like 0.1 is therefore passed with float precision.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.WaitPushForm(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PopAllFormUntilType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			// FormType is read with CheckObject against the FormType type. The Lua side must pass
			// a FormType value from the binding, not a bare number or string.
			FormType arg0 = (FormType)LuaInterface.ToLua.CheckObject(L, 2, typeof(FormType));
			obj.PopAllFormUntilType(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsFormActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			FormType arg0 = (FormType)LuaInterface.ToLua.CheckObject(L, 2, typeof(FormType));
			bool o = obj.IsFormActive(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetFormFromStack(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			FormType arg0 = (FormType)LuaInterface.ToLua.CheckObject(L, 2, typeof(FormType));
			Form o = obj.GetFormFromStack(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PopForm(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			// The return type is taken from PopForm itself through var, and ToLua.Push chooses the
			// conversion for that type.
			var o = obj.PopForm();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PushFormTips(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			// CheckUnityObject is used because Form is a Unity object. It verifies that slot 2
			// holds a Form before the cast.
			Form arg0 = (Form)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(Form));
			obj.PushFormTips(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SwitchForm(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.SwitchForm(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SwitchFormOnce(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.SwitchFormOnce(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int QueryRoot(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			UnityEngine.GameObject o = obj.QueryRoot();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearAllForms(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			obj.ClearAllForms();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAllAtlas(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			// The dictionary must be an existing C# Dictionary<string, UIAtlas> passed from Lua; a
			// plain Lua table does not pass the type check.
			System.Collections.Generic.Dictionary<string, UIAtlas> arg1 = (System.Collections.Generic.Dictionary<string, UIAtlas>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, UIAtlas>));
			// The dictionary is passed by ref, so GetAllAtlas may fill it or replace it with
			// another instance.
			obj.GetAllAtlas(arg0, ref arg1);
			// Pushes arg1 after the call, so Lua receives whichever dictionary instance the method
			// left in the variable. That instance may differ from the one passed in.
			LuaInterface.ToLua.PushObject(L, arg1);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Find(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Form o = obj.Find(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DirtyForm(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.DirtyForm(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Create(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Form o = obj.Create(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetUiCamera(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			UnityEngine.Camera o = obj.GetUiCamera();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsTopmostFormByName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			bool o = obj.IsTopmostFormByName(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsTopmostFormByType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			FormType arg0 = (FormType)LuaInterface.ToLua.CheckObject(L, 2, typeof(FormType));
			bool o = obj.IsTopmostFormByType(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTopMostFormType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			var o = obj.GetTopMostFormType();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTopMostFormTypeToInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			int o = obj.GetTopMostFormTypeToInt();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsTopFormActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			bool o = obj.IsTopFormActive();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HideForms(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			Form arg0 = (Form)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(Form));
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.HideForms(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static member: there is no self, so index 1 holds the List&lt;Form&gt; cache and index 2 the
	/// name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetFreeInCache(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.Collections.Generic.List<Form> arg0 = (System.Collections.Generic.List<Form>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<Form>));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			// The list goes in by ref, so the method may return a new or changed list reference
			// alongside its result.
			var o = FormManager.GetFreeInCache(ref arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			// Two results are pushed: first the method's return value, then the list as it stands
			// after the call. Lua code therefore reads them as local form, list =
			// FormManager.GetFreeInCache(list, name).
			LuaInterface.ToLua.PushObject(L, arg0);
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindTarget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Static member: index 1 is the GameObject to search from and index 2 the name.
			// Because there is no FormManager argument, Lua calls it with dot syntax.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			var o = FormManager.FindTarget(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetButtonEnable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			// luaL_checkboolean requires a real Lua boolean in both flag slots. This is stricter
			// than the lua_toboolean read in PushForm.
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.SetButtonEnable(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PushShortcut(System.IntPtr L)
	{
		try
		{
			// Five slots: self, GameObject, callback, and two booleans.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			RetrunCallBack arg1 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

			// The callback slot accepts two forms. A Lua function is wrapped into a RetrunCallBack
			// delegate by DelegateFactory. Anything else must already be a RetrunCallBack object,
			// which CheckObject verifies.
			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (RetrunCallBack)LuaInterface.ToLua.CheckObject(L, 3, typeof(RetrunCallBack));
			}
			else
			{
				// ToLuaFunction takes a reference to the Lua function, so the delegate built from
				// it can call back into Lua after this callback returns.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(RetrunCallBack), func) as RetrunCallBack;
			}

			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			var o = obj.PushShortcut(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PushCutByName(System.IntPtr L)
	{
		try
		{
			// Four slots: self, name string, GameObject, and the callback at index 4.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 3, typeof(UnityEngine.GameObject));
			RetrunCallBack arg2 = null;
			// The callback sits at index 4, so lua_type is read at 4 and both branches below read
			// slot 4.
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 4);

			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (RetrunCallBack)LuaInterface.ToLua.CheckObject(L, 4, typeof(RetrunCallBack));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 4);
				arg2 = DelegateFactory.CreateDelegate(typeof(RetrunCallBack), func) as RetrunCallBack;
			}

			var o = obj.PushCutByName(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PushGuide(System.IntPtr L)
	{
		try
		{
			// Two slots: self and the guide name. The Form that PushGuide returns is the one
			// result.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Form o = obj.PushGuide(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShouldResponseEscapeKey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FormManager obj = (FormManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(FormManager));
			// As in IsFormActive, the FormType must be passed as a bound FormType value.
			FormType arg0 = (FormType)LuaInterface.ToLua.CheckObject(L, 2, typeof(FormType));
			bool o = obj.ShouldResponseEscapeKey(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// The comparison uses UnityEngine.Object's == operator rather than reference equality.
			// A Unity object that has been destroyed therefore compares equal to nil, and an
			// operand that is not a UnityEngine.Object fails the cast and raises a Lua error.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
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

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MSYH(System.IntPtr L)
	{
		// o is declared before the try so the catch block can tell whether index 1 held an object
		// at all.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// When self was nil, o and obj are null and the property read throws. The catch then
			// replaces the message with the standard "attempt to index ... on a nil value" text.
			FormManager obj = (FormManager)o;
			UnityEngine.Font ret = obj.MSYH;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// A null o means Lua indexed MSYH on nil, so that text is reported. Otherwise the real
			// exception message, such as a failed cast for a wrong receiver type, is passed
			// through.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MSYH on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ScreenBottomLeftPos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FormManager obj = (FormManager)o;
			// Vector3 is a value type, so Lua receives the position as it was at this read.
			// Changing that Lua value does not update the manager; the field must be assigned back
			// to go through set_ScreenBottomLeftPos.
			UnityEngine.Vector3 ret = obj.ScreenBottomLeftPos;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ScreenBottomLeftPos on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ScreenTopRightPos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FormManager obj = (FormManager)o;
			UnityEngine.Vector3 ret = obj.ScreenTopRightPos;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ScreenTopRightPos on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_dependFromCall(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FormManager obj = (FormManager)o;
			// The stored delegate is pushed as is. When it was built from a Lua function, Lua gets
			// back the delegate object rather than the bare function.
			FormManager.FormDepend ret = obj.dependFromCall;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index dependFromCall on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UIRoot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FormManager obj = (FormManager)o;
			UnityEngine.GameObject ret = obj.UIRoot;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UIRoot on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_MSYH(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FormManager obj = (FormManager)o;
			// The new value is read from index 2, after self at index 1, and must be a
			// UnityEngine.Font.
			UnityEngine.Font arg0 = (UnityEngine.Font)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Font));
			obj.MSYH = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MSYH on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ScreenBottomLeftPos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FormManager obj = (FormManager)o;
			// ToVector3 reads a Vector3 from slot 2. Assignment copies it into the field, so later
			// changes to the Lua value do not affect the manager.
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.ScreenBottomLeftPos = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ScreenBottomLeftPos on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ScreenTopRightPos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FormManager obj = (FormManager)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.ScreenTopRightPos = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ScreenTopRightPos on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_dependFromCall(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FormManager obj = (FormManager)o;
			FormManager.FormDepend arg0 = null;
			// Same dual path as the RetrunCallBack parameters: a Lua function is wrapped by
			// DelegateFactory, and any other value must already be a FormManager.FormDepend
			// delegate.
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (FormManager.FormDepend)LuaInterface.ToLua.CheckObject(L, 2, typeof(FormManager.FormDepend));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(FormManager.FormDepend), func) as FormManager.FormDepend;
			}

			// Assigning replaces any previously stored delegate; no handlers are combined.
			obj.dependFromCall = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index dependFromCall on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FormManager_FormDepend(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			System.Delegate arg0 = DelegateFactory.CreateDelegate(typeof(FormManager.FormDepend), func);
			// The delegate is returned to Lua as one userdata result, which can be assigned to
			// dependFromCall or passed wherever a FormDepend is expected.
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
