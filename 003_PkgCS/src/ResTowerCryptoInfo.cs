/*
 * Holds one tower's configuration values and fills them from a RESINFO.ResTowerInfo record through
 * CopyFrom. Most numbers sit inside wrapper objects and are reached only through properties that
 * read or assign the wrapper's Value, while the name, description, icon and prefab path stay as
 * raw byte arrays. Per-type stats live in fixed-size arrays of wrappers indexed by an enum cast to
 * int. Those array slots are only created inside CopyFrom, so CopyFrom must run before any indexed
 * Get or Set method. Skills are copied into new ResTowerSkillCryptoInfo objects, one per config
 * entry.
 */
using UnityEngine;

public class ResTowerCryptoInfo
{
    /// <summary>
    /// Each wrapper is created once per instance and the readonly reference never changes; the
    /// properties below only assign or read its Value.
    /// </summary>
    private readonly UIntSimpleCryptoWrapper _wId = new UIntSimpleCryptoWrapper();
    private readonly UIntSimpleCryptoWrapper _dwMaxLevel = new UIntSimpleCryptoWrapper();
    private readonly UIntSimpleCryptoWrapper _dwStartingStarLevel = new UIntSimpleCryptoWrapper();
    private readonly UIntSimpleCryptoWrapper _dwStartingStrengthLevel = new UIntSimpleCryptoWrapper();
    private readonly UIntSimpleCryptoWrapper _dwMaxStarLevel = new UIntSimpleCryptoWrapper();
    private readonly UIntSimpleCryptoWrapper _dwRank = new UIntSimpleCryptoWrapper();
    private readonly IntSimpleCryptoWrapper _wCategory = new IntSimpleCryptoWrapper();
    private readonly UIntSimpleCryptoWrapper _mdwPropertyType = new UIntSimpleCryptoWrapper();
    private readonly UIntSimpleCryptoWrapper _mMatId = new UIntSimpleCryptoWrapper();
    private readonly UIntSimpleCryptoWrapper _mdwCallCount = new UIntSimpleCryptoWrapper();
    private readonly UIntSimpleCryptoWrapper _dwWayToGetMask = new UIntSimpleCryptoWrapper();
    private readonly IntSimpleCryptoWrapper _mBuildCost = new IntSimpleCryptoWrapper();	//建筑费用
    private readonly IntSimpleCryptoWrapper _mSellWorth = new IntSimpleCryptoWrapper();	//出售价格
    /// <summary>
    /// Unlike the other wrappers, the two range wrappers are public fields, so callers can reach
    /// them directly as well as through fAlertRange and fAttackRange.
    /// </summary>
    public readonly FloatCryptoWrapper _fAlertRange = new FloatCryptoWrapper();	//报警范围
    public readonly FloatCryptoWrapper _fAttackRange = new FloatCryptoWrapper();	//攻击范围
    private readonly IntSimpleCryptoWrapper _mStrength = new IntSimpleCryptoWrapper();	//力量
    private readonly IntSimpleCryptoWrapper _mAgility = new IntSimpleCryptoWrapper();		//敏捷
    private readonly IntSimpleCryptoWrapper _mIntellect = new IntSimpleCryptoWrapper();		//智力
    private readonly IntSimpleCryptoWrapper _mHealthPoint = new IntSimpleCryptoWrapper();
    /// <summary>
    /// The nine-slot arrays start with every element null, and CopyFrom puts a fresh wrapper in all
    /// nine slots of each, so the indexed accessors only work after CopyFrom has run.
    /// </summary>
    private readonly IntSimpleCryptoWrapper[] _mAttackExts = new IntSimpleCryptoWrapper[9];
    private readonly IntSimpleCryptoWrapper[] _mAttackPenetration = new IntSimpleCryptoWrapper[9];
    private readonly IntSimpleCryptoWrapper[] _mDefenceExts = new IntSimpleCryptoWrapper[9];
    private readonly IntSimpleCryptoWrapper[] _mSpecialAttack = new IntSimpleCryptoWrapper[9];
    private readonly IntSimpleCryptoWrapper _mPhysicalCrit = new IntSimpleCryptoWrapper();
    private readonly IntSimpleCryptoWrapper _mMagicalCrit = new IntSimpleCryptoWrapper();
    private readonly FloatCryptoWrapper _fScale = new FloatCryptoWrapper();
    private readonly UIntSimpleCryptoWrapper _wValidSkillCount = new UIntSimpleCryptoWrapper();	//有效技能数量
    private readonly IntSimpleCryptoWrapper _iAtkFilter = new IntSimpleCryptoWrapper();
    private readonly IntSimpleCryptoWrapper _mDebuffHitAdditive = new IntSimpleCryptoWrapper();
    /// <summary>
    /// Five slots, indexed by ResistanceType cast to int, and filled only by CopyFrom, like the
    /// nine-slot arrays.
    /// </summary>
    private readonly IntSimpleCryptoWrapper[] _mDebuffResistance = new IntSimpleCryptoWrapper[5];	//对DEBUFF的防御
    /// <summary>
    /// Voice strings decoded from the config's five voice byte arrays; SetVoiceValue and
    /// GetVoiceValue reach them by index 0 to 4.
    /// </summary>
    public string[] mVoice = new string[5];


