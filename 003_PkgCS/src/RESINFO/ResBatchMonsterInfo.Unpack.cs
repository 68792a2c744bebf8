/*
 * Reads one ResBatchMonsterInfo record from a TDR read buffer into this object's fields, one field
 * at a time in a fixed order. It first normalises and checks the requested cut version. It then
 * reads fixed-width integers and floats, a three-entry Hp array, and five length-prefixed,
 * NUL-terminated byte strings mixed in among the numeric fields. Each read result is checked at
 * once, and the first error is returned unchanged. The order and widths here must match whatever
 * packed the buffer exactly, because nothing in the stream marks where one field ends and the next
 * begins.
 */
using System;

namespace RESINFO
{
    public partial class ResBatchMonsterInfo : tsf4g_csharp_interface {

        /// <summary>
        /// Unpacks this record from srcBuf, advancing its read position, and returns TDR_NO_ERROR
        /// on success or the first error met. cutVer is used only by the two version checks at the
        /// top. Every field below is read whatever its value, so the layout read here does not
        /// change with version. On failure the object is left partly overwritten: fields read
        /// before the failing step already hold new values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            // Starts as success so that, when every read succeeds, the final return hands back
            // TDR_NO_ERROR.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means the current version, and a cutVer newer than this type knows is
            // clamped down to it. For example, both 0 and CURRVERSION plus 5 become CURRVERSION.
            if (0 == cutVer || ResBatchMonsterInfo.CURRVERSION < cutVer) {
                cutVer = ResBatchMonsterInfo.CURRVERSION;
            }

            // After clamping, a version below BASEVERSION is refused before the buffer or any
            // field is touched.
            if (ResBatchMonsterInfo.BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_FREESTACK_VERSION_NOT_ENOUGH;
            }

