/*
 * Holds one tower configuration record as plain public fields and turns it into TDR-encoded bytes.
 * The constructor gives every text field a fixed-size byte buffer and fills a ten-slot skill
 * array. Because of that, construct can reset each skill entry without null checks. construct
 * restores the scalar fields and all ten skills to defaults. The buffer-based pack checks the
 * caller's buffer, then hands the encoding to the TdrWriteBuf overload of pack. It reports the
 * result through its ref parameters only when encoding succeeds.
 */
namespace RESINFO
{
    // POJO : Res塔配置信息
    public partial class ResTowerInfo : tsf4g_csharp_interface
    {
        public ushort wId;
        /// <summary>
        /// The constructor sets this to a fixed 64-byte (0x40) buffer, so text is held as raw bytes
        /// of bounded length rather than as a string. construct leaves it unchanged.
        /// </summary>
        public byte[] szName; // Name
        public byte[] szTowerDescription; // Description
        public uint dwMaxLevel; // MaxLevel
        public uint dwMaxHealth; // MaxHealth
        public uint dwStartingStarLevel; // StartingStarLevel
        public uint dwStartingStrengthLevel; // StartingStrengthLevel
        public uint dwMaxStarLevel; // MaxStarLevel
        public uint dwRank; // Rank
        public uint dwPropertyType; // PropertyType
        public int iCategory; // Category
        public ushort wOpenForUse; // OpenForUse
        /// <summary>
        /// Like the other byte-array fields, this gets its fixed size once in the constructor (32
        /// bytes here), and construct does not touch it.
        /// </summary>
        public byte[] szIconBig; // IconBig
        public byte[] szPrefabPath; // PrefabPath
        public uint dwWayToGetMask; // WayToGetMask
        public uint dwMatID; // MatID
        public uint dwMatCount; // MatCount
        public uint dwCallCount; // CallCount
        public int iBuildCost; // BuildCost
        public int iSellWorth; // SellWorth
        public float fAlertRange; // AlertRange
        public float fAttackRange; // AttackRange
        public int iStrength; // Strength
        public int iAgility; // Agility
        public int iIntellect; // Intellect
        public int iHp; // Hp
        public int iCureAddition; // CureAddition
        public int iChaosAttackPoint; // ChaosAttackPoint
        public int iPhysicalAttackPoint; // PhysicalAttackPoint
        public int iMagicAttackPoint; // MagicAttackPoint
        public int iFlameAttackPoint; // FlameAttackPoint
        public int iIceAttackPoint; // IceAttackPoint
        public int iStormAttackPoint; // StormAttackPoint
        public int iFlashAttackPoint; // FlashAttackPoint
        public int iPureAttackPoint; // PureAttackPoint
        public int iPoisonAttackPoint; // PoisonAttackPoint
        public int iPhysicalPenetration; // PhysicalPenetration
        public int iMagicPenetration; // MagicPenetration
        public int iFlamePenetration; // FlamePenetration
        public int iIcePenetration; // IcePenetration
        public int iStormPenetration; // StormPenetration
        public int iFlashPenetration; // FlashPenetration
        public int iPurePenetration; // PurePenetration
        public int iPoisonPenetration; // PoisonPenetration
        public int iChaosPentration; // ChaosPentration
        public int iPhysicalDefence; // PhysicalDefence
        public int iMagicDefence; // MagicDefence
        public int iFlameDefence; // FlameDefence
        public int iIceDefence; // IceDefence
        public int iStormDefence; // StormDefence
        public int iFlashDefence; // FlashDefence
        public int iPureDefence; // PureDefence
        public int iPoisonDefence; // PoisonDefence
        public int iChaosDefence; // ChaosDefence
        public int iPhysicalCrit; // PhysicalCrit
        public int iMagicCrit; // MagicCrit
        public int iDamageToHuman; // DamageToHuman
        public int iDamageToAngel; // DamageToAngel
        public int iDamageToDemon; // DamageToDemon
        public int iDamageToElf; // DamageToElf
        public int iDamageToDragon; // DamageToDragon
        public int iDamageToUndead; // DamageToUndead
        public int iDamageToBird; // DamageToBird
        public int iDamageToGround; // DamageToGround
        public int iDamageToElement; // DamageToElement
        public int iBuffHit; // BuffHit
        public int iStunDefense; // StunDefense
        public int iSlowDefense; // SlowDefense
        public int iSilenceDefense; // SilenceDefense
        public int iConfusionDefense; // ConfusionDefense
        public int iBanishDefense; // BanishDefense
        /// <summary>
        /// This is the only field that construct resets to a non-zero value. It resets it to 1, the
        /// neutral factor, rather than 0.
        /// </summary>
        public float fScale; // Scale
        public ushort wValidSkillCount; // ValidSkillCount
        /// <summary>
        /// The constructor always allocates exactly ten entries, so the meaningful count can
        /// address only slots 0 through 9.
        /// </summary>
        public ResTowerSkillInfo[] astSkill; // Skill; count=ValidSkillCount
        public int iAtkFilter; // AtkFilter
        public byte[] szRoleVoice1; // RoleVoice1
        public byte[] szRoleVoice2; // RoleVoice2
        public byte[] szRoleVoice3; // RoleVoice3
        public byte[] szRoleVoice4; // RoleVoice4
        public byte[] szRoleVoice5; // RoleVoice5
        public ushort wSex; // Sex
        public ushort wFSMAI; // FSMAI
        public byte[] szTowerTypeIcon; // TowerTypeIcon
        public ushort wArmyID; // ArmyID

