/*
 * Holds one monster batch record as public fields, which group into timing delays, spawn and path
 * data, elemental attack, penetration and defence values, fixed-size name buffers, skill slots and
 * three type, argument and probability triples. The constructor only allocates the arrays.
 * construct() then writes the non-zero defaults: -1 delays, -1 spawn flag, scale 1 and the AI name
 * "baseai". pack(byte[]) checks the caller's buffer, wraps it in a TdrWriteBuf, and hands the work
 * to the pack overload that takes that writer and cutVer. It copies the results back to the caller
 * only when that call reports no error.
 */
namespace RESINFO
{
    public partial class  ResBatchMonsterInfo : tsf4g_csharp_interface
{
        public ushort wIndex;
        public ushort wArea;
        public ushort wLevel;
        public ushort wBatch;
        public int iLevelStartDelay;
        public int iStartDelay;
        public int iAllDeadDelay;
        public int iGroupDelay;
        public ushort wEachDelay;
        public byte bStartIndex;
        public byte bMonsterCnt;
        public short nPrefebIndex;
        public short nPrefebMaxIndex;
        /// <summary>
        /// Three-element array created by the constructor; construct() leaves its contents
        /// untouched.
        /// </summary>
        public int[] Hp;
        public float fSpeed;
        public short nGetCoin;
        public short nGetTime;
        public short nAttackPoint;
        public short nAttackInterval;
        public ushort wOffsetX;
        public ushort wOffsetY;
        public ushort wRadius;
        public uint dwBaseScore;
        public ushort wMoveType;
        public ushort wPathIndex;
        public byte bWaypointIndex;
        public byte bAttackBasePoint;
        public ushort wMonsterType;
        public ushort wMonsterParamIndex;
        public byte bGroup;
        public uint dwMonsterLevel;
        public byte bIsBoss;
        public int iDestroyTowerEventDelay;
        public byte bDestroyTowerNumber;
        public ushort wGenProbability;
        public int iBatchCoin;
        public ushort wCaptureCoinRatio;
        public int iBattleAbt;
        public sbyte chSpawnFlag;
        public sbyte chPathNodeSpawnPathIndex;
        public sbyte chGenReward;
        public int iAntiStar;
        public int iPrice;
        public sbyte chUseGroupColor;
        public int iFleeHpPercent;
        public float fFleeSpeed;
        public int iBornCycleID;
        public int iIQ;
        public int iMonsterCategory;
        public float fAlertRange;
        public float fAttackRange;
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
        public int iChaosPenetration;
        public int iPhysicalCrit;
        public int iMagicCrit;
        public int iPhysicalDefence;
        public int iMagicDefence;
        public int iFlameDefence;
        public int iIceDefence;
        public int iStormDefence;
        public int iFlashDefence;
        public int iPureDefence;
        public int iPoisonDefence;
        public int iChaosDefence;
        public int iBuffHit;
        public int iStunDefense;
        public int iSlowDefense;
        public int iSilenceDefense;
        public int iConfusionDefense;
        public int iBanishDefense;
        /// <summary>
        /// Each of these byte buffers is 32 bytes long and is created by the constructor;
        /// construct() resets only szAI among them.
        /// </summary>
        public byte[] szMeshName;
        public byte[] szTextureName;
        public byte[] szIconName;
        public byte[] szStName;
        public float fScale;
        public byte[] szAI;
        public int iSkill0;
        public int iSkill1;
        public int iSkill2;
        public int iSkill3;
        public int iSkill4;
        public int iSkill5;
        public int iSkill6;
        public int iSkill7;
        public int iSkill8;
        public int iSkill9;
        public int iType1;
        public int iArgument1;
        public int iProb1;
        public int iType2;
        public int iArgument2;
        public int iProb2;
        public int iType3;
        public int iArgument3;
        public int iProb3;
        public int iFSMAI;
        /// <summary>
        /// Only the arrays are allocated here, so every scalar starts at the C# default of zero.
        /// The -1 delays, the -1 spawn flag and the scale of 1 appear only after construct() runs.
        /// </summary>
        public  ResBatchMonsterInfo()
        {
            Hp = new int[(3)];
            szMeshName = new byte[(32)];
            szTextureName = new byte[(32)];
            szIconName = new byte[(32)];
            szStName = new byte[(32)];
            szAI = new byte[(32)];
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // The result stays TDR_NO_ERROR unless the szAI length check below returns early.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            wIndex = 0;
            wArea = 0;
            wLevel = 0;
            wBatch = 0;
            // Unlike most fields, the four delay values reset to -1 rather than 0.
            iLevelStartDelay = -1;
            iStartDelay = -1;
            iAllDeadDelay = -1;
            iGroupDelay = -1;
            wEachDelay = 0;
            bStartIndex = 0;
            bMonsterCnt = 0;
            nPrefebIndex = 0;
            nPrefebMaxIndex = 0;
            fSpeed = 0;
            nGetCoin = 0;
            nGetTime = 0;
            nAttackPoint = 0;
            nAttackInterval = 0;
            wOffsetX = 0;
            wOffsetY = 0;
            wRadius = 0;
            dwBaseScore = 0;
            wMoveType = 0;
            wPathIndex = 0;
            bWaypointIndex = 0;
            bAttackBasePoint = 0;
            wMonsterType = 0;
            wMonsterParamIndex = 0;
            bGroup = 0;
            dwMonsterLevel = 0;
            bIsBoss = 0;
            iDestroyTowerEventDelay = 0;
            bDestroyTowerNumber = 0;
            wGenProbability = 0;
            iBatchCoin = 0;
            wCaptureCoinRatio = 0;
            iBattleAbt = 0;
            // chSpawnFlag is the only sbyte field with a non-zero default.
            chSpawnFlag = -1;
            chPathNodeSpawnPathIndex = 0;
            chGenReward = 0;
            iAntiStar = 0;
            iPrice = 0;
            chUseGroupColor = 0;
            iFleeHpPercent = 0;
            fFleeSpeed = 0;
            iBornCycleID = 0;
            iIQ = 0;
            iMonsterCategory = 0;
            fAlertRange = 0;
            fAttackRange = 0;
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
            iChaosPenetration = 0;
            iPhysicalCrit = 0;
            iMagicCrit = 0;
            iPhysicalDefence = 0;
            iMagicDefence = 0;
            iFlameDefence = 0;
            iIceDefence = 0;
            iStormDefence = 0;
            iFlashDefence = 0;
            iPureDefence = 0;
            iPoisonDefence = 0;
            iChaosDefence = 0;
            iBuffHit = 0;
            iStunDefense = 0;
            iSlowDefense = 0;
            iSilenceDefense = 0;
            iConfusionDefense = 0;
            iBanishDefense = 0;
            // Scale defaults to 1, so an unscaled record keeps its normal size.
            fScale = 1;
            string szAIStr = "baseai";
            // ASCII encoding turns the six characters into six bytes, one byte per character.
            byte[] szAITemp = System.Text.Encoding.ASCII.GetBytes(szAIStr);
            // One byte of the 32-byte buffer is held back, so the text may be at most 31 bytes.
            // "baseai" needs 6 bytes, 6 is not more than 31, and the check passes. If it failed,
            // the method would return before the skill, triple and iFSMAI fields below, and those
            // would keep their earlier values.
            if (szAITemp.GetLength(0) >(szAI.GetLength(0)-1))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Only the text bytes are copied. The rest of szAI keeps what it held before, which is
            // all zeros on a freshly constructed object, so the name ends in a zero byte.
            for (int i=0; i < szAITemp.GetLength(0); i++)
            {
                szAI[i] = szAITemp[i];
            }
            iSkill0 = 0;
            iSkill1 = 0;
            iSkill2 = 0;
            iSkill3 = 0;
            iSkill4 = 0;
            iSkill5 = 0;
            iSkill6 = 0;
            iSkill7 = 0;
            iSkill8 = 0;
            iSkill9 = 0;
            // The three numbered groups each reset a type, an argument and a probability value to
            // zero.
            iType1 = 0;
            iArgument1 = 0;
            iProb1 = 0;
            iType2 = 0;
            iArgument2 = 0;
            iProb2 = 0;
            iType3 = 0;
            iArgument3 = 0;
            iProb3 = 0;
            iFSMAI = 0;
            return iRet;
        }
        /// <summary>
        /// Serialises the record into a caller-owned byte array. At most size bytes may be used,
        /// and cutVer is passed through unchanged to the writer-based pack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The call is rejected if the buffer is null or empty, or if size exceeds its length.
            // For example, a 100-byte buffer with size 120 fails, while size 0 on a non-empty
            // buffer passes this check.
            if ((buffer == null ) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The writer is limited to size bytes of the buffer, not to the buffer's full length.
            tsf4g_tdr_csharp.TdrWriteBuf stTdrMetaBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            // This delegates to the TdrWriteBuf overload of pack, and its error code is passed
            // back to the caller unchanged.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref stTdrMetaBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The caller's buffer reference is replaced with the writer's begin pointer, and
                // usedSize receives the number of bytes written. On any error, both ref arguments
                // are left as the caller passed them.
                buffer = stTdrMetaBuf.getBeginPtr();
                usedSize = stTdrMetaBuf.getUsedSize();
            }
            return iRet;
        }
    }
}
