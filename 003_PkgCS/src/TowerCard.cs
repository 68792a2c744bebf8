/*
 * Computes a tower card's display values and combat stats by summing its static config record,
 * per-instance equipment and enchant bonuses, and college bonuses from the `CollegeMgr` singleton.
 * `InitImpl` must succeed first: it loads the base record and the strengthen record for the
 * current star level, and copies the ten skill slots. Most getters return zero or a default when
 * no base record is held, but `GetAttribute`, `GetTowerCategory`, `GetTowerCureAddition` and the
 * `ICard` properties dereference it directly. `GetAttribute` feeds the derived stats:
 * `CalcFightProperty`, `GetHp`, `GetArmor`, `GetMagicArmor` and `GetPhysicalCrit` scale its
 * strength, agility and intelligence results. Card state, army numbers, equipment and college
 * rates come from other manager singletons.
 */
using System.Linq;
using System.Collections.Generic;
using ResData = ResTowerCryptoInfo;
using ResUpgrade = ResTowerUpgradeCryptoInfo;
using ResStrengthen = ResTowerStrengthenCryptoInfo;
using UnityEngine;

public class TowerCard : TCard<TowerCard>
{
    /// <summary>
    /// Each point of strength from GetAttribute adds this much HP in GetHp; for example, strength
    /// 10 adds 180.
    /// </summary>
    private const float HP_PER_STRENGTH = 18f;
    /// <summary>
    /// Each point of agility adds this to physical crit, and GetPhysicalCrit rounds the product up.
    /// </summary>
    private const float PHYSICALCRIT_PER_AGILITY = 0.4f;
    /// <summary>
    /// Each point of agility adds this to armor in GetArmor; for example, agility 25 gives 6.
    /// </summary>
    private const float ARMOR_PER_AGILITY = 0.24f;

    /// <summary>
    /// Base config record, null until InitImpl succeeds; the null checks in the getters below guard
    /// against that state.
    /// </summary>
    protected ResData MCfg;
    protected ResUpgrade MUpgradeCfg;
    /// <summary>
    /// Strengthen record chosen by the card's star level in InitImpl; the Strengthen* properties
    /// read it.
    /// </summary>
    protected ResStrengthen MStrengthenCfg;

    protected Dictionary<ulong, ushort> MSkills = new Dictionary<ulong, ushort>();
    /// <summary>
    /// Skill type for each of the ten slots, copied from config by InitImpl; a slot's position is
    /// the index that GetSkillIndex returns and that SkillLevels is indexed by, and zero marks an
    /// empty slot.
    /// </summary>
    protected uint[] MListSkills = new uint[10];    //技能ID列表
    /// <summary>
    /// Reused output buffer for GetSkillList; every call rewrites all slots, so a previously
    /// returned reference sees the new contents.
    /// </summary>
    protected uint[] MUnLockListSkills = new uint[10];    //已解锁的技能ID列表

    #region ICard
    /// <summary>
    /// The name is decoded from the config's UTF-8 bytes on every access, so it requires a loaded
    /// base record.
    /// </summary>
    public override string Name { get { return StringUtility.UTF8BytesToString(MCfg.aszName); }}
    public override string Desc { get { return StringUtility.UTF8BytesToString(MCfg.description); } }
    public override string IconBig { get { return StringUtility.UTF8BytesToString(MCfg.szIconBig); } }
    /// <summary>
    /// Tower cards report zero level-up exp and zero upgrade cost, and they read no upgrade record.
    /// </summary>
    public override uint LevelUpExp { get { return 0; } }
    public override uint UpgradeCostType { get { return 0; } }
    public override uint UpgradeCostCount { get { return 0; } }
    /// <summary>
    /// These strengthen requirements all come from the record that InitImpl picked for the current
    /// star level.
    /// </summary>
    public override uint StrengthenCostType { get { return MStrengthenCfg.wCostType; } }
    public override uint StrengthenCostCount { get { return MStrengthenCfg.dwCost; } }
    public override uint StrengthenMinLevel { get { return MStrengthenCfg.wNeedLevel; } }
    public override uint StrengthenMatResId { get { return MStrengthenCfg.wMatID; } }
    public override uint StrengthenMatMinLevel { get { return MStrengthenCfg.wMatNeedLevel; } }
    public override uint StrengthenMatMinStarLevel { get { return MStrengthenCfg.wMatNeedStarLevel; } }
    /// <summary>
    /// This price comes from the card manager by star level, unlike GetSellPrice, which reads
    /// mSellWorth from the base record.
    /// </summary>
    public override uint SellPrice { get { return CardDataManager.Instance().GetCardSellPrice(StarLevel); } }
    #endregion

    /// <summary>
    /// The prefab path is decoded from config bytes and has no null guard.
    /// </summary>
    public string PrefabPath { get { return StringUtility.UTF8BytesToString(MCfg.szPrefabPath); } }

