/*
 * Holds one tower configuration record as flat public fields, fixed-size byte buffers and a
 * four-entry array of ResSavePower, and implements tsf4g_csharp_interface for it. The constructor
 * allocates the buffers and the array entries once. construct() then resets the scalar fields to
 * defaults, calling construct() on each save-phase entry along the way. The byte-array pack
 * overload checks a caller's buffer, wraps it in a TdrWriteBuf and hands the work to the
 * TdrWriteBuf pack overload. construct() calls into each astSavePhaseCfg element, so it depends on
 * the constructor having filled that array first.
 */
using aliensObs = System.Collections.ObjectModel;
using tsf4g_tdr_csharp;


namespace RESINFO
{
    public partial class ResTowerConfigSceneData : tsf4g_csharp_interface
    {
        public int iTowerID;
        public sbyte chTowerLevel;
        public sbyte chLookLikeIndex;
        public int iAttackPoint;
        public int iSplashDamagePoint;
        public short nAttackDistance;
        public float fDeterrenceRatio;
        public short nAttackBlindDistance;
        public int iAttackIntervalMS;
        public short nRotationSpeedDegree;
        public int iPreAttackTimeMS;
        public int iBuildCost;
        public int iUpgradeCost;
        public int iSellWorth;
        public byte bIsOneKill;
        public byte bDirection;
        public uint dwBuffID;
        public int iEStatus;
        public byte bStatusDataIndex;
        public int iStatusProbability;
        public short nFirePointOffsetX;
        public short nFirePointOffsetY;
        public short nFirePointOffsetZ;
        public short nBulletCountPerShoot;
        public short nBulletShootDegree;
        public short nBulletSpeed;
        public short nBulletAngularSpeed;
        public int iBulletSize;
        public short nBulletAoeRage;
        public int iBulletMaxLifeMS;
        public short nBulletPrefebIndex;
        public byte bBulletDeadWhenHit;
        public int iIncreaseBulletTimeMs;
        public short nMaxBulletCount;
        public short nThrowTimes;
        public byte bRotateWhenMove;
        /// <summary>
        /// The name, path and description fields are raw byte buffers whose lengths are set by the
        /// constructor (32, 32, 128 and 128 bytes), not by their content.
        /// </summary>
        public byte[] szTowerIconName;
        public byte[] szTowerName;
        public byte[] szPrefabPath;
        public uint dwShortenAttackIntervalDurationMS;
        public uint dwShortenAttackIntervalDeltaMS;
        public uint dwShortenAttackIntervalMaxMS;
        public int iBulletDotHitIntervalMS;
        public int iFanTheta;
        public byte bSavePhaseNum;
        /// <summary>
        /// Always holds four ResSavePower objects created in the constructor; bSavePhaseNum is a
        /// separate field and does not change the array length.
        /// </summary>
        public ResSavePower[] astSavePhaseCfg;
        public byte[] szTowerDescription;
        public int iCategory;
        public int iTypeId;
        public float fAlertRange;
        public float fAttackRange;
        public int iStrength;
        public int iAgility;
        public int iIntellect;
        public float fStrengthIncrease;
        public float fAgilityIncrease;
        public float fIntellectIncrease;
        public int iChaosAttackPoint;
        public int iPhysicalAttackPoint;
        public int iMagicAttackPoint;
        public int iFlameAttackPoint;
        public int iIceAttackPoint;
        public int iStormAttackPoint;
        public int iFlashAttackPoint;
        public int iPureAttackPoint;
        public int iPoisonAttackPoint;
        public int iPhysicalPenetration;
        public int iMagicPenetration;
        public int iFlamePenetration;
        public int iIcePenetration;
        public int iStormPenetration;
        public int iFlashPenetration;
        public int iPurePenetration;
        public int iPoisonPenetration;
        public int iPhysicalCrit;
        public int iMagicCrit;
        public int iDamageToHuman;
        public int iDamageToAngel;
        public int iDamageToDemon;
        public int iDamageToElf;
        public int iDamageToDragon;
        public int iDamageToUndead;
        public int iDamageToBird;
        public int iDamageToGround;
        public int iDamageToElement;
        public int iBuffHit;
        public int iStunDefense;
        public int iSleepDefense;
        public int iFearDefense;
        public int iBindDefense;
        public int iFrozenDefense;
        public int iSilenceDefense;
        public float fScale;
        public int iSkill0;
        public int iSkill1;
        public int iSkill2;
        public int iSkill3;
        public int iSkill4;

        /// <summary>
        /// Allocation happens only here, so every instance has non-null byte buffers and four
        /// non-null save-phase entries before construct() or pack() use them.
        /// </summary>
        public ResTowerConfigSceneData()
        {
            szTowerIconName = new byte[32];
            szTowerName = new byte[32];
            szPrefabPath = new byte[128];
            astSavePhaseCfg = new ResSavePower[4];
            for (int i1 = 0 ; i1 < 4 ; ++i1)
            {
                astSavePhaseCfg[i1] = new ResSavePower();
            }
            szTowerDescription = new byte[128];
        }


