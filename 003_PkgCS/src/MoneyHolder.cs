/*
 * Holds an amount in a UIntCryptoWrapper plus a temporary signed offset. Setting either one
 * reports DisplayValue, their sum, to UpdateDelg if a listener is set.
 */
using Assets.Scripts.Common;
using Assets.Scripts.ResDataModule;
using UnityEngine;
using Assets.Scripts.Framework.ResDataModule;
using PkgCS;

public class MoneyHolder
{
    public delegate void UpdateDelegate(uint data);
    public UpdateDelegate UpdateDelg;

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
    /// The offset is cast to uint, so a negative offset wraps and the unsigned sum comes out lower.
    /// For example, 100 + (uint)(-30) gives 70.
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
