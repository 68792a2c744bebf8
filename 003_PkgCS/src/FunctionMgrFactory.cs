/*
 * Holds one instance of each registered feature manager, keyed by its type, and passes Init,
 * RegNetMsg and UnRegNetMsg on to each one. The constructor wires the static network delegates to
 * SSNetwork and creates StorehouseMgr, WishPoolMgr and ForgingMgr. Their configs are loaded only
 * when Init is called.
 */
using System;
using System.Collections.Generic;

public class FunctionMgrFactory : SingleObj<FunctionMgrFactory>, IFuntionManager
{
    private Dictionary<Type, FunctionManager> _mgrs = new Dictionary<Type, FunctionManager>();

    public FunctionMgrFactory()
    {
        FunctionManager.RegNet = Assets.Scripts.Common.MonoSingleton<SSNetwork>.Instance().RegisterServerNotification;
        FunctionManager.UnRegNet = Assets.Scripts.Common.MonoSingleton<SSNetwork>.Instance().UnRegisterServerNotification;
        RegFuntionMgr();
    }

    public void Init()
    {
        foreach (KeyValuePair<Type, FunctionManager> item in _mgrs)
        {
            item.Value.Init();
        }
    }

    public void RegNetMsg()
    {
        foreach (KeyValuePair<Type, FunctionManager> item in _mgrs)
        {
            item.Value.RegNetMsg();
        }
    }

    public void UnRegNetMsg()
    {
        foreach (KeyValuePair<Type, FunctionManager> item in _mgrs)
        {
            item.Value.UnRegNetMsg();
        }
    }

    /// <summary>
    /// Creates a manager only if its type is not yet registered, so registering a type twice keeps
    /// the first instance.
    /// </summary>
    void RegMgr<T>() where T : FunctionManager, new()
    {
        Type t = typeof(T);
        FunctionManager value;
        if (!_mgrs.TryGetValue(t, out value))
        {
            value = new T();
            _mgrs.Add(t, value);
        }
    }

    /// <summary>
    /// Returns null for a type that was never registered.
    /// </summary>
    public T GetMgr<T>() where T : FunctionManager, new()
    {
        Type t = typeof(T);
        FunctionManager value;
        _mgrs.TryGetValue(t, out value);
        return value as T;
    }

    void RegFuntionMgr()
    {
        RegMgr<StorehouseMgr>();
        RegMgr<WishPoolMgr>();
        RegMgr<ForgingMgr>();
    }
}
