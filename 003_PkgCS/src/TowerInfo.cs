/*
 * Adapts a TowerCard to the ActorInfo interface so a tower can be queried like any other actor.
 * Most getters forward to the card, some add a per-instance bonus from inherited arrays or fields,
 * and several return fixed values. The skill and state getters share one scheme: they take a
 * '|'-separated text field from skill or status data, parse three numbers a, b and c, and return
 * a·L² + b·L + c for level L. Skill getters take L from the card's SkillLevels. State getters take
 * L as a parameter and read the status data from the scene config singleton.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Assets.Scripts.Game;
using Assets.Scripts.Framework;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.UI;

public class TowerInfo : ActorInfo
{
    /// <summary>
    /// This is the card that most getters read. It is set only in the constructor, so AI state,
    /// stats and skill levels all live on that shared card object.
    /// </summary>
    private TowerCard towerData;
    private bool lead = false;
    public TowerInfo(TowerCard card)
    {
        towerData = card;
        // A valid card seeds both hp and maxHp from its hp, so the tower starts at full health. A
        // null card only logs an error and leaves both values unchanged.
        if (null != towerData)
        {
            this.hp = this.maxHp = (long)towerData.GetHp();
        }
        else
        {
            Util.LogError("TowerCard is null");
        }
        actor = null;
    }
    /// <summary>
    /// The value is fixed at -1 for every tower, whatever its card holds.
    /// </summary>
    public override int GetSex()
    {
        return -1;
    }
    public override string GetName()
    {
        return this.towerData.Name;
    }
    /// <summary>
    /// AI state is read from and written to the card, so every TowerInfo built on the same
    /// TowerCard sees the same value.
    /// </summary>
    public override EFSMAI GetFsmAI()
    {
        return towerData.GetTowerFSMAI();
    }

    public override void SetFsmAI(EFSMAI ai)
    {
        towerData.SetTowerFSMAI(ai);
    }
    /// <summary>
    /// Speed is fixed at zero for every tower.
    /// </summary>
    public override float GetSpeed()
    {
        return 0;
    }
    /// <summary>
    /// The mesh name is the card's prefab path.
    /// </summary>
    public override string GetMeshName()
    {
        return towerData.PrefabPath;
    }
    public override string GetAIName()
    {
        return "baseai";
    }

    public override uint[] GetSkills()
    {
        return towerData.GetSkillList();
    }

    /// <summary>
    /// The result is the card's alert range plus the inherited AlertRange bonus; for example, 6
    /// from the card and 2 from AlertRange gives 8.
    /// </summary>
    public override float GetSightRange()
    {
        return towerData.GetAlertRange() + AlertRange;
    }
    public override float GetScale()
    {
        return towerData.GetScaling();
    }
    public override int GetAttackPoint()
    {
        return 100;
    }
    public override int GetCoin()
    {
        return 0;
    }
    /// <summary>
    /// The result is the card's base value for this attack type plus the per-instance damageEx
    /// entry at the type's integer value, so every value of the enum must be a valid index into
    /// damageEx.
    /// </summary>
    public override int GetAttackExt(EAttackExtType type)
    {
        return towerData.GetAttackExtValue(type) + damageEx[(int)type];
    }

    public override int GetDefenceExt(EAttackExtType type)
    {
        // Physical and magical types return the card's armor or magic armor rounded to int, and
        // they skip the antiDamage bonus. Mathf.RoundToInt rounds halves to the even number, so
        // armor 2.5 gives 2 and 3.5 gives 4.
        if (type == EAttackExtType.ePhysicalAttack)
        {
            return Mathf.RoundToInt(towerData.GetArmor());
        }
        else if (type == EAttackExtType.eMagicalAttack)
        {
            return Mathf.RoundToInt(towerData.GetMagicArmor());
        }
        // Every type other than physical and magical adds the per-instance antiDamage entry at the
        // type's index.
        return towerData.GetDefenceValue(type) + antiDamage[(int)type];
    }

    /// <summary>
    /// Unlike GetAttackExt, no per-instance bonus is added here; the card's value is returned as it
    /// is.
    /// </summary>
    public override int GetAttackExtPenetration(EAttackExtType type)
    {
        return towerData.GetAttackExtPenetrationValue(type);
    }

    public override int GetSpecialAttack(MonsterCategory type)
    {
        return towerData.GetSpecialAttackValue(type);
    }
    /// <summary>
    /// Only strength, agility and intelligence select a data field. The three parsed numbers form a
    /// quadratic in skill level: with the text "2|3|5" and level 4 the result is 2·16 + 3·12/3 + 5,
    /// that is 32 + 12 + 5 = 49.
    /// </summary>
    public override float GetSkillAttribute(ResSkillCryptoInfo skillData, EAttributeType type)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            // SkillLevels is indexed by the slot that GetSkillIndex returns for the skill's group
            // id, so the skill's group has to resolve to one of the card's slots.
            ushort tSkillLevel = tData.SkillLevels[(int)towerData.GetSkillIndex(skillData.dwGroupId)];
            if (skillData != null)
            {
                string[] strSpan = new string[] { "" };
                switch (type)
                {
                    case EAttributeType.eStrength:
                        strSpan = StringUtility.UTF8BytesToString(skillData.szStrength).Split(new char[] { '|' });
                        break;
                    case EAttributeType.eAgility:
                        strSpan = StringUtility.UTF8BytesToString(skillData.szAgility).Split(new char[] { '|' });
                        break;
                    case EAttributeType.eIntelligence:
                        strSpan = StringUtility.UTF8BytesToString(skillData.szIntellect).Split(new char[] { '|' });
                        break;
                }
                int first, second, third;
                // int.TryParse leaves a part at 0 when it is not an integer, so text such as "1.5"
                // counts as 0. The split must give at least three parts for these three reads.
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(tSkillLevel, 2) + second * tSkillLevel + third;
            }
        }
        return 0;
    }

    /// <summary>
    /// This uses the same quadratic as GetSkillAttribute, read from the physical crit field;
    /// "0|1|10" at level 3 gives 0 + 3 + 10 = 13.
    /// </summary>
    public override float GetSkillPhysicalCrit(ResSkillCryptoInfo skillData)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            ushort tSkillLevel = tData.SkillLevels[(int)towerData.GetSkillIndex(skillData.dwGroupId)];
            if (skillData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(skillData.szPhysicalCrit).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(tSkillLevel, 2) + second * tSkillLevel + third;
            }
        }
        return 0;
    }

    /// <summary>
    /// This uses the same level lookup and quadratic, applied to the magic crit field.
    /// </summary>
    public override float GetSkillMagicalCrit(ResSkillCryptoInfo skillData)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            ushort tSkillLevel = tData.SkillLevels[(int)towerData.GetSkillIndex(skillData.dwGroupId)];
            if (skillData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(skillData.szMagicCrit).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(tSkillLevel, 2) + second * tSkillLevel + third;
            }
        }
        return 0;
    }

    /// <summary>
    /// These parts are parsed as integers, unlike in GetStateHaste, so a haste text of "0.5|0|0"
    /// yields 0 here. The level is held in an int, but it is the same SkillLevels value.
    /// </summary>
    public override float GetSkillHaste(ResSkillCryptoInfo skillData)
    {
        int tSkillLevel = 0;
        CardBase tData = towerData;
        if (tData != null)
        {
            tSkillLevel = tData.SkillLevels[(int)towerData.GetSkillIndex(skillData.dwGroupId)];
            if (skillData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(skillData.szHaste).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(tSkillLevel, 2) + second * tSkillLevel + third;
            }
        }
        return 0;
    }
    /// <summary>
    /// This uses the same scheme on the faster-cast-rate field.
    /// </summary>
    public override float GetSkillCastRate(ResSkillCryptoInfo skillData)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            ushort tSkillLevel = tData.SkillLevels[(int)towerData.GetSkillIndex(skillData.dwGroupId)];
            if (skillData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(skillData.szFasterCastRate).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(tSkillLevel, 2) + second * tSkillLevel + third;
            }
        }
        return 0;
    }
    /// <summary>
    /// The field is taken from the skill's mAttackExts array at the attack type's integer value,
    /// then passed through the same quadratic in skill level.
    /// </summary>
    public override float GetSkillAttackExt(ResSkillCryptoInfo skillData, EAttackExtType type)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            ushort tSkillLevel = tData.SkillLevels[(int)towerData.GetSkillIndex(skillData.dwGroupId)];
            if (skillData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(skillData.mAttackExts[(int)type]).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(tSkillLevel, 2) + second * tSkillLevel + third;
            }
        }
        return 0;
    }

    /// <summary>
    /// This works like GetSkillAttackExt but reads the mDefenceExts array at the type's index.
    /// </summary>
    public override float GetSkillDefenceExt(ResSkillCryptoInfo skillData, EAttackExtType type)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            ushort tSkillLevel = tData.SkillLevels[(int)towerData.GetSkillIndex(skillData.dwGroupId)];
            if (skillData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(skillData.mDefenceExts[(int)type]).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(tSkillLevel, 2) + second * tSkillLevel + third;
            }
        }
        return 0;
    }

    /// <summary>
    /// This works like GetSkillAttackExt but reads the mPenetrationExts array at the type's index.
    /// </summary>
    public override float GetSkillAttackExtPenetration(ResSkillCryptoInfo skillData, EAttackExtType type)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            ushort tSkillLevel = tData.SkillLevels[(int)towerData.GetSkillIndex(skillData.dwGroupId)];
            if (skillData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(skillData.mPenetrationExts[(int)type]).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(tSkillLevel, 2) + second * tSkillLevel + third;
            }
        }
        return 0;
    }
    /// <summary>
    /// The resistance type's integer value indexes mResistanceExts on the skill data.
    /// </summary>
    public override float GetSkillResistanceExt(ResSkillCryptoInfo skillData, ResistanceType type)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            ushort tSkillLevel = tData.SkillLevels[(int)towerData.GetSkillIndex(skillData.dwGroupId)];
            if (skillData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(skillData.mResistanceExts[(int)type]).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(tSkillLevel, 2) + second * tSkillLevel + third;
            }
        }
        return 0;
    }
    /// <summary>
    /// The monster category's integer value indexes mSpecialAttack on the skill data.
    /// </summary>
    public override float GetSkillSpecialAttack(ResSkillCryptoInfo skillData, MonsterCategory type)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            ushort tSkillLevel = tData.SkillLevels[(int)towerData.GetSkillIndex(skillData.dwGroupId)];
            if (skillData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(skillData.mSpecialAttack[(int)type]).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(tSkillLevel, 2) + second * tSkillLevel + third;
            }
        }
        return 0;
    }
    /// <summary>
    /// State getters look up status data by state id with a fixed second argument of 1. They use
    /// the caller's skillLevel rather than the card's levels, and the card is only checked for
    /// null. For example, "1|0|0" at level 5 gives 25.
    /// </summary>
    public override float GetStateAttribute(uint stateId, EAttributeType type, int skillLevel)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            // Status data comes from the scene config singleton, not from the card, so two towers
            // asking about the same state read the same record.
            SingleStatusDataCrypto tStatusData = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
            if (tStatusData != null)
            {
                string[] strSpan = new string[] { "" };
                switch (type)
                {
                    case EAttributeType.eStrength:
                        strSpan = StringUtility.UTF8BytesToString(tStatusData.szStrength).Split(new char[] { '|' });
                        break;
                    case EAttributeType.eAgility:
                        strSpan = StringUtility.UTF8BytesToString(tStatusData.szAgility).Split(new char[] { '|' });
                        break;
                    case EAttributeType.eIntelligence:
                        strSpan = StringUtility.UTF8BytesToString(tStatusData.szIntellect).Split(new char[] { '|' });
                        break;
                }
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(skillLevel, 2) + second * skillLevel + third;
            }
        }
        return 0;
    }
    /// <summary>
    /// This uses the same state scheme on the physical crit field.
    /// </summary>
    public override float GetStatePhysicalCrit(uint stateId, int skillLevel)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            SingleStatusDataCrypto tStatusData = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
            if (tStatusData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(tStatusData.szPhysicalCrit).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(skillLevel, 2) + second * skillLevel + third;
            }
        }
        return 0;
    }

    /// <summary>
    /// This uses the same state scheme on the magic crit field.
    /// </summary>
    public override float GetStateMagicalCrit(uint stateId, int skillLevel)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            SingleStatusDataCrypto tStatusData = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
            if (tStatusData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(tStatusData.szMagicCrit).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(skillLevel, 2) + second * skillLevel + third;
            }
        }
        return 0;
    }
    /// <summary>
    /// This is the only getter that parses floats. It uses the invariant culture with thousands
    /// separators allowed, so "0.5|1,000|2" reads as 0.5, 1000 and 2 on any system locale. At level
    /// 2 that gives 0.5·4 + 1000·2 + 2 = 2004.
    /// </summary>
    public override float GetStateHaste(uint stateId, int skillLevel)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            SingleStatusDataCrypto tStatusData = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
            if (tStatusData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(tStatusData.szHaste).Split(new char[] { '|' });
                float first, second, third;
                float.TryParse(strSpan[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out first);
                float.TryParse(strSpan[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out second);
                float.TryParse(strSpan[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out third);
                return first * Mathf.Pow(skillLevel, 2) + second * skillLevel + third;
            }
        }
        return 0;
    }
    /// <summary>
    /// This uses the same state scheme on the faster-cast-rate field, with integer parsing.
    /// </summary>
    public override float GetStateCastRate(uint stateId, int skillLevel)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            SingleStatusDataCrypto tStatusData = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
            if (tStatusData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(tStatusData.szFasterCastRate).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(skillLevel, 2) + second * skillLevel + third;
            }
        }
        return 0;
    }
    /// <summary>
    /// The field is taken from the status data's AttackPoints array at the attack type's index.
    /// </summary>
    public override float GetStateAttackExt(uint stateId, EAttackExtType type, int skillLevel)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            SingleStatusDataCrypto tStatusData = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
            if (tStatusData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(tStatusData.AttackPoints[(int)type]).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(skillLevel, 2) + second * skillLevel + third;
            }
        }
        return 0;
    }
    /// <summary>
    /// The field is taken from the status data's DefendPoints array at the attack type's index.
    /// </summary>
    public override float GetStateDefenceExt(uint stateId, EAttackExtType type, int skillLevel)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            SingleStatusDataCrypto tStatusData = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
            if (tStatusData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(tStatusData.DefendPoints[(int)type]).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(skillLevel, 2) + second * skillLevel + third;
            }
        }
        return 0;
    }
    /// <summary>
    /// The field is taken from the status data's mPenetrationExts array at the attack type's index.
    /// </summary>
    public override float GetStateAttackExtPenetration(uint stateId, EAttackExtType type, int skillLevel)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            SingleStatusDataCrypto tStatusData = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
            if (tStatusData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(tStatusData.mPenetrationExts[(int)type]).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(skillLevel, 2) + second * skillLevel + third;
            }
        }
        return 0;
    }
    public override float GetStateResistanceExt(uint stateId, ResistanceType type, int skillLevel)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            SingleStatusDataCrypto tStatusData = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
            if (tStatusData != null)
            {
                // Resistance text comes from GetResistanceValue on the status data rather than
                // from an array index.
                string[] strSpan = StringUtility.UTF8BytesToString(tStatusData.GetResistanceValue(type)).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(skillLevel, 2) + second * skillLevel + third;
            }
        }
        return 0;
    }
    /// <summary>
    /// The field is taken from the status data's mSpecialAttack array at the monster category's
    /// index.
    /// </summary>
    public override float GetStateSpecialAttack(uint stateId, MonsterCategory type, int skillLevel)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            SingleStatusDataCrypto tStatusData = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(stateId, 1);
            if (tStatusData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(tStatusData.mSpecialAttack[(int)type]).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(skillLevel, 2) + second * skillLevel + third;
            }
        }
        return 0;
    }
    public override float GetSkillHit(ResSkillCryptoInfo skillData)
    {
        // Unlike the other skill getters, the level is read through GetSkillLevel instead of
        // indexing SkillLevels inline. The buff hit field then goes through the same quadratic.
        int tSkillLevel = GetSkillLevel(skillData);
        CardBase tData = towerData;
        if (tData != null)
        {
            if (skillData != null)
            {
                string[] strSpan = StringUtility.UTF8BytesToString(skillData.szBuffHit).Split(new char[] { '|' });
                int first, second, third;
                int.TryParse(strSpan[0], out first);
                int.TryParse(strSpan[1], out second);
                int.TryParse(strSpan[2], out third);
                return first * Mathf.Pow(tSkillLevel, 2) + second * tSkillLevel + third;
            }
        }
        return 0;
    }
    public override List<int> GetCategorys()
    {
        // The card's raw category value is passed to the inherited FGetCategorys; GetCategorysData
        // below returns that raw value itself.
        return FGetCategorys(towerData.GetTowerCategory());
    }
    public override int GetCategorysData()
    {
        return towerData.GetTowerCategory();
    }
    public override int GetPhysicalCrit()
    {
        return towerData.GetPhysicalCrit();
    }
    public override int GetMagicalCrit()
    {
        return towerData.GetMagicalCrit();
    }
    public override int GetResistanceExt(ResistanceType type)
    {
        // The result is the card's resistance plus the per-instance ResistanceEx entry at the
        // type's index.
        return towerData.GetResistanceValue(type) + ResistanceEx[(int)type];
    }
    public override float GetAttackDistance()
    {
        // The result is the inherited attackRange bonus plus the card's attack range; for example,
        // 1.5 + 4 gives 5.5.
        return attackRange + towerData.GetAttackRange();
    }
    public override int GetAttackBlindDistance()
    {
        return 0;
    }
    /// <summary>
    /// The upgrade cost is fixed at zero, while the sell price below comes from the card.
    /// </summary>
    public override int GetUpgradeCost()
    {
        return 0;
    }
    public override int GetSellCost()
    {
        return towerData.GetSellPrice();
    }
    public override int GetCurrentLevel()
    {
        CardBase tData = towerData;
        // The card's level is returned as an int, and 1 when no card is held.
        if(tData != null)
        {
            return (int)tData.Level;
        }
        return 1;
    }
  
    public override string GetIconName()
    {
       return towerData.GetIconPath();
    }
    public override uint GetID()
    {
        return towerData.GetTowerId();
    }
    public override int GetAttribute(EAttributeType type)
    {
        return towerData.GetAttribute(type); 
    }
    public override int GetBuffHit()
    {
        return towerData.GetBuffHit();
    }
    /// <summary>
    /// The value is read from the card on each call, not from the maxHp field that the constructor
    /// filled.
    /// </summary>
    public override long GetMaxHp()
    {
        return (long)towerData.GetHp();
    }
    public override uint GetStarLevel()
    {
        return towerData.StarLevel;
    }
    public override uint GetEnhanceLevel()
    {
        return towerData.EnhanceLevel;
    }
    /// <summary>
    /// Callers receive null here, not an empty array.
    /// </summary>
    public override FsmTrigger[] GetTriggers()
    {
        return null;
    }
    public override int GetActivityTime()
    {
        return (-1);
    }
    /// <summary>
    /// This does the same SkillLevels lookup that the skill getters do inline, and returns 1 when
    /// no card is held.
    /// </summary>
    public override int GetSkillLevel(ResSkillCryptoInfo skillData)
    {
        CardBase tData = towerData;
        if (tData != null)
        {
            return tData.SkillLevels[(int)towerData.GetSkillIndex(skillData.dwGroupId)];
        }
        return 1;
    }
    /// <summary>
    /// The index is ignored, and every index gets the same value.
    /// </summary>
    public override int GetHpIncParams(int index)
    {
        return 10000;
    }
    public override bool GetisElite()
    {
        return false;
    }

    public override int GetBatchIndex()
    {
        return -1;
    }

    /// <summary>
    /// The result adds the equipment cure bonus, when the card has equipment attributes, to the
    /// tower's own cure addition. For example, 5 from equipment and 3 from the tower gives 8, and
    /// with no EquipAttr it is just 3.
    /// </summary>
    public override float GetCureAddition()
    {
        float addValue = 0;
        if(towerData.EquipAttr != null)
        {
            addValue += towerData.EquipAttr.Cure;
        }
        addValue += towerData.GetTowerCureAddition();
        return addValue;

    }
    
}
