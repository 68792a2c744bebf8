using Assets.Scripts.Common;
using Assets.Scripts.ResDataModule;
using UnityEngine;
using Assets.Scripts.Framework.ResDataModule;
using PkgCS;

/// <summary>
/// Being a struct, copies hold their own value and delegate, so listeners must be attached to the
/// stored instance, not a copy.
/// </summary>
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

public class UintCrptoValueHolder
{
    public delegate void UpdateDelegate(uint data);
    public UpdateDelegate UpdateDelg;

    UIntCryptoWrapper m_data = new UIntCryptoWrapper();
    public uint Value
    {
        get { return m_data.Value; }
        set
        {
            m_data.Value = value;
            if (UpdateDelg != null)
            {
                UpdateDelg(value);
            }
        }
    }
}

public class MoneyHolder
{
    public delegate void UpdateDelegate(uint data);
    public UpdateDelegate UpdateDelg;

    /// <summary>
    /// Pending change shown before the server confirms it; listeners always get DisplayValue, not
    /// the confirmed Value.
    /// </summary>
    private int m_tempAddData;
    public int TempAddValue
    {
        get { return m_tempAddData; }
        set
        {
            m_tempAddData = value;
            if (UpdateDelg != null)
            {
                UpdateDelg(DisplayValue);
            }
        }
    }
    /// <summary>
    /// A negative temp value wraps through uint and subtracts by overflow, e.g. 100 with -30 shows
    /// 70.
    /// </summary>
    public uint DisplayValue { get { return m_data.Value + (uint)m_tempAddData; } }
    UIntCryptoWrapper m_data = new UIntCryptoWrapper();
    public uint Value
    {
        get { return m_data.Value; }
        set
        {
            m_data.Value = value;
            if (UpdateDelg != null)
            {
                UpdateDelg(DisplayValue);
            }
        }
    }
}

public class PlayerLevelUp
{
    public bool isLevelUp;
    public uint fromLevel = 0;
    public uint toLevel = 0;

    public PlayerLevelUp()
    {
        reset();
    }

    public void reset()
    {
        isLevelUp = false;
        fromLevel = 0;
        toLevel = 0;
    }
}
