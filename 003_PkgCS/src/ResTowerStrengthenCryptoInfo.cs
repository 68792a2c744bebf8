/*
 * Tower strengthen row copied from the resource table. Most values live in wrapper objects and are
 * reached through same-named properties that only pass through each wrapper's Value. CopyFrom
 * assigns every field in turn, so it runs each property setter once. The cost type and cost amount
 * are the exceptions and are stored as plain public fields.
 */
using UnityEngine;

public class ResTowerStrengthenCryptoInfo
{
    /// <summary>
    /// Each wrapper is created with the object, so a property can be read before CopyFrom runs;
    /// what it returns then depends on the wrapper's own default.
    /// </summary>
    private UInt16SimpleCryptoWrapper _wId = new UInt16SimpleCryptoWrapper();
    private UInt16SimpleCryptoWrapper _wStarLevel = new UInt16SimpleCryptoWrapper();
    private UInt16SimpleCryptoWrapper _wUnlockSkill = new UInt16SimpleCryptoWrapper();
    private UInt16SimpleCryptoWrapper _wUnlockSkillLevel = new UInt16SimpleCryptoWrapper();
    /// <summary>
    /// Unlike the other values, these two are plain fields, read and written directly without any
    /// wrapper.
    /// </summary>
    public ushort wCostType;
	public uint dwCost;
    private UInt16SimpleCryptoWrapper _wNeedLevel = new UInt16SimpleCryptoWrapper();
    private UInt16SimpleCryptoWrapper _wMatType = new UInt16SimpleCryptoWrapper();
    private UInt16SimpleCryptoWrapper _wMatNeedLevel = new UInt16SimpleCryptoWrapper();
    private UInt16SimpleCryptoWrapper _wMatNeedStarLevel = new UInt16SimpleCryptoWrapper();
    private UInt16SimpleCryptoWrapper _wMatID = new UInt16SimpleCryptoWrapper();
    private UInt16SimpleCryptoWrapper _wStrengthChipCount = new UInt16SimpleCryptoWrapper();
    /// <summary>
    /// The float values use a different wrapper type from the ushort ones, but are exposed the same
    /// way through float properties.
    /// </summary>
    private FloatCryptoWrapper _fGrowthFactor = new FloatCryptoWrapper();
    private FloatCryptoWrapper _fStarFactor = new FloatCryptoWrapper();
    private FloatCryptoWrapper _fStrengthFactor = new FloatCryptoWrapper();
    private FloatCryptoWrapper _fStrengthIncrease = new FloatCryptoWrapper();
    private FloatCryptoWrapper _fAgilityIncrease = new FloatCryptoWrapper();
    private FloatCryptoWrapper _fIntellectIncrease = new FloatCryptoWrapper();

    /// <summary>
    /// Every property below follows one pattern: get returns the wrapper's Value and set stores
    /// into it, with no range check or conversion.
    /// </summary>
    public ushort wId
    {
        get { return _wId.Value; }
        set
        {
            _wId.Value = value;
        }
    }

    public ushort wStarLevel
    {
        get { return _wStarLevel.Value; }
        set
        {
            _wStarLevel.Value = value;
        }
    }

    public ushort wUnlockSkill
    {
        get { return _wUnlockSkill.Value; }
        set
        {
            _wUnlockSkill.Value = value;
        }
    }

    public ushort wUnlockSkillLevel
    {
        get { return _wUnlockSkillLevel.Value; }
        set
        {
            _wUnlockSkillLevel.Value = value;
        }
    }

    public ushort wNeedLevel
    {
        get
        {
            return _wNeedLevel.Value;
        }
        set
        {
            _wNeedLevel.Value = value;
        }
    }

    public ushort wMatType
    {
        get
        {
            return _wMatType.Value;
        }
        set
        {
            _wMatType.Value = value;
        }
    }

    public ushort wMatNeedLevel
    {
        get
        {
            return _wMatNeedLevel.Value;
        }
        set
        {
            _wMatNeedLevel.Value = value;
        }
    }

    public ushort wMatNeedStarLevel
    {
        get
        {
            return _wMatNeedStarLevel.Value;
        }
        set
        {
            _wMatNeedStarLevel.Value = value;
        }
    }

    public ushort wMatID
    {
        get
        {
            return _wMatID.Value;
        }
        set
        {
            _wMatID.Value = value;
        }
    }

    public ushort wStrengthChipCount
    {
        get { return _wStrengthChipCount.Value; }
        set { _wStrengthChipCount.Value = value; }
    }

    public float fGrowthFactor
    {
        get
        {
            return _fGrowthFactor.Value;
        }
        set
        {
            _fGrowthFactor.Value = value;
        }
    }

    public float fStarFactor
    {
        get
        {
            return _fStarFactor.Value;
        }
        set
        {
            _fStarFactor.Value = value;
        }
    }

    public float fStrengthFactor
    {
        get
        {
            return _fStrengthFactor.Value;
        }
        set
        {
            _fStrengthFactor.Value = value;
        }
    }

    public float fStrengthIncrease
    {
        get
        {
            return _fStrengthIncrease.Value;
        }
        set
        {
            _fStrengthIncrease.Value = value;
        }
    }

    public float fAgilityIncrease
    {
        get
        {
            return _fAgilityIncrease.Value;
        }
        set
        {
            _fAgilityIncrease.Value = value;
        }
    }

    public float fIntellectIncrease
    {
        get
        {
            return _fIntellectIncrease.Value;
        }
        set
        {
            _fIntellectIncrease.Value = value;
        }
    }

    /// <summary>
    /// All eighteen values are copied from the config with no validation. The ushort and float
    /// fields map to the property of the same name, and wCostType and dwCost go straight into their
    /// plain fields.
    /// </summary>
    public void CopyFrom(RESINFO.ResTowerStrengthenInfo config)
    {
        wId = config.wId;
        wStarLevel = config.wStarLevel;
        wUnlockSkill = config.wUnlockSkill;
        wUnlockSkillLevel = config.wUnlockSkillLevel;
		// From here on the copy mixes plain-field stores (cost type, cost) with setter calls; a
		// newly added field needs its own line here, or CopyFrom leaves it unset.
		wCostType = config.wCostType;
		dwCost = config.dwCost;
		wNeedLevel = config.wNeedLevel;
		wMatType = config.wMatType;
		wMatNeedLevel = config.wMatNeedLevel;
		wMatNeedStarLevel = config.wMatNeedStarLevel;
		wMatID = config.wMatID;
		wStrengthChipCount = config.wStrengthChipCount;
		fGrowthFactor = config.fGrowthFactor;
		fStarFactor = config.fStarFactor;
		fStrengthFactor = config.fStrengthFactor;
		fStrengthIncrease = config.fStrengthIncrease;
		fAgilityIncrease = config.fAgilityIncrease;
		fIntellectIncrease = config.fIntellectIncrease;
    }
}