    public uint wId
    {
        get { return _wId.Value; }
        set { _wId.Value = value; }
    }

    public uint dwMaxLevel
    {
        get { return _dwMaxLevel.Value; }
        set { _dwMaxLevel.Value = value; }
    }

    /// <summary>
    /// Plain field with no wrapper, unlike most of its neighbours; CopyFrom stores the config value
    /// unchanged.
    /// </summary>
    public uint dwMaxHealth;

    /// <summary>
    /// Raw name bytes as given by the config; no decoded string form of the name is kept on this
    /// object.
    /// </summary>
    public byte[] aszName;

    public byte[] description;

    public uint dwMaxStarLevel
    {
        get { return _dwMaxStarLevel.Value; }
        set { _dwMaxStarLevel.Value = value; }
    }

    public ushort bOpenForUse;

    /// <summary>
    /// Kept as bytes; no property here decodes it the way PrefabPath decodes szPrefabPath.
    /// </summary>
    public byte[] szIconBig;			//对应UI Atlas.dat里的sprite名字

    public byte[] szPrefabPath;

    /// <summary>
    /// Decodes the bytes as UTF-8 on every read, so each read builds a new string from whatever
    /// szPrefabPath holds at that moment.
    /// </summary>
    public string PrefabPath
    {
        get { return StringUtility.UTF8BytesToString(szPrefabPath); }
    }

    public uint dwStartingStarLevel
    {
        get { return _dwStartingStarLevel.Value; }
        set { _dwStartingStarLevel.Value = value; }
    }

    public uint dwStartingStrengthLevel
    {
        get { return _dwStartingStrengthLevel.Value; }
        set { _dwStartingStrengthLevel.Value = value; }
    }

    public uint dwRank
    {
        get { return _dwRank.Value; }
        set { _dwRank.Value = value; }
    }

    public int wCategory
    {
        get { return _wCategory.Value; }
        set { _wCategory.Value = value; }
    }

    /// <summary>
    /// CopyFrom leaves this untouched when the config has no skills, so on a new object it stays
    /// null; wValidSkillCount is copied separately and is not derived from this array's length.
    /// </summary>
    public ResTowerSkillCryptoInfo[] astSkill;
    public uint wValidSkillCount
    {
        get { return _wValidSkillCount.Value; }
        set { _wValidSkillCount.Value = value; }
    }

    public uint dwWayToGetMask
    {
        get { return _dwWayToGetMask.Value; }
        set { _dwWayToGetMask.Value = value; }
    }

    public int mBuildCost
    {
        get
        {
            return _mBuildCost.Value;
        }
        set
        {
            _mBuildCost.Value = value;
        }
    }

    public int mSellWorth
    {
        get
        {
            return _mSellWorth.Value;
        }
        set
        {
            _mSellWorth.Value = value;
        }
    }

    public float fAlertRange
    {
        get
        {
            return _fAlertRange.Value;
        }
        set
        {
            _fAlertRange.Value = value;
        }
    }

    public float fAttackRange
    {
        get
        {
            return _fAttackRange.Value;
        }
        set
        {
            _fAttackRange.Value = value;
        }
    }

    public int mStrength
    {
        get
        {
            return _mStrength.Value;
        }
        set
        {
            _mStrength.Value = value;
        }
    }

    public int mAgility
    {
        get
        {
            return _mAgility.Value;
        }
        set
        {
            _mAgility.Value = value;
        }
    }

    public int mIntellect
    {
        get
        {
            return _mIntellect.Value;
        }
        set
        {
            _mIntellect.Value = value;
        }
    }

