/*
 * Serializes one ResBatchMonsterInfo record into a TdrWriteBuf as a flat binary sequence of
 * fixed-width numbers and length-prefixed strings. The single pack method first normalizes the
 * requested cut version, then writes every field in a fixed order and stops at the first write
 * that reports an error. The byte layout comes only from the order and width of the write calls,
 * so reordering, adding or removing a call, or changing a write method's width, changes the format
 * any reader of this data must follow. Each string is preceded by a 4-byte length that is reserved
 * first and filled in after the string bytes are known.
 */
using tsf4g_tdr_csharp;
namespace RESINFO
{
	public partial class ResBatchMonsterInfo : tsf4g_csharp_interface
	{

		/// <summary>
		/// Writes the record at the buffer's current used position and returns TDR_NO_ERROR or the
		/// first error met. destBuf is passed by ref, so the writes happen on the caller's buffer.
		/// On any failure the method returns at once and does not remove bytes it already appended,
		/// so the caller should treat the buffer contents as unusable after a non-success result.
		/// </summary>
		public TdrError.ErrorType pack(ref  TdrWriteBuf destBuf, uint cutVer)
		{
			// Starts as success. Every later assignment is checked before the next write, so the
			// value returned at the end is always the result of the last write.
			TdrError.ErrorType terrno  = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means "no limit", and any value above CURRVERSION is clamped down to
			// it. For example, a cutVer of 0 becomes CURRVERSION, and so does CURRVERSION + 5.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			// This check runs after the clamp, so only an explicit nonzero cutVer below
			// BASEVERSION reaches it. That rejection happens before any byte is written, which
			// leaves the buffer untouched.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Each write below follows the same pattern: append one value, and on failure return
			// that error code unchanged. A full buffer therefore surfaces as whatever error the
			// write method reports. It does not become a pack-specific code.
			terrno = destBuf.writeUInt16(wIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt16(wArea);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt16(wLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt16(wBatch);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// The field widths change here from unsigned 16-bit to signed 32-bit. The width of
			// each field is fixed by the name of the write method that is called, not by the C#
			// type of the field.
			terrno = destBuf.writeInt32(iLevelStartDelay);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iStartDelay);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iAllDeadDelay);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iGroupDelay);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt16(wEachDelay);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// These two fields take one unsigned byte each, so the record has no alignment
			// padding. Each value is written right after the previous one.
			terrno = destBuf.writeUInt8(bStartIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt8(bMonsterCnt);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// These are signed 16-bit values. Writing them with writeUInt16 instead would keep the
			// same two-byte width but change how negative values are read back.
			terrno = destBuf.writeInt16(nPrefebIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt16(nPrefebMaxIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// Hp is written as exactly three 32-bit entries, however long the array is. The array
			// must hold at least three elements. A shorter array, or a null one, throws an
			// exception instead of returning a TdrError code. Any elements after index 2 are
			// silently left out.
			for (int i = 0; i < 3; i++)
			{
				terrno = destBuf.writeInt32(Hp[i]);

				if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
				{
					return terrno;
				}

			}

			// A float is written with the buffer's own float encoding. It occupies its own slot in
			// the sequence, between the Hp entries and the 16-bit fields that follow.
			terrno = destBuf.writeFloat(fSpeed);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt16(nGetCoin);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt16(nGetTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt16(nAttackPoint);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt16(nAttackInterval);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt16(wOffsetX);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt16(wOffsetY);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt16(wRadius);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// This unsigned 32-bit value sits between 16-bit fields. Any reader must step over
			// exactly four bytes here.
			terrno = destBuf.writeUInt32(dwBaseScore);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt16(wMoveType);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt16(wPathIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt8(bWaypointIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt8(bAttackBasePoint);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt16(wMonsterType);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt16(wMonsterParamIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt8(bGroup);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt32(dwMonsterLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// Single-byte flag-like fields such as this one are written as raw values. Nothing in
			// pack limits them to 0 or 1.
			terrno = destBuf.writeUInt8(bIsBoss);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iDestroyTowerEventDelay);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt8(bDestroyTowerNumber);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt16(wGenProbability);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iBatchCoin);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeUInt16(wCaptureCoinRatio);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iBattleAbt);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// These fields are written as signed single bytes, unlike the unsigned bUInt8 fields
			// above. A value of -1 stays distinguishable from 255 only if the reader also reads
			// them as signed.
			terrno = destBuf.writeInt8(chSpawnFlag);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt8(chPathNodeSpawnPathIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt8(chGenReward);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iAntiStar);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iPrice);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt8(chUseGroupColor);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iFleeHpPercent);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeFloat(fFleeSpeed);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iBornCycleID);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iIQ);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iMonsterCategory);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeFloat(fAlertRange);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeFloat(fAttackRange);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// From here to iBanishDefense, the code writes a long run of signed 32-bit values back
			// to back. Their order here is the only thing that tells the matching fields apart in
			// the output.
			terrno = destBuf.writeInt32(iChaosAttackPoint);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iPhysicalAttackPoint);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iMagicAttackPoint);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iFlameAttackPoint);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iIceAttackPoint);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iStormAttackPoint);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iFlashAttackPoint);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iPureAttackPoint);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iPoisonAttackPoint);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iPhysicalPenetration);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iMagicPenetration);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iFlamePenetration);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iIcePenetration);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iStormPenetration);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iFlashPenetration);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iPurePenetration);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iPoisonPenetration);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iChaosPenetration);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iPhysicalCrit);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iMagicCrit);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iPhysicalDefence);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iMagicDefence);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iFlameDefence);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iIceDefence);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iStormDefence);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iFlashDefence);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iPureDefence);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iPoisonDefence);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iChaosDefence);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iBuffHit);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iStunDefense);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iSlowDefense);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iSilenceDefense);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iConfusionDefense);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iBanishDefense);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// This starts the length-prefixed string layout, which is used five times. The code
			// saves the offset of the 4-byte length slot, reserves that slot, marks where the
			// string starts, writes the string, and then goes back to write the measured length
			// into the saved slot.
			int iCounter_szMeshName = destBuf.getUsedSize();

			// The reservation moves the used size forward by four bytes. The begin mark is taken
			// after it, so the stored count covers only the string bytes and not the prefix
			// itself.
			terrno = destBuf.reserve(4);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			int iBegin_szMeshName = destBuf.getUsedSize();

			{
				// The string may take at most 31 characters, because 32 bytes must also hold the
				// terminator. A length of 31 passes, and 32 or more returns
				// TDR_ERR_STR_LEN_TOO_BIG. In that case the 4-byte slot has already been reserved
				// and is left unfilled.
				int icstrlen = TdrTypeUtil.cstrlen(szMeshName);

				if (icstrlen >= 32)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				// Only icstrlen characters are written here. The terminating zero is written
				// separately by the next step.
				terrno = destBuf.writeCString(szMeshName, icstrlen);

				if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
				{
					return terrno;
				}

				// The explicit zero byte is counted in the stored length. For example, "abc"
				// writes three characters plus one zero byte, so the count is 4. An empty string
				// stores a count of 1.
				terrno = destBuf.writeUInt8(0);

				if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
				{
					return terrno;
				}

}


			// The current used size minus the begin mark gives the exact number of string bytes
			// just written, terminator included.
			int iCount_szMeshName = destBuf.getUsedSize() - iBegin_szMeshName;

			// This writeUInt32 overload takes an offset. It writes into the reserved slot at
			// iCounter_szMeshName instead of appending, so the used size stays at the end of the
			// string.
			terrno = destBuf.writeUInt32((uint)iCount_szMeshName, iCounter_szMeshName);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// szTextureName uses the same reserve, write and back-patch sequence as szMeshName,
			// with the same 31-character limit.
			int iCounter_szTextureName = destBuf.getUsedSize();

			terrno = destBuf.reserve(4);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			int iBegin_szTextureName = destBuf.getUsedSize();

			{
				int icstrlen = TdrTypeUtil.cstrlen(szTextureName);

				if (icstrlen >= 32)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				terrno = destBuf.writeCString(szTextureName, icstrlen);

				if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
				{
					return terrno;
				}

				terrno = destBuf.writeUInt8(0);

				if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
				{
					return terrno;
				}

}


			int iCount_szTextureName = destBuf.getUsedSize() - iBegin_szTextureName;

			terrno = destBuf.writeUInt32((uint)iCount_szTextureName, iCounter_szTextureName);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// szIconName is encoded the same way. Its length prefix goes directly after
			// szTextureName's terminator.
			int iCounter_szIconName = destBuf.getUsedSize();

			terrno = destBuf.reserve(4);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			int iBegin_szIconName = destBuf.getUsedSize();

			{
				int icstrlen = TdrTypeUtil.cstrlen(szIconName);

				if (icstrlen >= 32)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				terrno = destBuf.writeCString(szIconName, icstrlen);

				if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
				{
					return terrno;
				}

				terrno = destBuf.writeUInt8(0);

				if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
				{
					return terrno;
				}

}


			int iCount_szIconName = destBuf.getUsedSize() - iBegin_szIconName;

			terrno = destBuf.writeUInt32((uint)iCount_szIconName, iCounter_szIconName);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// szStName is the fourth length-prefixed string. It is followed by a plain float
			// rather than another string.
			int iCounter_szStName = destBuf.getUsedSize();

			terrno = destBuf.reserve(4);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			int iBegin_szStName = destBuf.getUsedSize();

			{
				int icstrlen = TdrTypeUtil.cstrlen(szStName);

				if (icstrlen >= 32)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				terrno = destBuf.writeCString(szStName, icstrlen);

				if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
				{
					return terrno;
				}

				terrno = destBuf.writeUInt8(0);

				if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
				{
					return terrno;
				}

}


			int iCount_szStName = destBuf.getUsedSize() - iBegin_szStName;

			terrno = destBuf.writeUInt32((uint)iCount_szStName, iCounter_szStName);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// fScale separates the string group. Because it comes after four variable-length
			// strings, its byte offset in the record depends on how long those strings are.
			terrno = destBuf.writeFloat(fScale);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// szAI is the last length-prefixed string. It follows the same 4-byte count and
			// 31-character limit as the others.
			int iCounter_szAI = destBuf.getUsedSize();

			terrno = destBuf.reserve(4);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			int iBegin_szAI = destBuf.getUsedSize();

			{
				int icstrlen = TdrTypeUtil.cstrlen(szAI);

				if (icstrlen >= 32)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				terrno = destBuf.writeCString(szAI, icstrlen);

				if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
				{
					return terrno;
				}

				terrno = destBuf.writeUInt8(0);

				if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
				{
					return terrno;
				}

}


			int iCount_szAI = destBuf.getUsedSize() - iBegin_szAI;

			terrno = destBuf.writeUInt32((uint)iCount_szAI, iCounter_szAI);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// The ten skill values iSkill0 through iSkill9 are written as separate 32-bit fields
			// in numeric order, not as an array.
			terrno = destBuf.writeInt32(iSkill0);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iSkill1);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iSkill2);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iSkill3);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iSkill4);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iSkill5);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iSkill6);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iSkill7);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iSkill8);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iSkill9);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// The next nine fields form three groups, each written as type, argument and
			// probability, in group order 1, 2 and 3. Changing the order inside a group changes
			// which value a reader assigns to which field.
			terrno = destBuf.writeInt32(iType1);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iArgument1);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iProb1);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iType2);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iArgument2);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iProb2);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iType3);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iArgument3);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			terrno = destBuf.writeInt32(iProb3);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// iFSMAI is the last field in the record. Any new field appended after it extends the
			// format at the end.
			terrno = destBuf.writeInt32(iFSMAI);

			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}

			// This line is reached only when every write succeeded, so it always returns
			// TDR_NO_ERROR. The buffer's used size then points just past the record.
			return terrno;
		}
	};
}