        /// <summary>
        /// Resets the scalar fields to zero in declaration order and returns the first error from a
        /// save-phase entry; the byte-array fields are not cleared here and keep whatever the
        /// constructor or earlier use left in them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            iTowerID = 0;
            chTowerLevel = 0;
            chLookLikeIndex = 0;
            iAttackPoint = 0;
            iSplashDamagePoint = 0;
            nAttackDistance = 0;
            fDeterrenceRatio = 0.0f;
            nAttackBlindDistance = 0;
            iAttackIntervalMS = 0;
            nRotationSpeedDegree = 0;
            iPreAttackTimeMS = 0;
            iBuildCost = 0;
            iUpgradeCost = 0;
            iSellWorth = 0;
            bIsOneKill = 0;
            bDirection = 0;
            dwBuffID = 0;
            iEStatus = 0;
            bStatusDataIndex = 0;
            iStatusProbability = 0;
            nFirePointOffsetX = 0;
            nFirePointOffsetY = 0;
            nFirePointOffsetZ = 0;
            nBulletCountPerShoot = 0;
            nBulletShootDegree = 0;
            nBulletSpeed = 0;
            nBulletAngularSpeed = 0;
            iBulletSize = 0;
            nBulletAoeRage = 0;
            iBulletMaxLifeMS = 0;
            nBulletPrefebIndex = 0;
            bBulletDeadWhenHit = 0;
            iIncreaseBulletTimeMs = 0;
            nMaxBulletCount = 0;
            nThrowTimes = 0;
            bRotateWhenMove = 0;
            dwShortenAttackIntervalDurationMS = 0;
            dwShortenAttackIntervalDeltaMS = 0;
            dwShortenAttackIntervalMaxMS = 0;
            iBulletDotHitIntervalMS = 0;
            iFanTheta = 0;
            bSavePhaseNum = 0;
            // Each entry's construct() runs in index order; the first error returns at once, so
            // later entries and every field from iCategory onward keep their earlier values.
            for (int i1 = 0 ; i1 < 4 ; ++i1)
            {
                error = astSavePhaseCfg[i1].construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                    return error;
            }
            iCategory = 0;
            iTypeId = 0;
            fAlertRange = 0.0f;
            fAttackRange = 0.0f;
            iStrength = 0;
            iAgility = 0;
            iIntellect = 0;
            fStrengthIncrease = 0.0f;
            fAgilityIncrease = 0.0f;
            fIntellectIncrease = 0.0f;
            iChaosAttackPoint = 0;
            iPhysicalAttackPoint = 0;
            iMagicAttackPoint = 0;
            iFlameAttackPoint = 0;
            iIceAttackPoint = 0;
            iStormAttackPoint = 0;
            iFlashAttackPoint = 0;
            iPureAttackPoint = 0;
            iPoisonAttackPoint = 0;
            iPhysicalPenetration = 0;
            iMagicPenetration = 0;
            iFlamePenetration = 0;
            iIcePenetration = 0;
            iStormPenetration = 0;
            iFlashPenetration = 0;
            iPurePenetration = 0;
            iPoisonPenetration = 0;
            iPhysicalCrit = 0;
            iMagicCrit = 0;
            iDamageToHuman = 0;
            iDamageToAngel = 0;
            iDamageToDemon = 0;
            iDamageToElf = 0;
            iDamageToDragon = 0;
            iDamageToUndead = 0;
            iDamageToBird = 0;
            iDamageToGround = 0;
            iDamageToElement = 0;
            iBuffHit = 0;
            iStunDefense = 0;
            iSleepDefense = 0;
            iFearDefense = 0;
            iBindDefense = 0;
            iFrozenDefense = 0;
            iSilenceDefense = 0;
            // fScale is the only field reset to a non-zero default, 1.0, rather than 0.
            fScale = 1.0f;
            iSkill0 = 0;
            iSkill1 = 0;
            iSkill2 = 0;
            iSkill3 = 0;
            iSkill4 = 0;
            return error;
        }


        /// <summary>
        /// Serializes into a caller-owned byte array; size must not exceed the buffer's length, and
        /// cutVer is passed through unchanged to the TdrWriteBuf overload, which returns the error
        /// code reported here.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty buffer, or a size past its end (e.g. size 300 with a
            // 256-byte buffer), with TDR_ERR_INVALID_PARAMETER before any writer is built.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size>buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR ==  iRet)
            {
                // buffer and usedSize are written only on success; on an error return this method
                // leaves usedSize at the caller's value and does not reassign buffer.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
             
            return iRet;
        }
    }
}
