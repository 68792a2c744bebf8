using System;
using LuaInterface;

/// <summary>
/// Lua bindings for the singleton base class that PlayerGameInfoWrap names (Assets.Scripts.Common.Singleton&lt;PlayerGameInfo&gt;): scripts
/// reach the one PlayerGameInfo through PlayerGameInfo.Instance().
/// </summary>
public class Assets_Scripts_Common_Singleton_PlayerGameInfoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Assets.Scripts.Common.Singleton<PlayerGameInfo>), typeof(object), "Singleton_PlayerGameInfo");
		L.RegFunction("Instance", Instance);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Instance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			PlayerGameInfo o = Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