    #region skill
    public uint[] GetSkillList()
    {
        // Each slot is kept only if it holds a skill and IsSkillUnlocked passes for the current
        // enhance level; otherwise the slot is zeroed, so positions stay aligned with MListSkills.
        for (int i = 0; i < MListSkills.Length; i++)
        {
            if (MListSkills[i] != 0 && IsSkillUnlocked(MListSkills[i]))
            {
                MUnLockListSkills[i] = MListSkills[i];
            }
            else
            {
                MUnLockListSkills[i] = 0u;
            }
        }
        return MUnLockListSkills;
    }

    public uint[] GetAllSkillList()
    {
        // Returns the live slot array itself, locked skills and zero slots included.
        return MListSkills;
    }
    #endregion

    /// <summary>
    /// These read MCfg without a null check, so they need a prior successful InitImpl.
    /// </summary>
    public override uint MaxLevel { get { return MCfg.dwMaxLevel; } }
    public override uint MaxStarLevel { get { return MCfg.dwMaxStarLevel; } }
    public override uint WayToGetMask { get { return MCfg.dwWayToGetMask; } }

    protected override bool InitImpl(object extData)
    {
        // The resource id is narrowed to ushort for the lookup; a missing tower record fails
        // initialisation before any field changes.
        var cfg = TowerDataManager.Instance().GetTowerInfo((ushort)mResID);
        if (null == cfg)
            return false;

        var key = new TowerDataManager.StrengthenKey { StarLevel = StarLevel };
        // The strengthen table is keyed by star level only; if no entry matches, InitImpl returns
        // false before MCfg is replaced.
        if (!cfg.StrengthenInfo.TryGetValue(key, out MStrengthenCfg))
            return false;

        // MCfg is assigned only after both lookups succeed.
        MCfg = cfg.BaseInfo;

        MSkills.Clear();

        // Exactly ten slots are copied, which matches the length of both skill arrays; astSkill
        // must hold at least ten entries.
        for (int i = 0; i < 10; ++i)
        {
            MListSkills[i] = cfg.BaseInfo.astSkill[i].wSkillType;
        }

        return true;
    }

    #region properties
    public override bool IsMaxStarLevel { get { return TowerDataManager.Instance().IsReachMaxStar(ResID, StarLevel, StarLevel); } }
    /// <summary>
    /// The cast yields enum value 0 when no config is loaded.
    /// </summary>
    public override CardPropertyType PropertyType { get { return (CardPropertyType)(MCfg != null ? MCfg.mPropertyType : 0); } }
    #endregion

    #region panel_property
    public TowerState GetTowerState()
    {
        
        // The checks run in priority order: leading troops wins over training, training wins over
        // repair, and ENOMAL is returned only when all three fail.
        if (0 != TroopsId)
            return TowerState.ELUNCHFORCEING;   //带兵的状态
        else
        {
            // A card counts as training when any clinic entry's ID equals this card's resource id.
            foreach(var clinicInfo in SingleObj<ClinicMgr>.Inst.ClinicList.Values)
            {
                if (clinicInfo.ID == mResID)
                    return TowerState.ETRAINING;    //训练状态
            }

            // A card counts as repairing when any item in the wear-fix list carries this card's
            // resource id.
            foreach(var itemInfo in Assets.Scripts.Common.MonoSingleton<WearFixData>.Instance().LstItem)
            {
                if (itemInfo.mCardResID == mResID)
                    return TowerState.EREPAIRING;   //耐久状态
            }

            return TowerState.ENOMAL;
        }

    }

    #endregion

    public EFSMAI GetTowerFSMAI()
    {
        // Returns the config's AI mode, or EFSMAI.NULL when no config is loaded.
        return (EFSMAI)(MCfg != null ? (int)MCfg.ai : (int)EFSMAI.NULL);
    }

    public void SetTowerFSMAI(EFSMAI ai)
    {
        if (MCfg != null)
        {
            // The write goes into the object MCfg references, which is the BaseInfo record
            // obtained in InitImpl, not a field of this card.
            MCfg.ai = ai;
        }
    }

    #region neighbour
    public int GetSex()
    {
        // Returns -1 when no config is loaded.
        return MCfg != null ? MCfg.Sex : -1;
    }
    #endregion

