/*
 * Holds one skill record as flat public fields: ids, costs, distances, timings and counts as
 * integers and floats, plus many values stored as fixed-size byte arrays. The constructor gives
 * every byte-array field its capacity up front, so none of them is null after construction.
 * construct reports success without touching any field. The buffer-based pack checks the caller's
 * array, wraps it in a TdrWriteBuf, hands the work to the pack overload that takes that writer and
 * the same cutVer, and copies results back only when that call returns zero.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResSkillData : tsf4g_csharp_interface
    {
        public uint dwSkillId;
        public uint dwGroupId;
        /// <summary>
        /// Capacity is fixed at 128 bytes by the constructor; the other byte-array fields likewise
        /// get their sizes there rather than at the declaration.
        /// </summary>
        public byte[] szSkillName;
        public int iSkillLevel;
        public byte[] szSkillDescription;
        public byte[] szSkillIconName;
        public int iSkillType;
        /// <summary>
        /// A 16-bit signed value, unlike the 32-bit int fields around it.
        /// </summary>
        public Int16 nSkillKind;
        public int iSkillFunc;
        public int iMaxValidPoint;
        public int iValidTarget;
        public int iWorkTarget;
        public int iFilter;
        public int iCategoryFilter;
        public int iSectorAngle;
        public int iReplaceSkillId;
        public byte[] szAction;
        public Single fSendDistance;
        public int iActionTime;
        public int iCooldown;
        public Single fAttackDistance;
        public int iAttackPointType;
        public Single fAttackPointDistance;
        public Single fAttackBlindDistance;
        public Single fAoeDistance;
        public int iAoeMaxNum;
        /// <summary>
        /// A signed byte, so only values from -128 to 127 fit here.
        /// </summary>
        public SByte chNumLimitType;
        public Single fSplashPercent;
        public int iLinkSkillId;
        public int iBuildCost;
        public int iUpgradeCost;
        public int iSellWorth;
        public int iChildId;
        public int iChildMaxNum;
        public int iChildCooldown;
        public byte[] szBuffHit;
        public int iStatusProbability;
        public int iBuffID;
        public int iBuffLevel;
        public int iTriggerTime;
        public Single fPhysicalPercent;
        public Single fMagicPercent;
        public Single fAttackPercent;
        public byte[] szStrength;
        public byte[] szAgility;
        public byte[] szIntellect;
        public byte[] szHp;
        public byte[] szChaosAttackPoint;
        public byte[] szPhysicalAttackPoint;
        public byte[] szMagicAttackPoint;
        public byte[] szFlameAttackPoint;
        public byte[] szIceAttackPoint;
        public byte[] szStormAttackPoint;
        public byte[] szFlashAttackPoint;
        public byte[] szPureAttackPoint;
        public byte[] szPoisonAttackPoint;
        public byte[] szPhysicalPenetration;
        public byte[] szMagicPenetration;
        public byte[] szChaosPenetration;
        public byte[] szFlamePenetration;
        public byte[] szIcePenetration;
        public byte[] szStormPenetration;
        public byte[] szFlashPenetration;
        public byte[] szPurePenetration;
        public byte[] szPoisonPenetration;
        public byte[] szPhysicalDefence;
        public byte[] szMagicDefence;
        public byte[] szPhysicalCrit;
        public byte[] szMagicCrit;
        public byte[] szChaosDefence;
        public byte[] szFlameDefence;
        public byte[] szIceDefence;
        public byte[] szStormDefence;
        public byte[] szFlashDefence;
        public byte[] szPureDefence;
        public byte[] szPoisonDefence;
        public byte[] szHaste;
        public byte[] szFasterCastRate;
        public byte[] szDamageToHuman;
        public byte[] szDamageToAngel;
        public byte[] szDamageToDemon;
        public byte[] szDamageToElf;
        public byte[] szDamageToDragon;
        public byte[] szDamageToUndead;
        public byte[] szDamageToBird;
        public byte[] szDamageToGround;
        public byte[] szDamageToElement;
        public byte[] szStunDefense;
        public byte[] szSlowDefense;
        public byte[] szSilenceDefense;
        public byte[] szConfusionDefense;
        public byte[] szBanishDefense;
        public int iActiveChildSkill;
        public int iFar;
        public int iNear;
        public int iMan;
        public int iWoman;
        public int iRandom;
        public int iState;
        public int iWeight;

        /// <summary>
        /// Only the byte-array fields are set here. Every numeric field keeps its default of zero
        /// until something else assigns it.
        /// </summary>
        public ResSkillData()
        {
            // Sizes differ by field: 128 for this one, 256 for the description, 32 for the icon
            // name and action, and 64 for all arrays from szBuffHit on.
            this.szSkillName = new byte[128];
            this.szSkillDescription = new byte[256];
            this.szSkillIconName = new byte[32];
            this.szAction = new byte[32];
            this.szBuffHit = new byte[64];
            this.szStrength = new byte[64];
            this.szAgility = new byte[64];
            this.szIntellect = new byte[64];
            this.szHp = new byte[64];
            this.szChaosAttackPoint = new byte[64];
            this.szPhysicalAttackPoint = new byte[64];
            this.szMagicAttackPoint = new byte[64];
            this.szFlameAttackPoint = new byte[64];
            this.szIceAttackPoint = new byte[64];
            this.szStormAttackPoint = new byte[64];
            this.szFlashAttackPoint = new byte[64];
            this.szPureAttackPoint = new byte[64];
            this.szPoisonAttackPoint = new byte[64];
            this.szPhysicalPenetration = new byte[64];
            this.szMagicPenetration = new byte[64];
            this.szChaosPenetration = new byte[64];
            this.szFlamePenetration = new byte[64];
            this.szIcePenetration = new byte[64];
            this.szStormPenetration = new byte[64];
            this.szFlashPenetration = new byte[64];
            this.szPurePenetration = new byte[64];
            this.szPoisonPenetration = new byte[64];
            this.szPhysicalDefence = new byte[64];
            this.szMagicDefence = new byte[64];
            this.szPhysicalCrit = new byte[64];
            this.szMagicCrit = new byte[64];
            this.szChaosDefence = new byte[64];
            this.szFlameDefence = new byte[64];
            this.szIceDefence = new byte[64];
            this.szStormDefence = new byte[64];
            this.szFlashDefence = new byte[64];
            this.szPureDefence = new byte[64];
            this.szPoisonDefence = new byte[64];
            this.szHaste = new byte[64];
            this.szFasterCastRate = new byte[64];
            this.szDamageToHuman = new byte[64];
            this.szDamageToAngel = new byte[64];
            this.szDamageToDemon = new byte[64];
            this.szDamageToElf = new byte[64];
            this.szDamageToDragon = new byte[64];
            this.szDamageToUndead = new byte[64];
            this.szDamageToBird = new byte[64];
            this.szDamageToGround = new byte[64];
            this.szDamageToElement = new byte[64];
            this.szStunDefense = new byte[64];
            this.szSlowDefense = new byte[64];
            this.szSilenceDefense = new byte[64];
            this.szConfusionDefense = new byte[64];
            this.szBanishDefense = new byte[64];
        }

        /// <summary>
        /// Does no work on the fields and returns error code zero.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            // The pack method below treats an error code of zero as success, so this cast of 0
            // reads as success to callers that use the same test.
            TdrError.ErrorType iRet = (TdrError.ErrorType)0;
            return iRet;
        }
        
        /// <summary>
        /// size is how many bytes of buffer the writer may use, and cutVer is passed on unchanged
        /// to the writer-based overload. usedSize is assigned only when packing succeeds, so on
        /// failure the caller's value is unchanged.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or zero-length buffer, or a size larger than the array. For example,
            // a 100-byte buffer with size 120 returns TDR_ERR_BAD_SCALE_RUNTIME before any writer
            // is built. A size smaller than the array passes the check, and only that many bytes
            // are offered to the writer.
            if (buffer == null || (buffer.GetLength(0) == 0) || ((int)size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_BAD_SCALE_RUNTIME;
            // The writer is limited to size bytes, not to the full array length.
            TdrWriteBuf net_data = new TdrWriteBuf(ref buffer, size);
            // The fields are actually written by this overload. It shares cutVer with the caller
            // and returns the error code that decides the branch below.
            TdrError.ErrorType iRet = pack(ref net_data, cutVer);
            // Only a zero result copies the writer's state back, so a failed pack never reports a
            // used size.
            if (iRet == 0)
            {
                // buffer is a ref parameter, so the caller's variable receives whatever array the
                // writer reports as its start.
                buffer = net_data.getBeginPtr();
                // The number of bytes the writer used. For example, if the writer used 40 of a
                // 100-byte size, usedSize becomes 40.
                usedSize = net_data.getUsedSize();
            }
            return iRet;
        }

	};
}
