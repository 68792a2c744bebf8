/*
 * Holds one skill-upgrade cost row: a skill level and ten upgrade costs, each kept in a wrapper
 * object. CopyFrom creates the ten cost wrappers and writes dwUpgradeCost1 to dwUpgradeCost10 into
 * slots 0 to 9, after which the index-based getter and setter read and write those slots.
 */
using GameRes;

public class ResSkillUpgradeCostCryptoInfo
{
    /// <summary>
    /// The wrapper field named _iBuffLevel is the one that backs iSkillLevel.
    /// </summary>
    private UIntSimpleCryptoWrapper _iBuffLevel = new UIntSimpleCryptoWrapper();

    public uint iSkillLevel
    {
        get
        {
            return _iBuffLevel.Value;
        }
        set
        {
            _iBuffLevel.Value = value;
        }
    }

    /// <summary>
    /// All ten elements start null, so the indexed getter and setter throw NullReferenceException
    /// until CopyFrom has created the wrappers; an index of 10 or more throws
    /// IndexOutOfRangeException.
    /// </summary>
    private UIntSimpleCryptoWrapper[] mUpgradeCosts = new UIntSimpleCryptoWrapper[10];

    public void SetSkillUpgradeCostValue(uint index, uint cost)
    {
        mUpgradeCosts[index].Value = cost;
    }

    public uint GetSkillUpgradeCostValue(uint index)
    {
        return mUpgradeCosts[index].Value;
    }

    public void CopyFrom(RESINFO.ResSkillUpgradeCostData config)
    {
        iSkillLevel = config.dwSkillLevel;
        // The wrappers must exist before the setter calls below write through them; slots are
        // zero-based, so GetSkillUpgradeCostValue(0) returns dwUpgradeCost1.
        for (int i = 0; i < 10; ++i)
        {
            mUpgradeCosts[i] = new UIntSimpleCryptoWrapper();
        }
        SetSkillUpgradeCostValue(0, config.dwUpgradeCost1);
        SetSkillUpgradeCostValue(1, config.dwUpgradeCost2);
        SetSkillUpgradeCostValue(2, config.dwUpgradeCost3);
        SetSkillUpgradeCostValue(3, config.dwUpgradeCost4);
        SetSkillUpgradeCostValue(4, config.dwUpgradeCost5);
        SetSkillUpgradeCostValue(5, config.dwUpgradeCost6);
        SetSkillUpgradeCostValue(6, config.dwUpgradeCost7);
        SetSkillUpgradeCostValue(7, config.dwUpgradeCost8);
        SetSkillUpgradeCostValue(8, config.dwUpgradeCost9);
        SetSkillUpgradeCostValue(9, config.dwUpgradeCost10);
    }
};