            // From here each value is read with its exact wire width and signedness. Swapping two
            // reads or changing one width shifts every later field and corrupts the rest of the
            // record.
            iRet = srcBuf.readUInt16(ref this.wIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref this.wArea);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref this.wLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref this.wBatch);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // The four delays are signed 32-bit values, unlike the unsigned 16-bit values read
            // before them.
            iRet = srcBuf.readInt32(ref this.iLevelStartDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iStartDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iAllDeadDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iGroupDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref this.wEachDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Two single unsigned bytes, so each holds 0 to 255.
            iRet = srcBuf.readUInt8(ref this.bStartIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt8(ref this.bMonsterCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Signed 16-bit reads, so these two can carry values from -32768 to 32767, negatives
            // included.
            iRet = srcBuf.readInt16(ref this.nPrefebIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref this.nPrefebMaxIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Reads exactly three Hp entries in index order. Hp must already be allocated with at
            // least three elements; otherwise the indexing throws instead of returning a TDR error
            // code.
            for (int i=0; i < 3; ++i)
            {
                iRet = srcBuf.readInt32(ref this.Hp[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            // The float is stored as decoded, and this code applies no range check to it.
            iRet = srcBuf.readFloat(ref this.fSpeed);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref this.nGetCoin);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref this.nGetTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref this.nAttackPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt16(ref this.nAttackInterval);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Offsets and radius are unsigned 16-bit, 0 to 65535, so they cannot hold negative
            // values.
            iRet = srcBuf.readUInt16(ref this.wOffsetX);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref this.wOffsetY);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref this.wRadius);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Unsigned 32-bit, unlike the signed 32-bit delays read earlier.
            iRet = srcBuf.readUInt32(ref this.dwBaseScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref this.wMoveType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref this.wPathIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt8(ref this.bWaypointIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt8(ref this.bAttackBasePoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref this.wMonsterType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref this.wMonsterParamIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt8(ref this.bGroup);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // dwMonsterLevel is unsigned 32-bit while its neighbours are single bytes. The widths
            // follow no regular pattern, so each one has to match the packer individually.
            iRet = srcBuf.readUInt32(ref this.dwMonsterLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // bIsBoss is read as a whole byte, and this code does not limit it to 0 or 1.
            iRet = srcBuf.readUInt8(ref this.bIsBoss);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iDestroyTowerEventDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt8(ref this.bDestroyTowerNumber);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // wGenProbability is unsigned 16-bit and is stored as read, with no upper bound
            // checked here.
            iRet = srcBuf.readUInt16(ref this.wGenProbability);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iBatchCoin);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref this.wCaptureCoinRatio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iBattleAbt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // readInt8 yields signed bytes from -128 to 127, unlike the readUInt8 fields above.
            iRet = srcBuf.readInt8(ref this.chSpawnFlag);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt8(ref this.chPathNodeSpawnPathIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt8(ref this.chGenReward);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iAntiStar);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt8(ref this.chUseGroupColor);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // iFleeHpPercent is a plain signed 32-bit value, and no percentage bound is enforced
            // here.
            iRet = srcBuf.readInt32(ref this.iFleeHpPercent);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readFloat(ref this.fFleeSpeed);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iBornCycleID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iIQ);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iMonsterCategory);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Two range floats read back to back, right after the signed 32-bit category.
            iRet = srcBuf.readFloat(ref this.fAlertRange);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readFloat(ref this.fAttackRange);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Attack values list Chaos first and then Physical through Poison. The penetration and
            // defence groups below list Physical through Poison and put Chaos last, so the three
            // groups are not in the same element order.
            iRet = srcBuf.readInt32(ref this.iChaosAttackPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPhysicalAttackPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iMagicAttackPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iFlameAttackPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iIceAttackPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iStormAttackPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iFlashAttackPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPureAttackPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPoisonAttackPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPhysicalPenetration);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iMagicPenetration);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iFlamePenetration);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iIcePenetration);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iStormPenetration);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iFlashPenetration);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPurePenetration);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPoisonPenetration);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iChaosPenetration);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Crit has only the Physical and Magic entries, not one for every element.
            iRet = srcBuf.readInt32(ref this.iPhysicalCrit);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iMagicCrit);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPhysicalDefence);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iMagicDefence);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iFlameDefence);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iIceDefence);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iStormDefence);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iFlashDefence);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPureDefence);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iPoisonDefence);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iChaosDefence);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // iBuffHit and the five status defenses that follow are all signed 32-bit and are read
            // in this fixed order.
            iRet = srcBuf.readInt32(ref this.iBuffHit);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iStunDefense);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iSlowDefense);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iSilenceDefense);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iConfusionDefense);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iBanishDefense);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            // Each string is preceded by an unsigned 32-bit byte count that includes the
            // terminating NUL. For example, a 3-character name arrives as the count 4 followed by
            // three bytes and a 0.
            uint szszMeshName = 0;
            iRet = srcBuf.readUInt32(ref szszMeshName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // The declared count is checked against the bytes still unread, so a count that is too
            // large returns TDR_ERR_NO_ENOUGH_BUF instead of attempting a short read.
            if (srcBuf.getLeftSize() < szszMeshName)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
            // The count must also fit the fixed capacity of szMeshName. That capacity is set
            // elsewhere, so a longer name on the wire needs a larger array.
            if (szszMeshName > this.szMeshName.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_BUF_TOO_LARGE_FOR_STR;
            // Zero is rejected because even an empty string carries its NUL, making 1 the smallest
            // valid count. This check also runs before the unsigned index szszMeshName-1 below, so
            // that index cannot wrap around.
            if (1 > szszMeshName)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCLEN_MEET_ZERO;

            // Copies exactly szszMeshName bytes into the start of szMeshName.
            iRet = srcBuf.readCString(ref this.szMeshName, (Int32)szszMeshName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // The last copied byte must be the NUL terminator. For example, a count of 4 with the
            // bytes a, b, c, d fails here.
            if ( 0 != this.szMeshName[szszMeshName-1])
             return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LEN_TOO_LONG_THAN_BUF_WHEN_UNPACK_STRING;

            // The measured length plus one must equal the declared count. If the bytes are a, 0,
            // c, 0 with a count of 4, cstrlen gives 1, and 1 plus 1 is 2, not 4, so the record is
            // rejected. Together with the previous check, this requires the only NUL to sit at the
            // end.
            Int32 nszszMeshNameTmp = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szMeshName) + 1;
            if (szszMeshName != nszszMeshNameTmp)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LEN_TOO_LONG_THAN_BUF_WHEN_UNPACK_STRING;


            // The texture name follows the same pattern as the mesh name: the count, the
            // remaining-bytes, capacity and non-zero checks, the copy, then the terminator and
            // length checks, here against the capacity of szTextureName.
            uint szszTextureName = 0;
            iRet = srcBuf.readUInt32(ref szszTextureName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            if (srcBuf.getLeftSize() < szszTextureName)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
            if (szszTextureName > this.szTextureName.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_BUF_TOO_LARGE_FOR_STR;
            if (1 > szszTextureName)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCLEN_MEET_ZERO;

            iRet = srcBuf.readCString(ref this.szTextureName, (Int32)szszTextureName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            if ( 0 != this.szTextureName[szszTextureName-1])
             return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LEN_TOO_LONG_THAN_BUF_WHEN_UNPACK_STRING;

            Int32 nszszTextureNameTmp = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szTextureName) + 1;
            if (szszTextureName != nszszTextureNameTmp)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LEN_TOO_LONG_THAN_BUF_WHEN_UNPACK_STRING;


            // The icon name repeats the same length-prefixed string pattern, validated against the
            // capacity of szIconName.
            uint szszIconName = 0;
            iRet = srcBuf.readUInt32(ref szszIconName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            if (srcBuf.getLeftSize() < szszIconName)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
            if (szszIconName > this.szIconName.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_BUF_TOO_LARGE_FOR_STR;
            if (1 > szszIconName)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCLEN_MEET_ZERO;

            iRet = srcBuf.readCString(ref this.szIconName, (Int32)szszIconName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            if ( 0 != this.szIconName[szszIconName-1])
             return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LEN_TOO_LONG_THAN_BUF_WHEN_UNPACK_STRING;

            Int32 nszszIconNameTmp = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szIconName) + 1;
            if (szszIconName != nszszIconNameTmp)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LEN_TOO_LONG_THAN_BUF_WHEN_UNPACK_STRING;


            // szStName repeats the same pattern again, with its own count and its own capacity
            // limit.
            uint szszStName = 0;
            iRet = srcBuf.readUInt32(ref szszStName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            if (srcBuf.getLeftSize() < szszStName)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
            if (szszStName > this.szStName.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_BUF_TOO_LARGE_FOR_STR;
            if (1 > szszStName)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCLEN_MEET_ZERO;

            iRet = srcBuf.readCString(ref this.szStName, (Int32)szszStName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            if ( 0 != this.szStName[szszStName-1])
             return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LEN_TOO_LONG_THAN_BUF_WHEN_UNPACK_STRING;

            Int32 nszszStNameTmp = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStName) + 1;
            if (szszStName != nszszStNameTmp)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LEN_TOO_LONG_THAN_BUF_WHEN_UNPACK_STRING;

            // fScale comes after szStName's variable-length bytes, so its position in the buffer
            // depends on the lengths of all four strings before it.
            iRet = srcBuf.readFloat(ref this.fScale);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            // szAI is the last string field, validated the same way against the capacity of szAI.
            uint szszAI = 0;
            iRet = srcBuf.readUInt32(ref szszAI);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            if (srcBuf.getLeftSize() < szszAI)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
            if (szszAI > this.szAI.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_BUF_TOO_LARGE_FOR_STR;
            if (1 > szszAI)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRCLEN_MEET_ZERO;

            iRet = srcBuf.readCString(ref this.szAI, (Int32)szszAI);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            if ( 0 != this.szAI[szszAI-1])
             return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LEN_TOO_LONG_THAN_BUF_WHEN_UNPACK_STRING;

            Int32 nszszAITmp = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szAI) + 1;
            if (szszAI != nszszAITmp)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SRC_LEN_TOO_LONG_THAN_BUF_WHEN_UNPACK_STRING;

            // Ten skill slots, iSkill0 to iSkill9, are read in ascending order as separate fields
            // rather than as an array.
            iRet = srcBuf.readInt32(ref this.iSkill0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iSkill1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iSkill2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iSkill3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iSkill4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iSkill5);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iSkill6);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iSkill7);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iSkill8);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iSkill9);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Three groups of type, argument and probability are read one group at a time: iType1,
            // iArgument1, iProb1, then group 2, then group 3, not all types first.
            iRet = srcBuf.readInt32(ref this.iType1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iArgument1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iProb1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iType2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iArgument2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iProb2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iType3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iArgument3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref this.iProb3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // iFSMAI is the last field read. Any bytes after it stay unread in srcBuf for the
            // caller.
            iRet = srcBuf.readInt32(ref this.iFSMAI);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;


            // Reached only when every read and check has succeeded, so iRet is TDR_NO_ERROR here.
            return iRet;
        }
    };
};