    //角色信息-攻击属性扩展值
    public int GetAttackExtValue(EAttackExtType exttype)
    {
        // This is the only stat getter here that logs when config is missing; it still returns 0.
        if (null == MCfg)
        {
            ssLogger.LogError("No Attack Ext Value!");
            return 0;
        }

        //equip
        uint ea_val = 0;
        // Types without a matching case leave the equipment part at 0, and so does a missing
        // EquipAttr.
        if (null != EquipAttr)
        {
            switch (exttype)
            {
                case EAttackExtType.eChaosAttack: ea_val = EquipAttr.ChaosAtk; break;
                case EAttackExtType.ePhysicalAttack: ea_val = EquipAttr.PhysicalAtk; break;
                case EAttackExtType.eMagicalAttack: ea_val = EquipAttr.MagicAtk; break;
                case EAttackExtType.eFlameAttack: ea_val = EquipAttr.FireAtk; break;
                case EAttackExtType.eIceAttack: ea_val = EquipAttr.IceAtk; break;
                case EAttackExtType.eStormAttack: ea_val = EquipAttr.StormAtk; break;
                case EAttackExtType.eFlashAttack: ea_val = EquipAttr.LightningAtk; break;
                case EAttackExtType.ePureAttack: ea_val = EquipAttr.SacredAtk; break;
                case EAttackExtType.ePoisonAttack: ea_val = EquipAttr.VenomAtk; break;
            }
        }
        //enchant
        uint enchant = 0;
        if (null != EnchantAttr)
        {
            switch (exttype)
            {
                case EAttackExtType.eChaosAttack: enchant = EnchantAttr.ChaosAtk; break;
                case EAttackExtType.ePhysicalAttack: enchant = EnchantAttr.PhysicalAtk; break;
                case EAttackExtType.eMagicalAttack: enchant = EnchantAttr.MagicAtk; break;
                case EAttackExtType.eFlameAttack: enchant = EnchantAttr.FireAtk; break;
                case EAttackExtType.eIceAttack: enchant = EnchantAttr.IceAtk; break;
                case EAttackExtType.eStormAttack: enchant = EnchantAttr.StormAtk; break;
                case EAttackExtType.eFlashAttack: enchant = EnchantAttr.LightningAtk; break;
                case EAttackExtType.ePureAttack: enchant = EnchantAttr.SacredAtk; break;
                case EAttackExtType.ePoisonAttack: enchant = EnchantAttr.VenomAtk; break;
            }
        }

        //4.28 为学院校长增加物理攻击和魔法攻击
        float collegeratio = 0;
        if(exttype==EAttackExtType.ePhysicalAttack)
        {
            if (SingleObj<CollegeMgr>.Inst != null)
            {
                collegeratio += SingleObj<CollegeMgr>.Inst.GetCollegeRate(PkgCS.ABSKILL_FUNC_DEF.ABSKILL_FUNC_PHYSICALATTACK_PLUS);
            }
        }

        if (exttype == EAttackExtType.eMagicalAttack)
        {
            if (SingleObj<CollegeMgr>.Inst != null)
            {
                collegeratio += SingleObj<CollegeMgr>.Inst.GetCollegeRate(PkgCS.ABSKILL_FUNC_DEF.ABSKILL_FUNC_MAGICATTACK_PLUS);
            }
        }


        // Example for physical attack on a strength-main card: config 100, equipment 20, enchant
        // 5, strength 50 (×1.8 = 90), non-main agility (0) and college 3.7 (truncated to 3) give a
        // total of 218.
        switch (exttype)
        {
            case EAttackExtType.ePhysicalAttack:

                int pAtt = GetAttribute(EAttributeType.eStrength);
                int pAgi = GetAttribute(EAttributeType.eAgility);
                return MCfg.GetAttackExtValue(exttype) + (int)ea_val + (int)enchant + (int)CalcFightProperty(EAttributeType.eStrength, pAtt) + (int)CalcFightProperty(EAttributeType.eAgility, pAgi) +(int)collegeratio;


            case EAttackExtType.eMagicalAttack:

                // Magical attack adds the intelligence conversion from CalcFightProperty; other
                // types get only the flat sums.
                int pInt = GetAttribute(EAttributeType.eIntelligence);
                return MCfg.GetAttackExtValue(exttype) + (int)ea_val + (int)enchant + (int)CalcFightProperty(EAttributeType.eIntelligence, pInt)+(int)collegeratio;

            default:
                return MCfg.GetAttackExtValue(exttype) + (int)ea_val + (int)enchant + (int)collegeratio;
        }
    }

