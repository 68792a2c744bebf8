/*
 * Keeps a uint in an anti-cheat wrapper and adds a change callback. Every set stores the value in
 * the wrapper and then passes the assigned value to UpdateDelg, even when the value is unchanged.
 */
using Assets.Scripts.Common;
using Assets.Scripts.ResDataModule;
using UnityEngine;
using Assets.Scripts.Framework.ResDataModule;
using PkgCS;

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
