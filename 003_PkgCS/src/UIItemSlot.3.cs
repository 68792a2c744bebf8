using System;
using System.Runtime.InteropServices;
using UnityEngine;

///ItemCell 物品详细信息
public class ItemCell : UIItemData
{
    public PkgCS.ITEM_TYPE ItemType = PkgCS.ITEM_TYPE.ITEM_TYPE_NONE;
    public PkgCS.ITEM_FUNC_TYPE FunType = PkgCS.ITEM_FUNC_TYPE.ITEM_FUNC_INVALID;
    public PkgCS.ITEM_QUALITY ItemQuality = PkgCS.ITEM_QUALITY.ITEM_QUALITY_UNKNOW;
    public ushort Index = 0;
    public ushort Count = 0;
    public uint Level = 0;
    public uint Exp = 0;
    public int Guid = 0;
    public CItem ItemObj = null;

    /// <summary>
    /// Name, icon, type, quality and function type come from the item configuration for index; a
    /// non-default ty overrides only the configured type.
    /// </summary>
    public ItemCell(ushort index, ushort count, uint level, uint exp = 0, PkgCS.ITEM_TYPE ty = PkgCS.ITEM_TYPE.ITEM_TYPE_NONE)
    {
        Index = index;
        Count = count;
        Level = level;
        Exp = exp;
        // Guid is the hash of a fresh GUID string, so two cells for the same item get different
        // values, but being a 32-bit hash it can repeat.
        Guid = System.Guid.NewGuid().ToString().GetHashCode();
        ItemObj = new CItem(Index);
        ItemType = (PkgCS.ITEM_TYPE)ItemObj.Type;
        ItemQuality = (PkgCS.ITEM_QUALITY)ItemObj.Quality;
        FunType = (PkgCS.ITEM_FUNC_TYPE)ItemObj.FunType;
        // ITEM_TYPE_NONE means keep the configured type; a caller cannot force NONE through this
        // argument.
        if(ty != PkgCS.ITEM_TYPE.ITEM_TYPE_NONE)
        {
            ItemType = ty;
        }

    }
}

public class StoreItemCell
{
    public uint BuyPrice = 0;
    public byte PriceType = 0;
    public uint Pos = 0;
    public ItemCell Item = null;

    /// <summary>
    /// Builds the inner ItemCell with no type override; price, price type and position stay 0 until
    /// set by the caller.
    /// </summary>
    public StoreItemCell(ushort index, ushort count, uint level)
    {
        Item = new ItemCell(index, count, level);
    }
}


/// <summary>
/// Display data for one item, looked up once when the object is built.
/// </summary>
public class CItem
{
    string m_Name = "";
    string m_Icon = "";
    string m_FunDesc = "";
    string m_Desc = "";
    uint m_Type = 0;//商品1-粮食，2-木材，3-铁矿，4- 水晶 5-威望 7-公会贡献值 100-金币，101-钻石，102-斗魂点，103-积分,999-重铸石
    uint m_Quality = 0;
    uint m_FunType = 0;
    RESINFO.ResItemConfig m_ConfigInfo = null;
    uint m_Specification = 0;
    uint m_Assistspecification = 0;

    public CItem(uint Index)
    {
        // When no configuration is found, every field keeps its default: empty strings and 0 for
        // type, quality, function type and both specifications.
        m_ConfigInfo = SingleObj<ItemMgr>.Inst.GetItemConfig(Index, true);
        if (m_ConfigInfo != null)
        {
            m_Name = StringUtility.UTF8BytesToString(m_ConfigInfo.szName);
            m_Icon = StringUtility.UTF8BytesToString(m_ConfigInfo.szIcon);
            m_FunDesc = StringUtility.UTF8BytesToString(m_ConfigInfo.szFuncDesc);
            m_Desc = StringUtility.UTF8BytesToString(m_ConfigInfo.szInfoDesc);

            m_Type = m_ConfigInfo.dwItemtpye;
            m_FunType = m_ConfigInfo.dwEffectTpye;
            m_Quality = m_ConfigInfo.dwColor;
            m_Specification = m_ConfigInfo.dwSpecification;
            m_Assistspecification = m_ConfigInfo.dwAssistspecification;
        }
    }

    public uint Specification
    {
        get
        {
            return m_Specification;
        }
    }
    public uint Assistspecification
    {
        get
        {
            return m_Assistspecification;
        }
    }

