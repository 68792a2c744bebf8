/*
 * Keeps a tower skill's type and condition index inside wrapper objects rather than plain fields.
 * The public properties read and write through each wrapper's Value, and CopyFrom fills both from
 * the resource entry.
 */
using UnityEngine;

public class ResTowerSkillCryptoInfo
{
    private readonly UIntSimpleCryptoWrapper _wSkillType = new UIntSimpleCryptoWrapper();
    private readonly UIntSimpleCryptoWrapper _wCondIndex = new UIntSimpleCryptoWrapper();


    public uint wSkillType
    {
        get { return _wSkillType.Value; }
        set { _wSkillType.Value = value; }
    }

    public uint wCondIndex
    {
        get { return _wCondIndex.Value; }
        set { _wCondIndex.Value = value; }
    }

    public void CopyFrom(RESINFO.ResTowerSkillInfo config)
    {
        wSkillType = config.wSkillType;
        wCondIndex = config.wCondIndex;
    }
}
