using tsf4g_tdr_csharp;
namespace RESINFO
{
	public partial class EquipmentConfig : tsf4g_csharp_interface {
/// <summary>
/// One equipment row of the data tables, filled from the table and written back out in the table's
/// binary layout by pack.
/// </summary>
public uint		dwID;  //此id为创建你自己的装备的时候按照自己定义的id存放的，按照这个配表确切的说是读表读回来的
/// <summary>
/// Fixed-size byte fields: the name has 32 bytes, the icon name 64 and the description 128,
/// allocated when the record is created.
/// </summary>
public byte[]	szName = new byte[32];  //装备名称
public byte[]	szIcon = new byte[64];  //装备图标的名字需要自己拼接路径
public uint		dwColor;  //装备品阶绿1 蓝2 紫3 橙4 黄5 红6
public uint		dwUseLevel;  //使用等级
public uint		dwItemtpye;  //对应itemtapy武器是1、头盔2、盔甲3、披风4等
public uint		dwPrice;  //价格
public uint		dwPricePrice;  //材料价格
public byte[]	szDescription = new byte[128];  //装备描述tips
public uint		dwWorth;  
public uint		dwAbility;
public uint		dwFrom;
public uint		dwComposePrice;  //合成价格
/// <summary>
/// Counts how many entries of astItemList are in use; the array itself always has four slots.
/// </summary>
public ushort	wForgeTypeCount;  //装备需要材料种类数
public ForgeItemConfig[]	astItemList;  //材料列表
public uint		dwPieceWorth;  
public uint		dwCoinType;  //货币类型
public uint		dwBuyPrice;  //装备购买价格
public uint		dwTotalPrice;  //装备价格
public uint		dwUpGold;
public uint		dwUpDiamonds;
public uint		dwExp;
public uint		dwSkillLevel;  //装备技能等级
public uint		dwStrength;  //力量加点
public uint		dwIntellect;  //智力加点
public uint		dwAgility;  //敏捷加点
public int		iHp;  //hp加点
public float		fFasterCastRate;  //施法间隔减少
public float		fAttackRange;  //攻击距离
public uint		dwChaosAttackPoint;  //混沌攻击力
public uint		dwPhysicalAttackPoint;  //物理攻击力
public uint		dwMagicAttackPoint;  //魔法攻击力
public uint		dwFlameAttackPoint;  //火属性攻击力
public uint		dwIceAttackPoint;  //冰属性攻击力
public uint		dwStormAttackPoint;  //风属性攻击力
public uint		dwFlashAttackPoint;  //雷属性攻击力
public uint		dwPureAttackPoint;  //圣属性攻击力
public uint		dwPoisonAttackPoint;  //毒属性攻击力
public uint		dwPhysicalPenetration;  //物理穿透比例
public uint		dwMagicPenetration;  //魔法穿透比例
public uint		dwFlamePenetration;  //火穿透比例
public uint		dwIcePenetration;  //冰穿透比例
public uint		dwStormPenetration;  //风穿透比例
public uint		dwFlashPenetration;  //雷穿透比例
public uint		dwPurePenetration;  //圣穿透比例
public uint		dwPoisonPenetration;  //毒穿透比例
public int		iPhysicalDefence;  //物理减伤
public int		iMagicDefence;  //魔法减伤
public int		iFlameDefence;  //火减伤
public int		iIceDefence;  //冰减伤
public int		iStormDefence;  //风减伤
public int		iFlashDefence;  //雷减伤
public int		iPureDefence;  //圣减伤
public int		iPoisonDefence;  //毒减伤
public uint		dwPhysicalCrit;  //物理暴击
public uint		dwMagicCrit;  //魔法暴击
public uint		dwDamageToHuman;  //对人伤害
public uint		dwDamageToAngel;  //对神伤害
public uint		dwDamageToDemon;  //对魔伤害
public uint		dwDamageToElf;  //对精灵伤害
public uint		dwDamageToDragon;  //对龙伤害
public uint		dwDamageToUndead;  //对邪伤害
public uint		dwDamageToBird;  //对空中单位伤害
public uint		dwDamageToGround;  //对地伤害
public uint		dwDamageToElement;  //对元素伤害
public uint		dwBuffHit;  //异常命中
public uint		dwStunDefense;  //眩晕抗性
public uint		dwSleepDefense;  //昏睡抗性
public uint		dwFearDefense;  //恐惧抗性
public uint		dwBindDefense;  //定身抗性
public uint		dwFrozenDefense;  //冰冻抗性
public uint		dwSilenceDefense;  //沉默抗性
public float		fEctSkillLevel;  //技能强化等级
public float		fEctStrength;  //力量强化
public float		fEctIntellect;  //智力强化
public float		fEctAgile;  //敏捷强化
public float		fEctHp;  //生命强化
public float		fEctAtkSpeed;  //攻击速度强化
public float		fEctAttackRange;  //攻击距离强化
public float		fEctChaosAtk;  //混沌攻击强化比例
public float		fEctPhysicalAtk;  //物理攻击强化比例
public float		fEctMagicAtk;  //魔法攻击强化比例
public float		fEctFireAtk;  //火攻击强化比例
public float		fEctIceAtk;  //冰攻击强化比例
public float		fEctStormAtk;  //风攻击强化比例
public float		fEctLightningAtk;  //雷攻击强化比例
public float		fEctSacredAtk;  //神攻击强化比例
public float		fEctVenomAtk;  //毒攻击强化比例
public float		fEctPhysicalPet;  //物理穿透强化比例
public float		fEctMagicPet;  //魔法穿透强化比例
public float		fEctFirePet;  //火穿透强化比例
public float		fEctIcePet;  //冰穿透强化比例
public float		fEctStormPet;  //风穿透强化比例
public float		fEctLightningPet;  //雷穿透强化比例
public float		fEctSacredPet;  //神穿透强化比例
public float		fEctVenomPet;  //毒穿透强化比例
public float		fEctPhysicalDefence;  //物理减伤强化比例
public float		fEctMagicDefence;  //魔法减伤强化比例
public float		fEctFlameDefence;  //火减伤强化比例
public float		fEctIceDefence;  //冰减伤强化比例
public float		fEctStormDefence;  //风减伤强化比例
public float		fEctFlashDefence;  //雷减伤强化比例
public float		fEctPureDefence;  //神减伤强化比例
public float		fEctPoisonDefence;  //毒减伤强化比例
public float		fEctPhysicalCrit;  //物理防暴强化比例
public float		fEctMagicCrit;  //魔法防暴强化比例
public float		fEctPsAtkPerson;  //物理对人类加成强化比例
public float		fEctPsAtkAngel;  //物理对神类加成强化比例
public float		fEctPsAtkDevil;  //物理对魔类加成强化比例
public float		fEctPsAtkSpirit;  //物理对灵族加成强化比例
public float		fEctPsAtkDragon;  //物理对龙族加成强化比例
public float		fEctPsAtkUndead;  //物理对亡灵族加成强化比例
public float		fEctPsAtlFlying;  //物理对空中单位加成强化比例
public float		fEctPsAtkGround;  //物理对地面单位加成强化比例
public float		fEctPsAtkElement;  //物理对元素族加成强化比例
public float		fEctAbnormalHit;  //异常命中强化比例
public float		fEctVertigoRet;  //眩晕抗性强化比例
public float		fEctLethargyRet;  //昏睡抗性强化比例
public float		fEctFearRet;  //恐惧抗性强化比例
public float		fEctFixedRet;  //定身抗性强化比例
public float		fEctFrozenRet;  //冰冻抗性强化比例
public float		fEctSilenceRet;  //沉默抗性强化比例
public float		fWear;  //磨损
public float		fForgeTime;  //装备打造时间
public float		fForgeWood;  //装备打造木材
public float		fForgeGold;  //装备打造金币
public float		fForgeCrst;  //装备打造水晶
public float		fForgeIron;  //装备打造铁矿
/// <summary>
/// Fills all four material slots with empty ForgeItemConfig objects, so later code never meets a
/// null entry.
/// </summary>
public EquipmentConfig() {
	// Raising or lowering this from 4 means changing the loop bound below as well, or some slots
	// stay null or the loop runs past the end.
	astItemList = new ForgeItemConfig[4];
	for (int i0 = 0 ; i0 < 4 ; ++i0){
		astItemList[i0] = new ForgeItemConfig();
	}
}

/// <summary>
/// Nothing needs setting up beyond what the constructor already allocates, so this always reports
/// success.
/// </summary>
public TdrError.ErrorType construct() {
	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	return iRet;
}

/// <summary>
/// Packs this record into the first size bytes of the caller's buffer; on success usedSize holds
/// the number of bytes written.
/// </summary>
public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {

	// Rejects a null or empty buffer, and a size larger than the buffer, before any writing
	// starts.
	if ((buffer==null)||(buffer.GetLength(0) == 0)||(size > buffer.GetLength(0))){
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	TdrWriteBuf srcBuf =new TdrWriteBuf(ref buffer, size);
	// cutVer is passed straight through to the buffer-level pack, which decides how fields are
	// laid out for that version.
	TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
	// buffer and usedSize are only touched on success, so after a failure the caller's usedSize
	// keeps whatever value it had before.
	if (iRet == TdrError.ErrorType.TDR_NO_ERROR){
		// The writer may hand back a different array than the one it was given, so buffer is
		// reassigned through the ref parameter.
		buffer = srcBuf.getBeginPtr();
		usedSize = srcBuf.getUsedSize();
	}
	return iRet;
}

}
}