    public int mHealthPoint
    {
        get
        {
            return _mHealthPoint.Value;
        }
        set
        {
            _mHealthPoint.Value = value;
        }
    }

    public uint mPropertyType
    {
        get
        {
            return _mdwPropertyType.Value;
        }
        set
        {
            _mdwPropertyType.Value = value;
        }
    }

    public uint mMatId
    {
        get
        {
            return _mMatId.Value;
        }
        set
        {
            _mMatId.Value = value;
        }
    }

    public uint mCallCount
    {
        get
        {
            return _mdwCallCount.Value;
        }
        set
        {
            _mdwCallCount.Value = value;
        }
    }

    public int PhysicalCrit
    {
        get
        {
            return _mPhysicalCrit.Value;
        }
        set
        {
            _mPhysicalCrit.Value = value;
        }
    }

    public int iAtkFilter
    {
        get
        {
            return _iAtkFilter.Value;
        }
        set
        {
            _iAtkFilter.Value = value;
        }
    }

    /// <summary>
    /// The enum's numeric value is the array index and must lie between 0 and 8. A larger value
    /// throws IndexOutOfRangeException, and a call before CopyFrom finds a null slot and throws
    /// NullReferenceException.
    /// </summary>
    public void SetAttackExtValue(EAttackExtType type, int value)
    {
        _mAttackExts[(int)type].Value = value;
    }

    public int GetAttackExtValue(EAttackExtType type)
    {
        return _mAttackExts[(int)type].Value;
    }

    /// <summary>
    /// Same indexing rule as SetAttackExtValue, applied to the penetration array that CopyFrom
    /// fills.
    /// </summary>
    public void SetAttackExtPenetrationValue(EAttackExtType type, int value)
    {
        _mAttackPenetration[(int)type].Value = value;
    }

    public int GetAttackExtPenetrationValue(EAttackExtType type)
    {
        return _mAttackPenetration[(int)type].Value;
    }

    /// <summary>
    /// Defence is indexed by EAttackExtType too, so each defence slot lines up with the attack and
    /// penetration slots of the same type.
    /// </summary>
    public void SetDefenceExtValue(EAttackExtType type, int value)
    {
        _mDefenceExts[(int)type].Value = value;
    }

    public int GetDefenceExtValue(EAttackExtType type)
    {
        return _mDefenceExts[(int)type].Value;
    }

    /// <summary>
    /// MonsterCategory is cast to int as the index, so its value must fall within the nine slots
    /// that CopyFrom creates.
    /// </summary>
    public void SetSpecialAttackValue(MonsterCategory type, int value)
    {
        _mSpecialAttack[(int)type].Value = value;
    }

    public int GetSpecialAttackValue(MonsterCategory type)
    {
        return _mSpecialAttack[(int)type].Value;
    }

    /// <summary>
    /// ResistanceType must map to 0 to 4, because this array has only five slots.
    /// </summary>
    public void SetResistanceValue(ResistanceType type, int value)
    {
        _mDebuffResistance[(int)type].Value = value;
    }

    public int GetResistanceValue(ResistanceType type)
    {
        return _mDebuffResistance[(int)type].Value;
    }

    public int MagicalCrit
    {
        get
        {
            return _mMagicalCrit.Value;
        }
        set
        {
            _mMagicalCrit.Value = value;
        }
    }

    public float fScale
    {
        get
        {
            return _fScale.Value;
        }
        set
        {
            _fScale.Value = value;
        }
    }

    public int DebuffHitAdditive
    {
        get
        {
            return _mDebuffHitAdditive.Value;
        }
        set
        {
            _mDebuffHitAdditive.Value = value;
        }
    }

    /// <summary>
    /// Writes straight into the public mVoice array; the index must be 0 to 4, and any other value
    /// throws IndexOutOfRangeException.
    /// </summary>
    public void SetVoiceValue(int index, string value)
    {
        mVoice[index] = value;
    }

    public string GetVoiceValue(int index)
    {
        return mVoice[index];
    }

    /// <summary>
    /// Stays 0 until CopyFrom copies config.wSex into it.
    /// </summary>
    public int Sex = 0;
    public int CureAddition;

    /// <summary>
    /// CopyFrom sets this by casting the config's number. A C# enum cast does no check, so a number
    /// that matches no named EFSMAI member is still stored.
    /// </summary>
    public EFSMAI ai;

