/*
 * Defines per-level data for tower skills in two parallel forms. Plain serializable classes hold
 * their values as public fields, and Crypto counterparts hold the same values behind wrapper
 * objects. BaseTowerSkillData<T> pairs an ETowerSkillType with a list of per-level detail records,
 * and each concrete container sets its type in the constructor. Every Crypto container's CopyFrom
 * takes the type from its plain source, clears its own list and rebuilds it. It adds one Crypto
 * detail per plain detail in the same order, so the level at position n matches in both forms.
 * Each Crypto detail copies the shared IsValid flag through the base CopyFrom before its own
 * fields.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ETowerSkillType = PkgCS.ResETowerSkillType;

/// <summary>
/// The level list starts empty. In the Crypto containers it is filled only by CopyFrom, which
/// appends in source order.
/// </summary>
[System.Serializable]
public class BaseTowerSkillData<T>
{
    /// <summary>
    /// Protected backing field for Type. The property passes values through with no checks, so any
    /// code holding the object can change the type after construction.
    /// </summary>
    protected ETowerSkillType m_eType;
    public ETowerSkillType Type
    {
        get
        {
            return m_eType;
        }
        set
        {
            m_eType = value;
        }
    }
    public List<T> detailSkillLevelData = new List<T>();
}

/// <summary>
/// Root of the plain detail records. IsValid defaults to true, so a record counts as valid unless
/// it is set otherwise.
/// </summary>
[System.Serializable]
public abstract class DetailSkillData
{
    public bool IsValid = true;
}

/// <summary>
/// Root of the Crypto detail records. The wrapper starts at true to match the plain default, so a
/// new Crypto detail is valid even before any copy.
/// </summary>
[System.Serializable]
public abstract class DetailSkillDataCrypto
{
    private BoolCryptoWrapper _IsValid = new BoolCryptoWrapper(true);

    public bool IsValid
    {
        get { return _IsValid.Value; }
        set { _IsValid.Value = value; }
    }

    /// <summary>
    /// Takes the plain base type, so it accepts any plain detail. Each derived CopyFrom overload
    /// calls it first and then copies its own fields.
    /// </summary>
    public void CopyFrom(DetailSkillData data)
    {
        IsValid = data.IsValid;
    }
}

#region spec tower skill

// Critical Damage
[System.Serializable]
public class DetailCritDamageData : DetailSkillData
{
    public int critProbability;
    public int critRatio;
}

[System.Serializable]
public class DetailCritDamageDataCrypto : DetailSkillDataCrypto
{
    private IntSimpleCryptoWrapper _critProbability = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _critRatio = new IntSimpleCryptoWrapper();

    public int critProbability
    {
        get { return _critProbability.Value; }
        set { _critProbability.Value = value; }
    }

    public int critRatio
    {
        get { return _critRatio.Value; }
        set { _critRatio.Value = value; }
    }

    /// <summary>
    /// Both values are copied one to one, with no scaling or range check.
    /// </summary>
    public void CopyFrom(DetailCritDamageData data)
    {
        base.CopyFrom(data);
        critProbability = data.critProbability;
        critRatio = data.critRatio;
    }
}

[System.Serializable]
public class CritDamageData : BaseTowerSkillData<DetailCritDamageData>
{
    public CritDamageData()
    {
        // The enum member is spelled CirtDamage; both the plain and the Crypto container use it as
        // it stands.
        Type = ETowerSkillType.CirtDamage;
    }
}

[System.Serializable]
public class CritDamageDataCrypto : BaseTowerSkillData<DetailCritDamageDataCrypto>
{
    public CritDamageDataCrypto()
    {
        Type = ETowerSkillType.CirtDamage;
    }

    /// <summary>
    /// The source's Type overrides the constructor's value, and Clear makes a repeated call replace
    /// the levels instead of appending to them.
    /// </summary>
    public void CopyFrom(CritDamageData data)
    {
        Type = data.Type;
        detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; ++i)
        {
            DetailCritDamageDataCrypto detailCritDamageDataCrypto = new DetailCritDamageDataCrypto();
            detailCritDamageDataCrypto.CopyFrom(data.detailSkillLevelData[i]);
            detailSkillLevelData.Add(detailCritDamageDataCrypto);
        }
    }
}

// MultiSlowDown
[System.Serializable]
public class DetailMultiSlowDownData : DetailSkillData
{
    /// <summary>
    /// Each level carries one statusMaxAddLevel value in addition to the validity flag.
    /// </summary>
    public int statusMaxAddLevel;
}

[System.Serializable]
public class DetailMultiSlowDownDataCrypto : DetailSkillDataCrypto
{
    private IntSimpleCryptoWrapper _statusMaxAddLevel = new IntSimpleCryptoWrapper();

    public int statusMaxAddLevel
    {
        get { return _statusMaxAddLevel.Value; }
        set { _statusMaxAddLevel.Value = value; }
    }

    public void CopyFrom(DetailMultiSlowDownData data)
    {
        base.CopyFrom(data);
        statusMaxAddLevel = data.statusMaxAddLevel;
    }
}

[System.Serializable]
public class MultiSlowDownData : BaseTowerSkillData<DetailMultiSlowDownData>
{
    public MultiSlowDownData()
    {
        Type = ETowerSkillType.MultiSlowDown;
    }
}

[System.Serializable]
public class MultiSlowDownDataCrypto : BaseTowerSkillData<DetailMultiSlowDownDataCrypto>
{
    public MultiSlowDownDataCrypto()
    {
        Type = ETowerSkillType.MultiSlowDown;
    }

    /// <summary>
    /// Same rebuild as the other containers: copy the type, clear, then add one wrapped detail per
    /// plain level in order.
    /// </summary>
    public void CopyFrom(MultiSlowDownData data)
    {
        Type = data.Type;
        detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; ++i)
        {
            var detailSkillDataCrypto = new DetailMultiSlowDownDataCrypto();
            detailSkillDataCrypto.CopyFrom(data.detailSkillLevelData[i]);
            detailSkillLevelData.Add(detailSkillDataCrypto);
        }
    }
}

// PathDamage
[System.Serializable]
public class DetailPathDamageData : DetailSkillData
{
    /// <summary>
    /// Each level carries a single pathDamageRatio value.
    /// </summary>
    public int pathDamageRatio;
}

[System.Serializable]
public class DetailPathDamageDataCrypto : DetailSkillDataCrypto
{
    private IntSimpleCryptoWrapper _pathDamageRatio = new IntSimpleCryptoWrapper();

    public int pathDamageRatio
    {
        get { return _pathDamageRatio.Value; }
        set { _pathDamageRatio.Value = value; }
    }

    public void CopyFrom(DetailPathDamageData data)
    {
        base.CopyFrom(data);
        pathDamageRatio = data.pathDamageRatio;
    }
}

[System.Serializable]
public class PathDamageData : BaseTowerSkillData<DetailPathDamageData>
{
    public PathDamageData()
    {
        Type = ETowerSkillType.PathDamage;
    }
}

[System.Serializable]
public class PathDamageDataCrypto : BaseTowerSkillData<DetailPathDamageDataCrypto>
{
    public PathDamageDataCrypto()
    {
        Type = ETowerSkillType.PathDamage;
    }

    /// <summary>
    /// Copies the type from the source and replaces every level with a wrapped copy in the same
    /// order.
    /// </summary>
    public void CopyFrom(PathDamageData data)
    {
        Type = data.Type;
        detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; ++i)
        {
            DetailPathDamageDataCrypto detailData = new DetailPathDamageDataCrypto();
            detailData.CopyFrom(data.detailSkillLevelData[i]);
            detailSkillLevelData.Add(detailData);
        }
    }
}

// ChangeMaxBullet
[System.Serializable]
public class DetailChangeMaxBulletData : DetailSkillData
{
    /// <summary>
    /// Each level carries a single maxBullet value.
    /// </summary>
    public int maxBullet;
}

[System.Serializable]
public class DetailChangeMaxBulletDataCrypto : DetailSkillDataCrypto
{
    private IntSimpleCryptoWrapper _maxBullet = new IntSimpleCryptoWrapper();

    public int maxBullet
    {
        get { return _maxBullet.Value; }
        set { _maxBullet.Value = value; }
    }

    public void CopyFrom(DetailChangeMaxBulletData data)
    {
        base.CopyFrom(data);
        maxBullet = data.maxBullet;
    }
}


[System.Serializable]
public class ChangeMaxBulletData : BaseTowerSkillData<DetailChangeMaxBulletData>
{
    public ChangeMaxBulletData()
    {
        Type = ETowerSkillType.ChangeMaxBullet;
    }
}

[System.Serializable]
public class ChangeMaxBulletDataCrypto : BaseTowerSkillData<DetailChangeMaxBulletDataCrypto>
{
    public ChangeMaxBulletDataCrypto()
    {
        Type = ETowerSkillType.ChangeMaxBullet;
    }

    /// <summary>
    /// Copies the type from the source and replaces every level with a wrapped copy in the same
    /// order.
    /// </summary>
    public void CopyFrom(ChangeMaxBulletData data)
    {
        Type = data.Type;
        detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; ++i)
        {
            DetailChangeMaxBulletDataCrypto detailData = new DetailChangeMaxBulletDataCrypto();
            detailData.CopyFrom(data.detailSkillLevelData[i]);
            detailSkillLevelData.Add(detailData);
        }
    }
}

//MoonGlaiveData
[System.Serializable]
public class DetailMoonGlaiveData : DetailSkillData
{
    public int ThrowTimes;
}

[System.Serializable]
public class DetailMoonGlaiveDataCrypto : DetailSkillDataCrypto
{
    private IntSimpleCryptoWrapper _ThrowTimes = new IntSimpleCryptoWrapper();

    public int ThrowTimes
    {
        get { return _ThrowTimes.Value; }
        set { _ThrowTimes.Value = value; }
    }

    public void CopyFrom(DetailMoonGlaiveData data)
    {
        base.CopyFrom(data);
        ThrowTimes = data.ThrowTimes;
    }
}

[System.Serializable]
public class MoonGlaiveData : BaseTowerSkillData<DetailMoonGlaiveData>
{
    public MoonGlaiveData()
    {
        // Both MoonGlaive containers use the HammerMoonGlaive enum member.
        Type = ETowerSkillType.HammerMoonGlaive;
    }
}

[System.Serializable]
public class MoonGlaiveDataCrypto : BaseTowerSkillData<DetailMoonGlaiveDataCrypto>
{
    public MoonGlaiveDataCrypto()
    {
        Type = ETowerSkillType.HammerMoonGlaive;
    }

    /// <summary>
    /// Same pattern: copy the type, clear, then wrap each ThrowTimes level in order.
    /// </summary>
    public void CopyFrom(MoonGlaiveData data)
    {
        Type = data.Type;
        detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; ++i)
        {
            var detailData = new DetailMoonGlaiveDataCrypto();
            detailData.CopyFrom(data.detailSkillLevelData[i]);
            detailSkillLevelData.Add(detailData);
        }
    }
}

// HeatTowerBurn
[System.Serializable]
public class DetailHeatTowerBurnData : DetailSkillData
{
    /// <summary>
    /// Each level carries two values, overtimeAdd and damageAdd, copied as they are.
    /// </summary>
    public int overtimeAdd;
    public int damageAdd;
}

[System.Serializable]
public class DetailHeatTowerBurnDataCrypto : DetailSkillDataCrypto
{
    private IntSimpleCryptoWrapper _overtimeAdd = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _damageAdd = new IntSimpleCryptoWrapper();

    public int overtimeAdd
    {
        get { return _overtimeAdd.Value; }
        set { _overtimeAdd.Value = value; }
    }

    public int damageAdd
    {
        get { return _damageAdd.Value; }
        set { _damageAdd.Value = value; }
    }

    public void CopyFrom(DetailHeatTowerBurnData data)
    {
        base.CopyFrom(data);
        overtimeAdd = data.overtimeAdd;
        damageAdd = data.damageAdd;
    }
}

[System.Serializable]
public class HeatTowerBurn : BaseTowerSkillData<DetailHeatTowerBurnData>
{
    /// <summary>
    /// The HeatTowerBurn containers drop the Data suffix the other containers use, but they follow
    /// the same construction and copy pattern.
    /// </summary>
    public HeatTowerBurn()
    {
        Type = ETowerSkillType.HeatTowerBurn;
    }
}

[System.Serializable]
public class HeatTowerBurnCrypto : BaseTowerSkillData<DetailHeatTowerBurnDataCrypto>
{
    public HeatTowerBurnCrypto()
    {
        Type = ETowerSkillType.HeatTowerBurn;
    }

    /// <summary>
    /// Copies the type from the source and replaces every level with a wrapped copy in the same
    /// order.
    /// </summary>
    public void CopyFrom(HeatTowerBurn data)
    {
        Type = data.Type;
        detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; ++i)
        {
            DetailHeatTowerBurnDataCrypto detailData = new DetailHeatTowerBurnDataCrypto();
            detailData.CopyFrom(data.detailSkillLevelData[i]);
            detailSkillLevelData.Add(detailData);
        }
    }
}

// HammerStunt
[System.Serializable]
public class DetailHammerStuntData : DetailSkillData
{
    /// <summary>
    /// The plain record holds BuffID as int, while its Crypto counterpart exposes it as uint.
    /// </summary>
    public int BuffID;
    public int statusDataIndex;
    public int stuntProbability;
}

[System.Serializable]
public class DetailHammerStuntDataCrypto : DetailSkillDataCrypto
{
    private IntSimpleCryptoWrapper _BuffID = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _statusDataIndex = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _stuntProbability = new IntSimpleCryptoWrapper();

    /// <summary>
    /// Cast to int for storage and back to uint when read, matching the BuffID properties in the
    /// skill tables.
    /// </summary>
    public uint BuffID
    {
        get { return (uint)_BuffID.Value; }
        set { _BuffID.Value = (int)value; }
    }

    public int statusDataIndex
    {
        get { return _statusDataIndex.Value; }
        set { _statusDataIndex.Value = value; }
    }

    public int stuntProbability
    {
        get { return _stuntProbability.Value; }
        set { _stuntProbability.Value = value; }
    }

    public void CopyFrom(DetailHammerStuntData data)
    {
        base.CopyFrom(data);
        // The plain int id is cast to uint here, and the setter casts it back to int for storage.
        BuffID = (uint)data.BuffID;
        statusDataIndex = data.statusDataIndex;
        stuntProbability = data.stuntProbability;   
    }
}

[System.Serializable]
public class HammerStunt : BaseTowerSkillData<DetailHammerStuntData>
{
    public HammerStunt()
    {
        Type = ETowerSkillType.HammerStunt;
    }
}

[System.Serializable]
public class HammerStuntCrypto : BaseTowerSkillData<DetailHammerStuntDataCrypto>
{
    public HammerStuntCrypto()
    {
        Type = ETowerSkillType.HammerStunt;
    }

    /// <summary>
    /// Copies the type from the source and replaces every level with a wrapped copy in the same
    /// order.
    /// </summary>
    public void CopyFrom(HammerStunt data)
    {
        Type = data.Type;
        detailSkillLevelData.Clear();
        for (int i = 0; i < data.detailSkillLevelData.Count; ++i)
        {
            DetailHammerStuntDataCrypto detailData = new DetailHammerStuntDataCrypto();
            detailData.CopyFrom(data.detailSkillLevelData[i]);
            detailSkillLevelData.Add(detailData);
        }
    }
}

// BeatRain
[System.Serializable]
public class DetailBeatCountData : DetailSkillData
{
    /// <summary>
    /// Beyond the shared validity flag, each level of this record holds only beatCount.
    /// </summary>
    public int beatCount;
}

#endregion
