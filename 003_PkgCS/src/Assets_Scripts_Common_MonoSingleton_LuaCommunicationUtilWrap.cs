using System;
using LuaInterface;

/// <summary>
/// Lua bindings for the singleton base class that LuaCommunicationUtilWrap names (Assets.Scripts.Common.MonoSingleton&lt;LuaCommunicationUtil&gt;): scripts
/// reach the one LuaCommunicationUtil through LuaCommunicationUtil.Instance().
/// </summary>
public class Assets_Scripts_Common_MonoSingleton_LuaCommunicationUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Assets.Scripts.Common.MonoSingleton<LuaCommunicationUtil>), typeof(UnityEngine.MonoBehaviour), "MonoSingleton_LuaCommunicationUtil");
		L.RegFunction("Instance", Instance);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Instance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaCommunicationUtil o = Assets.Scripts.Common.MonoSingleton<LuaCommunicationUtil>.Instance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