    //角色信息-攻击属性穿透
    public int GetAttackExtPenetrationValue(EAttackExtType type)
    {
        // Penetration has no chaos case in either switch, so chaos returns only the config value.
        if (null == MCfg)
            return 0;

        //equip
        uint ea_val = 0;
        if (null != EquipAttr)
        {
            switch (type)
            {
                case EAttackExtType.ePhysicalAttack: ea_val = EquipAttr.PhysicalPet; break;
                case EAttackExtType.eMagicalAttack: ea_val = EquipAttr.MagicPet; break;
                case EAttackExtType.eFlameAttack: ea_val = EquipAttr.FirePet; break;
                case EAttackExtType.eIceAttack: ea_val = EquipAttr.IcePet; break;
                case EAttackExtType.eStormAttack: ea_val = EquipAttr.StormPet; break;
                case EAttackExtType.eFlashAttack: ea_val = EquipAttr.LightningPet; break;
                case EAttackExtType.ePureAttack: ea_val = EquipAttr.SacredPet; break;
                case EAttackExtType.ePoisonAttack: ea_val = EquipAttr.VenomPet; break;
            }
        }
        uint enchant = 0;
        if (null != EnchantAttr)
        {
            switch (type)
            {
                case EAttackExtType.ePhysicalAttack: enchant = EnchantAttr.PhysicalPet; break;
                case EAttackExtType.eMagicalAttack: enchant = EnchantAttr.MagicPet; break;
                case EAttackExtType.eFlameAttack: enchant = EnchantAttr.FirePet; break;
                case EAttackExtType.eIceAttack: enchant = EnchantAttr.IcePet; break;
                case EAttackExtType.eStormAttack: enchant = EnchantAttr.StormPet; break;
                case EAttackExtType.eFlashAttack: enchant = EnchantAttr.LightningPet; break;
                case EAttackExtType.ePureAttack: enchant = EnchantAttr.SacredPet; break;
                case EAttackExtType.ePoisonAttack: enchant = EnchantAttr.VenomPet; break;
            }
        }

        // The equipment and enchant parts are unsigned values that are cast to int before they are
        // added to the config value.
        return MCfg.GetAttackExtPenetrationValue(type) + (int)ea_val + (int)enchant;
    }

    //角色信息-克制特殊攻击
    public int GetSpecialAttackValue(MonsterCategory type)
    {
        // Adds the equipment and enchant bonuses against the given monster category to the config
        // value; unmatched categories add 0.
        if (null == MCfg) return 0;

        uint ea_val = 0;
        if (EquipAttr != null)
        {
            switch (type)
            {
                case MonsterCategory.MONSTER_CATEGORY_HUMAN: ea_val = EquipAttr.PsAtkPerson; break;
                case MonsterCategory.MONSTER_CATEGORY_ANGEL: ea_val = EquipAttr.PsAtkAngel; break;
                case MonsterCategory.MONSTER_CATEGORY_DEMON: ea_val = EquipAttr.PsAtkDevil; break;
                case MonsterCategory.MONSTER_CATEGORY_ELF: ea_val = EquipAttr.PsAtkSpirit; break;
                case MonsterCategory.MONSTER_CATEGORY_DRAGON: ea_val = EquipAttr.PsAtkDragon; break;
                case MonsterCategory.MONSTER_CATEGORY_UNDEAD: ea_val = EquipAttr.PsAtkUndead; break;
                case MonsterCategory.MONSTER_CATEGORY_BIRD: ea_val = EquipAttr.PsAtlFlying; break;
                case MonsterCategory.MONSTER_CATEGORY_GROUND: ea_val = EquipAttr.PsAtkGround; break;
                case MonsterCategory.MONSTER_CATEGORY_ELEMENT: ea_val = EquipAttr.PsAtkElement; break;
            }
        }

        uint ec_val = 0;
        if (EnchantAttr != null)
        {
            switch (type)
            {
                case MonsterCategory.MONSTER_CATEGORY_HUMAN: ec_val = EnchantAttr.PsAtkPerson; break;
                case MonsterCategory.MONSTER_CATEGORY_ANGEL: ec_val = EnchantAttr.PsAtkAngel; break;
                case MonsterCategory.MONSTER_CATEGORY_DEMON: ec_val = EnchantAttr.PsAtkDevil; break;
                case MonsterCategory.MONSTER_CATEGORY_ELF: ec_val = EnchantAttr.PsAtkSpirit; break;
                case MonsterCategory.MONSTER_CATEGORY_DRAGON: ec_val = EnchantAttr.PsAtkDragon; break;
                case MonsterCategory.MONSTER_CATEGORY_UNDEAD: ec_val = EnchantAttr.PsAtkUndead; break;
                case MonsterCategory.MONSTER_CATEGORY_BIRD: ec_val = EnchantAttr.PsAtlFlying; break;
                case MonsterCategory.MONSTER_CATEGORY_GROUND: ec_val = EnchantAttr.PsAtkGround; break;
                case MonsterCategory.MONSTER_CATEGORY_ELEMENT: ec_val = EnchantAttr.PsAtkElement; break;
            }
        }

        return MCfg.GetSpecialAttackValue(type) + (int)ea_val + (int)ec_val;
    }

    //角色信息-异常状态抗性
    public int GetResistanceValue(ResistanceType type)
    {
        // Resistance comes from config alone; equipment and enchant do not contribute.
        return (null != MCfg) ? MCfg.GetResistanceValue(type) : 0;
    }

