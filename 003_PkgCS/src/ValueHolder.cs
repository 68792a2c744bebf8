/*
 * Holds a value and calls UpdateDelg with it on every assignment, whether or not the value
 * changed. Because this is a struct, each copy keeps its own value and delegate.
 */
using Assets.Scripts.Common;
using Assets.Scripts.ResDataModule;
using UnityEngine;
using Assets.Scripts.Framework.ResDataModule;
using PkgCS;

public struct ValueHolder<T>
{
    public delegate void UpdateDelegate(T data);
    public UpdateDelegate UpdateDelg;

    private T m_data;
    public T Value
    {
        get { return m_data; }
        set
        {
            m_data = value;
            if (UpdateDelg != null)
            {
                UpdateDelg(m_data);
            }
        }
    }
}
