/*
 * Holds one skill record from the skill config table as a UIItemData, with most integer and
 * percentage values kept in wrapper objects behind properties and the rest in plain fields.
 * CopyFrom loads a RESINFO.ResSkillData row into the instance: it copies the scalar columns and
 * decodes szAction to a string. It also spreads the per-element attack, penetration and defence
 * columns, the per-monster-category damage columns and the resistance columns into jagged arrays
 * indexed by enum value. The Set and Get pairs are the enum-indexed access path into four of those
 * arrays, and CopyFrom writes through the same setters, while defence slots are indexed directly.
 * Until CopyFrom runs, every jagged-array slot is null.
 */
using GameRes;

public class ResSkillCryptoInfo : UIItemData
{
    /// <summary>
    /// Each wrapper-backed property in this class has this shape: the wrapper is created with the
    /// object and both accessors go only through its Value, so the properties can be read and
    /// written before CopyFrom; a null wrapper field would make both accessors throw.
    /// </summary>
    private UIntSimpleCryptoWrapper _dwSkillId = new UIntSimpleCryptoWrapper();

    public uint dwSkillId
    {
        get
        {
            return _dwSkillId.Value;
        }
        set
        {
            _dwSkillId.Value = value;
        }
    }

    private UIntSimpleCryptoWrapper _dwGroupId = new UIntSimpleCryptoWrapper();

    public uint dwGroupId
    {
        get
        {
            return _dwGroupId.Value;
        }
        set
        {
            _dwGroupId.Value = value;
        }
    }

    /// <summary>
    /// Name, description and icon are stored as the raw byte arrays from the row and are not
    /// decoded, so code that shows them has to turn them into text.
    /// </summary>
    public byte[] szSkillName;

    private IntSimpleCryptoWrapper _iSkillLevel = new IntSimpleCryptoWrapper();

    public int iSkillLevel
    {
        get
        {
            return _iSkillLevel.Value;
        }
        set
        {
            _iSkillLevel.Value = value;
        }
    }

    public byte[] szSkillDescription;

    private IntSimpleCryptoWrapper _iSkillType = new IntSimpleCryptoWrapper();

    public int iSkillType
    {
        get
        {
            return _iSkillType.Value;
        }
        set
        {
            _iSkillType.Value = value;
        }
    }

    public byte[] szSkillIcon;

    private IntSimpleCryptoWrapper _iSkillFunc = new IntSimpleCryptoWrapper();