    //兵种ID
    public ushort GetArmyId()
    {
        return (null != MCfg) ? MCfg.ArmyId : (ushort)0;
    }

    //增加幻身塔卡命中率
    public int GetBuffHit()
    {
        // This reads the cached MCfg, whereas GetStateHit fetches the same field from a fresh
        // manager lookup.
        return (null != MCfg) ? MCfg.DebuffHitAdditive : 0;
    }

    //物理暴击增加成功率
    public int GetPhysicalCrit()
    {
        // Agility is scaled and rounded up before it is added; for example, agility 7 adds
        // ceil(2.8) = 3.
        return (null != MCfg) ? MCfg.PhysicalCrit + Mathf.CeilToInt((GetAttribute(EAttributeType.eAgility) * PHYSICALCRIT_PER_AGILITY)) : 0;
    }

    //魔法暴击增加成功率
    public int GetMagicalCrit()
    {
        // Magical crit has no attribute part, unlike physical crit.
        return (null != MCfg) ? MCfg.MagicalCrit : 0;
    }

    //攻击距离
    public float GetAttackRange()
    {
        return (null != MCfg) ? MCfg.fAttackRange : 0f;
    }

    //缩放比例
    public float GetScaling()
    {
        return (null != MCfg) ? MCfg.fScale : 0f;
    }

    //警戒范围
    public float GetAlertRange()
    {
        return (null != MCfg) ? MCfg.fAlertRange : 0f;
    }

    //筛选攻击目标
    public ATK_TargetFilter GetAtkFilter()
    {
        // Returns filter value 0 when no config is loaded.
        return (ATK_TargetFilter)((null != MCfg) ? MCfg.iAtkFilter : 0);
    }

    //卡片图片路径
    public string GetIconPath()
    {
        // Returns an empty string when no config is loaded, whereas IconBig has no guard.
        return (null != MCfg) ? StringUtility.UTF8BytesToString(MCfg.szIconBig) : "";
    }

    //卡片出售价格
    public int GetSellPrice()
    {
        // Returns the config's mSellWorth, which is separate from the star-level based SellPrice
        // property.
        return (null != MCfg) ? MCfg.mSellWorth : 0;
    }

    //塔卡资源标识
    public uint GetTowerId()
    {
        return (null != MCfg) ? MCfg.wId : 0u;
    }

    //属性值(力量、敏捷、智力)
    public int GetAttribute(EAttributeType type)
    {
        // Each attribute is config base + enhance bonus + Level × per-level increase for this
        // tower and star level, plus equipment, enchant and a conditional college bonus; MCfg must
        // be loaded, and an unknown type gives 0.
        float attributeValue = 0.0f;
        switch (type)
        {
            case EAttributeType.eStrength:
                // Example: base 20, enhance 5, level 10 and increase 1.5 give 40 before the
                // bonuses.
                attributeValue = (float)((long)this.MCfg.mStrength + (long)this.dwEnhanceStrength + (double)this.Level * (double)ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease((ushort)this.MCfg.wId, this.StarLevel, EAttributeType.eStrength));
                if (this.EquipAttr != null)
                    attributeValue += this.EquipAttr.Strength;
                if (this.EnchantAttr != null)
                    attributeValue += this.EnchantAttr.Strength;

                //加成学校的属性
                if(SingleObj<CollegeMgr>.Inst!=null&&PropertyType==CardPropertyType.Single)
                {
                    attributeValue+=SingleObj<CollegeMgr>.Inst.GetCollegeRate(PkgCS.ABSKILL_FUNC_DEF.ABSKILL_FUNC_STRENGTH_PLUS);
                }

                break;
            case EAttributeType.eAgility:
                attributeValue = (float)((long)this.MCfg.mAgility + (long)this.dwEnhanceAgility + (double)this.Level * (double)ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease((ushort)this.MCfg.wId, this.StarLevel, EAttributeType.eAgility));
                if (this.EquipAttr != null)
                    attributeValue += this.EquipAttr.Agile;
                if (this.EnchantAttr != null)
                    attributeValue += this.EnchantAttr.Agile;

                //加成学校的属性
                if (SingleObj<CollegeMgr>.Inst != null && PropertyType == CardPropertyType.Aoe)
                {
                    attributeValue += SingleObj<CollegeMgr>.Inst.GetCollegeRate(PkgCS.ABSKILL_FUNC_DEF.ABSKILL_FUNC_AGILITY_PLUS);
                }

                break;
            case EAttributeType.eIntelligence:
                attributeValue = (float)((long)this.MCfg.mIntellect + (long)this.dwEnhanceIntellect + (double)this.Level * (double)ResDataSingleton<TowerDataManager>.Instance().GetTowerAttributeIncrease((ushort)this.MCfg.wId, this.StarLevel, EAttributeType.eIntelligence));
                if (this.EquipAttr != null)
                    attributeValue += this.EquipAttr.Intellect;
                if (this.EnchantAttr != null)
                    attributeValue += this.EnchantAttr.Intellect;

                //加成学校的属性
                if (SingleObj<CollegeMgr>.Inst != null && PropertyType == CardPropertyType.Slow)
                {
                    attributeValue += SingleObj<CollegeMgr>.Inst.GetCollegeRate(PkgCS.ABSKILL_FUNC_DEF.ABSKILL_FUNC_INTELLECT_PLUS);
                }

                break;
        }
        // Mathf.RoundToInt rounds halves to the even integer, so 2.5 becomes 2 and 3.5 becomes 4.
        return Mathf.RoundToInt(attributeValue);
    }

