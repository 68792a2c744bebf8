/*
 * Holds one buff definition record as flat public fields and serializes it with the
 * tsf4g_tdr_csharp library. The constructor allocates each byte-array field at a fixed capacity,
 * so a new instance already has every array in place. The array-based pack checks the caller's
 * buffer, wraps it in a TdrWriteBuf and hands the encoding to the pack overload that takes that
 * writer and a cut version. Only when that call succeeds are the writer's buffer and used size
 * written back through the ref parameters. construct reports success and leaves every field as it
 * is.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResBuffData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Unlike the other numeric fields here, the ID is unsigned, so values above Int32.MaxValue
        /// fit.
        /// </summary>
        public uint dwBuffID;                                                           /* Buff的ID */
        public Int32 iBuffLevel;                                                        /* Buff的等级 */
        public Int32 iBuffType;                                                         /* Buff类型 */
        /// <summary>
        /// Text-like fields in this record are raw byte arrays, not strings. The constructor gives
        /// this one 32 bytes, szPrefabName 128 and szBoneName 32.
        /// </summary>
        public byte[] szAnimationName;                /* 驱动的动画名 */
        public byte[] szPrefabName;                   /* 挂载的特效名 */
        public byte[] szBoneName;                     /* 绑定的骨骼名 */
        public Int32 iMaxAddLevel;                                                      /* Buff叠加次数上限 */
        public Int32 iOverTime;                                                         /* Buff的生命周期 */
        public Int32 iEffectInterval;                                                   /* 产生效果的时间间隔 */
        public Int32 iEffectValue1;                                                     /* 效果值1，下标使用方式参考见BUFF_VALUE_INDEX_ */
        public Int32 iEffectValue2;                                                     /* 效果值2，下标使用方式参考见BUFF_VALUE_INDEX_ */
        public Int32 iEffectValue3;                                                     /* 效果值3，下标使用方式参考见BUFF_VALUE_INDEX_ */
        public Int32 iEffectValue4;                                                     /* 效果值4，下标使用方式参考见BUFF_VALUE_INDEX_ */
        public Int32 iRange;                                                            /* 作用范围 */
        public float fPhysicalPercent;                                                  /* 造成的物理伤害加成百分比 */
        public float fMagicPercent;                                                     /* 造成的魔法伤害加成百分比 */
        public float fAttackPercent;                                                    /* 造成的普通伤害加成百分比 */
        /// <summary>
        /// From here through szBanishDefense, each stat field is a byte array of 64 bytes set by
        /// the constructor, not a number. Any code that reads one as a stat has to interpret its
        /// bytes.
        /// </summary>
        public byte[] szStrength;                     /* 力量加成 */
        public byte[] szAgility;                      /* 敏捷加成 */
        public byte[] szIntellect;                    /* 智力加成 */
        public byte[] szHp;                           /* 生命加成 */
        public byte[] szCureAddition;                 /* 治疗加成 */
        public byte[] szProtect;                      /* 护盾减免 */
        public byte[] szChaosAttackPoint;             /* 混沌攻击 */
        public byte[] szPhysicalAttackPoint;          /* 物理攻击 */
        public byte[] szMagicAttackPoint;             /* 魔法攻击 */
        public byte[] szFlameAttackPoint;             /* 火焰攻击 */
        public byte[] szIceAttackPoint;               /* 寒冰攻击 */
        public byte[] szStormAttackPoint;             /* 狂风攻击 */
        public byte[] szFlashAttackPoint;             /* 闪电攻击 */
        public byte[] szPureAttackPoint;              /* 圣光攻击 */
        public byte[] szPoisonAttackPoint;            /* 剧毒攻击 */
        public byte[] szPhysicalPenetration;          /* 物理穿透 */
        public byte[] szMagicPenetration;             /* 魔法穿透 */
        public byte[] szChaosPentration;              /* 混沌穿透 */
        public byte[] szFlamePenetration;             /* 火焰穿透 */
        public byte[] szIcePenetration;               /* 寒冰穿透 */
        public byte[] szStormPenetration;             /* 狂风穿透 */
        public byte[] szFlashPenetration;             /* 闪电穿透 */
        public byte[] szPurePenetration;              /* 圣光穿透 */
        public byte[] szPoisonPenetration;            /* 剧毒穿透 */
        public byte[] szPhysicalDefence;              /* 物理防御 */
        public byte[] szMagicDefence;                 /* 魔法防御 */
        public byte[] szPhysicalCrit;                 /* 物理暴击 */
        public byte[] szMagicCrit;                    /* 魔法暴击 */
        public byte[] szChaosDefence;                 /* 混沌防御 */
        public byte[] szFlameDefence;                 /* 火焰防御 */
        public byte[] szIceDefence;                   /* 寒冰防御 */
        public byte[] szStormDefence;                 /* 狂风防御 */
        public byte[] szFlashDefence;                 /* 闪电防御 */
        public byte[] szPureDefence;                  /* 圣光防御 */
        public byte[] szPoisonDefence;                /* 剧毒防御 */
        public byte[] szHaste;                        /* 急速(施法,攻击,移动加速) */
        public byte[] szFasterCastRate;               /* 施法加速 */
        public byte[] szDamageToHuman;                /* 对人形生物伤害加成 */
        public byte[] szDamageToAngel;                /* 对天使伤害加成 */
        public byte[] szDamageToDemon;                /* 对魔鬼伤害加成 */
        public byte[] szDamageToElf;                  /* 对精灵伤害加成 */
        public byte[] szDamageToDragon;               /* 对巨龙伤害加成 */
        public byte[] szDamageToUndead;               /* 对不死生物伤害加成 */
        public byte[] szDamageToBird;                 /* 对飞禽伤害加成 */
        public byte[] szDamageToGround;               /* 对走兽伤害加成 */
        public byte[] szDamageToElement;              /* 对元素伤害加成 */
        public byte[] szBuffHit;                      /* buff命中 */
        public byte[] szStunDefense;                  /* 眩晕免疫 */
        public byte[] szSlowDefense;                  /* 减速免疫 */
        public byte[] szSilenceDefense;               /* 沉默免疫 */
        public byte[] szConfusionDefense;             /* 混乱免疫 */
        public byte[] szBanishDefense;                /* 放逐免疫 */
        public Int32 iBreakSkillID;                                                     /* 角色释放技能的ID，下标使用方式参考见BUFF_VALUE_INDEX_ */
        public Int32 iBreakTrigger;                                                     /* 触发效果，下标使用方式参考见BUFF_VALUE_INDEX_ */
        public Int32 iBreakCdn;                                                         /* 冷却时间，下标使用方式参考见BUFF_VALUE_INDEX_ */
        /// <summary>
        /// The five random-buff fields are read in numbered pairs: iRandBuffId1 goes with
        /// iRandBuffLv1, and so on up to iRandBuffId5 with iRandBuffLv5.
        /// </summary>
        public Int32 iRandBuffId1;                                                      /* 随机选此buff时选此Id1 */
        public Int32 iRandBuffLv1;                                                      /* 随机选此buff时选lv1 */
        public Int32 iRandBuffId2;                                                      /* 随机选此buff时选此Id2 */
        public Int32 iRandBuffLv2;                                                      /* 随机选此buff时选lv2 */
        public Int32 iRandBuffId3;                                                      /* 随机选此buff时选此Id3 */
        public Int32 iRandBuffLv3;                                                      /* 随机选此buff时选lv3 */
        public Int32 iRandBuffId4;                                                      /* 随机选此buff时选此Id4 */
        public Int32 iRandBuffLv4;                                                      /* 随机选此buff时选lv4 */
        public Int32 iRandBuffId5;                                                      /* 随机选此buff时选此Id5 */
        public Int32 iRandBuffLv5;                                                      /* 随机选此buff时选lv5 */
        /// <summary>
        /// This flag is a single byte, not a bool, so any nonzero value is stored as it is.
        /// </summary>
        public byte bIsShowLab;                                                         /* 是否属于显示策划表中的技能属性 */
        /// <summary>
        /// This is the last byte array in the record, and the constructor also sizes it at 64
        /// bytes.
        /// </summary>
        public byte[] szShowContent;                  /* 技能效果显示格式 */
        public UInt32 dwLabFormat;                                                      /* 职业属性显示格式 */
        /// <summary>
        /// Allocates every byte-array field so that none is null after construction. Numeric and
        /// float fields keep their default of zero.
        /// </summary>
        public ResBuffData()
        {
            // Each number sets the length of the matching array. Changing one changes how many
            // bytes that field holds, so anything that fills or packs the field sees the new
            // length.
            this.szAnimationName = new byte[(32)];
            this.szPrefabName = new byte[(128)];
            this.szBoneName = new byte[(32)];
            this.szStrength = new byte[(64)];
            this.szAgility = new byte[(64)];
            this.szIntellect = new byte[(64)];
            this.szHp = new byte[(64)];
            this.szCureAddition = new byte[(64)];
            this.szProtect = new byte[(64)];
            this.szChaosAttackPoint = new byte[(64)];
            this.szPhysicalAttackPoint = new byte[(64)];
            this.szMagicAttackPoint = new byte[(64)];
            this.szFlameAttackPoint = new byte[(64)];
            this.szIceAttackPoint = new byte[(64)];
            this.szStormAttackPoint = new byte[(64)];
            this.szFlashAttackPoint = new byte[(64)];
            this.szPureAttackPoint = new byte[(64)];
            this.szPoisonAttackPoint = new byte[(64)];
            this.szPhysicalPenetration = new byte[(64)];
            this.szMagicPenetration = new byte[(64)];
            this.szChaosPentration = new byte[(64)];
            this.szFlamePenetration = new byte[(64)];
            this.szIcePenetration = new byte[(64)];
            this.szStormPenetration = new byte[(64)];
            this.szFlashPenetration = new byte[(64)];
            this.szPurePenetration = new byte[(64)];
            this.szPoisonPenetration = new byte[(64)];
            this.szPhysicalDefence = new byte[(64)];
            this.szMagicDefence = new byte[(64)];
            this.szPhysicalCrit = new byte[(64)];
            this.szMagicCrit = new byte[(64)];
            this.szChaosDefence = new byte[(64)];
            this.szFlameDefence = new byte[(64)];
            this.szIceDefence = new byte[(64)];
            this.szStormDefence = new byte[(64)];
            this.szFlashDefence = new byte[(64)];
            this.szPureDefence = new byte[(64)];
            this.szPoisonDefence = new byte[(64)];
            this.szHaste = new byte[(64)];
            this.szFasterCastRate = new byte[(64)];
            this.szDamageToHuman = new byte[(64)];
            this.szDamageToAngel = new byte[(64)];
            this.szDamageToDemon = new byte[(64)];
            this.szDamageToElf = new byte[(64)];
            this.szDamageToDragon = new byte[(64)];
            this.szDamageToUndead = new byte[(64)];
            this.szDamageToBird = new byte[(64)];
            this.szDamageToGround = new byte[(64)];
            this.szDamageToElement = new byte[(64)];
            this.szBuffHit = new byte[(64)];
            this.szStunDefense = new byte[(64)];
            this.szSlowDefense = new byte[(64)];
            this.szSilenceDefense = new byte[(64)];
            this.szConfusionDefense = new byte[(64)];
            this.szBanishDefense = new byte[(64)];
            // Listing the arrays in declaration order makes it easy to check, field by field, that
            // each array field has a size.
            this.szShowContent = new byte[(64)];
        }
        /// <summary>
        /// Does no setup and always returns TDR_NO_ERROR. The arrays it might otherwise prepare are
        /// already allocated by the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            // The result variable is kept only to return the success code. No field is read or
            // written here.
            TdrError.ErrorType termRet = TdrError.ErrorType.TDR_NO_ERROR;
            return termRet;
        }

        /// <summary>
        /// Packs the record into a caller-supplied byte array. size is the number of bytes the
        /// writer may use, and usedSize receives how many it actually used. cutVer is passed
        /// unchanged to the writer-based overload.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The null test comes first, so GetLength is never called on a null buffer. Example:
            // with a 100-byte buffer, size 120 fails this check, while size 100 or smaller passes.
            // A size of zero on a non-empty buffer also passes.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The writer is limited to size bytes of the given array, not the array's full length.
            TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
            // The writer-based overload does the field-by-field encoding. Its error code is
            // returned unchanged.
            TdrError.ErrorType iRet = pack(ref hostWriteBuf, cutVer);
            // On any error, buffer and usedSize keep the values the caller passed in, so the
            // caller must check the return code before reading them.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer is reassigned from the writer, so the caller's reference ends up pointing
                // at whatever array the writer reports as its start.
                buffer = hostWriteBuf.getBeginPtr();
                // usedSize reports how many bytes the writer consumed, which can be less than
                // size.
                usedSize = hostWriteBuf.getUsedSize();
            }

            // Returns TDR_NO_ERROR on success. Otherwise it returns the buffer-parameter error or
            // whatever error the writer-based pack produced.
            return iRet;
        }
    };
}