    public int iSkillFunc
    {
        get
        {
            return _iSkillFunc.Value;
        }
        set
        {
            _iSkillFunc.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iSectorAngle = new IntSimpleCryptoWrapper();

    public int iSectorAngle
    {
        get
        {
            return _iSectorAngle.Value;
        }
        set
        {
            _iSectorAngle.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iValidTarget = new IntSimpleCryptoWrapper();

    public int iValidTarget
    {
        get
        {
            return _iValidTarget.Value;
        }
        set
        {
            _iValidTarget.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iFilter = new IntSimpleCryptoWrapper();

    public int iFilter
    {
        get
        {
            return _iFilter.Value;
        }
        set
        {
            _iFilter.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iCategoryFilter = new IntSimpleCryptoWrapper();

    public int iCategoryFilter
    {
        get
        {
            return _iCategoryFilter.Value;
        }
        set
        {
            _iCategoryFilter.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iReplaceSkillId = new IntSimpleCryptoWrapper();

    public int iReplaceSkillId
    {
        get
        {
            return _iReplaceSkillId.Value;
        }
        set
        {
            _iReplaceSkillId.Value = value;
        }
    }

    /// <summary>
    /// Unlike the sz byte-array fields, the action name is held as a string, decoded from UTF-8 in
    /// CopyFrom.
    /// </summary>
    public string szAction;

    private IntSimpleCryptoWrapper _iActionTime = new IntSimpleCryptoWrapper();

    public int iActionTime
    {
        get
        {
            return _iActionTime.Value;
        }
        set
        {
            _iActionTime.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iCooldown = new IntSimpleCryptoWrapper();

    public int iCooldown
    {
        get
        {
            return _iCooldown.Value;
        }
        set
        {
            _iCooldown.Value = value;
        }
    }

    public float fAttackDistance;

    private IntSimpleCryptoWrapper _iAttackPointType = new IntSimpleCryptoWrapper();

    public int iAttackPointType
    {
        get
        {
            return _iAttackPointType.Value;
        }
        set
        {
            _iAttackPointType.Value = value;
        }
    }

    public float fAttackPointDistance;

    public float fAttackBlindDistance;

    public float fAoeDistance;

    private IntSimpleCryptoWrapper _iAoeMaxNum = new IntSimpleCryptoWrapper();

    public int iAoeMaxNum
    {
        get
        {
            return _iAoeMaxNum.Value;
        }
        set
        {
            _iAoeMaxNum.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iBuildCost = new IntSimpleCryptoWrapper();

    public int iBuildCost
    {
        get
        {
            return _iBuildCost.Value;
        }
        set
        {
            _iBuildCost.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iUpgradeCost = new IntSimpleCryptoWrapper();

    public int iUpgradeCost
    {
        get
        {
            return _iUpgradeCost.Value;
        }
        set
        {
            _iUpgradeCost.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iSellWorth = new IntSimpleCryptoWrapper();

    public int iSellWorth
    {
        get
        {
            return _iSellWorth.Value;
        }
        set
        {
            _iSellWorth.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iChildId = new IntSimpleCryptoWrapper();

    public int iChildId
    {
        get
        {
            return _iChildId.Value;
        }
        set
        {
            _iChildId.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iChildMaxNum = new IntSimpleCryptoWrapper();

    public int iChildMaxNum
    {
        get
        {
            return _iChildMaxNum.Value;
        }
        set
        {
            _iChildMaxNum.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iChildCooldown = new IntSimpleCryptoWrapper();

    public int iChildCooldown
    {
        get
        {
            return _iChildCooldown.Value;
        }
        set
        {
            _iChildCooldown.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iStatusProbability = new IntSimpleCryptoWrapper();

    public int iStatusProbability
    {
        get
        {
            return _iStatusProbability.Value;
        }
        set
        {
            _iStatusProbability.Value = value;
        }
    }

    public byte[] szBuffHit;

    private IntSimpleCryptoWrapper _iBuffID = new IntSimpleCryptoWrapper();

    public int iBuffID
    {
        get
        {
            return _iBuffID.Value;
        }
        set
        {
            _iBuffID.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iBuffLevel = new IntSimpleCryptoWrapper();

    public int iBuffLevel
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
    /// Nine slots indexed by (int)EAttackExtType through SetAttackExtValue and GetAttackExtValue;
    /// each slot starts null, so a read before CopyFrom returns null.
    /// </summary>
    public byte[][] mAttackExts = new byte[9][];

    /// <summary>
    /// Same nine-slot layout and EAttackExtType indexing as mAttackExts, filled from the
    /// penetration columns.
    /// </summary>
    public byte[][] mPenetrationExts = new byte[9][];

    /// <summary>
    /// Indexed by EAttackExtType like mAttackExts; every slot is set in CopyFrom.
    /// </summary>
    public byte[][] mDefenceExts = new byte[9][];

    /// <summary>
    /// Five slots indexed by (int)ResistanceType, one per resistance column read in CopyFrom; in
    /// the accessors a cast value of 5 or more throws IndexOutOfRangeException.
    /// </summary>
    public byte[][] mResistanceExts = new byte[5][];

    /// <summary>
    /// Nine slots indexed by (int)MonsterCategory, holding the per-category damage columns.
    /// </summary>
    public byte[][] mSpecialAttack = new byte[9][];

    public byte[] szStrength;

    public byte[] szAgility;

    public byte[] szIntellect;

    public byte[] szPhysicalCrit;

    public byte[] szMagicCrit;

    private FloatCryptoWrapper _fPhysicalPercent = new FloatCryptoWrapper();

    public float fPhysicalPercent
    {
        get
        {
            return _fPhysicalPercent.Value;
        }
        set
        {
            _fPhysicalPercent.Value = value;
        }
    }

    private FloatCryptoWrapper _fMagicPercent = new FloatCryptoWrapper();

    public float fMagicalPercent
    {
        get
        {
            return _fMagicPercent.Value;
        }
        set
        {
            _fMagicPercent.Value = value;
        }
    }

    private FloatCryptoWrapper _fAttackPercent = new FloatCryptoWrapper();

    public float fAttackPercent
    {
        get
        {
            return _fAttackPercent.Value;
        }
        set
        {
            _fAttackPercent.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _iLinkSkillId = new IntSimpleCryptoWrapper();

    public int iLinkSkillId
    {
        get
        {
            return _iLinkSkillId.Value;
        }
        set
        {
            _iLinkSkillId.Value = value;
        }
    }

    /// <summary>
    /// These values are plain ints, not wrapped, and stay 0 until CopyFrom copies them from the
    /// row.
    /// </summary>
    public int iFar = 0;

    public int iNear = 0;

    public int iMan = 0;

    public int iWoman = 0;

    public int iRandom = 0;

    public int iState = 0;

    public int iWeight = 0;

    public float fSplashPercent;

    public sbyte chNumLimitType = 0;

    public float fSendDistance;

    /// <summary>
    /// Stores the given array reference in the slot chosen by the enum's integer value and replaces
    /// whatever was there, including a pre-filled buffer; a value outside 0 to 8 throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void SetAttackExtValue(EAttackExtType type, byte[] value)
    {
        mAttackExts[(int)type] = value;
    }

    /// <summary>
    /// Returns the stored array itself, not a copy, so a caller that changes its bytes changes what
    /// this object holds.
    /// </summary>
    public byte[] GetAttackExtValue(EAttackExtType type)
    {
        return mAttackExts[(int)type];
    }

    public void SetPenetrationExtValue(EAttackExtType type, byte[] value)
    {
        mPenetrationExts[(int)type] = value;
    }

    public byte[] GetPenetrationExtValue(EAttackExtType type)
    {
        return mPenetrationExts[(int)type];
    }
    /// <summary>
    /// Indexed by (int)MonsterCategory into the nine-slot array; a category value above 8 throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void SetSpecialAttackValue(MonsterCategory type, byte[] value)
    {
        mSpecialAttack[(int)type] = value;
    }

    public byte[] GetSpecialAttackValue(MonsterCategory type)
    {
        return mSpecialAttack[(int)type];
    }

    /// <summary>
    /// Same pattern for the five-slot resistance array: only cast values 0 to 4 are in range.
    /// </summary>
    public void SetResistanceValue(ResistanceType type, byte[] value)
    {
        mResistanceExts[(int)type] = value;
    }

    public byte[] GetResistanceValue(ResistanceType type)
    {
        return mResistanceExts[(int)type];
    }


    public byte[] szHaste;

    public byte[] szFasterCastRate;

    /// <summary>
    /// Plain fields filled in CopyFrom from iActiveChildSkill, iWorkTarget, iTriggerTime,
    /// iMaxValidPoint and nSkillKind.
    /// </summary>
    public int ActiveChildSkill;

    public int iWorkTarget;

    public int TriggerTime;

    public int iMaxValidPoint;

    public short SkillKind;

    /// <summary>
    /// 将配置表格数据CopyFrom至SkillInfo
    /// </summary>
    /// <param name="config"></param>
    public void CopyFrom(RESINFO.ResSkillData config)
    {
        dwSkillId = config.dwSkillId;
        dwGroupId = config.dwGroupId;
        szSkillName = config.szSkillName;
        iSkillLevel = config.iSkillLevel;
        szSkillDescription = config.szSkillDescription;
        iSkillType = config.iSkillType;
        // The row's icon column is named szSkillIconName and is stored here under szSkillIcon.
        szSkillIcon = config.szSkillIconName;
        iSkillFunc = config.iSkillFunc;
        iMaxValidPoint = config.iMaxValidPoint;

        iValidTarget = config.iValidTarget;
        iWorkTarget = config.iWorkTarget;
        iFilter = config.iFilter;
        iReplaceSkillId = config.iReplaceSkillId;
        // szAction is the only column this method decodes to text; every other sz column is kept
        // as a byte array.
        szAction = StringUtility.UTF8BytesToString(config.szAction);
        iActionTime = config.iActionTime;
        iCooldown = (int)config.iCooldown;
        fAttackDistance = config.fAttackDistance;
        iAttackPointType = config.iAttackPointType;
        fAttackPointDistance = config.fAttackPointDistance;
        fAttackBlindDistance = config.fAttackBlindDistance;
        fAoeDistance = config.fAoeDistance;
        iAoeMaxNum = config.iAoeMaxNum;
        iBuildCost = config.iBuildCost;
        iUpgradeCost = config.iUpgradeCost;
        iSellWorth = config.iSellWorth;
        iChildId = config.iChildId;
        iChildMaxNum = config.iChildMaxNum;
        iChildCooldown = config.iChildCooldown;
        iStatusProbability = config.iStatusProbability;
        szBuffHit = config.szBuffHit;
        iBuffID = config.iBuffID;
        iBuffLevel = config.iBuffLevel;
        fPhysicalPercent = config.fPhysicalPercent;
        // The row column fMagicPercent is stored through the property named fMagicalPercent.
        fMagicalPercent = config.fMagicPercent;
        fAttackPercent = config.fAttackPercent;
        szStrength = config.szStrength;
        szAgility = config.szAgility;
        szIntellect = config.szIntellect;
        szPhysicalCrit = config.szPhysicalCrit;
        szMagicCrit = config.szMagicCrit;
        iLinkSkillId = config.iLinkSkillId;
        iSectorAngle = config.iSectorAngle;
        fSplashPercent = config.fSplashPercent;
        chNumLimitType = config.chNumLimitType;
        fSendDistance = config.fSendDistance;
        iCategoryFilter = config.iCategoryFilter;

        // Each slot first gets a fresh zeroed 64-byte buffer, and the setter calls below then
        // replace the slot for each enum value they name. A slot they do not reach keeps that
        // zeroed buffer instead of null, and the row arrays are stored as they are, whatever their
        // length.
        for (int i = 0; i < 9; ++i)
        {
            mAttackExts[i] = new byte[64];
        }
        // Which slot each column lands in is set by the EAttackExtType value, not by the order of
        // these calls.
        SetAttackExtValue(EAttackExtType.ePhysicalAttack, config.szPhysicalAttackPoint);
        SetAttackExtValue(EAttackExtType.eMagicalAttack, config.szMagicAttackPoint);
        SetAttackExtValue(EAttackExtType.eFlameAttack, config.szFlameAttackPoint);
        SetAttackExtValue(EAttackExtType.eIceAttack, config.szIceAttackPoint);
        SetAttackExtValue(EAttackExtType.eStormAttack, config.szStormAttackPoint);
        SetAttackExtValue(EAttackExtType.eFlashAttack, config.szFlashAttackPoint);
        SetAttackExtValue(EAttackExtType.ePureAttack, config.szPureAttackPoint);
        SetAttackExtValue(EAttackExtType.ePoisonAttack, config.szPoisonAttackPoint);
        SetAttackExtValue(EAttackExtType.eChaosAttack, config.szChaosAttackPoint);

        // Running CopyFrom again builds new buffers and replaces the slot arrays, so arrays a
        // caller got earlier from a Get call no longer reflect this object.
        for (int i = 0; i < 9; ++i)
        {
            mPenetrationExts[i] = new byte[64];
        }
        SetPenetrationExtValue(EAttackExtType.ePhysicalAttack, config.szPhysicalPenetration);
        SetPenetrationExtValue(EAttackExtType.eMagicalAttack, config.szMagicPenetration);
        SetPenetrationExtValue(EAttackExtType.eFlameAttack, config.szFlamePenetration);
        SetPenetrationExtValue(EAttackExtType.eIceAttack, config.szIcePenetration);
        SetPenetrationExtValue(EAttackExtType.eStormAttack, config.szStormPenetration);
        SetPenetrationExtValue(EAttackExtType.eFlashAttack, config.szFlashPenetration);
        SetPenetrationExtValue(EAttackExtType.ePureAttack, config.szPurePenetration);
        SetPenetrationExtValue(EAttackExtType.ePoisonAttack, config.szPoisonPenetration);
        SetPenetrationExtValue(EAttackExtType.eChaosAttack, config.szChaosPenetration);

        // Defence slots are written by direct indexing with no pre-fill loop, so each slot holds
        // exactly the array the row provides.
        mDefenceExts[(int)EAttackExtType.ePhysicalAttack] = config.szPhysicalDefence;
        mDefenceExts[(int)EAttackExtType.eMagicalAttack] = config.szMagicDefence;
        mDefenceExts[(int)EAttackExtType.eFlameAttack] = config.szFlameDefence;
        mDefenceExts[(int)EAttackExtType.eIceAttack] = config.szIceDefence;
        mDefenceExts[(int)EAttackExtType.eStormAttack] = config.szStormDefence;
        mDefenceExts[(int)EAttackExtType.eFlashAttack] = config.szFlashDefence;
        mDefenceExts[(int)EAttackExtType.ePureAttack] = config.szPureDefence;
        mDefenceExts[(int)EAttackExtType.ePoisonAttack] = config.szPoisonDefence;
        mDefenceExts[(int)EAttackExtType.eChaosAttack] = config.szChaosDefence;

        // Same pre-fill-then-replace pattern, keyed by (int)MonsterCategory for the per-category
        // damage columns.
        for (int i = 0; i < 9; ++i)
        {
            mSpecialAttack[i] = new byte[64];
        }
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_HUMAN, config.szDamageToHuman);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ANGEL, config.szDamageToAngel);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_DEMON, config.szDamageToDemon);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ELF, config.szDamageToElf);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_DRAGON, config.szDamageToDragon);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_UNDEAD, config.szDamageToUndead);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_BIRD, config.szDamageToBird);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_GROUND, config.szDamageToGround);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ELEMENT, config.szDamageToElement);

        szHaste = config.szHaste;
        szFasterCastRate = config.szFasterCastRate;

        // Same pattern over the five resistance slots, keyed by (int)ResistanceType.
        for (int i = 0; i < 5; ++i)
        {
            mResistanceExts[i] = new byte[64];
        }
        SetResistanceValue(ResistanceType.EStun, config.szStunDefense);
        SetResistanceValue(ResistanceType.ESlow, config.szSlowDefense);
        SetResistanceValue(ResistanceType.ESilence, config.szSilenceDefense);
        SetResistanceValue(ResistanceType.EConfusionDefense, config.szConfusionDefense);
        SetResistanceValue(ResistanceType.EBanishDefense, config.szBanishDefense);
        // The remaining selection and timing values are copied as plain ints, and SkillKind takes
        // the short nSkillKind.
        ActiveChildSkill = config.iActiveChildSkill;
        iFar = config.iFar;
        iNear = config.iNear;
        iMan = config.iMan;
        iWoman = config.iWoman;
        iRandom = config.iRandom;
        iState = config.iState;
        iWeight = config.iWeight;
        TriggerTime = config.iTriggerTime;
        SkillKind = config.nSkillKind;
    }

    public ResSkillCryptoInfo()
    {
    }

    /// <summary>
    /// Public static and not readonly, so a single value is shared by all instances and any code
    /// can change it at runtime; it starts at 10.
    /// </summary>
    public static int MaxSkillNum = 10;
};