    //塔卡战力计算 -- D-7-6 = SUM（1级塔卡生命力、物理强度、物理强度+值、法术强度、法术强度+值、第1~n个技能星级所加战力值）+塔卡强化阶段技能所加战力值+n级技能战力值
    public int GetTowerFighting()
    {
        // If the tower has no fighting entries, the result is ceil(0) = 0.
        float fighting = 0.0f;
        var entryList = ResDataSingleton<TowerDataManager>.Instance().GetTowerFightingEntry(MCfg.wId);
        if (entryList == null)
            return Mathf.CeilToInt(fighting);

        // Only entries whose EnhanceLevel equals the card's current enhance level are summed.
        foreach (var entry in entryList.Where(entry => entry.EnhanceLevel == this.EnhanceLevel))
        {
            // Each matching entry adds base fighting, a level term and a flat accumulation.
            fighting += entry.BaseFighting;

            //exp formula: ( FightBase + ( TowerLvl * FactorPerLvl ) ) * ( StarLevel + 1 ) * ( GaapLvl / 2 ) + Accumulate
            fighting += entry.LevelFactor * Level * (StarLevel + 1) * 0.5f;
            // Example of the level term just added: factor 2, level 10 and star 3 give 2 × 10 × 4
            // × 0.5 = 40.
            fighting += entry.LevelAccumulate;

            // Equipment slots 0 to 5 are checked; an empty slot leaves equip null and adds
            // nothing.
            var towerEquip = SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(this.InstanceID);
            if (towerEquip != null)
            {
                for (int j = 0; j < 6; j++)
                {
                    PkgCS.EQUIP_ENCHANT_ATTR equip;
                    towerEquip.TryGetValue((ushort)j, out equip);
                    if (equip != null)
                    {
                        fighting += ResDataSingleton<TowerDataManager>.Instance().GetTowerEquipmentEnchantFighting(this.ResID, this.EnhanceLevel, (uint)j, equip.bLevel);
                    }
                }
            }

            // Every nonzero skill slot adds 4 × its skill level, with the level array indexed
            // through GetSkillIndex; this runs once per matching entry.
            fighting = GetAllSkillList().Where(id => id != 0).Aggregate(fighting, (current, id) => current + SkillLevels[(int) GetSkillIndex(id)]*4);
        }

        // The float total is rounded up.
        return Mathf.CeilToInt(fighting);
    }

    //主属性类型(1：力量 2：敏捷 3：智力)
    public uint GetTowerMainAttribute()
    {
        // Returns 1 when no config is loaded; CalcFightProperty compares this value against the
        // EAttributeType values.
        return (null != MCfg) ? MCfg.mPropertyType : 1;
    }

    //塔卡防御属性
    public int GetDefenceValue(EAttackExtType type)
    {
        // Equipment and enchant contribute only the six elemental defence types; physical, magical
        // and chaos get the config part alone.
        int ret = 0;

        //装备
        if (null != EquipAttr)
        {
            switch (type)
            {
                case EAttackExtType.eFlameAttack:
                    ret += EquipAttr.FlameDefence;
                    break;
                case EAttackExtType.eIceAttack:
                    ret += EquipAttr.IceDefence;
                    break;
                case EAttackExtType.eStormAttack:
                    ret += EquipAttr.StormDefence;
                    break;
                case EAttackExtType.eFlashAttack:
                    ret += EquipAttr.FlashDefence;
                    break;
                case EAttackExtType.ePureAttack:
                    ret += EquipAttr.PureDefence;
                    break;
                case EAttackExtType.ePoisonAttack:
                    ret += EquipAttr.PoisonDefence;
                    break;
            }
        }

        //强化
        if (null != EnchantAttr)
        {
            switch (type)
            {
                case EAttackExtType.eFlameAttack:
                    ret += EnchantAttr.FlameDefence;
                    break;
                case EAttackExtType.eIceAttack:
                    ret += EnchantAttr.IceDefence;
                    break;
                case EAttackExtType.eStormAttack:
                    ret += EnchantAttr.StormDefence;
                    break;
                case EAttackExtType.eFlashAttack:
                    ret += EnchantAttr.FlashDefence;
                    break;
                case EAttackExtType.ePureAttack:
                    ret += EnchantAttr.PureDefence;
                    break;
                case EAttackExtType.ePoisonAttack:
                    ret += EnchantAttr.PoisonDefence;
                    break;
            }
        }

        //塔卡配置表
        if (null != MCfg)
        {
            // The config defence applies for every type when config is present.
            ret += MCfg.GetDefenceExtValue(type);
        }
        return ret;
    }

