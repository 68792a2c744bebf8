using System;
using LuaInterface;

/// <summary>
/// Lua bindings for the singleton base class that FormManagerWrap names (Assets.Scripts.Common.MonoSingleton&lt;FormManager&gt;): scripts
/// reach the one FormManager through FormManager.Instance().
/// </summary>
public class Assets_Scripts_Common_MonoSingleton_FormManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Assets.Scripts.Common.MonoSingleton<FormManager>), typeof(UnityEngine.MonoBehaviour), "MonoSingleton_FormManager");
		L.RegFunction("Instance", Instance);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Instance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			FormManager o = Assets.Scripts.Common.MonoSingleton<FormManager>.Instance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
