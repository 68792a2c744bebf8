/*
 * Lazily creates one ResDataManager and through it caches one manager per type, built with new T()
 * on first request.
 */
using System;
using System.Collections.Generic;

public class ResDataManager
{
    private static ResDataManager sInstance;

    public static ResDataManager Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new ResDataManager();
            }
            return sInstance;
        }
    }

    private Dictionary<Type, object> mDataMgrs = new Dictionary<Type, object>();

    public T GetDataMgr<T>() where T : class, new()
    {
        var t = typeof(T);
        object inst;
        if (!mDataMgrs.TryGetValue(t, out inst))
        {
            inst = new T();
            mDataMgrs[t] = inst;
        }
        return inst as T;
    }

    /// <summary>
    /// Only drops the cached entry, so the next GetDataMgr call for that type builds a fresh
    /// instance.
    /// </summary>
    public void DestroyDataMgr<T>() where T : class, new()
    {
        var t = typeof(T);
        mDataMgrs.Remove(t);
    }
}