    //塔卡强化名字
    public string GetTowerEnhanceLevelName()
    {
        // EnhanceLevel indexes the 14 colour-tag format strings, so it must be within 0 to 13; the
        // localised name fills {0}, and some entries append a +n suffix.
        return string.Format(_nameColorPrefix[EnhanceLevel], ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(this.Name));
    }

    //2个种族枚举
    public int GetTowerCategory()
    {
        // Reads MCfg without a null check.
        return MCfg.wCategory;
    }

    //获取HP
    public float GetHp()
    {
        // HP sums equipment, enchant, config HP, the college HP rate, and 18 per point of
        // strength; for example, strength 10 adds 180.
        float retValue = 0f;
        //from equipment
        if (EquipAttr != null)
        {
            retValue += EquipAttr.Hp;
        }

        //from enchant
        if (EnchantAttr != null)
        {
            retValue += EnchantAttr.Hp;
        }

        //from card
        if(this.MCfg != null)
        {
            retValue += MCfg.mHealthPoint;
        }

        //4.28 加成学校属性
        if(SingleObj<CollegeMgr>.Inst!=null)
        {
            retValue+=SingleObj<CollegeMgr>.Inst.GetCollegeRate(PkgCS.ABSKILL_FUNC_DEF.ABSKILL_FUNC_HP_PLUS);
        }

        //from attribute
        retValue += HP_PER_STRENGTH * GetAttribute(EAttributeType.eStrength);

        return retValue;
    }

    //获取物理防御
    public float GetArmor()
    {
        if (this.MCfg != null)
        {
            // Example: agility 25 gives 0.24 × 25 = 6, which is added to the config physical
            // defence.
            float resultV = ARMOR_PER_AGILITY * GetAttribute(EAttributeType.eAgility) + this.MCfg.GetDefenceExtValue(EAttackExtType.ePhysicalAttack);
            if (SingleObj<CollegeMgr>.Inst != null)
            {
                resultV += SingleObj<CollegeMgr>.Inst.GetCollegeRate(PkgCS.ABSKILL_FUNC_DEF.ABSKILL_FUNC_PHYSICALDEFENCE_PLUS);
            }
            return resultV;
        }
        // Without config, armor comes only from agility and the college bonus.
        float resultV1 = ARMOR_PER_AGILITY * GetAttribute(EAttributeType.eAgility);
        if (SingleObj<CollegeMgr>.Inst != null)
        {
            resultV1 += SingleObj<CollegeMgr>.Inst.GetCollegeRate(PkgCS.ABSKILL_FUNC_DEF.ABSKILL_FUNC_PHYSICALDEFENCE_PLUS);
        }
        return resultV1;
    }

    //获取魔法防御
    public float GetMagicArmor()
    {
        if (this.MCfg != null)
        {
            // Each point of intelligence adds 0.2 magic armor; for example, intelligence 40 gives
            // 8 plus the config magical defence.
            float resultV = 0.2f * GetAttribute(EAttributeType.eIntelligence) + this.MCfg.GetDefenceExtValue(EAttackExtType.eMagicalAttack);

            if (SingleObj<CollegeMgr>.Inst != null)
            {
                resultV += SingleObj<CollegeMgr>.Inst.GetCollegeRate(PkgCS.ABSKILL_FUNC_DEF.ABSKILL_FUNC_MAGICDEFENCE_PLUS);
            }

            return resultV;
        }
        float resultV1 = 0.2f * GetAttribute(EAttributeType.eIntelligence);
        if (SingleObj<CollegeMgr>.Inst != null)
        {
            resultV1 += SingleObj<CollegeMgr>.Inst.GetCollegeRate(PkgCS.ABSKILL_FUNC_DEF.ABSKILL_FUNC_MAGICDEFENCE_PLUS);
        }
        return resultV1;
    }

