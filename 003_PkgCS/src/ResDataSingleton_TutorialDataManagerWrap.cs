using System;
using LuaInterface;

/// <summary>
/// Lua bindings for the singleton base class that TutorialDataManagerWrap names (ResDataSingleton&lt;TutorialDataManager&gt;): scripts
/// reach the one TutorialDataManager through TutorialDataManager.Instance().
/// </summary>
public class ResDataSingleton_TutorialDataManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ResDataSingleton<TutorialDataManager>), typeof(object), "ResDataSingleton_TutorialDataManager");
		L.RegFunction("Instance", Instance);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Instance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			TutorialDataManager o = ResDataSingleton<TutorialDataManager>.Instance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
