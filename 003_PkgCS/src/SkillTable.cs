/*
 * Builds the active-skill table. ResActiveSkillData rows are grouped by skill id into
 * LevelSkillDataCrypto entries, each holding one SkillDataCrypto per level. SkillTableCrypto then
 * answers lookups either by table position or by skill id, each with a 1-based level.
 * SkillDataCrypto keeps its numeric fields behind wrappers and exposes bullet settings by
 * forwarding to a ResBulletDataCrypto. It keeps the prefab and cast-animation names as plain
 * strings decoded from UTF-8 bytes. TCryptoSeed.Update is called before a table rebuild, before
 * each group and for each row examined.
 */
using UnityEngine;
using System.Collections.Generic;
using RESINFO;


//技能数据Crypto类
[System.Serializable]
public class SkillDataCrypto
{
    /// <summary>
    /// readonly fixes only the reference. The bullet, shoot and firePos properties below write into
    /// this object's fields, and CopyFrom overwrites all of them from stBullet.
    /// </summary>
    public readonly ResBulletDataCrypto bullet = new ResBulletDataCrypto();
    private IntSimpleCryptoWrapper _nextSkillID = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _nextSkillDelay = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _entityType = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _coolDownMS = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _delayInMs = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _overTimeMs = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _radius = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _damage = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _damagePercent = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _damageInterval = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _BuffID = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _statusIndex = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _magicCost = new IntSimpleCryptoWrapper();
    private BoolCryptoWrapper _attachToCaster = new BoolCryptoWrapper();
    private IntSimpleCryptoWrapper _castAnimationTimeMs = new IntSimpleCryptoWrapper();

    /// <summary>
    /// Four slots, all created by the constructor, so ExtraParam accepts indexes 0 to 3 only.
    /// </summary>
    private readonly IntSimpleCryptoWrapper[] _extraParams = new IntSimpleCryptoWrapper[4];

    public SkillDataCrypto()
    {
        for (int i = 0; i < 4; i++)
        {
            _extraParams[i] = new IntSimpleCryptoWrapper();
        }
    }

    public int nextSkillID
    {
        get { return _nextSkillID.Value; }
        set { _nextSkillID.Value = value; }
    }

    public int nextSkillDelay
    {
        get { return _nextSkillDelay.Value; }
        set { _nextSkillDelay.Value = value; }
    }

    /// <summary>
    /// Holds the row's dwSkillType under the name entityType. It is cast to int for storage and
    /// back to uint when read.
    /// </summary>
    public uint entityType
    {
        get { return (uint)_entityType.Value; }
        set { _entityType.Value = (int)value; }
    }

    public int coolDownMS
    {
        get { return _coolDownMS.Value; }
        set { _coolDownMS.Value = value; }
    }

    public int delayInMs
    {
        get { return _delayInMs.Value; }
        set { _delayInMs.Value = value; }
    }

    public int overTimeMs
    {
        get { return _overTimeMs.Value; }
        set { _overTimeMs.Value = value; }
    }

    public int radius
    {
        get { return _radius.Value; }
        set { _radius.Value = value; }
    }

    public int damage
    {
        get { return _damage.Value; }
        set { _damage.Value = value; }
    }

    public int damagePercent
    {
        get { return _damagePercent.Value; }
        set { _damagePercent.Value = value; }
    }

    public int damageInterval
    {
        get { return _damageInterval.Value; }
        set { _damageInterval.Value = value; }
    }

    public uint BuffID
    {
        get { return (uint)_BuffID.Value; }
        set { _BuffID.Value = (int)value; }
    }

    public int statusIndex
    {
        get { return _statusIndex.Value; }
        set { _statusIndex.Value = value; }
    }

    public int magicCost
    {
        get { return _magicCost.Value; }
        set { _magicCost.Value = value; }
    }

    public bool attachToCaster
    {
        get { return _attachToCaster.Value; }
        set { _attachToCaster.Value = value; }
    }

    public int castAnimationTimeMs
    {
        get { return _castAnimationTimeMs.Value; }
        set { _castAnimationTimeMs.Value = value; }
    }

