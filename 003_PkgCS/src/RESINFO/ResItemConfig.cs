/*
 * Holds one item's configuration record as public fields: numeric stats, fixed-size byte arrays
 * for text and icon names, and two four-slot arrays of nested configs. The constructor fills both
 * nested arrays so that no slot is null. The byte-array pack overload checks the caller's buffer,
 * then hands the work to the overload that takes a TdrWriteBuf. It copies results back to the
 * caller only when that overload reports success.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{   
    public partial class ResItemConfig : tsf4g_csharp_interface
	{    
		public uint dwItemid;
		/// <summary>
		/// Each text field is allocated at its full fixed size when the record is created, 64 bytes
		/// here, and is never resized.
		/// </summary>
		public byte[] szName = new byte[64];
		public uint dwItemtpye;
		public uint dwEffectTpye;
		public byte[] szFuncDesc = new byte[128];
		public byte[] szInfoDesc = new byte[128];
		public uint dwWorth;
		public uint dwPropstack;
		public uint dwPrice;
		public uint dwCoinType;
		public uint dwBuyPrice;
		public uint dwUseLevel;
		public uint dwColor;
		public uint dwExp;
		public uint dwUpGold;
		public uint dwUpDiamonds;
		public uint dwSkillLevel;
		public byte[] szIcon = new byte[32];
		public byte[] szRewardicon = new byte[32];
		public uint dwAbility;
		public ushort wForgeTypeCount;
		/// <summary>
		/// Always has exactly four slots, whatever wForgeTypeCount holds, and the constructor puts
		/// a separate instance in each one.
		/// </summary>
		public ComposeMaterialConfig[] astItemList = new ComposeMaterialConfig[4];
		public uint dwComposePrice;
		public uint dwPeckgift;
		public uint dwFrom;
		public uint dwSpecification;
		public uint dwAssistspecification;
		public uint dwLog;
		public byte bColorType;
		public byte bLevel;
		public uint dwNextID;
		public uint dwPreID;
		public uint dwFromType;
		public uint dwStrength;
		public uint dwIntellect;
		public uint dwAgility;
		public int iHp;
		public int iCure;
		public uint dwChaosAttackPoint;
		public uint dwPhysicalAttackPoint;
		public uint dwMagicAttackPoint;
		public uint dwFlameAttackPoint;
		public uint dwIceAttackPoint;
		public uint dwStormAttackPoint;
		public uint dwFlashAttackPoint;
		public uint dwPureAttackPoint;
		public uint dwPoisonAttackPoint;
		public uint dwPhysicalPenetration;	
		public uint dwMagicPenetration;
		public uint dwFlamePenetration;
		public uint dwIcePenetration;
		public uint dwStormPenetration;
		public uint dwFlashPenetration;
		public uint dwPurePenetration;
		public uint dwPoisonPenetration;	
		public int iPhysicalDefence;
		public int iMagicDefence;
		public int iFlameDefence;
		public int iIceDefence;
		public int iStormDefence;
		public int iFlashDefence;
		public int iPureDefence;
		public int iPoisonDefence;
		public uint dwPhysicalCrit;	
		public uint dwMagicCrit;	
		public uint dwDamageToHuman;
		public uint dwDamageToAngel;
		public uint dwDamageToDemon;
		public uint dwDamageToElf;
		public uint dwDamageToDragon;
		public uint dwDamageToUndead;
		public uint dwDamageToBird;
		public uint dwDamageToGround;	
		public uint dwDamageToElement;	
		public uint dwBuffHit;	
		public int iStunDefense;	
		public int iSlowDefense;	
		public int iSilenceDefense;	
		public int iConfusionDefense;	
		public int iBanishDefense;	
		public uint dwEctSkillLevel;
		public uint dwEctStrength;
		public uint dwEctIntellect;
		public uint dwEctAgile;
		public uint dwEctHp;
		public uint dwEctCure;
		public uint dwEctChaosAtk;
		public uint dwEctPhysicalAtk;
		public uint dwEctMagicAtk;
		public uint dwEctFireAtk;
		public uint dwEctIceAtk;
		public uint dwEctStormAtk;
		public uint dwEctLightningAtk;
		public uint dwEctSacredAtk;
		public uint dwEctVenomAtk;
		public uint dwEctPhysicalPet;
		public uint dwEctMagicPet;
		public uint dwEctFirePet;
		public uint dwEctIcePet;
		public uint dwEctStormPet;
		public uint dwEctLightningPet;
		public uint dwEctSacredPet;
		public uint dwEctVenomPet;
		public uint dwEctPhysicalDefence;
		public uint dwEctMagicDefence;
		public uint dwEctFlameDefence;
		public uint dwEctIceDefence;
		public uint dwEctStormDefence;
		public uint dwEctFlashDefence;
		public uint dwEctPureDefence;
		public uint dwEctPoisonDefence;
		public uint dwEctPhysicalCrit;
		public uint dwEctMagicCrit;
		public uint dwEctPsAtkPerson;
		public uint dwEctPsAtkAngel;
		public uint dwEctPsAtkDevil;
		public uint dwEctPsAtkSpirit;
		public uint dwEctPsAtkDragon;
		public uint dwEctPsAtkUndead;
		public uint dwEctPsAtlFlying;
		public uint dwEctPsAtkGround;
		public uint dwEctPsAtkElement;
		public uint dwEctAbnormalHit;
		public int iEctStunDefense;
		public int iEctSlowDefense;
		public uint dwEctSilenceDefense;
		public uint dwEctConfusionDefense;
		public uint dwEctBanishDefense;
		public float fWear;
		public float fForgeTime;
		public ushort wResTypeNum;
        /// <summary>
        /// Also fixed at four slots, whatever wResTypeNum holds, and filled by the constructor like
        /// astItemList.
        /// </summary>
        public ItemResCost[] astForgingResCostList=new ItemResCost[4];
        public byte[] szTypeIconName = new byte[32];
        public byte[] szBgIconName = new byte[32];
        public byte bIsBgSetColor;

        /// <summary>
        /// Without these loops, both arrays would hold four null references, and any code that
        /// reads their members would throw.
        /// </summary>
        public ResItemConfig()
        {
            for (int i = 0; i < 4; i++)
            {
                astItemList[i] = new ComposeMaterialConfig();
            }
            for (int i = 0; i < 4; i++)
            {
                astForgingResCostList[i] = new ItemResCost();
            }
        }

        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field, so every field keeps its default value
        /// or the value set by the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// Wraps the first size bytes of buffer in a TdrWriteBuf and passes it to the other pack
        /// overload along with cutVer. buffer and usedSize change only if that call returns
        /// TDR_NO_ERROR; on any error, both keep the values the caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array. For example, a
            // 100-byte array with size 120 returns TDR_ERR_ARG_BUF_NOT_enough before any write is
            // attempted.
            if (null == buffer || buffer.GetLength(0) == 0 || (size > (buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_enough;
            }

            TdrWriteBuf stHostBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref stHostBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's reference is replaced with the write buffer's begin pointer, so
                // callers should read the packed bytes from buffer after the call returns.
                buffer = stHostBuf.getBeginPtr();
                // usedSize reports how many bytes were written, which can be fewer than size, so
                // only that many leading bytes belong to this record.
                usedSize = stHostBuf.getUsedSize();
            }

            return iRet;
        }
	}
}
