/*
 * Creates one T the first time Inst is read, holding a lock while it checks. Each closed type
 * SingleObj<T> has its own instance.
 */
using System;
using UnityEngine;

public class SingleObj<T> where T : class,new()
{
    private static T mInstancce = default(T);
    private static UnityEngine.Object locker = new UnityEngine.Object();
    public static T Inst
    {
        get
        {
            lock (locker)
            {
                if (mInstancce == default(T))
                {
                    mInstancce = new T();
                }
            }
            return mInstancce;
        }
    }

}
