/*
 * Holds one buff's runtime data, copied from a ResBuffData record by CopyFrom, which is the only
 * method here that fills most fields. Core integer stats sit behind per-field
 * IntSimpleCryptoWrapper instances exposed as int properties, while most stat values are kept as
 * byte arrays as the record supplies them. Typed stats indexed by attack type, monster category or
 * resistance type live in jagged byte arrays, read and written through Get and Set helpers that
 * cast the enum to an index. AI fields and five random-buff id and level pairs are copied last.
 */
using System.Collections.Generic;

using RESINFO;
using UnityEngine;

//Crypto
[System.Serializable]
public class SingleStatusDataCrypto
{
    /// <summary>
    /// One slot per monster category, and CopyFrom replaces every index below MONSTER_CATEGORY_MAX,
    /// so the length must be at least that count.
    /// </summary>
    public byte[][] mSpecialAttack = new byte[9][];
    /// <summary>
    /// One slot per resistance type, refilled in CopyFrom for every index below
    /// ResistanceType.EMAX.
    /// </summary>
    public byte[][] mResistanceExts = new byte[5][];

    /// <summary>
    /// The wrapped value has no plain int backing field in this class, and callers only see it
    /// through the property.
    /// </summary>
    private IntSimpleCryptoWrapper _BuffType = new IntSimpleCryptoWrapper();
    public int BuffType
    {
        get
        {
            return _BuffType.Value;
        }
        set
        {
            _BuffType.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _BuffLevel = new IntSimpleCryptoWrapper();
    public int BuffLevel
    {
        get
        {
            return _BuffLevel.Value;
        }
        set
        {
            _BuffLevel.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _TimeOverTime = new IntSimpleCryptoWrapper();
    public int TimeOverTime
    {
        get
        {
            return _TimeOverTime.Value;
        }
        set
        {
            _TimeOverTime.Value = value;
        }
    }


    private IntSimpleCryptoWrapper _Damage = new IntSimpleCryptoWrapper();
    public int Damage
    {
        get
        {
            return _Damage.Value;
        }
        set
        {
            _Damage.Value = value;
        }
    }


    private IntSimpleCryptoWrapper _DamageCycleMS = new IntSimpleCryptoWrapper();
    public int DamageCycleMS
    {
        get
        {
            return _DamageCycleMS.Value;
        }
        set
        {
            _DamageCycleMS.Value = value;
        }
    }


    private IntSimpleCryptoWrapper _SpeedSlowDownPercent = new IntSimpleCryptoWrapper();
    public int SpeedSlowDownPercent
    {
        get
        {
            return _SpeedSlowDownPercent.Value;
        }
        set
        {
            _SpeedSlowDownPercent.Value = value;
        }
    }


    private IntSimpleCryptoWrapper _AmplifyFactor = new IntSimpleCryptoWrapper();
    public int AmplifyFactor
    {
        get
        {
            return _AmplifyFactor.Value;
        }
        set
        {
            _AmplifyFactor.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _MaxAddLevel = new IntSimpleCryptoWrapper();
    public int MaxAddLevel
    {
        get
        {
            return _MaxAddLevel.Value;
        }
        set
        {
            _MaxAddLevel.Value = value;
        }
    }


    private IntSimpleCryptoWrapper _AdditiveValue = new IntSimpleCryptoWrapper();
    public int AdditiveValue
    {
        get
        {
            return _AdditiveValue.Value;
        }
        set
        {
            _AdditiveValue.Value = value;
        }
    }

    /// <summary>
    /// Indexed by (int)EAttackExtType, and CopyFrom fills eight attack types plus eRandtion, so any
    /// index not listed there stays null.
    /// </summary>
    public byte[][] AttackPoints = new byte[9][];
    /// <summary>
    /// Indexed like AttackPoints, and CopyFrom fills it from the record's defence fields.
    /// </summary>
    public byte[][] DefendPoints = new byte[9][];

    public byte[] szPhysicalCrit;

    private IntSimpleCryptoWrapper _iPhysicalCrit = new IntSimpleCryptoWrapper();
    
    public byte[] szMagicCrit;
    private IntSimpleCryptoWrapper _iMagicCrit = new IntSimpleCryptoWrapper();

    public byte[] szStrength;

    public byte[] szAgility;

    public byte[] szIntellect;


    public byte[] szHP;

    /// <summary>
    /// Percent stats are kept as floats straight from the record, unlike the byte-array stats.
    /// </summary>
    public float fPhysicalPercent;

    public float fMagicPercent;

    public float fAttackPercent;

    public string PrefabName;

    /// <summary>
    /// A plain uint copied from dwBuffID, not wrapped like BuffLevel.
    /// </summary>
    public uint BuffID;

    public byte[] szHaste;
    public byte[] szFasterCastRate;


    public string boneName;


    public byte[] szProtect;
    public byte[] szCureAddition;

    public byte[][] mPenetrationExts = new byte[9][];

    /// <summary>
    /// Plain int copies of the effect values, held without a wrapper.
    /// </summary>
    public int EffectValue1;
    public int EffectValue2;
    public int EffectValue3;
    public int EffectValue4;

    public string szAnimation;
    public byte[] szBuffHit;

    public bool ShowLab;
    public string ShowContent;

    public uint FormatId;

    /// <summary>
    /// The Set and Get helpers use the enum's numeric value as the array index, so a value outside
    /// the array length throws IndexOutOfRangeException.
    /// </summary>
    public void SetAttackExtValue(EAttackExtType type, byte[] value)
    {
        AttackPoints[(int)type] = value;
    }

    public byte[] GetAttackExtValue(EAttackExtType type)
    {
        return AttackPoints[(int)type];
    }

    public byte[] GetPenetrationExtValue(EAttackExtType type)
    {
        return mPenetrationExts[(int)type];
    }

    public void SetPenetrationExtValue(EAttackExtType type, byte[] value)
    {
        mPenetrationExts[(int)type] = value;
    }

    public void SetSpecialAttackValue(MonsterCategory type, byte[] value)
    {
        mSpecialAttack[(int)type] = value;
    }

    public byte[] GetSpecialAttackValue(MonsterCategory type)
    {
        return mSpecialAttack[(int)type];
    }

    public void SetResistanceValue(ResistanceType type, byte[] value)
    {
        mResistanceExts[(int)type] = value;
    }
    public byte[] GetResistanceValue(ResistanceType type)
    {
        return mResistanceExts[(int)type];
    }

    //AI数据
    public int iRange = 0;
    public int iBreakCdn = 0;
    public int iBreakTrigger = 0;
    public int iBreakSkillID = 0;
    /// <summary>
    /// Five slots, one for each numbered random-buff field pair of the record.
    /// </summary>
    public int[] iRandBuffId = new int[5];
    public int[] iRandBuffLv = new int[5];

    /// <summary>
    /// Fills all data from one ResBuffData record. Strings are decoded from UTF-8 byte fields with
    /// StringUtility, and the byte-array stats and typed arrays are assigned as the record gives
    /// them.
    /// </summary>
    public void CopyFrom(ResBuffData statusData)
    {
        szBuffHit = statusData.szBuffHit;
        BuffID = statusData.dwBuffID;
        BuffLevel = statusData.iBuffLevel;
        TimeOverTime = statusData.iOverTime;
        MaxAddLevel = statusData.iMaxAddLevel;
        DamageCycleMS = statusData.iEffectInterval;
        // Damage, AdditiveValue, SpeedSlowDownPercent and AmplifyFactor map in order to
        // iEffectValue1 through iEffectValue4 of the record.
        Damage = statusData.iEffectValue1;
        AdditiveValue = statusData.iEffectValue2;
        SpeedSlowDownPercent = statusData.iEffectValue3;
        AmplifyFactor = statusData.iEffectValue4;
        PrefabName = StringUtility.UTF8BytesToString(statusData.szPrefabName);
        szAnimation = StringUtility.UTF8BytesToString(statusData.szAnimationName);
        BuffType = statusData.iBuffType;

        szHaste = statusData.szHaste;
        szFasterCastRate = statusData.szFasterCastRate;
        boneName = StringUtility.UTF8BytesToString(statusData.szBoneName);
        szStrength = statusData.szStrength;
        szAgility = statusData.szAgility;
        szIntellect = statusData.szIntellect;
        szHP = statusData.szHp;

        fPhysicalPercent = statusData.fPhysicalPercent;
        fMagicPercent = statusData.fMagicPercent;
        fAttackPercent = statusData.fAttackPercent;

        szPhysicalCrit = statusData.szPhysicalCrit;
        szMagicCrit = statusData.szMagicCrit;
        szProtect = statusData.szProtect;
        szCureAddition = statusData.szCureAddition;
        // Only exactly 1 turns ShowLab on, so 0, 2 or any other value reads as false.
        ShowLab = statusData.bIsShowLab == 1;
        ShowContent = StringUtility.UTF8BytesToString(statusData.szShowContent);
        FormatId = statusData.dwLabFormat;

        DefendPoints[(int)EAttackExtType.ePhysicalAttack] = statusData.szPhysicalDefence;
        DefendPoints[(int)EAttackExtType.eMagicalAttack] = statusData.szMagicDefence;

        DefendPoints[(int)EAttackExtType.eFlameAttack] = statusData.szFlameDefence;
        DefendPoints[(int)EAttackExtType.eIceAttack] = statusData.szIceDefence;
        DefendPoints[(int)EAttackExtType.eStormAttack] = statusData.szStormDefence;
        DefendPoints[(int)EAttackExtType.eFlashAttack] = statusData.szFlashDefence;
        DefendPoints[(int)EAttackExtType.ePureAttack] = statusData.szPureDefence;
        DefendPoints[(int)EAttackExtType.ePoisonAttack] = statusData.szPoisonDefence;
        // No record field is read for the eRandtion defence slot, so it is set from the bytes of
        // the text 0|0|0.
        DefendPoints[(int)EAttackExtType.eRandtion] = StringUtility.StringToUTF8Bytes("0|0|0");

        // The chaos attack value is stored under eRandtion, so
        // GetAttackExtValue(EAttackExtType.eRandtion) returns szChaosAttackPoint.
        AttackPoints[(int)EAttackExtType.eRandtion] = statusData.szChaosAttackPoint;

        AttackPoints[(int)EAttackExtType.ePhysicalAttack] = statusData.szPhysicalAttackPoint;
        AttackPoints[(int)EAttackExtType.eMagicalAttack] = statusData.szMagicAttackPoint;
        AttackPoints[(int)EAttackExtType.eFlameAttack] = statusData.szFlameAttackPoint;
        AttackPoints[(int)EAttackExtType.eIceAttack] = statusData.szIceAttackPoint;
        AttackPoints[(int)EAttackExtType.eStormAttack] = statusData.szStormAttackPoint;
        AttackPoints[(int)EAttackExtType.eFlashAttack] = statusData.szFlashAttackPoint;
        AttackPoints[(int)EAttackExtType.ePureAttack] = statusData.szPureAttackPoint;
        AttackPoints[(int)EAttackExtType.ePoisonAttack] = statusData.szPoisonAttackPoint;

        // Penetration goes through the setter while attack and defence write the arrays directly,
        // and both reach the same index. eRandtion penetration is not assigned here, so it keeps
        // whatever it held before, which is null on a new object.
        SetPenetrationExtValue(EAttackExtType.ePhysicalAttack, statusData.szPhysicalPenetration);
        SetPenetrationExtValue(EAttackExtType.eMagicalAttack, statusData.szMagicPenetration);
        SetPenetrationExtValue(EAttackExtType.eFlameAttack, statusData.szFlamePenetration);
        SetPenetrationExtValue(EAttackExtType.eIceAttack, statusData.szIcePenetration);
        SetPenetrationExtValue(EAttackExtType.eStormAttack, statusData.szStormPenetration);
        SetPenetrationExtValue(EAttackExtType.eFlashAttack, statusData.szFlashPenetration);
        SetPenetrationExtValue(EAttackExtType.ePureAttack, statusData.szPurePenetration);
        SetPenetrationExtValue(EAttackExtType.ePoisonAttack, statusData.szPoisonPenetration);
        
        // Every category slot first gets a fresh 64-byte zeroed array, so a category without a
        // setter call below still returns a non-null array, and the nine setters then replace
        // their own slots.
        for (int i = 0, imax = (int)MonsterCategory.MONSTER_CATEGORY_MAX; i < imax; ++i)//再初始化特殊伤害加成
        {

            mSpecialAttack[i] = new byte[64];

        }
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_HUMAN, statusData.szDamageToHuman);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ANGEL, statusData.szDamageToAngel);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_DEMON, statusData.szDamageToDemon);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ELF, statusData.szDamageToElf);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_DRAGON, statusData.szDamageToDragon);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_UNDEAD, statusData.szDamageToUndead);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_BIRD, statusData.szDamageToBird);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_GROUND, statusData.szDamageToGround);
        SetSpecialAttackValue(MonsterCategory.MONSTER_CATEGORY_ELEMENT, statusData.szDamageToElement);

        //初始化异常抵抗值百分比
        for (int i = 0, imax = (int)ResistanceType.EMAX; i < imax; ++i)
        {
            // Same default as the category slots: each resistance index gets a zeroed 64-byte
            // array before the five named resistances overwrite their own.
            mResistanceExts[i] = new byte[64];
        }

        SetResistanceValue(ResistanceType.EStun, statusData.szStunDefense);
        SetResistanceValue(ResistanceType.ESlow, statusData.szSlowDefense);
        SetResistanceValue(ResistanceType.ESilence, statusData.szSilenceDefense);
        SetResistanceValue(ResistanceType.EConfusionDefense, statusData.szConfusionDefense);
        SetResistanceValue(ResistanceType.EBanishDefense, statusData.szBanishDefense);

        // The same four effect values are also kept as plain ints, so EffectValue1 and Damage hold
        // the same number after CopyFrom.
        EffectValue1 = statusData.iEffectValue1;
        EffectValue2 = statusData.iEffectValue2;
        EffectValue3 = statusData.iEffectValue3;
        EffectValue4 = statusData.iEffectValue4;

        //AI相关数据
        iRange = statusData.iRange;
        iBreakCdn = statusData.iBreakCdn;
        iBreakSkillID = statusData.iBreakSkillID;
        iBreakTrigger = statusData.iBreakTrigger;
        // Pairs are written by index, so iRandBuffId[k] and iRandBuffLv[k] come from record field
        // number k+1. For example, index 2 takes iRandBuffId3 and iRandBuffLv3.
        iRandBuffId[0] = statusData.iRandBuffId1;
        iRandBuffLv[0] = statusData.iRandBuffLv1;
        iRandBuffId[1] = statusData.iRandBuffId2;
        iRandBuffLv[1] = statusData.iRandBuffLv2;
        iRandBuffId[2] = statusData.iRandBuffId3;
        iRandBuffLv[2] = statusData.iRandBuffLv3;
        iRandBuffId[3] = statusData.iRandBuffId4;
        iRandBuffLv[3] = statusData.iRandBuffLv4;
        iRandBuffId[4] = statusData.iRandBuffId5;
        iRandBuffLv[4] = statusData.iRandBuffLv5;
    }
}
