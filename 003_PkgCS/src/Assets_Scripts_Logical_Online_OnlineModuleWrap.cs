/*
 * Exposes the online login and connection object to Lua scripts through ToLua by registering one
 * static callback for each method, property and static delegate field. Register must run against a
 * LuaState before scripts use the type. After that, every Lua access enters one of the callbacks
 * below with only a raw state pointer. Instance callbacks read the receiver from stack slot 1 and
 * arguments from slot 2 onward, forward to the C# object, push any result and return the number of
 * values pushed. Callbacks with a try block turn a C# exception into a Lua error through
 * toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own: every member is static and works only on the Lua stack it is handed,
/// on the wrapped instance, or on that type's static fields.
/// </summary>
public class Assets_Scripts_Logical_Online_OnlineModuleWrap
{
	/// <summary>
	/// Builds the Lua-side class table in one pass. BeginClass, the RegFunction and RegVar calls,
	/// and EndClass must stay in this order.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// The second argument records the generic singleton type as the base of this class table,
		// alongside the wrapped type itself.
		L.BeginClass(typeof(Assets.Scripts.Logical.Online.OnlineModule), typeof(Assets.Scripts.Common.Singleton<Assets.Scripts.Logical.Online.OnlineModule>));
		L.RegFunction("Initialize", new LuaInterface.LuaCSFunction(Initialize));
		L.RegFunction("Uninitialize", new LuaInterface.LuaCSFunction(Uninitialize));
		L.RegFunction("ReConnect", new LuaInterface.LuaCSFunction(ReConnect));
		L.RegFunction("Login", new LuaInterface.LuaCSFunction(Login));
		L.RegFunction("ClearLoginState", new LuaInterface.LuaCSFunction(ClearLoginState));
		L.RegFunction("GoOfflineMode", new LuaInterface.LuaCSFunction(GoOfflineMode));
		L.RegFunction("ConfirmReconnect", new LuaInterface.LuaCSFunction(ConfirmReconnect));
		L.RegFunction("OnTokenUpdate", new LuaInterface.LuaCSFunction(OnTokenUpdate));
		L.RegFunction("Connect", new LuaInterface.LuaCSFunction(Connect));
		L.RegFunction("AutoLogin_CheckIfResConfig", new LuaInterface.LuaCSFunction(AutoLogin_CheckIfResConfig));
		L.RegFunction("OnClientUpdateConfirmCancel", new LuaInterface.LuaCSFunction(OnClientUpdateConfirmCancel));
		L.RegFunction("OnClientUpdateConfirmOK", new LuaInterface.LuaCSFunction(OnClientUpdateConfirmOK));
		L.RegFunction("RequestSvrAreaList", new LuaInterface.LuaCSFunction(RequestSvrAreaList));
		L.RegFunction("RequestLogin", new LuaInterface.LuaCSFunction(RequestLogin));
		L.RegFunction("RequestGetPlayerInfo", new LuaInterface.LuaCSFunction(RequestGetPlayerInfo));
		L.RegFunction("EnterGame", new LuaInterface.LuaCSFunction(EnterGame));
		L.RegFunction("EnterHall", new LuaInterface.LuaCSFunction(EnterHall));
		L.RegFunction("RefreshToken", new LuaInterface.LuaCSFunction(RefreshToken));
		L.RegFunction("RefreshTokenAuthResponse", new LuaInterface.LuaCSFunction(RefreshTokenAuthResponse));
		L.RegFunction("ResetToLoginState", new LuaInterface.LuaCSFunction(ResetToLoginState));
		L.RegFunction("DoSwitchUser", new LuaInterface.LuaCSFunction(DoSwitchUser));
		// New is routed to the constructor callback. __tostring lets Lua's tostring() on an
		// instance return the C# ToString text.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateAssets_Scripts_Logical_Online_OnlineModule));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(Lua_ToString));
		// RegVar takes a getter and a setter. A member is writable from Lua only when a setter
		// callback is given.
		L.RegVar("AppleCheckPort", new LuaInterface.LuaCSFunction(get_AppleCheckPort), new LuaInterface.LuaCSFunction(set_AppleCheckPort));
		L.RegVar("LogoutEventDelg", new LuaInterface.LuaCSFunction(get_LogoutEventDelg), new LuaInterface.LuaCSFunction(set_LogoutEventDelg));
		L.RegVar("ReconnectAction", new LuaInterface.LuaCSFunction(get_ReconnectAction), new LuaInterface.LuaCSFunction(set_ReconnectAction));
		L.RegVar("ConnectAction", new LuaInterface.LuaCSFunction(get_ConnectAction), new LuaInterface.LuaCSFunction(set_ConnectAction));
		L.RegVar("GetSvrAreaListAction", new LuaInterface.LuaCSFunction(get_GetSvrAreaListAction), new LuaInterface.LuaCSFunction(set_GetSvrAreaListAction));
		// A null setter leaves these members readable but not writable through this binding, so
		// scripts can observe flags like IsOnline while only C# code changes them.
		L.RegVar("AuthorRet", new LuaInterface.LuaCSFunction(get_AuthorRet), null);
		L.RegVar("IsOnline", new LuaInterface.LuaCSFunction(get_IsOnline), null);
		L.RegVar("IsOfflineMode", new LuaInterface.LuaCSFunction(get_IsOfflineMode), null);
		L.RegVar("IsRequestingSvrList", new LuaInterface.LuaCSFunction(get_IsRequestingSvrList), null);
		L.RegVar("IsLogining", new LuaInterface.LuaCSFunction(get_IsLogining), null);
		// IsReconnect and IsPendingToGame are the only boolean flags given setters, so they are
		// the only state flags scripts can change directly.
		L.RegVar("IsReconnect", new LuaInterface.LuaCSFunction(get_IsReconnect), new LuaInterface.LuaCSFunction(set_IsReconnect));
		L.RegVar("IsPendingToGame", new LuaInterface.LuaCSFunction(get_IsPendingToGame), new LuaInterface.LuaCSFunction(set_IsPendingToGame));
		L.RegVar("IsAppleCheck", new LuaInterface.LuaCSFunction(get_IsAppleCheck), null);
		L.RegVar("IsIOSOpenShareAndInvite", new LuaInterface.LuaCSFunction(get_IsIOSOpenShareAndInvite), null);
		L.RegVar("isGuestMode", new LuaInterface.LuaCSFunction(get_isGuestMode), null);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks each static callback so native Lua code can call it on
	/// ahead-of-time compiled platforms. The int each callback returns is the count of result
	/// values it left on the Lua stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateAssets_Scripts_Logical_Online_OnlineModule(System.IntPtr L)
	{
		try
		{
			// lua_gettop counts every argument. OnlineModule.New() gives 0 and pushes a new
			// instance. OnlineModule:New() passes the class table as an implicit first argument,
			// so the count is 1 and the call is rejected.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// Constructs the object directly with new rather than going through the singleton
				// base.
				Assets.Scripts.Logical.Online.OnlineModule obj = new Assets.Scripts.Logical.Online.OnlineModule();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument count other than zero raises a Lua error that names this
				// constructor.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Assets.Scripts.Logical.Online.OnlineModule.New");
			}
		}
		catch(System.Exception e)
		{
			// Converts the C# exception into a Lua error instead of letting it unwind through
			// native Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Initialize(System.IntPtr L)
	{
		try
		{
			// The expected count includes the receiver in slot 1, so a method with no parameters
			// needs exactly 1. Calling module.Initialize() with a dot instead of a colon supplies
			// 0 values and is rejected here.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that slot 1 holds this type before the cast, so a wrong
			// receiver ends as a Lua error and the method is never reached.
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			obj.Initialize();
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Uninitialize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			obj.Uninitialize();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReConnect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			// MessageBox is read with CheckUnityObject rather than CheckObject because it is a
			// Unity object.
			MessageBox arg0 = (MessageBox)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(MessageBox));
			obj.ReConnect(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Login(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			// Slot 2 is type-checked as WgPlatform.Platform before Login runs, so a wrong value
			// stops the call before any login work begins.
			WgPlatform.Platform arg0 = (WgPlatform.Platform)LuaInterface.ToLua.CheckObject(L, 2, typeof(WgPlatform.Platform));
			obj.Login(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearLoginState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			obj.ClearLoginState();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GoOfflineMode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			obj.GoOfflineMode();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ConfirmReconnect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			obj.ConfirmReconnect();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnTokenUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			obj.OnTokenUpdate();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Connect(System.IntPtr L)
	{
		try
		{
			// Three slots are expected: the receiver, then two booleans. For example,
			// module:Connect(true, false) gives arg0 = true and arg1 = false, passed in that
			// order.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.Connect(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AutoLogin_CheckIfResConfig(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			obj.AutoLogin_CheckIfResConfig();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnClientUpdateConfirmCancel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			// CheckObjectArray reads slot 2 as a System.Object array, which the C# method receives
			// as its single parameter.
			System.Object[] arg0 = LuaInterface.ToLua.CheckObjectArray(L, 2);
			obj.OnClientUpdateConfirmCancel(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnClientUpdateConfirmOK(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			// Uses the same argument shape as OnClientUpdateConfirmCancel: the receiver plus one
			// object array.
			System.Object[] arg0 = LuaInterface.ToLua.CheckObjectArray(L, 2);
			obj.OnClientUpdateConfirmOK(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RequestSvrAreaList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			// The callback starts as null and is filled from one of two sources, depending on what
			// the script put in slot 2.
			CSMsgDelegate arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			// Anything other than a Lua function must already be a CSMsgDelegate on the C# side,
			// such as a delegate object obtained from C#; CheckObject rejects other types.
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (CSMsgDelegate)LuaInterface.ToLua.CheckObject(L, 2, typeof(CSMsgDelegate));
			}
			else
			{
				// A plain Lua function is wrapped by DelegateFactory into a CSMsgDelegate, so the
				// C# method can later invoke the script's function through an ordinary delegate.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(CSMsgDelegate), func) as CSMsgDelegate;
			}

			obj.RequestSvrAreaList(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RequestLogin(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			// Reads its callback the same way as RequestSvrAreaList: a Lua function is wrapped,
			// and any other value must already be a CSMsgDelegate.
			CSMsgDelegate arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (CSMsgDelegate)LuaInterface.ToLua.CheckObject(L, 2, typeof(CSMsgDelegate));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(CSMsgDelegate), func) as CSMsgDelegate;
			}

			obj.RequestLogin(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RequestGetPlayerInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			obj.RequestGetPlayerInfo();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int EnterGame(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			obj.EnterGame();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int EnterHall(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			obj.EnterHall();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshToken(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			// There is a single boolean after the receiver, so the expected count is 2.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.RefreshToken(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshTokenAuthResponse(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			// Slot 2 must hold a WgPlatform.AuthorRet, the same type the read-only AuthorRet
			// getter below pushes.
			WgPlatform.AuthorRet arg0 = (WgPlatform.AuthorRet)LuaInterface.ToLua.CheckObject(L, 2, typeof(WgPlatform.AuthorRet));
			obj.RefreshTokenAuthResponse(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetToLoginState(System.IntPtr L)
	{
		try
		{
			// Like Connect, this takes two booleans after the receiver. Their Lua order maps
			// directly onto arg0 and then arg1.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.ResetToLoginState(arg0,arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DoSwitchUser(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Logical.Online.OnlineModule));
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			// Unlike the other wrapped methods, DoSwitchUser returns a value. Its bool is pushed
			// and the callback returns 1, so module:DoSwitchUser(true) yields true or false in
			// Lua.
			System.Boolean o = obj.DoSwitchUser(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		// There is no argument-count check and no try block here; slot 1 is simply read as
		// whatever object it holds.
		object obj = LuaInterface.ToLua.ToObject(L, 1);

		if (obj != null)
		{
			// A non-null object yields its ToString text and a null one yields nil. Exactly one
			// value is returned in both cases.
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AppleCheckPort(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver apart from any other
		// failure.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The receiver is read with ToObject and cast directly instead of being type-checked.
			// A non-null object of another type throws InvalidCastException, which the catch
			// reports using e.Message.
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)o;
			UrlPort ret = obj.AppleCheckPort;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// If o is null, reading the property throws, and that error is replaced by a Lua-style
			// nil-index message; otherwise the exception's own message is kept.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AppleCheckPort on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LogoutEventDelg(IntPtr L)
	{
		// This getter and the other static delegate getters ignore the stack: there is no
		// receiver, no try block, and the delegate currently stored in the static field is pushed.
		ToLua.Push(L, Assets.Scripts.Logical.Online.OnlineModule.LogoutEventDelg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReconnectAction(IntPtr L)
	{
		ToLua.Push(L, Assets.Scripts.Logical.Online.OnlineModule.ReconnectAction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ConnectAction(IntPtr L)
	{
		ToLua.Push(L, Assets.Scripts.Logical.Online.OnlineModule.ConnectAction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetSvrAreaListAction(IntPtr L)
	{
		// Pushes the stored Action<PkgCS.CSGetRoleListRes>, the only delegate field here that
		// takes a parameter.
		ToLua.Push(L, Assets.Scripts.Logical.Online.OnlineModule.GetSvrAreaListAction);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AuthorRet(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)o;
			// The AuthorRet object pushed here has the type that RefreshTokenAuthResponse accepts
			// in its second slot.
			WgPlatform.AuthorRet ret = obj.AuthorRet;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AuthorRet on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsOnline(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Every boolean getter follows one pattern: receiver from slot 1, value pushed with
			// lua_pushboolean, one result returned, and the nil-receiver message on failure.
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)o;
			bool ret = obj.IsOnline;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsOnline on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsOfflineMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)o;
			bool ret = obj.IsOfflineMode;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsOfflineMode on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsRequestingSvrList(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)o;
			bool ret = obj.IsRequestingSvrList;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsRequestingSvrList on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsLogining(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)o;
			bool ret = obj.IsLogining;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsLogining on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsReconnect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)o;
			bool ret = obj.IsReconnect;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsReconnect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsPendingToGame(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)o;
			bool ret = obj.IsPendingToGame;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsPendingToGame on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsAppleCheck(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)o;
			bool ret = obj.IsAppleCheck;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsAppleCheck on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsIOSOpenShareAndInvite(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)o;
			bool ret = obj.IsIOSOpenShareAndInvite;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsIOSOpenShareAndInvite on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isGuestMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)o;
			// The lower-case member name is used unchanged on the Lua side, as registered above.
			bool ret = obj.isGuestMode;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isGuestMode on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AppleCheckPort(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)o;
			// Instance setters take the receiver in slot 1 and the new value in slot 2. The value
			// is type-checked with CheckObject, while the receiver is only cast.
			UrlPort arg0 = (UrlPort)LuaInterface.ToLua.CheckObject(L, 2, typeof(UrlPort));
			obj.AppleCheckPort = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AppleCheckPort on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LogoutEventDelg(IntPtr L)
	{
		try
		{
			// For static delegate fields the receiver slot is never read; only slot 2, the value
			// being assigned, matters.
			System.Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				 // A non-function value must already be a System.Action, and CheckObject rejects
				 // other types.
				 arg0 = (System.Action)ToLua.CheckObject(L, 2, typeof(System.Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// A Lua function is wrapped into a System.Action so C# code can invoke it later
				// like any other delegate.
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
			}

			// Plain assignment replaces whatever handler was stored before. Assigning from Lua
			// never adds to an existing invocation list.
			Assets.Scripts.Logical.Online.OnlineModule.LogoutEventDelg = arg0;
			return 0;
		}
		catch(Exception e)
		{
			// Unlike the instance setters, errors here carry no nil-receiver message because there
			// is no receiver to be nil.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ReconnectAction(IntPtr L)
	{
		try
		{
			System.Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.Action)ToLua.CheckObject(L, 2, typeof(System.Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
			}

			// Follows the same replace-on-assign rule as LogoutEventDelg; any earlier handler is
			// dropped.
			Assets.Scripts.Logical.Online.OnlineModule.ReconnectAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ConnectAction(IntPtr L)
	{
		try
		{
			System.Action arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.Action)ToLua.CheckObject(L, 2, typeof(System.Action));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
			}

			// Follows the same replace-on-assign rule; a Lua function or an existing System.Action
			// is accepted.
			Assets.Scripts.Logical.Online.OnlineModule.ConnectAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GetSvrAreaListAction(IntPtr L)
	{
		try
		{
			// The delegate type here is Action<PkgCS.CSGetRoleListRes>, so a Lua function assigned
			// here is wrapped as a callback taking one argument of that type.
			System.Action<PkgCS.CSGetRoleListRes> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.Action<PkgCS.CSGetRoleListRes>)ToLua.CheckObject(L, 2, typeof(System.Action<PkgCS.CSGetRoleListRes>));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action<PkgCS.CSGetRoleListRes>), func) as System.Action<PkgCS.CSGetRoleListRes>;
			}

			Assets.Scripts.Logical.Online.OnlineModule.GetSvrAreaListAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsReconnect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)o;
			// The new value is read with luaL_checkboolean before the property is written, so a
			// failed read leaves IsReconnect unchanged.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsReconnect = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsReconnect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsPendingToGame(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.Logical.Online.OnlineModule obj = (Assets.Scripts.Logical.Online.OnlineModule)o;
			// Same order as set_IsReconnect: the boolean is read first, so a failed read never
			// touches IsPendingToGame.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsPendingToGame = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsPendingToGame on a nil value" : e.Message);
		}
	}
}