    /// <summary>
    /// These properties forward straight to the bullet's fields and have no wrapper of their own in
    /// this class.
    /// </summary>
    public int bulletSpeed
    {
        get { return bullet.iSpeed; }
        set { bullet.iSpeed = value; }
    }

    public int bulletSpriteIndex
    {
        get { return bullet.iPrefabIndex; }
        set { bullet.iPrefabIndex = value; }
    }

    /// <summary>
    /// bulletSize maps to the bullet's iRadius, not to this class's own radius property.
    /// </summary>
    public int bulletSize
    {
        get { return bullet.iRadius; }
        set { bullet.iRadius = value; }
    }

    public int bulletLifeTimeMS
    {
        get { return bullet.iLifeTime; }
        set { bullet.iLifeTime = value; }
    }

    public bool bulletRotate
    {
        get { return bullet.bRotateWhenMove; }
        set { bullet.bRotateWhenMove = value; }
    }

    public int shootNum
    {
        get { return bullet.iShootNum; }
        set { bullet.iShootNum = value; }
    }

    public int shootDegree
    {
        get { return bullet.iShootDegree; }
        set { bullet.iShootDegree = value; }
    }

    public int firePosOffsetX
    {
        get { return bullet.iFirePosOffsetX; }
        set { bullet.iFirePosOffsetX = value; }
    }

    public int bulletThrowTime
    {
        get { return bullet.iThrowTime; }
        set { bullet.iThrowTime = value; }
    }

    public int firePosOffsetY
    {
        get { return bullet.iFirePosOffsetY; }
        set { bullet.iFirePosOffsetY = value; }
    }

    /// <summary>
    /// An index outside 0 to 3 throws from the array access.
    /// </summary>
    public int ExtraParam(int idx)
    {
        return _extraParams[idx].Value;
    }

    public void CopyFrom(RESINFO.ResActiveSkillData skillData)
    {
        nextSkillID = skillData.iNextSkillID;
        nextSkillDelay = skillData.iNextSkillDelay;

        entityType = skillData.dwSkillType;
        coolDownMS = skillData.iCoolDownMS;

        delayInMs = skillData.iDelayInMs;
        overTimeMs = skillData.iOverTimeMs;
        radius = skillData.iRadius;

        damage = skillData.iDamage;
        damagePercent = skillData.iDamagePercent;
        damageInterval = skillData.iDamageInterval;

        BuffID = skillData.dwBuffID;
        statusIndex = skillData.iStatusIndex;

        // szPrefeb and szCastAnimation arrive as UTF-8 byte arrays and are decoded into the plain
        // public string fields.
        prefeb = StringUtility.UTF8BytesToString(skillData.szPrefeb);
        magicCost = skillData.iMagicCost;
        // Any nonzero byte counts as true.
        attachToCaster = skillData.bAttachToCaster != 0 ? true : false;
        castAnimation = StringUtility.UTF8BytesToString(skillData.szCastAnimation);
        castAnimationTimeMs = skillData.iCastAnimationTimeMs;

        // Reads ExtParam[0] to ExtParam[3], so the source row must carry at least four entries.
        for (int i = 0; i < 4; i++)
        {
            _extraParams[i].Value = skillData.ExtParam[i];
        }

        // The bullet is copied last, so bullet values set earlier through the forwarding
        // properties are replaced.
        bullet.CopyFrom(skillData.stBullet);
    }

    /// <summary>
    /// Unlike the numeric fields, these names are plain public strings and are set here only by
    /// CopyFrom.
    /// </summary>
    public string prefeb;
    public string castAnimation;
}

//技能等级表
[System.Serializable]
public class LevelSkillDataCrypto
{
    private IntSimpleCryptoWrapper _skillId = new IntSimpleCryptoWrapper();

    public int skillId
    {
        get { return _skillId.Value; }
        set { _skillId.Value = value; }
    }

