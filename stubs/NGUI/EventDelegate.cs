// Stand-in for NGUI: EventDelegate, a serializable call (target + method, or a callback) and lists of them.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;
    public bool oneShot;
    [NonSerialized] Callback mCachedCallback;

    public EventDelegate() { }
    public EventDelegate(Callback call) { Set(call); }
    public EventDelegate(MonoBehaviour target, string methodName) { mTarget = target; mMethodName = methodName; }

    // A callback on a script is kept as target + method name too, so a copied object calls its own copy.
    void Set(Callback call)
    {
        mCachedCallback = call;
        mTarget = call != null ? call.Target as MonoBehaviour : null;
        mMethodName = mTarget != null ? call.Method.Name : null;
    }

    // A method with no parameters, else one whose parameters all have defaults or take an object: NGUI calls it with those
    // values, and null for an object parameter that the prefab leaves unset.
    Callback Resolve()
    {
        if (mCachedCallback != null || mTarget == null || string.IsNullOrEmpty(mMethodName)) return mCachedCallback;
        for (Type t = mTarget.GetType(); t != null; t = t.BaseType)
        {
            MethodInfo m = t.GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (m != null) return mCachedCallback = (Callback)Delegate.CreateDelegate(typeof(Callback), mTarget, m);
            foreach (MethodInfo d in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                ParameterInfo[] ps = d.GetParameters();
                if (d.Name != mMethodName || !Array.TrueForAll(ps, p => p.HasDefaultValue || !p.ParameterType.IsValueType)) continue;
                object target = mTarget;
                object[] args = Array.ConvertAll(ps, p => p.HasDefaultValue ? p.DefaultValue : null);
                return mCachedCallback = () => d.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
        return null;
    }

    bool Matches(Callback call)
    {
        if (call == null) return false;
        if (mCachedCallback != null) return mCachedCallback.Equals(call);
        return call.Target == (object)mTarget && call.Method.Name == mMethodName;
    }

    public bool Execute()
    {
        if (mTarget != null && !mTarget) return false;
        Callback call = Resolve();
        if (call == null) return false;
        call();
        return true;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count; i++)
        {
            EventDelegate del = list[i];
            if (del == null) continue;
            del.Execute();
            if (i >= list.Count || list[i] != del) continue;
            if (del.oneShot) list.RemoveAt(i--);
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        foreach (EventDelegate d in list) if (d != null && d.Matches(callback)) return d;
        EventDelegate del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev != null && ev.oneShot); }

    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null || ev == null || list.Contains(ev)) return;
        ev.oneShot = oneShot;
        list.Add(ev);
    }

    /// <summary>
    /// Returns nothing and leaves the list empty for a null callback; NGUI's Set returns the new
    /// delegate.
    /// </summary>
    public static void Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return;
        list.Clear();
        if (callback != null) list.Add(new EventDelegate(callback));
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        for (int i = 0; i < list.Count; i++)
            if (list[i] != null && list[i].Matches(callback)) { list.RemoveAt(i); return true; }
        return false;
    }
}