    //根据主属性来计算战斗属性
    public float CalcFightProperty(EAttributeType type, int attributeValue)
    {
        // Strength converts at 1.8 when it is the main attribute and 0.8 otherwise; for example,
        // 50 gives 90 or 40.
        if(type==EAttributeType.eStrength)
        {
            uint mainType = GetTowerMainAttribute();
            switch(mainType)
            {
                case (uint)EAttributeType.eStrength:
                    return attributeValue * 1.8f;
                default:
                    return attributeValue * 0.8f;
            }
        }
        // Agility converts at 1.0 only when it is the main attribute; otherwise it contributes 0.
        if(type==EAttributeType.eAgility)
        {
            uint mainType = GetTowerMainAttribute();
            switch (mainType)
            {
                case (uint)EAttributeType.eAgility:
                    return attributeValue*1.0f;
                default:
                    return 0f;
            }
        }

        // Intelligence converts at 2.5 when it is the main attribute and 1.5 otherwise; for
        // example, 40 gives 100 or 60.
        if(type==EAttributeType.eIntelligence)
        {
            uint mainType = GetTowerMainAttribute();
            switch(mainType)
            {
                case (uint)EAttributeType.eIntelligence:
                    return attributeValue*2.5f;
                default:
                    return attributeValue*1.5f;

            }
        }

        return 0.0f;
    }

    //2个获取index的函数
    public uint GetSkillIndex(ulong id)
    {
        // Returns the first slot holding the id; an absent id also returns 0, so it cannot be told
        // apart from slot 0.
        for (int i = 0; i < MListSkills.Length; i++)
        {
            if (id == MListSkills[i])
            {
                return (uint)i;
            }
        }
        return 0;
    }

    public bool IsSkillUnlocked(uint skillId)
    {
        // The tower record is looked up again rather than read from MCfg, so a missing record
        // reports the skill as locked.
        var cfg = TowerDataManager.Instance().GetTowerInfo((ushort)this.GetTowerId());
        if (null == cfg)
            return false;

        var index = GetSkillIndex(skillId);
        // The slot's condition index selects an unlock rule; when no rule exists the skill counts
        // as unlocked.
        var condId = cfg.BaseInfo.astSkill[index].wCondIndex;
        var cond =  TowerDataManager.Instance().GetTowerSkillUnlockInfo(condId);
        // Example: at enhance level 3 with a required strength level of 5, the skill stays locked.
        if (null != cond)
            return EnhanceLevel >= cond.dwStrengthLevel;
        else
            return true;
    }

    public uint GetSkillUnlockConditionId(uint skillId)
    {
        // Returns condition id 0 when the tower record is missing.
        var cfg = TowerDataManager.Instance().GetTowerInfo((ushort)this.GetTowerId());
        if (null == cfg)
            return 0;

        var index = GetSkillIndex(skillId);
        return cfg.BaseInfo.astSkill[index].wCondIndex;
    }

    //塔身状态的命中率
    public int GetStateHit()
    {
        var cfg = TowerDataManager.Instance().GetTowerInfo((ushort)this.GetTowerId());
        if (null == cfg)
            return 0;

        return cfg.BaseInfo.DebuffHitAdditive;
    }

    //塔国兵力相关
    public int GetHaveArmyNum()
    {
        // Returns the number of troops still missing; for example, max 100 with mHealth 30 gives
        // 70, and mHealth at or above max gives 0.
        return (mHealth < GetMaxArmyNum()) ? (GetMaxArmyNum() - (int)mHealth) : 0;
    }

    public int GetMaxArmyNum()
    {
        return SingleObj<ArmyMgr>.Inst.GetCardMaxArmyNum(this);
    }

    //带兵等级
    public byte GetArmyLevel()
    {
        // Army level comes from the army manager using this card's army id and star level.
        return SingleObj<ArmyMgr>.Inst.GetArmyLevel(GetArmyId(), StarLevel);
    }

    //带兵种族
    public PkgCS.ARMY_RACE_TYPE GetArmyRaceType()
    {
        // Unknown army ids map to ARMY_RACE_TYPE_INVALID.
        var cfg = ResDataSingleton<ArmyDataMgr>.Instance().GetArmyConfigById(GetArmyId());
        if (null != cfg)
            return (PkgCS.ARMY_RACE_TYPE)cfg.bRace;
        else
            return PkgCS.ARMY_RACE_TYPE.ARMY_RACE_TYPE_INVALID;
    }

    //治疗距离
    public int GetTowerCureAddition()
    {
        // Reads MCfg without a null check.
        return MCfg.CureAddition;
    }

    //名字的逗号颜色
    private readonly string[] _nameColorPrefix = new string[]
    {
        "[FFFFFF]{0}[-]",  
        "[00FF00]{0}[-]",  
        "[00FF00]{0}+1[-]",
        "[007FFF]{0}[-]",  
        "[007FFF]{0}+1[-]",
        "[007FFF]{0}+2[-]",
        "[FF00FF]{0}[-]",  
        "[FF00FF]{0}+1[-]",
        "[FF00FF]{0}+2[-]",
        "[FF00FF]{0}+3[-]",
        "[FF00FF]{0}+4[-]",
        "[FF9966]{0}[-]",
        "[FF9966]{0}+1[-]",
        "[FF9966]{0}+2[-]"
    };
}
