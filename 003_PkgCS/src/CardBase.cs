/*
 * Holds one card's client-side state (level, star level, experience, enhancement level, equipment
 * state, skill levels and health), filled from a server CardItem or copied from another card. It
 * answers growth checks by asking ItemMgr about equipped slots, bag items and chips, and the data
 * managers about configuration. Subclasses supply configuration values through abstract properties
 * and finish setup in InitImpl, which both Initialize overloads call last. The enhancement stat
 * totals are cached in the public fields and are recomputed only by UpdateEnanceAbility, not by
 * the EnhanceLevel setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Framework.ResDataModule;


[Serializable]
public abstract class CardBase : UIItemData, ICardPackItem
{
    /// <summary>
    /// Star-level cap used by TowerCanStrengh; a card at star 5 cannot be strengthened further.
    /// </summary>
    public const uint MaxStrengthLevel = 5;
    /// <summary>
    /// Level and star level are stored through wrappers and read or written only through their
    /// Value property.
    /// </summary>
    protected UIntCryptoWrapper mLevel = new UIntCryptoWrapper();
    protected UIntCryptoWrapper mStarLevel = new UIntCryptoWrapper();
    protected uint mResID;
    protected ulong mInstID;
    protected uint mRank;
    protected uint mCurExp;
    protected uint mEnhanceLevel;
    protected byte mEquipmentState;
    /// <summary>
    /// Null only before initialization; the server-data Initialize always assigns a list.
    /// </summary>
    protected List<ushort> mSkillLevel;
    protected uint mHealth;//注：这个是类服务器变量， 但代码里象本地的数据来用，所以，要用的地方最好加特判
    
    //添加二期装备属性
    public uint dwEnhanceStrength;
    public uint dwEnhanceIntellect;
    public uint dwEnhanceAgility;

    public EquipAttrInfo EquipAttr;
    public EquipAttrInfo EnchantAttr;

    public ulong TroopsId = 0;

    #region Abstract Methods
    public abstract string Name { get; }
    public abstract string Desc { get; }
    public abstract string IconBig { get; }
    public abstract uint SellPrice { get; }

    public abstract CardPropertyType PropertyType { get; }
    public abstract uint LevelUpExp { get; }
    public abstract uint UpgradeCostType { get; }
    public abstract uint UpgradeCostCount { get; }
    public abstract uint MaxLevel { get; }
    public abstract uint StrengthenCostType { get; }
    public abstract uint StrengthenCostCount { get; }
    public abstract uint StrengthenMinLevel { get; }
    public abstract uint StrengthenMatResId { get; }
    public abstract uint StrengthenMatMinLevel { get; }
    public abstract uint StrengthenMatMinStarLevel { get; }
    public abstract uint MaxStarLevel { get; }
    public abstract bool IsMaxStarLevel { get; }
    public abstract uint WayToGetMask { get; }

    /// <summary>
    /// Called last by both Initialize overloads; its result is the result of Initialize.
    /// </summary>
    protected abstract bool InitImpl(object extData);
    #endregion

    public ulong InstanceID
    {
        get
        {
            return mInstID;
        }
    }

    //策划说数值改了之后可以自己设置等级，所以将get，set方法公开，自己控制，但如果将来还有其他表需要支持修改
    //等级数值的话，就先不改了，暂时就提出来。等到有其他地方需要修改数值是再一并公开
    public uint Level
    {
        get
        {
            return mLevel.Value;
        }
        set
        {
            mLevel.Value = value;
        }
    }

    public uint ResID
    {
        get
        {
            return mResID;
        }
    }

    public uint EnhanceLevel
    {
        get { return mEnhanceLevel; }
        set { mEnhanceLevel = value; }
    }
    public uint CurExp
    {
        get
        {
            return mCurExp;
        }
    }
    public uint Rank
    {
        get
        {
            return mRank;
        }
    }
    public uint StarLevel
    {
        get
        {
            return mStarLevel.Value;
        }
        set
        {
            mStarLevel.Value = value;
        }
    }
    public uint Health
    {
        set
        {
            mHealth = value;
            // The setter also notifies BoomValueMgr of a tower change; CureTower writes the field
            // directly and does not send this notification.
            SingleObj<BoomValueMgr>.Inst.OnBoomValueChange(BoomValueType.BVT_Towers, 0); //新手引导需要监听数据改变，但只有“爆表”的时候需要监听
        }
    }
    public uint UpgradeLeftCostCount
    {
        get
        {
            // Never below 1; a configured cost of 0 is reported as 1.
            return Math.Max(1, UpgradeCostCount);
        }
    }
    public bool IsMaxLevel
    {
        get
        {
            return mLevel.Value >= MaxLevel;
        }
    }


    public void CureTower()
    {
        mHealth = 0;
    }

    public bool Initialize(PkgCS.CardItem cardData)
    {
        PkgCS.CardBaseInfo cardInfo = cardData.stBaseInfo;
        mInstID = cardInfo.ullUniqID;
        mResID = cardInfo.wID;
        mLevel.Value = cardInfo.bLevel;
        mHealth = cardInfo.dwHealth;
        mCurExp = cardInfo.dwCurrExp;
        mStarLevel.Value = cardInfo.bStar;
        mEnhanceLevel = cardInfo.bEquipmentLv;
        mEquipmentState = cardInfo.bEquipmentState;

        EquipAttr = new EquipAttrInfo();

        // Runs after mResID and mEnhanceLevel are set because it reads both.
        UpdateEnanceAbility();

        // Skill levels are copied into a new list; a null array gives an empty list.
        mSkillLevel = cardInfo.SkillLv != null ? new List<ushort>(cardInfo.SkillLv) : new List<ushort>();

        return InitImpl(null);
    }

    public bool Initialize(CardBase baseCard, uint level, uint exp, uint starLevel, uint enhanceLevel, uint health)
    {
        // A copy has no instance ID, and only the resource ID is taken from baseCard; equipment
        // state, skill levels and enhancement totals are not set here.
        mInstID = 0;
        mResID = baseCard.ResID;
        mLevel.Value = level;
        mCurExp = exp;
        mStarLevel.Value = starLevel;
        mEnhanceLevel = enhanceLevel;
        mHealth = health;
        return InitImpl(null);
    }

    public CardBase ShalllowClone()
    {
        // The copy is built by CardCreator, so it is always a TowerCard, whatever the source type.
        CardBase newCard = CardCreator.NewCard();
        newCard.Initialize(this, Level, CurExp, StarLevel, EnhanceLevel, mHealth);
        return newCard;
    }

    public byte EquipmentState
    {
        get { return mEquipmentState; }
        set { mEquipmentState = value; }
    }
    public List<ushort> SkillLevels
    {
        get
        {
            return mSkillLevel;
        }
        set
        {
            mSkillLevel = value;
        }
    }

    /// <summary>
    /// 强化这张卡需要的碎片数量
    /// </summary>
    /// <returns></returns>
    public uint GetStrenghNeedChipsCount()
    {
        return ResDataSingleton<TowerDataManager>.Instance().GetStrenghChipCount((ushort)ResID, StarLevel);
    }

    /// <summary>
    /// 是否可以被强化
    /// </summary>
    /// <returns></returns>
    public bool IsCanStrength()
    {
        // Blocked at the maximum star level or when the owned chips are fewer than the chip count
        // for the current star.
        if (IsMaxStarLevel || SingleObj<ItemMgr>.Inst.GetItemCount(StrengthenMatResId) < GetStrenghNeedChipsCount())
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 是否可以被强化
    /// </summary>
    /// <returns></returns>
    public virtual bool IsCanEnhance()
    {
        bool state = true;
        // Slots 0 to 5 are checked; if the card has no equip record, every pass skips and the
        // result is true. If any of the six keys is missing, the result is false.
        for (ushort j = 0; j < 6; j++)
        {
            if (SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(InstanceID) == null) continue;
            else if (!SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(InstanceID).TryGetValue(j, out var attr))
            {
                state = false;
                break;
            }
        }

        return state;
    }

    public bool TowerCanStrengh()
    {
        uint curOwnCount = SingleObj<ItemMgr>.Inst.GetItemCount(StrengthenMatResId);
        uint needCount = GetStrenghNeedChipsCount();

        // Unlike IsCanStrength, this also needs a non-zero chip cost and a star level below
        // MaxStrengthLevel.
        return curOwnCount >= needCount && needCount != 0 && StarLevel < MaxStrengthLevel;
    }

    public bool TowerCanEquip()
    {
        if (SingleObj<ItemMgr>.Inst.GetTowerEquipList(ResID, EnhanceLevel + 1) == null) return false;
        ushort i = 0;
        // Position i in the equip list for the next enhance level matches slot key i in the
        // equipped info.
        foreach (var item in SingleObj<ItemMgr>.Inst.GetTowerEquipList(ResID, EnhanceLevel + 1))
        {
            if (SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(InstanceID) != null)
            {
                if (SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(InstanceID).TryGetValue(i, out var attr))
                {
                    // A slot already holding equipment is skipped; only slots that exist but are
                    // empty count.
                    if (attr != null)
                    {
                        i++;
                        continue;
                    }
                    var itemConfig = SingleObj<ItemMgr>.Inst.GetItemConfig(item, true);
                    if (itemConfig != null)
                    {
                        // Equipment whose use level is above the card's level cannot fill the
                        // slot.
                        if (itemConfig.dwUseLevel > Level)
                        {
                            i++;
                            continue;
                        }
                        // The slot can be filled if the item is in the bag or can be composed
                        // once.
                        if (SingleObj<ItemMgr>.Inst.GetItemFromBag(item) != null)
                        {
                            return true;
                        }
                        if (SingleObj<ItemMgr>.Inst.ItemCanCompose(item, new Dictionary<uint, int>(), 1))
                        {
                            return true;
                        }
                    }
                }
            }
            i++;
        }
        return false;
    }

    public bool TowerCanEnhance()
    {
        // Both the next and the following enhance levels need an equip list, so the last level can
        // never enhance.
        if (SingleObj<ItemMgr>.Inst.GetTowerEquipList(ResID, EnhanceLevel + 1) == null) return false;
        else if (SingleObj<ItemMgr>.Inst.GetTowerEquipList(ResID, EnhanceLevel + 2) == null) return false;
        // Every equipped slot must be filled; a card with no equip record counts as fillable.
        return SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(InstanceID)?.Values.All(attr => attr != null) ?? true;
    }

    public bool TowerEnchanted()
    {
        // True if any filled slot has gained a level or experience; no equip record gives false.
        return SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(InstanceID)?.Values.
            Where(attr => attr != null).
            Any(attr => attr.bLevel > 0 || attr.iExp > 0) ?? false;
    }

    public bool TowerAllEquipWear()
    {
        ushort i = 0;
        foreach (var item in SingleObj<ItemMgr>.Inst.GetTowerEquipList(ResID, EnhanceLevel + 1))
        {
            if (SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(InstanceID) != null)
            {
                if (SingleObj<ItemMgr>.Inst.GetTowerEquipedInfo(InstanceID).TryGetValue(i, out var attr))
                {
                    // Empty slots are skipped; a filled slot fails when its wear is below the
                    // configured wear.
                    if (attr == null)
                    {
                        i++;
                        continue;
                    }
                    var itemConfig = SingleObj<ItemMgr>.Inst.GetItemConfig(item, true);
                    if (itemConfig != null)
                    {
                        if (attr.iWear < itemConfig.fWear)
                        {
                            return false;
                        }
                    }
                }

            }
            i++;
        }
        return true;
    }

    public virtual void UpdateEnanceAbility()
    {
        // Totals restart at zero and add the configs for levels 1 through EnhanceLevel; with
        // EnhanceLevel 2, the configs for levels 1 and 2 are summed. A level with no config adds
        // nothing.
        dwEnhanceStrength = 0;
        dwEnhanceIntellect = 0;
        dwEnhanceAgility = 0;
        for (uint i = 0; i < EnhanceLevel; i++)
        {
            var da = ResDataSingleton<EquipmentDataManager>.Instance().GetEnhanceConfig(ResID, i + 1);
            if (null == da)
            {
                continue;
            }
            dwEnhanceStrength += da.dwStrength;
            dwEnhanceIntellect += da.dwIntellect;
            dwEnhanceAgility += da.dwAgility;
        }
    }

    public virtual bool TowerCanGrowUp()
    {
        // A card can grow if any one of equip, enhance or strengthen is possible.
        return TowerCanEquip() || TowerCanEnhance() || TowerCanStrengh();
    }
}

/// <summary>
/// Generic abstract layer that adds nothing to CardBase; T must be a concrete CardBase with a
/// parameterless constructor.
/// </summary>
[Serializable]
public abstract class TCard<T> : CardBase where T : CardBase, new()
{
    
}
