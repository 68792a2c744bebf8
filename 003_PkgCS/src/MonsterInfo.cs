/*
 * Adapts a MonsterParam record from the resource tables to the ActorInfo query interface. The
 * constructor keeps the record and copies its HP into the inherited fields. After that, most
 * getters read the record directly, and some add inherited bonus arrays or ranges on top. Skill
 * values are decoded from ResSkillCryptoInfo and evaluated by FsmConstFunc.AnalysisData. State
 * values look up a status entry through the SceneConfigManager singleton and evaluate
 * pipe-separated numbers against a supplied level. Several getters return fixed constants instead
 * of record data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Assets.Scripts.Scripts3D.Core.FSM;
using Assets.Scripts.Framework.ResDataModule;

using RESINFO;
using UnityEngine;

public class MonsterInfo : ActorInfo
{
    /// <summary>
    /// Record passed in at construction. SetFsmAI writes into it, so the change is visible to any
    /// other holder of the same object.
    /// </summary>
    private MonsterParam monsterData;
    private bool lead = false;

    public MonsterInfo(MonsterParam monsterdata)
    {
        // Most getters read this field without a null check, so callers must pass a non-null
        // record; a null one is only logged here.
        monsterData = monsterdata;
        if (null != monsterData)
        {
            // HP is copied once, so later changes to hp and maxHp live on this object and leave
            // the record untouched.
            hp = monsterData.Hp;
            maxHp = monsterData.MaxHp;
        }
        else
            Util.LogError("monsterdata is null");
        actor = null;
    }

    public override int GetSex()
    {
        return -1;
    }

    public override string GetName()
    {
        return monsterData.stName;
    }

    public override float GetSpeed()
    {
        // Table speed is scaled down by 100, e.g. a stored 250 becomes 2.5f.
        return monsterData.Speed / 100f;
    }

    public override string GetMeshName()
    {
        return monsterData.meshName;
    }

    public override string GetAIName()
    {
        return monsterData.aiName;
    }

    public override uint[] GetSkills()
    {
        return monsterData.skillList;
    }

    public override float GetSightRange()
    {
        // The record's sight range is widened by the inherited AlertRange, so raising AlertRange
        // lengthens the returned range without touching the table.
        return monsterData.sightRange + AlertRange;
    }

    public override float GetScale()
    {
        return monsterData.scale;
    }

    public override int GetCoin()
    {
        return monsterData.GetCoin;
    }

    public override int GetAttackPoint()
    {
        return monsterData.AttackPoint;
    }

    public override int GetAttackExt(EAttackExtType type)
    {
        // The enum's integer value indexes both the record's array and the inherited damageEx
        // bonus array, so both must cover every EAttackExtType used. For example, table 40 plus
        // bonus 10 gives 50.
        return monsterData.AttackExts[(int)type] + this.damageEx[(int)type];
    }

    public override int GetDefenceExt(EAttackExtType type)
    {
        // Same pattern as attack, with antiDamage as the bonus array.
        return monsterData.DefenceExts[(int)type] + this.antiDamage[(int)type];
    }

    public override int GetAttackExtPenetration(EAttackExtType type)
    {
        // Unlike attack and defence, penetration has no runtime bonus added.
        return monsterData.AttackExtsPenetration[(int)type];
    }

    public override int GetSpecialAttack(MonsterCategory type)
    {
        return 0;
    }

    public override int GetResistanceExt(ResistanceType type)
    {
        // Adds the inherited ResistanceEx bonus, indexed by the ResistanceType's integer value.
        return monsterData.ResistanceExts[(int)type] + this.ResistanceEx[(int)type];
    }

    public override uint GetID()
    {
        // The ID is the record's BatchIndex, the same field GetBatchIndex reads.
        return monsterData.BatchIndex;
    }

    public override List<int> GetCategorys()
    {
        // The raw Category integer is handed to the inherited FGetCategorys helper to build the
        // list. GetCategorysData returns that integer unconverted.
        return FGetCategorys(monsterData.Category);
    }

    public override int GetCategorysData()
    {
        return monsterData.Category;
    }

    public override int GetPhysicalCrit()
    {
        return monsterData.physicalCrit;
    }

    public override int GetMagicalCrit()
    {
        return monsterData.magicalCrit;
    }

    public override float GetAttackDistance()
    {
        // Sums the inherited attackRange and the record's attackRage value.
        return attackRange + monsterData.attackRage;
    }

    public override int GetAttackBlindDistance()
    {
        return 0;
    }

    public override int GetUpgradeCost()
    {
        return 0;
    }

    public override int GetSellCost()
    {
        return 0;
    }

    public override int GetCurrentLevel()
    {
        // The record's level is cast to int. The GetSkill* methods below, except GetSkillHit,
        // evaluate their data at this level.
        return (int)monsterData.MonsterLevel;
    }

    public override string GetIconName()
    {
        return monsterData.IconName;
    }

    public override int GetAttribute(EAttributeType type)
    {
        return 0;
    }

    public override int GetBuffHit()
    {
        return monsterData.iBuffHit;
    }

    public override long GetMaxHp()
    {
        // Returns the copy taken in the constructor, not the record's current MaxHp.
        return this.maxHp;
    }

    public override FsmTrigger[] GetTriggers()
    {
        return monsterData.tri;
    }

    public override int GetActivityTime()
    {
        return monsterData.ActivityTime;
    }

    public override EFSMAI GetFsmAI()
    {
        return monsterData.ai;
    }

    public override void SetFsmAI(EFSMAI ai)
    {
        // Writes into the shared record, so GetFsmAI returns the new value here and for any other
        // holder of the same MonsterParam.
        monsterData.ai = ai;
    }

    public override float GetSkillAttribute(ResSkillCryptoInfo skillData, EAttributeType type)
    {
        if (skillData != null)
        {
            // A type other than the three handled below leaves this single empty entry as the data
            // passed on.
            string[] param = new string[] { "" };
            switch (type)
            {
                case EAttributeType.eStrength:
                    // The byte field is decoded as UTF-8 and split on '|', so AnalysisData
                    // receives the pieces as separate strings.
                    param = StringUtility.UTF8BytesToString(skillData.szStrength).Split('|');
                    break;
                case EAttributeType.eAgility:
                    param = StringUtility.UTF8BytesToString(skillData.szAgility).Split('|');
                    break;
                case EAttributeType.eIntelligence:
                    param = StringUtility.UTF8BytesToString(skillData.szIntellect).Split('|');
                    break;
            }
            // Evaluated at the monster's own level from GetCurrentLevel, not at the skill's level.
            return FsmConstFunc.AnalysisData(param, GetCurrentLevel());
        }
        return 0.0f;
    }

    public override float GetSkillPhysicalCrit(ResSkillCryptoInfo skillData)
    {
        if (skillData != null)
        {
            // These getters pass the raw field to AnalysisData rather than pre-split strings; a
            // null skill yields 0.
            return FsmConstFunc.AnalysisData(skillData.szPhysicalCrit, GetCurrentLevel());
        }
        return 0.0f;
    }

    public override float GetSkillMagicalCrit(ResSkillCryptoInfo skillData)
    {
        if (skillData != null)
        {
            return FsmConstFunc.AnalysisData(skillData.szMagicCrit, GetCurrentLevel());
        }
        return 0.0f;
    }

    public override float GetSkillHaste(ResSkillCryptoInfo skillData)
    {
        if (skillData != null)
        {
            return FsmConstFunc.AnalysisData(skillData.szHaste, GetCurrentLevel());
        }
        return 0.0f;
    }

    public override float GetSkillCastRate(ResSkillCryptoInfo skillData)
    {
        if (skillData != null)
        {
            return FsmConstFunc.AnalysisData(skillData.szFasterCastRate, GetCurrentLevel());
        }
        return 0.0f;
    }

    public override float GetSkillAttackExt(ResSkillCryptoInfo skillData, EAttackExtType type)
    {
        if (skillData != null)
        {
            return FsmConstFunc.AnalysisData(skillData.mAttackExts[(int)type], GetCurrentLevel());
        }
        return 0.0f;
    }

    public override float GetSkillDefenceExt(ResSkillCryptoInfo skillData, EAttackExtType type)
    {
        if (skillData != null)
        {
            return FsmConstFunc.AnalysisData(skillData.mDefenceExts[(int)type], GetCurrentLevel());
        }
        return 0.0f;
    }

    public override float GetSkillAttackExtPenetration(ResSkillCryptoInfo skillData, EAttackExtType type)
    {
        if (skillData != null)
        {
            return FsmConstFunc.AnalysisData(skillData.mPenetrationExts[(int)type], GetCurrentLevel());
        }
        return 0.0f;
    }

    public override float GetSkillResistanceExt(ResSkillCryptoInfo skillData, ResistanceType type)
    {
        if (skillData != null)
        {
            return FsmConstFunc.AnalysisData(skillData.mResistanceExts[(int)type], GetCurrentLevel());
        }
        return 0.0f;
    }

    public override float GetSkillSpecialAttack(ResSkillCryptoInfo skillData, MonsterCategory type)
    {
        if (skillData != null)
        {
            return FsmConstFunc.AnalysisData(skillData.mSpecialAttack[(int)type], GetCurrentLevel());
        }
        return 0.0f;
    }

    public override float GetStateAttribute(uint stateId, EAttributeType type, int skillLevel)
    {
        // The status entry is fetched with a fixed second argument of 1, so skillLevel plays no
        // part in the lookup, only in the formulas.
        SingleStatusDataCrypto data = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
        if (data != null)
        {
            string[] param = new string[] { "" };
            switch (type)
            {
                case EAttributeType.eStrength:
                    param = StringUtility.UTF8BytesToString(data.szStrength).Split('|');
                    break;
                case EAttributeType.eAgility:
                    param = StringUtility.UTF8BytesToString(data.szAgility).Split('|');
                    break;
                case EAttributeType.eIntelligence:
                    param = StringUtility.UTF8BytesToString(data.szIntellect).Split('|');
                    break;
                case EAttributeType.eHP:
                    // Unlike GetSkillAttribute, this getter also reads an HP field.
                    param = StringUtility.UTF8BytesToString(data.szHP).Split('|');
                    break;
            }
            int a, b, c;
            // TryParse leaves a value at 0 when its piece is not an integer, so an empty or
            // malformed piece contributes nothing.
            int.TryParse(param[0], out a);
            int.TryParse(param[1], out b);
            int.TryParse(param[2], out c);
            // The three values are simply summed, with no level scaling, e.g. "5|10|2" gives 17.
            return a + b + c;
        }
        return 0.0f;
    }

    public override float GetStatePhysicalCrit(uint stateId, int skillLevel)
    {
        SingleStatusDataCrypto data = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
        if (data != null)
        {
            // Pieces a|b|c form a quadratic in skillLevel: a*level² + b*level + c.
            string[] param = StringUtility.UTF8BytesToString(data.szPhysicalCrit).Split('|');
            int a, b, c;
            int.TryParse(param[0], out a);
            int.TryParse(param[1], out b);
            int.TryParse(param[2], out c);

            // For example, "2|3|4" at level 5 gives 2*25 + 3*5 + 4 = 69.
            return a * Mathf.Pow(skillLevel, 2) + b * skillLevel + c;
        }
        return 0.0f;
    }

    public override float GetStateMagicalCrit(uint stateId, int skillLevel)
    {
        SingleStatusDataCrypto data = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
        if (data != null)
        {
            string[] param = StringUtility.UTF8BytesToString(data.szMagicCrit).Split('|');
            int a, b, c;
            int.TryParse(param[0], out a);
            int.TryParse(param[1], out b);
            int.TryParse(param[2], out c);

            return a * Mathf.Pow(skillLevel, 2) + b * skillLevel + c;
        }
        return 0.0f;
    }

    public override float GetStateHaste(uint stateId, int skillLevel)
    {
        SingleStatusDataCrypto data = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
        if (data != null)
        {
            string[] param = StringUtility.UTF8BytesToString(data.szHaste).Split('|');
            float a, b, c;
            // Haste is parsed as float with InvariantCulture, so "0.5" reads the same on any
            // device locale. The int parses used elsewhere leave such text at 0.
            float.TryParse(param[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out a);
            float.TryParse(param[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out b);
            float.TryParse(param[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out c);

            return a * Mathf.Pow(skillLevel, 2) + b * skillLevel + c;
        }
        return 0.0f;
    }

    public override float GetStateCastRate(uint stateId, int skillLevel)
    {
        SingleStatusDataCrypto data = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
        if (data != null)
        {
            string[] param = StringUtility.UTF8BytesToString(data.szFasterCastRate).Split('|');
            int a, b, c;
            int.TryParse(param[0], out a);
            int.TryParse(param[1], out b);
            int.TryParse(param[2], out c);

            return a * Mathf.Pow(skillLevel, 2) + b * skillLevel + c;
        }
        return 0.0f;
    }

    public override float GetStateAttackExt(uint stateId, EAttackExtType type, int skillLevel)
    {
        SingleStatusDataCrypto data = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
        if (data != null)
        {
            // The attack type's integer value indexes the status entry's per-type AttackPoints
            // array.
            string[] param = StringUtility.UTF8BytesToString(data.AttackPoints[(int)type]).Split('|');
            int a, b, c;
            int.TryParse(param[0], out a);
            int.TryParse(param[1], out b);
            int.TryParse(param[2], out c);

            return a * Mathf.Pow(skillLevel, 2) + b * skillLevel + c;
        }
        return 0.0f;
    }

    public override float GetStateDefenceExt(uint stateId, EAttackExtType type, int skillLevel)
    {
        SingleStatusDataCrypto data = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
        if (data != null)
        {
            string[] param = StringUtility.UTF8BytesToString(data.DefendPoints[(int)type]).Split('|');
            int a, b, c;
            int.TryParse(param[0], out a);
            int.TryParse(param[1], out b);
            int.TryParse(param[2], out c);

            return a * Mathf.Pow(skillLevel, 2) + b * skillLevel + c;
        }
        return 0.0f;
    }

    public override float GetStateAttackExtPenetration(uint stateId, EAttackExtType type, int skillLevel)
    {
        SingleStatusDataCrypto data = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
        if (data != null)
        {
            string[] param = StringUtility.UTF8BytesToString(data.mPenetrationExts[(int)type]).Split('|');
            int a, b, c;
            int.TryParse(param[0], out a);
            int.TryParse(param[1], out b);
            int.TryParse(param[2], out c);

            return a * Mathf.Pow(skillLevel, 2) + b * skillLevel + c;
        }
        return 0.0f;
    }

    public override float GetStateResistanceExt(uint stateId, ResistanceType type, int skillLevel)
    {
        SingleStatusDataCrypto data = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
        if (data != null)
        {
            // Resistance text comes through GetResistanceValue rather than direct array indexing.
            string[] param = StringUtility.UTF8BytesToString(data.GetResistanceValue(type)).Split('|');
            int a, b, c;
            int.TryParse(param[0], out a);
            int.TryParse(param[1], out b);
            int.TryParse(param[2], out c);

            return a * Mathf.Pow(skillLevel, 2) + b * skillLevel + c;
        }
        return 0.0f;
    }

    public override float GetStateSpecialAttack(uint stateId, MonsterCategory type, int skillLevel)
    {
        SingleStatusDataCrypto data = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);

        if (data != null)
        {
            string[] param = StringUtility.UTF8BytesToString(data.mSpecialAttack[(int)type]).Split('|');
            int a, b, c;
            int.TryParse(param[0], out a);
            int.TryParse(param[1], out b);
            int.TryParse(param[2], out c);

            return a * Mathf.Pow(skillLevel, 2) + b * skillLevel + c;
        }

        return 0.0f;
    }

    public override float GetSkillHit(ResSkillCryptoInfo skillData)
    {
        // The level comes from the skill record itself, so this result scales with the skill's
        // level rather than the monster's.
        int level = GetSkillLevel(skillData);
        MonsterParam monster = monsterData;
        if (monster != null && skillData != null)
        {
            string[] param = StringUtility.UTF8BytesToString(skillData.szBuffHit).Split('|');
            int a, b, c;
            int.TryParse(param[0], out a);
            int.TryParse(param[1], out b);
            int.TryParse(param[2], out c);
            // Same quadratic as the state getters, e.g. "1|0|50" at skill level 2 gives 1*4 + 0*2
            // + 50 = 54.
            return a * Mathf.Pow(level, 2) + b * level + c;
        }
        return 0.0f;
    }

    public override int GetSkillLevel(ResSkillCryptoInfo skillData)
    {
        return skillData.iSkillLevel;
    }

    public override uint GetStarLevel()
    {
        return 0;
    }

    public override uint GetEnhanceLevel()
    {
        return 0;
    }

    /// <summary>
    /// A missing or empty list returns 10000, as does a negative index. An index past the end
    /// clamps to the last entry. For example, with [12000, 15000], index 1 or 7 gives 15000 and
    /// index -1 gives 10000.
    /// </summary>
    public override int GetHpIncParams(int index)
    {
        if (monsterData.HpIncParam == null || monsterData.HpIncParam.Count == 0)
            return 10000;
        else if (index >= monsterData.HpIncParam.Count)
            return monsterData.HpIncParam[monsterData.HpIncParam.Count - 1];
        else if(index >= 0)
        {
            return monsterData.HpIncParam[index];
        }
        else
        {
            return 10000;
        }
    }

    public override bool GetisElite()
    {
        // The elite flag is the record's AutoCampGroup value.
        return monsterData.AutoCampGroup;
    }
    public override int GetBatchIndex()
    {
        return monsterData.BatchIndex;
    }
    public override float GetCureAddition()
    {
        return 0f;
    }
}