    /// <summary>
    /// Null when the lookup failed, so callers must check before reading raw fields.
    /// </summary>
    public RESINFO.ResItemConfig ConfigInfo
    {
        get
        {
            return m_ConfigInfo;
        }
    }
    public uint FunType
    {
        get
        {
            return m_FunType;
        }
    }
    public uint Quality
    {
        get
        {
            return m_Quality;
        }
    }
    public string Name
    {
        get
        {
            return m_Name;
        }
    }
    public string Icon
    {
        get
        {
            return m_Icon;
        }
    }
    public uint Type
    {
        get
        {
            return m_Type;
        }
    }
    public string FunDesc
    {
        get
        {
            return m_FunDesc;
        }
    }
    public string InfoDesc
    {
        get
        {
            return m_Desc;
        }
    }
}
/// <summary>
/// 装备属性计算结构
/// </summary>
public class EquipAttrInfo
{
    public uint SkillLevel = 0;
    /*生命值*/
    public int Hp = 0;
    /*力量*/
    public uint Strength = 0;
    /*智力*/
    public uint Intellect = 0;
    /*敏捷*/
    public uint Agile = 0;
    /*攻击速度*/
    public float AtkSpeed = 0;
    /*攻击范围*/
    public float AtkRange = 0;
    public float Cure;
    /*杂乱攻击*/
    public uint ChaosAtk = 0;
    /*物理攻击*/
    public uint PhysicalAtk = 0;
    /*魔法攻击*/
    public uint MagicAtk = 0;
    /*火焰攻击*/
    public uint FireAtk = 0;
    /*冰冻攻击*/
    public uint IceAtk = 0;
    /*风暴攻击*/
    public uint StormAtk = 0;
    /*闪电攻击*/
    public uint LightningAtk = 0;
    /*圣洁攻击*/
    public uint SacredAtk = 0;
    /*剧毒攻击*/
    public uint VenomAtk = 0;
    /*物理穿透*/
    public uint PhysicalPet = 0;
    /*魔法穿透*/
    public uint MagicPet = 0;
    /*火焰穿透*/
    public uint FirePet = 0;
    /*冰冻穿透*/
    public uint IcePet = 0;
    /*风暴穿透*/
    public uint StormPet = 0;
    /*闪电穿透*/
    public uint LightningPet = 0;
    /*圣洁穿透*/
    public uint SacredPet = 0;
    /*剧毒穿透*/
    public uint VenomPet = 0;
    /*物理暴击*/
    public uint PhysicalCrit = 0;
    /*魔法暴击*/
    public uint MagicCrit = 0;
    /*增加对人类生物的物攻*/
    public uint PsAtkPerson = 0;
    /*增加对天使的物攻*/
    public uint PsAtkAngel = 0;
    /*增加对魔鬼的物攻*/
    public uint PsAtkDevil = 0;
    /*增加对精灵的物攻*/
    public uint PsAtkSpirit = 0;
    /*增加对龙族的物攻*/
    public uint PsAtkDragon = 0;
    /*增加对不死生物的物攻*/
    public uint PsAtkUndead = 0;
    /*增加对飞行生物的物攻*/
    public uint PsAtlFlying = 0;
    /*增加对地面生物的物攻*/
    public uint PsAtkGround = 0;
    /*增加对元素生物的物攻*/
    public uint PsAtkElement = 0;
    /*异常抵抗*/
    public uint AbnormalHit = 0;
    /*眩晕抵抗*/
    public uint VertigoRet = 0;
    /*昏睡抵抗*/
    public uint LethargyRet = 0;
    /*恐惧抵抗*/
    public uint FearRet = 0;
    /*定身抵抗*/
    public uint FixedRet = 0;
    /*冰冻抵抗*/
    public uint FrozenRet = 0;
    /*沉默抵抗*/
    public uint SilenceRet = 0;

    /// <summary>
    /// The defence values are signed ints while most attack values are uint, so only the defences
    /// and Hp can hold negatives.
    /// </summary>
    public int PhysicalDefence = 0;
    public int MagicDefence = 0;
    public int FlameDefence = 0;
    public int IceDefence = 0;
    public int StormDefence = 0;
    public int FlashDefence = 0;
    public int PureDefence = 0;
    public int PoisonDefence = 0;
}
