/*
 * Holds the tuning data for several tower skills in two parallel forms. There is a plain
 * serializable form of public ints, and a "Crypto" form that keeps each int inside an
 * IntSimpleCryptoWrapper behind an int property. Each skill has a per-level detail class and a
 * container derived from BaseTowerSkillData<T>; each container's constructor stamps its
 * ETowerSkillType. The crypto container's CopyFrom rebuilds its level list entry by entry from the
 * plain container. TowerSkillsData gathers one plain container per tower slot, and
 * TowerSkillsDataCrypto.CopyFrom converts the whole set, so the plain object must be fully
 * populated before that call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ETowerSkillType = PkgCS.ResETowerSkillType;

/// <summary>
/// [生命期狗之塔] 灵犬膨胀系统 技能1 节拍触发，可以提升灵犬伤害。
/// </summary>
[Serializable]
public class DetailBeatCountDataCrypto : DetailSkillDataCrypto
{
    /// <summary>
    /// Backing store for beatCount; both the getter and the setter go through the wrapper's Value,
    /// so this class keeps no plain int copy of the count.
    /// </summary>
    private IntSimpleCryptoWrapper _beatCount = new IntSimpleCryptoWrapper();
    public int beatCount
    {
        get
        {
            return _beatCount.Value;
        }
        set
        {
            _beatCount.Value = value;
        }
    }


    /// <summary>
    /// Hands the shared level fields to DetailSkillDataCrypto.CopyFrom first, then copies beatCount
    /// through its setter so the value lands in the wrapper.
    /// </summary>
    public void CopyFrom(DetailBeatCountData data)
    {
        base.CopyFrom(data);
        this.beatCount = data.beatCount;
    }
}

/// <summary>
/// Plain container whose level list holds DetailBeatCountData; the constructor fixes Type to
/// BeatCount.
/// </summary>
[Serializable]
public class BeatCount : BaseTowerSkillData<DetailBeatCountData>
{
    public BeatCount()
    {
        Type = ETowerSkillType.BeatCount;
    }
}

/// <summary>
/// Crypto twin of BeatCount; its level list holds DetailBeatCountDataCrypto built from the plain
/// entries.
/// </summary>
[Serializable]
public class BeatCountCrypto : BaseTowerSkillData<DetailBeatCountDataCrypto>
{
    public BeatCountCrypto()
    {
        Type = ETowerSkillType.BeatCount;
    }
    /// <summary>
    /// Overwrites Type with the source's value, so the result carries whatever Type the plain
    /// object has rather than the one set by this constructor. A null source throws
    /// NullReferenceException at data.Type.
    /// </summary>
    public void CopyFrom(BeatCount data)
    {
        Type = data.Type;
        // Clearing first makes repeated calls replace the list instead of appending a second set
        // of levels.
        this.detailSkillLevelData.Clear();
        // Entry i of the source becomes entry i of this list, so level order and count match; an
        // empty source leaves an empty list.
        for (int i=0; i < data.detailSkillLevelData.Count; i++)
        {
            DetailBeatCountDataCrypto newData = new DetailBeatCountDataCrypto();
            newData.CopyFrom(data.detailSkillLevelData[i]);
            this.detailSkillLevelData.Add(newData);
        }
    }
}
/// <summary>
/// [05战术旋风塔] 光速切割系统 技能1 普通炮弹打到怪物，会触发高速旋转的光刃圆相，造成额外30%的伤害。
/// </summary>
[Serializable]
public class DetailCircleRoundData : DetailSkillData
{
    /// <summary>
    /// Plain per-level chance value for the cyclone skill, copied unchanged into the crypto form.
    /// </summary>
    public int probability;
}

[Serializable]
public class DetailCircleRoundDataCrypto : DetailSkillDataCrypto
{
    /// <summary>
    /// Wrapper behind probability; reads and writes pass through its Value.
    /// </summary>
    private IntSimpleCryptoWrapper _probability = new IntSimpleCryptoWrapper();
    public int probability
    {
        get
        {
            return _probability.Value;
        }
        set
        {
            _probability.Value = value;
        }
    }

    /// <summary>
    /// Base part first, then probability; the two parts are independent, so their order does not
    /// change the result.
    /// </summary>
    public void CopyFrom(DetailCircleRoundData data)
    {
        base.CopyFrom(data);
        this.probability = data.probability;
    }
}

[Serializable]
public class CircleRound : BaseTowerSkillData<DetailCircleRoundData>
{
    public CircleRound()
    {
        Type = ETowerSkillType.CircleRound;
    }
}

[Serializable]
public class CircleRoundCrypto : BaseTowerSkillData<DetailCircleRoundDataCrypto>
{
    public CircleRoundCrypto()
    {
        Type = ETowerSkillType.CircleRound;
    }
    /// <summary>
    /// Same rebuild as the other crypto containers: Type taken from the source, list cleared, one
    /// new crypto entry per plain level in the same order.
    /// </summary>
    public void CopyFrom(CircleRound data)
    {
        Type = data.Type;        
        this.detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; i++)
        {
            DetailCircleRoundDataCrypto newData = new DetailCircleRoundDataCrypto();
            newData.CopyFrom(data.detailSkillLevelData[i]);
            this.detailSkillLevelData.Add(newData);
        }
    }
}
/// <summary>
/// [电猫的针塔] 荆棘散射系统 技能1 被普通炮弹击中的怪物有30%的概率引爆该怪物，散射40%伤害的荆棘弹针。每枚荆棘弹针又可再次引爆怪物，继续散射荆棘弹针。每次散射的弹针相互间都带有一定的随机角度偏移。
/// </summary>
[Serializable]
public class DetailSpikeScatteringData : DetailSkillData
{
    /// <summary>
    /// The four plain spike fields map one to one onto the wrapped properties of
    /// DetailSpikeScatteringDataCrypto.
    /// </summary>
    public int scatteringNum;
    public int lifeTime;
    public int damagePercent;
    public int bulletPrefabIndex;
}

[Serializable]
public class DetailSpikeScatteringDataCrypto : DetailSkillDataCrypto
{
    /// <summary>
    /// Each of the four spike values gets its own wrapper instance, created with the object, so no
    /// wrapper is shared between fields or objects.
    /// </summary>
    private IntSimpleCryptoWrapper _scatteringNum = new IntSimpleCryptoWrapper();
    public int scatteringNum
    {
        get
        {
            return _scatteringNum.Value;
        }
        set
        {
            _scatteringNum.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _lifeTime = new IntSimpleCryptoWrapper();
    public int lifeTime
    {
        get
        {
            return _lifeTime.Value;
        }
        set
        {
            _lifeTime.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _damagePercent = new IntSimpleCryptoWrapper();
    public int damagePercent
    {
        get
        {
            return _damagePercent.Value;
        }
        set
        {
            _damagePercent.Value = value;
        }
    }

    /// <summary>
    /// Stored like the other values as a wrapped int; the getter returns the integer the setter
    /// last received.
    /// </summary>
    private IntSimpleCryptoWrapper _bulletPrefabIndex = new IntSimpleCryptoWrapper();
    public int bulletPrefabIndex
    {
        get
        {
            return _bulletPrefabIndex.Value;
        }
        set
        {
            _bulletPrefabIndex.Value = value;
        }
    }

    /// <summary>
    /// Copies all four spike values after the base part; a field added to the plain class must also
    /// be added here or it stays at the wrapper's initial value.
    /// </summary>
    public void CopyFrom(DetailSpikeScatteringData data)
    {
        base.CopyFrom(data);
        this.scatteringNum = data.scatteringNum;
        this.lifeTime = data.lifeTime;
        this.damagePercent = data.damagePercent;
        this.bulletPrefabIndex = data.bulletPrefabIndex;
    }
}


[Serializable]
public class SpikeScattering : BaseTowerSkillData<DetailSpikeScatteringData>
{
    public SpikeScattering()
    {
        Type = ETowerSkillType.SpikeScattering;
    }
}

[Serializable]
public class SpikeScatteringCrypto : BaseTowerSkillData<DetailSpikeScatteringDataCrypto>
{
    public SpikeScatteringCrypto()
    {
        Type = ETowerSkillType.SpikeScattering;
    }
    public void CopyFrom(SpikeScattering data)
    {
        Type = data.Type;
        this.detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; i++)
        {
            // A fresh detail object per level, so the crypto list never shares entries with the
            // plain list.
            DetailSpikeScatteringDataCrypto newData = new DetailSpikeScatteringDataCrypto();
            newData.CopyFrom(data.detailSkillLevelData[i]);
            this.detailSkillLevelData.Add(newData);
        }
    }
}
/// <summary>
/// 冰冻技能
/// </summary>
[Serializable]
public class DetailIceFreezeData : DetailSkillData
{
    public int BuffID;
    public int statusDataIndex;
    /// <summary>
    /// The plain buff id here is a signed int, while the crypto twin exposes it as uint.
    /// </summary>
    public int statusProbability;                           //附加该效果的概率
}

[Serializable]
public class DetailIceFreezeDataCrypto : DetailSkillDataCrypto
{
    private IntSimpleCryptoWrapper _BuffID = new IntSimpleCryptoWrapper();
    /// <summary>
    /// Exposes the wrapped int as uint by casting in both directions. In an unchecked context the
    /// round trip keeps every uint: 3000000000 is stored as -1294967296 and reads back as
    /// 3000000000.
    /// </summary>
    public uint BuffID
    {
        get
        {
            return (uint) _BuffID.Value;
        }
        set
        {
            _BuffID.Value = (int)value;
        }
    }
    
    private IntSimpleCryptoWrapper _statusDataIndex = new IntSimpleCryptoWrapper();
    public int statusDataIndex
    {
        get
        {
            return _statusDataIndex.Value;
        }
        set
        {
            _statusDataIndex.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _statusProbability = new IntSimpleCryptoWrapper();
    public int statusProbability
    {
        get
        {
            return _statusProbability.Value;
        }
        set
        {
            _statusProbability.Value = value;
        }
    }

    /// <summary>
    /// Copies the status index and probability, then the buff id. A negative plain BuffID becomes a
    /// large uint in an unchecked context, for example -1 reads back as 4294967295.
    /// </summary>
    public void CopyFrom(DetailIceFreezeData data)
    {
        base.CopyFrom(data);
        this.statusDataIndex = data.statusDataIndex;
        this.statusProbability = data.statusProbability;
        this.BuffID = (uint)data.BuffID;
    }
}


[Serializable]
public class IceFreeze : BaseTowerSkillData<DetailIceFreezeData>
{
    public IceFreeze()
    {
        Type = ETowerSkillType.IceFreeze;
    }
}

[Serializable]
public class IceFreezeCrypto : BaseTowerSkillData<DetailIceFreezeDataCrypto>
{
    public IceFreezeCrypto()
    {
        Type = ETowerSkillType.IceFreeze;
    }
    /// <summary>
    /// Rebuilds the freeze levels; a null plain level entry would throw inside the detail CopyFrom
    /// when its fields are read.
    /// </summary>
    public void CopyFrom(IceFreeze data)
    {
        Type = data.Type;
        this.detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; i++)
        {
            DetailIceFreezeDataCrypto newData = new DetailIceFreezeDataCrypto();
            newData.CopyFrom(data.detailSkillLevelData[i]);
            this.detailSkillLevelData.Add(newData);
        }
    }
}
/// <summary>
/// 飞镖飞虫塔皮肤3技能，飞镖
/// </summary>
[Serializable]
public class DetailDartSplitData : DetailSkillData
{
    /// <summary>
    /// The five split settings are copied one to one into DetailDartSplitDataCrypto by its
    /// CopyFrom.
    /// </summary>
    public int splitNum;                                //分裂数
    public int splitAngle;                              //分裂角度
    public int splitProbabilityForMonster;              //击中怪物时分裂概率
    public int splitProbabilityForItem;                 //击中障碍时分裂概率
    public int maxSplitTimes;                           //最大分裂次数
}

[Serializable]
public class DetailDartSplitDataCrypto : DetailSkillDataCrypto
{
    /// <summary>
    /// Each split setting has its own wrapper; the property name matches the plain field so
    /// CopyFrom can assign them pairwise.
    /// </summary>
    private IntSimpleCryptoWrapper _splitNum = new IntSimpleCryptoWrapper();
    public int splitNum
    {
        get
        {
            return _splitNum.Value;
        }
        set
        {
            _splitNum.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _splitAngle = new IntSimpleCryptoWrapper();
    public int splitAngle
    {
        get
        {
            return _splitAngle.Value;
        }
        set
        {
            _splitAngle.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _splitProbabilityForMonster = new IntSimpleCryptoWrapper();
    public int splitProbabilityForMonster
    {
        get
        {
            return _splitProbabilityForMonster.Value;
        }
        set
        {
            _splitProbabilityForMonster.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _splitProbabilityForItem = new IntSimpleCryptoWrapper();
    public int splitProbabilityForItem
    {
        get
        {
            return _splitProbabilityForItem.Value;
        }
        set
        {
            _splitProbabilityForItem.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _maxSplitTimes = new IntSimpleCryptoWrapper();
    public int maxSplitTimes
    {
        get
        {
            return _maxSplitTimes.Value;
        }
        set
        {
            _maxSplitTimes.Value = value;
        }
    }

    /// <summary>
    /// Copies all five split settings after the base part; none of them are range-checked here, so
    /// zero or negative values pass through unchanged.
    /// </summary>
    public void CopyFrom(DetailDartSplitData data)
    {
        base.CopyFrom(data);
        this.splitNum = data.splitNum;
        this.splitAngle = data.splitAngle;
        this.splitProbabilityForMonster = data.splitProbabilityForMonster;
        this.splitProbabilityForItem = data.splitProbabilityForItem;
        this.maxSplitTimes = data.maxSplitTimes;
    }
}

[Serializable]
public class DartSplit : BaseTowerSkillData<DetailDartSplitData>
{
    public DartSplit()
    {
        Type = ETowerSkillType.DartSplit;
    }
}

[Serializable]
public class DartSplitCrypto : BaseTowerSkillData<DetailDartSplitDataCrypto>
{
    public DartSplitCrypto()
    {
        Type = ETowerSkillType.DartSplit;
    }
    /// <summary>
    /// Type, then a cleared and rebuilt level list, one DetailDartSplitDataCrypto per plain entry.
    /// </summary>
    public void CopyFrom(DartSplit data)
    {
        Type = data.Type;
        this.detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; i++)
        {
            DetailDartSplitDataCrypto newData = new DetailDartSplitDataCrypto();
            newData.CopyFrom(data.detailSkillLevelData[i]);
            this.detailSkillLevelData.Add(newData);
        }
    }
}
/// <summary>
/// 空耳电鼠塔2技能
/// </summary>
[Serializable]
public class DetailFlashParalysisData : DetailSkillData
{
    /// <summary>
    /// Only value this skill adds beyond the shared level fields.
    /// </summary>
    public int statusProbability;                           //附加该效果的概率
}

[Serializable]
public class DetailFlashParalysisDataCrypto : DetailSkillDataCrypto
{
    private IntSimpleCryptoWrapper _statusProbability = new IntSimpleCryptoWrapper();
    public int statusProbability
    {
        get
        {
            return _statusProbability.Value;
        }
        set
        {
            _statusProbability.Value = value;
        }
    }

    /// <summary>
    /// Base part, then the single probability value.
    /// </summary>
    public void CopyFrom(DetailFlashParalysisData data)
    {
        base.CopyFrom(data);
        this.statusProbability = data.statusProbability;
    }
}


[Serializable]
public class FlashParalysis : BaseTowerSkillData<DetailFlashParalysisData>
{
    public FlashParalysis()
    {
        Type = ETowerSkillType.FlashParalysis;
    }
}

[Serializable]
public class FlashParalysisCrypto : BaseTowerSkillData<DetailFlashParalysisDataCrypto>
{
    public FlashParalysisCrypto()
    {
        Type = ETowerSkillType.FlashParalysis;
    }
    /// <summary>
    /// Rebuilds the paralysis levels in source order after clearing any earlier ones.
    /// </summary>
    public void CopyFrom(FlashParalysis data)
    {
        Type = data.Type;
        this.detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; i++)
        {
            DetailFlashParalysisDataCrypto newData = new DetailFlashParalysisDataCrypto();
            newData.CopyFrom(data.detailSkillLevelData[i]);
            this.detailSkillLevelData.Add(newData);
        }
    }
}
/// <summary>
/// 瘟疫鼠王塔皮肤2
/// </summary>
[Serializable]
public class DetailPosionS1GasData : DetailSkillData
{
    /// <summary>
    /// 毒雾持续时间
    /// </summary>
    public int overTime;
    /// <summary>
    /// 毒雾半径
    /// </summary>
    public int radius;
    /// <summary>
    /// 毒雾伤害
    /// </summary>
    public int damage;
    /// <summary>
    /// 毒雾攻击间隔
    /// </summary>
    public int damageInterval;
    /// <summary>
    /// 毒雾添加的BUFF
    /// </summary>
    public int BuffID;
    /// <summary>
    /// 毒雾添加的状态
    /// </summary>
    public int statusIndex;
    /// <summary>
    /// 毒雾预制件
    /// </summary>
    public string prefeb;
}

/// <summary>
/// Mirrors DetailPosionS1GasData; six of its values are wrapped ints, and prefeb stays a plain
/// string.
/// </summary>
[Serializable]
public class DetailPosionS1GasDataCrypto : DetailSkillDataCrypto
{
    private IntSimpleCryptoWrapper _overTime = new IntSimpleCryptoWrapper();
    public int overTime
    {
        get
        {
            return _overTime.Value;
        }
        set
        {
            _overTime.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _radius = new IntSimpleCryptoWrapper();
    public int radius
    {
        get
        {
            return _radius.Value;
        }
        set
        {
            _radius.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _damage = new IntSimpleCryptoWrapper();
    public int damage
    {
        get
        {
            return _damage.Value;
        }
        set
        {
            _damage.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _damageInterval = new IntSimpleCryptoWrapper();
    public int damageInterval
    {
        get
        {
            return _damageInterval.Value;
        }
        set
        {
            _damageInterval.Value = value;
        }
    }

    /// <summary>
    /// Unlike most wrappers in this file, this one is built with an explicit 0 argument; the
    /// property casts between int and uint the same way the freeze buff id does.
    /// </summary>
    private IntSimpleCryptoWrapper _BuffID = new IntSimpleCryptoWrapper(0);
    public uint BuffID
    {
        get
        {
            return (uint) _BuffID.Value;
        }
        set
        {
            _BuffID.Value = (int)value;
        }
    }

    private IntSimpleCryptoWrapper _statusIndex = new IntSimpleCryptoWrapper();
    public int statusIndex
    {
        get
        {
            return _statusIndex.Value;
        }
        set
        {
            _statusIndex.Value = value;
        }
    }

    /// <summary>
    /// Not wrapped; CopyFrom assigns the same string reference, and since strings are immutable the
    /// two objects cannot change each other's text through it.
    /// </summary>
    public string prefeb;
    /// <summary>
    /// Copies the six wrapped values and the prefab name after the base part; BuffID is cast from
    /// the plain int to uint last.
    /// </summary>
    public void CopyFrom(DetailPosionS1GasData data)
    {
        base.CopyFrom(data);
        overTime = data.overTime;
        radius = data.radius;
        damage = data.damage;
        damageInterval = data.damageInterval;
        statusIndex = data.statusIndex;
        prefeb = data.prefeb;
        this.BuffID = (uint)data.BuffID;
    }
}


[Serializable]
public class PosionS1Gas : BaseTowerSkillData<DetailPosionS1GasData>
{
    public PosionS1Gas()
    {
        Type = ETowerSkillType.PoisonS1_Gas;
    }
}

[Serializable]
public class PosionS1GasCrypto : BaseTowerSkillData<DetailPosionS1GasDataCrypto>
{
    public PosionS1GasCrypto()
    {
        Type = ETowerSkillType.PoisonS1_Gas;
    }
    /// <summary>
    /// Level list rebuilt from the plain poison container; the constructor's PoisonS1_Gas type is
    /// then replaced by data.Type.
    /// </summary>
    public void CopyFrom(PosionS1Gas data)
    {
        Type = data.Type;
        this.detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; i++)
        {
            DetailPosionS1GasDataCrypto newData = new DetailPosionS1GasDataCrypto();
            newData.CopyFrom(data.detailSkillLevelData[i]);
            this.detailSkillLevelData.Add(newData);
        }
    }
}
/// <summary>
/// 报警铃铛塔2技能，报警
/// </summary>
[Serializable]
public class DetailAlarmIncCoinData : DetailSkillData
{
    /// <summary>
    /// Same three fields as the freeze skill, with the same int-to-uint cast for BuffID when
    /// copied.
    /// </summary>
    public int BuffID;
    public int statusDataIndex;
    public int statusProbability;                           //附加该效果的概率
}

[Serializable]
public class DetailAlarmIncCoinDataCrypto : DetailSkillDataCrypto
{
    private IntSimpleCryptoWrapper _BuffID = new IntSimpleCryptoWrapper();
    public uint BuffID
    {
        get
        {
            return (uint) _BuffID.Value;
        }
        set
        {
            _BuffID.Value = (int)value;
        }
    }

    private IntSimpleCryptoWrapper _statusDataIndex = new IntSimpleCryptoWrapper();
    public int statusDataIndex
    {
        get
        {
            return _statusDataIndex.Value;
        }
        set
        {
            _statusDataIndex.Value = value;
        }
    }

    private IntSimpleCryptoWrapper _statusProbability = new IntSimpleCryptoWrapper();
    public int statusProbability
    {
        get
        {
            return _statusProbability.Value;
        }
        set
        {
            _statusProbability.Value = value;
        }
    }

    /// <summary>
    /// Assigns BuffID first; each setter writes its own wrapper, so the order of these three lines
    /// does not affect the result.
    /// </summary>
    public void CopyFrom(DetailAlarmIncCoinData data)
    {
        base.CopyFrom(data);
        this.BuffID = (uint)data.BuffID;
        this.statusDataIndex = data.statusDataIndex;
        this.statusProbability = data.statusProbability;
    }
}


[Serializable]
public class AlarmIncCoin : BaseTowerSkillData<DetailAlarmIncCoinData>
{
    public AlarmIncCoin()
    {
        Type = ETowerSkillType.AlarmIncCoin;
    }
}

[Serializable]
public class AlarmIncCoinCrypto : BaseTowerSkillData<DetailAlarmIncCoinDataCrypto>
{
    public AlarmIncCoinCrypto()
    {
        Type = ETowerSkillType.AlarmIncCoin;
    }
    /// <summary>
    /// Rebuilds the alarm levels; an empty plain list gives an empty crypto list.
    /// </summary>
    public void CopyFrom(AlarmIncCoin data)
    {
        Type = data.Type;
        this.detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; i++)
        {
            DetailAlarmIncCoinDataCrypto newData = new DetailAlarmIncCoinDataCrypto();
            newData.CopyFrom(data.detailSkillLevelData[i]);
            this.detailSkillLevelData.Add(newData);
        }
    }
}
/// <summary>
/// 軰在根據地塔1技能
/// </summary>
[Serializable]
public class DetailBHBulletPlusData : DetailSkillData
{
    public int DontDestroyProbability;          // 怪物死亡时炮弹不会消失的概率
}

[Serializable]
public class DetailBHBulletPlusDataCrypto : DetailSkillDataCrypto
{
    /// <summary>
    /// Wrapper for the one value this skill adds; it is read and written only through
    /// DontDestroyProbability.
    /// </summary>
    private IntSimpleCryptoWrapper _DontDestroyProbability = new IntSimpleCryptoWrapper();
    public int DontDestroyProbability
    {
        get
        {
            return _DontDestroyProbability.Value;
        }
        set
        {
            _DontDestroyProbability.Value = value;
        }
    }

    /// <summary>
    /// Base part, then the probability copied through the setter.
    /// </summary>
    public void CopyFrom(DetailBHBulletPlusData data)
    {
        base.CopyFrom(data);
        this.DontDestroyProbability = data.DontDestroyProbability;
    }
}
//类:BHBulletPlus
[Serializable]
public class BHBulletPlus : BaseTowerSkillData<DetailBHBulletPlusData>
{
    public BHBulletPlus()
    {
        Type = ETowerSkillType.BHBulletPlus;
    }
}

[Serializable]
public class BHBulletPlusCrypto : BaseTowerSkillData<DetailBHBulletPlusDataCrypto>
{
    public BHBulletPlusCrypto()
    {
        Type = ETowerSkillType.BHBulletPlus;
    }
    /// <summary>
    /// Clears and refills the level list from the plain container, one new entry per level.
    /// </summary>
    public void CopyFrom(BHBulletPlus data)
    {
        Type = data.Type;
        this.detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; i++)
        {
            DetailBHBulletPlusDataCrypto newData = new DetailBHBulletPlusDataCrypto();
            newData.CopyFrom(data.detailSkillLevelData[i]);
            this.detailSkillLevelData.Add(newData);
        }
    }
}
/// <summary>
/// 火炮塔皮1技能
/// </summary>
[Serializable]
public class DetailCannonPushBackData : DetailSkillData
{
    public int PushbackProbability;             // 击退概率
}

[Serializable]
public class DetailCannonPushBackDataCrypto : DetailSkillDataCrypto
{
    /// <summary>
    /// Wrapper behind PushbackProbability, reached only through the property.
    /// </summary>
    private IntSimpleCryptoWrapper _PushbackProbability = new IntSimpleCryptoWrapper();
    public int PushbackProbability
    {
        get
        {
            return _PushbackProbability.Value;
        }
        set
        {
            _PushbackProbability.Value = value;
        }
    }

    public void CopyFrom(DetailCannonPushBackData data)
    {
        base.CopyFrom(data);
        this.PushbackProbability = data.PushbackProbability;
    }
}


[Serializable]
public class CannonPushBack : BaseTowerSkillData<DetailCannonPushBackData>
{
    public CannonPushBack()
    {
        Type = ETowerSkillType.CannonPushBack;
    }
}

[Serializable]
public class CannonPushBackCrypto : BaseTowerSkillData<DetailCannonPushBackDataCrypto>
{
    public CannonPushBackCrypto()
    {
        Type = ETowerSkillType.CannonPushBack;
    }
    /// <summary>
    /// Same rebuild pattern: source Type, cleared list, a new crypto entry per plain level in
    /// order.
    /// </summary>
    public void CopyFrom(CannonPushBack data)
    {
        Type = data.Type;
        this.detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; i++)
        {
            DetailCannonPushBackDataCrypto newData = new DetailCannonPushBackDataCrypto();
            newData.CopyFrom(data.detailSkillLevelData[i]);
            this.detailSkillLevelData.Add(newData);
        }
    }
}
/// <summary> 冰晶塔的技能数据  </summary>
[Serializable]
public class IceAreaByTowerLevelData
{
    public int rangeRadius;
    public int lifeTime;
    public int attackInterval;
    public int buffId;

    public string prefab;

    /// <summary>
    /// An empty public parameterless constructor, so the type can be created with new and no
    /// arguments.
    /// </summary>
    public IceAreaByTowerLevelData()
    {

    }
}

[Serializable]
public class DetailIceAreaData : DetailSkillData
{
    /// <summary>
    /// Unlike the other skills, each level carries a list of area settings rather than flat fields;
    /// DetailIceAreaDataCrypto converts it element by element.
    /// </summary>
    public List<IceAreaByTowerLevelData> dataList;
}

[Serializable]
public class IceAreaData : BaseTowerSkillData<DetailIceAreaData>
{
    public IceAreaData()
    {
        // The constructor sets ETowerSkillType.IceArea, as IceAreaDataCrypto does;
        // its CopyFrom then overwrites Type with this value, so the crypto copy ends up carrying
        // the plain object's type.
        Type = ETowerSkillType.IceArea;
    }
}

/// <summary>
/// Crypto form of one area entry. The underscore wrapper fields are public as well as the
/// properties, so code can reach a wrapper directly, and both paths act on the same wrapper.
/// </summary>
[Serializable]
public class IceAreaByTowerLevelDataCrypto
{
    public IntSimpleCryptoWrapper _rangeRadius = new IntSimpleCryptoWrapper();
    public int rangeRadius
    {
        get { return _rangeRadius.Value; }
        set { _rangeRadius.Value = value; }
    }
    public IntSimpleCryptoWrapper _lifeTime = new IntSimpleCryptoWrapper();
    public int lifeTime
    {
        get { return _lifeTime.Value; }
        set { _lifeTime.Value = value; }
    }
    public IntSimpleCryptoWrapper _attackInterval = new IntSimpleCryptoWrapper();
    public int attackInterval
    {
        get { return _attackInterval.Value; }
        set { _attackInterval.Value = value; }
    }
    public IntSimpleCryptoWrapper _buffId = new IntSimpleCryptoWrapper();
    public int buffId
    {
        get { return _buffId.Value; }
        set { _buffId.Value = value; }
    }

    /// <summary>
    /// Plain string, copied by reference like the poison prefab name.
    /// </summary>
    public string prefab;
 
    /// <summary>
    /// Has no base class to delegate to, so it copies all five values itself; a null argument
    /// throws NullReferenceException at data.rangeRadius.
    /// </summary>
    public void CopyFrom(IceAreaByTowerLevelData data)
    {
        this.rangeRadius = data.rangeRadius;
        this.lifeTime = data.lifeTime;
        this.attackInterval = data.attackInterval;
        this.buffId = data.buffId;
        this.prefab = data.prefab;
    }
}
/// <summary>
/// Per-level crypto data for the ice area skill; dataList stays null until CopyFrom runs.
/// </summary>
[Serializable]
public class DetailIceAreaDataCrypto : DetailSkillDataCrypto
{
    public List<IceAreaByTowerLevelDataCrypto> dataList;

    /// <summary>
    /// After the base part, always allocates a new list, so any earlier dataList is dropped rather
    /// than appended to. A null data.dataList throws at its Count.
    /// </summary>
    public void CopyFrom(DetailIceAreaData data)
    {
        base.CopyFrom(data);
        dataList = new List<IceAreaByTowerLevelDataCrypto>();
        // Keeps entry order: area i of the plain level becomes area i here.
        for (int i = 0; i < data.dataList.Count; i++)
        {
            IceAreaByTowerLevelDataCrypto newData = new IceAreaByTowerLevelDataCrypto();
            newData.CopyFrom(data.dataList[i]);
            dataList.Add(newData);
        }
    }
}

[Serializable]
public class IceAreaDataCrypto : BaseTowerSkillData<DetailIceAreaDataCrypto>
{
    public IceAreaDataCrypto()
    {
        Type = ETowerSkillType.IceArea;
    }
    /// <summary>
    /// Two-level rebuild: each plain level becomes a DetailIceAreaDataCrypto, which in turn
    /// converts its own area list.
    /// </summary>
    public void CopyFrom(IceAreaData data)
    {
        Type = data.Type;
        this.detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; i++)
        {
            DetailIceAreaDataCrypto newData = new DetailIceAreaDataCrypto();
            newData.CopyFrom(data.detailSkillLevelData[i]);
            this.detailSkillLevelData.Add(newData);
        }
    }
}


/// <summary>
/// One plain skill container per tower slot; the field names pair with those in
/// TowerSkillsDataCrypto, which CopyFrom relies on.
/// </summary>
[Serializable]
public class TowerSkillsData
{
    /// <summary>
    /// Slot types shown without their code here are used as they stand; only the skills defined in
    /// this file have visible copy logic.
    /// </summary>
    public CritDamageData _TowerBase_S1;
    public MultiSlowDownData _TowerJelly_S1;
    public PathDamageData _TowerMissile_S1;
    //默认技能，不用显示
    public ChangeMaxBulletData _TowerGrave_S1;
    public MoonGlaiveData _TowerHammer_S1;
    public HammerStunt _TowerHammer_S2;
    public HeatTowerBurn _TowerHeat_S1;
    public BeatCount _TowerLaser_S1;
    public CircleRound _TowerCyclone_S1;
    public SpikeScattering _TowerSpike_S1;
    public IceFreeze _TowerIce_S1;
    public DartSplit _TowerDart_S1;
    public FlashParalysis _TowerFlash_S1;
    public PosionS1Gas _TowerPoison_S1;
    public AlarmIncCoin _TowerAlarm_S1;
    public BHBulletPlus _TowerBlackHole_S1;
    public CannonPushBack _TowerCannon_S1;
    public IceAreaData _TowerArrow_S1;   //冰霜塔

}

/// <summary>
/// Crypto counterpart of TowerSkillsData with the same slot names; each slot is null until CopyFrom
/// fills it.
/// </summary>
[System.Serializable]
public class TowerSkillsDataCrypto
{
    public CritDamageDataCrypto _TowerBase_S1;
    public MultiSlowDownDataCrypto _TowerJelly_S1;
    public PathDamageDataCrypto _TowerMissile_S1;
    public ChangeMaxBulletDataCrypto _TowerGrave_S1;
    public MoonGlaiveDataCrypto _TowerHammer_S1;
    public HammerStuntCrypto _TowerHammer_S2;
    public HeatTowerBurnCrypto _TowerHeat_S1;
    public BeatCountCrypto _TowerLaser_S1;
    public CircleRoundCrypto _TowerCyclone_S1;
    public SpikeScatteringCrypto _TowerSpike_S1;
    public IceFreezeCrypto _TowerIce_S1;
    public DartSplitCrypto _TowerDart_S1;
    public FlashParalysisCrypto _TowerFlash_S1;
    public PosionS1GasCrypto _TowerPoison_S1;
    public AlarmIncCoinCrypto _TowerAlarm_S1;
    public BHBulletPlusCrypto _TowerBlackHole_S1;
    public CannonPushBackCrypto _TowerCannon_S1;
    public IceAreaDataCrypto _TowerArrow_S1;

    /// <summary>
    /// Replaces every slot with a newly built crypto container, so earlier crypto objects are
    /// discarded rather than updated. It calls TCryptoSeed.Update before each conversion except the
    /// grave one. For the skill containers defined in this file, a null plain slot throws
    /// NullReferenceException at data.Type.
    /// </summary>
    public void CopyFrom(TowerSkillsData data)
    {
        // Runs before the first slot is converted, so the base slot already follows a seed update.
        TCryptoSeed.Update();
        _TowerBase_S1 = new CritDamageDataCrypto();
        _TowerBase_S1.CopyFrom(data._TowerBase_S1);
        TCryptoSeed.Update();
        _TowerJelly_S1 = new MultiSlowDownDataCrypto();
        _TowerJelly_S1.CopyFrom(data._TowerJelly_S1);
        TCryptoSeed.Update();
        _TowerMissile_S1 = new PathDamageDataCrypto();
        _TowerMissile_S1.CopyFrom(data._TowerMissile_S1);
        // No TCryptoSeed.Update call separates this copy from the missile copy above, so both run
        // after the same update.
        _TowerGrave_S1 = new ChangeMaxBulletDataCrypto();
        _TowerGrave_S1.CopyFrom(data._TowerGrave_S1);
        TCryptoSeed.Update();
        _TowerHammer_S1 = new MoonGlaiveDataCrypto();
        _TowerHammer_S1.CopyFrom(data._TowerHammer_S1);
        TCryptoSeed.Update();
        _TowerHammer_S2 = new HammerStuntCrypto();
        _TowerHammer_S2.CopyFrom(data._TowerHammer_S2);
        TCryptoSeed.Update();
        _TowerHeat_S1 = new HeatTowerBurnCrypto();
        _TowerHeat_S1.CopyFrom(data._TowerHeat_S1);
        TCryptoSeed.Update();
        _TowerLaser_S1 = new BeatCountCrypto();
        _TowerLaser_S1.CopyFrom(data._TowerLaser_S1);
        TCryptoSeed.Update();
        _TowerCyclone_S1 = new CircleRoundCrypto();
        _TowerCyclone_S1.CopyFrom(data._TowerCyclone_S1);
        TCryptoSeed.Update();
        _TowerSpike_S1 = new SpikeScatteringCrypto();
        _TowerSpike_S1.CopyFrom(data._TowerSpike_S1);
        TCryptoSeed.Update();
        _TowerIce_S1 = new IceFreezeCrypto();
        _TowerIce_S1.CopyFrom(data._TowerIce_S1);
        TCryptoSeed.Update();
        _TowerDart_S1 = new DartSplitCrypto();
        _TowerDart_S1.CopyFrom(data._TowerDart_S1);
        TCryptoSeed.Update();
        _TowerFlash_S1 = new FlashParalysisCrypto();
        _TowerFlash_S1.CopyFrom(data._TowerFlash_S1);
        TCryptoSeed.Update();
        _TowerPoison_S1 = new PosionS1GasCrypto();
        _TowerPoison_S1.CopyFrom(data._TowerPoison_S1);
        TCryptoSeed.Update();
        _TowerAlarm_S1 = new AlarmIncCoinCrypto();
        _TowerAlarm_S1.CopyFrom(data._TowerAlarm_S1);
        TCryptoSeed.Update();
        _TowerBlackHole_S1 = new BHBulletPlusCrypto();
        _TowerBlackHole_S1.CopyFrom(data._TowerBlackHole_S1);
        TCryptoSeed.Update();
        _TowerCannon_S1 = new CannonPushBackCrypto();
        _TowerCannon_S1.CopyFrom(data._TowerCannon_S1);
        TCryptoSeed.Update();
        // The arrow slot holds the ice area skill; its conversion also rebuilds each level's
        // nested area list.
        _TowerArrow_S1 = new IceAreaDataCrypto();
        _TowerArrow_S1.CopyFrom(data._TowerArrow_S1);
    }
}