    public string TowerTypeIcon;

    public ushort ArmyId;

    /// <summary>
    /// Overwrites this object's values with those of one config record. Each call builds new
    /// per-type wrappers and new skill objects rather than reusing the old ones. Both config and
    /// config.astSkill must be non-null, because the skill copy reads config.astSkill.Length.
    /// </summary>
    public void CopyFrom(RESINFO.ResTowerInfo config)
    {
        // Each setter routes its value into that field's own wrapper, so the order of these scalar
        // copies does not matter.
        wId = config.wId;
        aszName = config.szName;
        // Config values are copied as they are, without a range check.
        dwMaxLevel = config.dwMaxLevel;
        dwMaxHealth = config.dwMaxHealth;
        description = config.szTowerDescription;
        dwMaxStarLevel = config.dwMaxStarLevel;
        szIconBig = config.szIconBig;

        mBuildCost = config.iBuildCost;
        mSellWorth = config.iSellWorth;
        wValidSkillCount = config.wValidSkillCount;
        dwWayToGetMask = config.dwWayToGetMask;
        // Plain ushort field with no wrapper, taken from the config's wOpenForUse.
        bOpenForUse = config.wOpenForUse;

        mPropertyType = config.dwPropertyType;

        dwStartingStarLevel = config.dwStartingStarLevel;
        dwStartingStrengthLevel = config.dwStartingStrengthLevel;
		
        wCategory = config.iCategory;
        dwRank = config.dwRank;
        szPrefabPath = config.szPrefabPath;
        fAlertRange = config.fAlertRange;
        fAttackRange = config.fAttackRange;

        mMatId = config.dwMatID;

        mCallCount = config.dwCallCount;
        PhysicalCrit = config.iPhysicalCrit;

        MagicalCrit = config.iMagicCrit;

        mStrength = config.iStrength;
        mAgility = config.iAgility;
        mIntellect = config.iIntellect;
        mHealthPoint = config.iHp;

        // The slots must exist before the setters below run, because those setters index straight
        // into the array and would hit null otherwise.
        for (int i = 0; i < 9; ++i)
        {
            _mAttackExts[i] = new IntSimpleCryptoWrapper();
        }
        // Each of the nine attack types takes one config value; for example,
        // config.iFlameAttackPoint lands in the slot whose index is
        // (int)EAttackExtType.eFlameAttack.
        SetAttackExtValue(EAttackExtType.ePhysicalAttack, config.iPhysicalAttackPoint);
        SetAttackExtValue(EAttackExtType.eMagicalAttack, config.iMagicAttackPoint);
        SetAttackExtValue(EAttackExtType.eFlameAttack, config.iFlameAttackPoint);
        SetAttackExtValue(EAttackExtType.eIceAttack, config.iIceAttackPoint);
        SetAttackExtValue(EAttackExtType.eStormAttack, config.iStormAttackPoint);
        SetAttackExtValue(EAttackExtType.eFlashAttack, config.iFlashAttackPoint);
        SetAttackExtValue(EAttackExtType.ePureAttack, config.iPureAttackPoint);
        SetAttackExtValue(EAttackExtType.ePoisonAttack, config.iPoisonAttackPoint);
        SetAttackExtValue(EAttackExtType.eChaosAttack, config.iChaosAttackPoint);

        //攻击的穿透
        for (int i = 0; i < 9; ++i)
        {
            _mAttackPenetration[i] = new IntSimpleCryptoWrapper();
        }
        SetAttackExtPenetrationValue(EAttackExtType.ePhysicalAttack, config.iPhysicalPenetration);
        SetAttackExtPenetrationValue(EAttackExtType.eMagicalAttack, config.iMagicPenetration);
        SetAttackExtPenetrationValue(EAttackExtType.eFlameAttack, config.iFlamePenetration);
        SetAttackExtPenetrationValue(EAttackExtType.eIceAttack, config.iIcePenetration);
        SetAttackExtPenetrationValue(EAttackExtType.eStormAttack, config.iStormPenetration);
        SetAttackExtPenetrationValue(EAttackExtType.eFlashAttack, config.iFlashPenetration);
        SetAttackExtPenetrationValue(EAttackExtType.ePureAttack, config.iPurePenetration);
        SetAttackExtPenetrationValue(EAttackExtType.ePoisonAttack, config.iPoisonPenetration);
        SetAttackExtPenetrationValue(EAttackExtType.eChaosAttack, config.iChaosPentration);

        // New wrappers replace any that an earlier CopyFrom call created, so no old defence value
        // survives a second copy.
        for (int i = 0; i < 9; ++i)
        {
            _mDefenceExts[i] = new IntSimpleCryptoWrapper();
        }
        SetDefenceExtValue(EAttackExtType.ePhysicalAttack, config.iPhysicalDefence);
        SetDefenceExtValue(EAttackExtType.eMagicalAttack, config.iMagicDefence);
        SetDefenceExtValue(EAttackExtType.eFlameAttack, config.iFlameDefence);
        SetDefenceExtValue(EAttackExtType.eIceAttack, config.iIceDefence);
        SetDefenceExtValue(EAttackExtType.eStormAttack, config.iStormDefence);
        SetDefenceExtValue(EAttackExtType.eFlashAttack, config.iFlashDefence);
        SetDefenceExtValue(EAttackExtType.ePureAttack, config.iPureDefence);
        SetDefenceExtValue(EAttackExtType.ePoisonAttack, config.iPoisonDefence);
        SetDefenceExtValue(EAttackExtType.eChaosAttack, config.iChaosDefence);

        // Bonus damage per monster category, keyed by MonsterCategory and created before its
        // setters, like the arrays above.
        for (int i = 0; i < 9; ++i)
        {
            _mSpecialAttack[i] = new IntSimpleCryptoWrapper();
        }
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_HUMAN, config.iDamageToHuman);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ANGEL, config.iDamageToAngel);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_DEMON, config.iDamageToDemon);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ELF, config.iDamageToElf);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_DRAGON, config.iDamageToDragon);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_UNDEAD, config.iDamageToUndead);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_BIRD, config.iDamageToBird);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_GROUND, config.iDamageToGround);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ELEMENT, config.iDamageToElement);

        fScale = config.fScale;

        // The config names this value iBuffHit, and it is stored under DebuffHitAdditive.
        DebuffHitAdditive = config.iBuffHit;

        // The same create-then-set order is used for the five resistance slots.
        for (int i = 0; i < 5; ++i)
        {
            _mDebuffResistance[i] = new IntSimpleCryptoWrapper();
        }

        SetResistanceValue(ResistanceType.EStun, config.iStunDefense);
        SetResistanceValue(ResistanceType.ESlow, config.iSlowDefense);
        SetResistanceValue(ResistanceType.ESilence, config.iSilenceDefense);
        SetResistanceValue(ResistanceType.EConfusionDefense, config.iConfusionDefense);
        SetResistanceValue(ResistanceType.EBanishDefense, config.iBanishDefense);

        // Each config skill gets its own new ResTowerSkillCryptoInfo, filled by that object's
        // CopyFrom. With 3 config entries, astSkill gets length 3 whatever config.wValidSkillCount
        // says.
        if (config.astSkill.Length > 0)
        {
            astSkill = new ResTowerSkillCryptoInfo[config.astSkill.Length];
            for (int i = 0; i < config.astSkill.Length; ++i)
            {
                astSkill[i] = new ResTowerSkillCryptoInfo();
                astSkill[i].CopyFrom(config.astSkill[i]);
            }
        }

        iAtkFilter = config.iAtkFilter;
        // Each voice byte array is decoded as UTF-8 into mVoice: config voice 1 goes to index 0,
        // and so on up to voice 5 at index 4.
        SetVoiceValue(0, StringUtility.UTF8BytesToString(config.szRoleVoice1));
        SetVoiceValue(1, StringUtility.UTF8BytesToString(config.szRoleVoice2));
        SetVoiceValue(2, StringUtility.UTF8BytesToString(config.szRoleVoice3));
        SetVoiceValue(3, StringUtility.UTF8BytesToString(config.szRoleVoice4));
        SetVoiceValue(4, StringUtility.UTF8BytesToString(config.szRoleVoice5));
        Sex = config.wSex;
        // Copied as it is: the config field is an int too.
        CureAddition = config.iCureAddition;

        ai = (EFSMAI)config.wFSMAI;
        // Decoded to a string once here, unlike PrefabPath, which decodes its bytes again on every
        // read.
        TowerTypeIcon = StringUtility.UTF8BytesToString(config.szTowerTypeIcon);
        ArmyId = config.wArmyID;
    }
}
