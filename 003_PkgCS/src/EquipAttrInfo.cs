using System;
using System.Runtime.InteropServices;
using UnityEngine;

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