    /// <summary>
    /// Uses the same grouping as the passive table. It requires startIndex &lt; skillDatas.Length
    /// and returns the index of the first row with another id, or Length. Example: ids [7,7,9] from
    /// 0 copies rows 0 and 1 and returns 2. Level n ends up at data[n-1].
    /// </summary>
    public int CopyFrom(ResActiveSkillData[] skillDatas, int startIndex)
    {
        TCryptoSeed.Update();
        skillId = skillDatas[startIndex].iSkillID;
        data = new List<SkillDataCrypto>();
        for (var i = startIndex; i < skillDatas.Length; ++i)
        {
            // This runs for every row examined, including the first row of the next run, which
            // ends the loop.
            TCryptoSeed.Update();
            if (skillDatas[i].iSkillID != skillId)
            {
                return i;
            }
            SkillDataCrypto skillData = new SkillDataCrypto();
            skillData.CopyFrom(skillDatas[i]);
            data.Add(skillData);
        }

        return skillDatas.Length;
    }

    public List<SkillDataCrypto> data;
}

//技能数据表
[System.Serializable]
public class SkillTableCrypto
{
    public List<LevelSkillDataCrypto> dataTable = new List<LevelSkillDataCrypto>();

    /// <summary>
    /// Looks up by position in dataTable, not by skill id, with a 1-based level. With three
    /// entries, (2, 1) returns the last entry's data[0]; (3, 1) and (2, 0) return false.
    /// </summary>
    public bool GetSkillData(int index, int level, out SkillDataCrypto outSkillData)
    {
        outSkillData = null;
        if (index < 0 || index >= dataTable.Count)
        {
            return false;
        }

        LevelSkillDataCrypto skillDataCrypto = dataTable[index];
        if (level < 1 || level > skillDataCrypto.data.Count)
        {
            return false;
        }

        outSkillData = skillDataCrypto.data[level - 1];
        return true;
    }

    //注意skillId从1开始
    public bool GetSkillDataById(int skillId, int level, out SkillDataCrypto outSkillData)
    {
        // outSkillData stays null on every false return.
        outSkillData = null;
        // Ids below 1 are rejected here before either lookup runs; ids above dataTable.Count go
        // straight to the linear search.
        if (skillId < 1)
            return false;

        // Fast path: when ids run consecutively from 1, entry skillId-1 holds that id. With ids 1,
        // 2, 5, id 2 hits dataTable[1]. Id 5 exceeds Count 3, gets null and falls to the search,
        // which finds it at index 2.
        bool bRet = false;
        var leveData = skillId <= dataTable.Count ? dataTable[skillId - 1] : null;
        if(leveData != null && leveData.skillId == skillId)
        {
            if (level < 1 || level > leveData.data.Count)
            {
                bRet = false;
            }
            else
            {
                outSkillData = leveData.data[level - 1];
                bRet = true;
            }
        }
        else
        {
            // The search stops at the first entry with a matching id. A match whose level is out
            // of range still ends the search and returns false.
            for(int i = 0; i < dataTable.Count; ++i)
            {
                leveData = dataTable[i];
                if(leveData.skillId == skillId)
                {
                    if (level < 1 || level > leveData.data.Count)
                    {
                        bRet = false;
                    }
                    else
                    {
                        outSkillData = leveData.data[level - 1];
                        bRet = true;
                    }
                    break;
                }
            }
        }

        return bRet;
    }

    /// <summary>
    /// Replaces the list instead of clearing it, so code holding the old list keeps the old
    /// entries. An empty array yields an empty table.
    /// </summary>
    public void CopyFrom(RESINFO.ResActiveSkillData[] skillData)
    {
        TCryptoSeed.Update();
        dataTable = new List<LevelSkillDataCrypto>();
        int length = skillData.Length;
        int i = 0;
        while (i < length)
        {
            TCryptoSeed.Update();
            LevelSkillDataCrypto levelData = new LevelSkillDataCrypto();
            // Each call consumes at least the start row, so i always advances and the loop ends at
            // length.
            i = levelData.CopyFrom(skillData, i);
            dataTable.Add(levelData);
        }
    }
}