        /// <summary>
        /// Allocates all array storage up front. After this, every byte-array field has its fixed
        /// length and every skill slot holds an object, which construct relies on.
        /// </summary>
        public ResTowerInfo()
        {
            this.szName = new byte[0x40];
            this.szTowerDescription = new byte[0x100];
            this.szIconBig = new byte[0x20];
            this.szPrefabPath = new byte[0x20];
            this.astSkill = new ResTowerSkillInfo[10];
            // Each slot gets its own new object so that construct can call construct on every
            // entry without meeting null.
            for (int i = 0; i < 10; i++)
            {
                this.astSkill[i] = new ResTowerSkillInfo();
            }
            this.szRoleVoice1 = new byte[0x40];
            this.szRoleVoice2 = new byte[0x40];
            this.szRoleVoice3 = new byte[0x40];
            this.szRoleVoice4 = new byte[0x40];
            this.szRoleVoice5 = new byte[0x40];
            this.szTowerTypeIcon = new byte[0x80];
        }

        /// <summary>
        /// Resets the record to defaults and returns TDR_NO_ERROR unless a skill entry's construct
        /// fails, in which case that error is returned.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // Starts as success, so when all ten skill constructs succeed, the value returned at
            // the end reports no error.
            tsf4g_tdr_csharp.TdrError.ErrorType str = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            this.wId = 0;
            this.dwMaxLevel = 0;
            this.dwMaxHealth = 0;
            this.dwStartingStarLevel = 0;
            this.dwStartingStrengthLevel = 0;
            this.dwMaxStarLevel = 0;
            this.dwRank = 0;
            this.dwPropertyType = 0;
            this.iCategory = 0;
            this.wOpenForUse = 0;
            this.dwWayToGetMask = 0;
            this.dwMatID = 0;
            this.dwMatCount = 0;
            this.dwCallCount = 0;
            this.iBuildCost = 0;
            this.iSellWorth = 0;
            this.fAlertRange = 0f;
            this.fAttackRange = 0f;
            this.iStrength = 0;
            this.iAgility = 0;
            this.iIntellect = 0;
            this.iHp = 0;
            this.iCureAddition = 0;
            this.iChaosAttackPoint = 0;
            this.iPhysicalAttackPoint = 0;
            this.iMagicAttackPoint = 0;
            this.iFlameAttackPoint = 0;
            this.iIceAttackPoint = 0;
            this.iStormAttackPoint = 0;
            this.iFlashAttackPoint = 0;
            this.iPureAttackPoint = 0;
            this.iPoisonAttackPoint = 0;
            this.iPhysicalPenetration = 0;
            this.iMagicPenetration = 0;
            this.iFlamePenetration = 0;
            this.iIcePenetration = 0;
            this.iStormPenetration = 0;
            this.iFlashPenetration = 0;
            this.iPurePenetration = 0;
            this.iPoisonPenetration = 0;
            this.iChaosPentration = 0;
            this.iPhysicalDefence = 0;
            this.iMagicDefence = 0;
            this.iFlameDefence = 0;
            this.iIceDefence = 0;
            this.iStormDefence = 0;
            this.iFlashDefence = 0;
            this.iPureDefence = 0;
            this.iPoisonDefence = 0;
            this.iChaosDefence = 0;
            this.iPhysicalCrit = 0;
            this.iMagicCrit = 0;
            this.iDamageToHuman = 0;
            this.iDamageToAngel = 0;
            this.iDamageToDemon = 0;
            this.iDamageToElf = 0;
            this.iDamageToDragon = 0;
            this.iDamageToUndead = 0;
            this.iDamageToBird = 0;
            this.iDamageToGround = 0;
            this.iDamageToElement = 0;
            this.iBuffHit = 0;
            this.iStunDefense = 0;
            this.iSlowDefense = 0;
            this.iSilenceDefense = 0;
            this.iConfusionDefense = 0;
            this.iBanishDefense = 0;
            this.fScale = 1f;
            // The count is cleared before the loop, yet all ten slots are still reset below, not
            // just the ones the old count covered.
            this.wValidSkillCount = 0;
            // Runs over the full capacity of ten so that a later, larger count finds default
            // entries in every slot.
            for (int i = 0; i < 10; i++)
            {
                str = this.astSkill[i].construct();
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != str)
                {
                    // Returning on the first failing skill leaves iAtkFilter, wSex, wFSMAI and
                    // wArmyID at whatever values they held before.
                    return str;
                }
            }
            this.iAtkFilter = 0;
            this.wSex = 0;
            this.wFSMAI = 0;
            this.wArmyID = 0;
            return str;
        }

        /// <summary>
        /// Encodes the record into a caller-supplied array. size is the number of bytes the encoder
        /// may use, and cutVer is passed through to the TdrWriteBuf overload unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, and any size larger than the array itself. For
            // example, a 100-byte buffer with size 120 returns TDR_ERR_INVALID_PARAMETER before
            // any encoding happens.
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            // Wraps the caller's array and its size limit so that the TdrWriteBuf overload of pack
            // can do the field-by-field writing.
            tsf4g_tdr_csharp.TdrWriteBuf writeBufFromOutter = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType toWriteBuff = this.pack(ref writeBufFromOutter, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == toWriteBuff)
            {
                // buffer and usedSize are assigned only on success. On failure, the caller's
                // variables keep their prior values even though some bytes may have been written.
                // After a successful encode that fills 300 bytes of a 512-byte limit, usedSize
                // becomes 300.
                buffer = writeBufFromOutter.getBeginPtr();
                usedSize = writeBufFromOutter.getUsedSize();
            }
            return toWriteBuff;
        }
    }
}
