/*
 * Tower level-up row: a level number plus five experience values. Each is held in a wrapper and
 * exposed through a property that only passes through the wrapper's Value, and CopyFrom fills all
 * six from the resource entry.
 */
using UnityEngine;

public class ResTowerUpgradeCryptoInfo
{
    /// <summary>
    /// The level uses the ushort wrapper and the experience values use the uint one, matching their
    /// property types.
    /// </summary>
    private UInt16SimpleCryptoWrapper _wLevel = new UInt16SimpleCryptoWrapper();
    private UIntSimpleCryptoWrapper _dwExp1 = new UIntSimpleCryptoWrapper();
    private UIntSimpleCryptoWrapper _dwExp2 = new UIntSimpleCryptoWrapper();
    private UIntSimpleCryptoWrapper _dwExp3 = new UIntSimpleCryptoWrapper();
    private UIntSimpleCryptoWrapper _dwExp4 = new UIntSimpleCryptoWrapper();
    private UIntSimpleCryptoWrapper _dwExp5 = new UIntSimpleCryptoWrapper();

    public ushort wLevel
    {
        get
        {
            return _wLevel.Value;
        }
        set
        {
            _wLevel.Value = value;
        }
    }

    public uint dwExp1
    {
        get
        {
            return _dwExp1.Value;
        }
        set
        {
            _dwExp1.Value = value;
        }
    }

    public uint dwExp2
    {
        get
        {
            return _dwExp2.Value;
        }
        set
        {
            _dwExp2.Value = value;
        }
    }

    public uint dwExp3
    {
        get
        {
            return _dwExp3.Value;
        }
        set
        {
            _dwExp3.Value = value;
        }
    }

    public uint dwExp4
    {
        get
        {
            return _dwExp4.Value;
        }
        set
        {
            _dwExp4.Value = value;
        }
    }

    public uint dwExp5
    {
        get
        {
            return _dwExp5.Value;
        }
        set
        {
            _dwExp5.Value = value;
        }
    }

    /// <summary>
    /// Copies the level and dwExp1 to dwExp5 in order with no checks. Each assignment runs the
    /// property setter, so the values are stored through the wrappers.
    /// </summary>
    public void CopyFrom(RESINFO.ResTowerUpgradeInfo config)
    {
        wLevel = config.wLevel;
        dwExp1 = config.dwExp1;
        dwExp2 = config.dwExp2;
        dwExp3 = config.dwExp3;
        dwExp4 = config.dwExp4;
        dwExp5 = config.dwExp5;
    }
}
