/*
 * Serializes one item configuration record into a TDR write buffer as a fixed sequence of binary
 * fields with no tags. pack first settles the cut version, then writes each number at its own
 * width. Each string goes out as a 4-byte length slot, then its characters and a zero byte, and
 * the slot is filled in afterwards. The two bounded lists go out as a 16-bit count followed by
 * each element's own pack call, which gets the same cut version. Every write is checked at once,
 * and the first failure is returned, so on error the buffer can hold a partly written record.
 */
using tsf4g_tdr_csharp;
using System.Xml.Serialization;

namespace RESINFO
{
	public partial class ResItemConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Appends this record's fields to destBuf in one fixed order and returns TDR_NO_ERROR only
		/// if every write, string length check, count check and nested element pack succeeded.
		/// Instance fields are only read, never changed. After the version gate at the top, cutVer
		/// is not used to skip any field in this body; it is only handed on to the element pack
		/// calls of the two lists. On any error destBuf is left with whatever was written before
		/// the failure.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			// Holds the result of the latest write. Each step overwrites it, and it is returned
			// unchanged at the end once every step has passed.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cut version of 0, or one above CURRVERSION, means the newest layout. For example,
			// cutVer 0 becomes CURRVERSION, and so does any value larger than CURRVERSION. A value
			// already inside the range is kept as given.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			// This check runs after the clamp, so only an explicit nonzero version below
			// BASEVERSION can reach it.
			if (BASEVERSION > cutVer)
			{
				// Nothing has been written yet at this return, so destBuf is exactly as the caller
				// passed it.
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwItemid);
			// This is the first of many identical checks: a failed write returns its own error
			// code at once, so no later field is written. The caller has to treat the buffer
			// contents as incomplete.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Saves where the 4-byte length of szName will go. The real length is unknown until
			// the characters and terminator are written, so the slot is filled in later at this
			// offset.
			int iTagSizeOffset4SzName = destBuf.getUsedSize();
			// Reserves the placeholder bytes so that the string data lands after them. Without the
			// reservation the later positioned write would land on the string itself.
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The string's data starts here, right after the placeholder. Measuring from this
			// point keeps the 4 prefix bytes out of the stored length.
			int iTagPosBeginSzName = destBuf.getUsedSize();

			// cstrlen gives the character count. A count of 64 or more is rejected before anything
			// from this string is written, so at most 63 characters plus the terminator fit in the
			// 64-byte limit.
			int iStrlenSzName = TdrTypeUtil.cstrlen(szName);
			if (iStrlenSzName >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// Writes exactly iStrlenSzName characters. The zero terminator is written separately
			// on the next write.
			iRet = destBuf.writeCString(szName, iStrlenSzName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The trailing zero byte is part of the encoded string and counts toward the stored
			// length.
			iRet = destBuf.writeUInt8(0x0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The stored length is the bytes written since the data start. For example, the item
			// id uses bytes 0 to 3, the slot uses 4 to 7 and data starts at 8. If a five-character
			// name takes one byte per character, the used size becomes 14 after the terminator, so
			// the length stored is 6.
			int iTlvLenOfSzName = destBuf.getUsedSize() - iTagPosBeginSzName;
			// This writeUInt32 overload takes an offset and puts the computed length into the slot
			// reserved earlier, at iTagSizeOffset4SzName, instead of at the current end.
			iRet = destBuf.writeUInt32((uint)iTlvLenOfSzName, iTagSizeOffset4SzName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwItemtpye);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEffectTpye);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// szFuncDesc uses the same reserve, write and back-fill steps as szName, with its own
			// saved offset and start position.
			int iTagSizeOffset4SzFuncDesc = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iTagPosBeginSzFuncDesc = destBuf.getUsedSize();

			int iStrlenSzFuncDesc = TdrTypeUtil.cstrlen(szFuncDesc);
			// The limit here is 128, so at most 127 characters plus the terminator are accepted.
			if (iStrlenSzFuncDesc >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szFuncDesc, iStrlenSzFuncDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0x0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iTlvLenOfSzFuncDesc = destBuf.getUsedSize() - iTagPosBeginSzFuncDesc;
			iRet = destBuf.writeUInt32((uint)iTlvLenOfSzFuncDesc, iTagSizeOffset4SzFuncDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// szInfoDesc repeats the length-slot pattern. Each string needs fresh offsets taken
			// after the previous field, because the slot position depends on everything written
			// before it.
			int iTagSizeOffset4SzInfoDesc = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iTagPosBeginSzInfoDesc = destBuf.getUsedSize();

			int iStrlenSzInfoDesc = TdrTypeUtil.cstrlen(szInfoDesc);
			// This uses the same 128 limit as szFuncDesc: 127 characters at most, and the
			// terminator is added after the check.
			if (iStrlenSzInfoDesc >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szInfoDesc, iStrlenSzInfoDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0x0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iTlvLenOfSzInfoDesc = destBuf.getUsedSize() - iTagPosBeginSzInfoDesc;
			iRet = destBuf.writeUInt32((uint)iTlvLenOfSzInfoDesc, iTagSizeOffset4SzInfoDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwWorth);
			// From here the numeric fields are written back to back at their native widths, with
			// no field tags or separators. A reader can only find each value by consuming the same
			// types in the same order, so inserting, removing or reordering a write changes the
			// layout.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwPropstack);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwCoinType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwBuyPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwUseLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwColor);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwUpGold);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwUpDiamonds);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwSkillLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// szIcon has a 32 limit, so it allows up to 31 characters plus the zero byte.
			int iTagSizeOffset4SzIcon = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iTagPosBeginSzIcon = destBuf.getUsedSize();

			int iStrlenSzIcon = TdrTypeUtil.cstrlen(szIcon);
			if (iStrlenSzIcon >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szIcon, iStrlenSzIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0x0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iTlvLenOfSzIcon = destBuf.getUsedSize() - iTagPosBeginSzIcon;
			iRet = destBuf.writeUInt32((uint)iTlvLenOfSzIcon, iTagSizeOffset4SzIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// szRewardicon also allows 31 characters and gets its own length slot right after
			// szIcon's data.
			int iTagSizeOffset4SzRewardicon = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iTagPosBeginSzRewardicon = destBuf.getUsedSize();

			int iStrlenSzRewardicon = TdrTypeUtil.cstrlen(szRewardicon);
			if (iStrlenSzRewardicon >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szRewardicon, iStrlenSzRewardicon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0x0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iTlvLenOfSzRewardicon = destBuf.getUsedSize() - iTagPosBeginSzRewardicon;
			iRet = destBuf.writeUInt32((uint)iTlvLenOfSzRewardicon, iTagSizeOffset4SzRewardicon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwAbility);
			// dwAbility is the last 32-bit value before the first list. The list count that
			// follows is only 16 bits wide.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//Write var_uint16_pkg
			iRet = destBuf.writeUInt16(wForgeTypeCount);
			// The count is written to the buffer before its range check below. So a count of 5
			// puts its two bytes into destBuf and then fails with no elements written.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Allows at most 4 entries. Counts 0 to 4 pass, and any larger count returns
			// TDR_ERR_REFER_SURPASS_COUNT.
			if (4 < wForgeTypeCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only indices 0 to wForgeTypeCount - 1 of astItemList are packed. A count of 0 leaves
			// just the two count bytes, and array slots past the count are not written.
			for (int i = 0; i < wForgeTypeCount; i++)
			{
				// Each element writes its own fields into the same buffer with the clamped cutVer,
				// and any error it returns is passed straight up.
				iRet = astItemList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwComposePrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwPeckgift);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwFrom);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwSpecification);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwAssistspecification);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwLog);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint8_pkg
			iRet = destBuf.writeUInt8(bColorType);
			// bColorType and bLevel are written as single bytes.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint8_pkg
			iRet = destBuf.writeUInt8(bLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwNextID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwPreID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwFromType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwStrength);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwIntellect);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwAgility);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iHp);
			// iHp and iCure use the signed 32-bit writer, unlike the unsigned fields around them.
			// A reader needs to match the signedness as well as the width.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iCure);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwChaosAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwPhysicalAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwMagicAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwFlameAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwIceAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwStormAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwFlashAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwPureAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwPoisonAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwPhysicalPenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwMagicPenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwFlamePenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwIcePenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwStormPenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwFlashPenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwPurePenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwPoisonPenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iPhysicalDefence);
			// This starts eight signed 32-bit defence values, written one after another.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iMagicDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iFlameDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iIceDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iStormDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iFlashDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iPureDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iPoisonDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwPhysicalCrit);
			// Crit, damage-to and buff-hit values follow as unsigned 32-bit writes.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwMagicCrit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwDamageToHuman);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwDamageToAngel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwDamageToDemon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwDamageToElf);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwDamageToDragon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwDamageToUndead);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwDamageToBird);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwDamageToGround);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwDamageToElement);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwBuffHit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iStunDefense);
			// This starts five signed 32-bit resistance values.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iSlowDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iSilenceDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iConfusionDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iBanishDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctSkillLevel);
			// The Ect group begins here: a long run of unsigned 32-bit values in this fixed order.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctStrength);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctIntellect);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctAgile);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctHp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctCure);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctChaosAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPhysicalAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctMagicAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctFireAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctIceAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctStormAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctLightningAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctSacredAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctVenomAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPhysicalPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctMagicPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctFirePet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctIcePet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctStormPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctLightningPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctSacredPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctVenomPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPhysicalDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctMagicDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctFlameDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctIceDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctStormDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctFlashDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPureDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPoisonDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPhysicalCrit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctMagicCrit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPsAtkPerson);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPsAtkAngel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPsAtkDevil);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPsAtkSpirit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPsAtkDragon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPsAtkUndead);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPsAtlFlying);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPsAtkGround);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctPsAtkElement);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctAbnormalHit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iEctStunDefense);
			// In the Ect group only iEctStunDefense and iEctSlowDefense are signed. The three
			// resistance values that follow, dwEctSilenceDefense, dwEctConfusionDefense and
			// dwEctBanishDefense, use the unsigned writer.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_sint32_pkg
			iRet = destBuf.writeInt32(iEctSlowDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctSilenceDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctConfusionDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint32_pkg
			iRet = destBuf.writeUInt32(dwEctBanishDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


            //Write var_float_pkg
            iRet = destBuf.writeFloat(fWear);
            // fWear and fForgeTime are written with writeFloat, the only floating-point fields in
            // the record.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            //Write var_float_pkg
            iRet = destBuf.writeFloat(fForgeTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


			//Write var_uint16_pkg
			iRet = destBuf.writeUInt16(wResTypeNum);
			// The second list follows the same order as the first: the 16-bit count is written,
			// then checked, then the elements are packed.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The cap is also 4 here. For example, wResTypeNum 6 leaves its count bytes in the
			// buffer and returns TDR_ERR_REFER_SURPASS_COUNT.
			if (4 < wResTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < wResTypeNum; i++)
			{
				// Each astForgingResCostList entry up to the count packs itself with the same
				// cutVer, and the first failing entry stops the method.
				iRet = astForgingResCostList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			// szTypeIconName uses the same reserve and back-fill pattern, with a 32 limit: up to
			// 31 characters plus the terminator.
			int iTagSizeOffset4SzTypeIconName = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iTagPosBeginSzTypeIconName = destBuf.getUsedSize();

			int iStrlenSzTypeIconName = TdrTypeUtil.cstrlen(szTypeIconName);
			if (iStrlenSzTypeIconName >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szTypeIconName, iStrlenSzTypeIconName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0x0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iTlvLenOfSzTypeIconName = destBuf.getUsedSize() - iTagPosBeginSzTypeIconName;
			iRet = destBuf.writeUInt32((uint)iTlvLenOfSzTypeIconName, iTagSizeOffset4SzTypeIconName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// szBgIconName is the last string, also limited to 31 characters, with its length
			// written into its own reserved slot.
			int iTagSizeOffset4SzBgIconName = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iTagPosBeginSzBgIconName = destBuf.getUsedSize();

			int iStrlenSzBgIconName = TdrTypeUtil.cstrlen(szBgIconName);
			if (iStrlenSzBgIconName >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szBgIconName, iStrlenSzBgIconName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0x0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iTlvLenOfSzBgIconName = destBuf.getUsedSize() - iTagPosBeginSzBgIconName;
			iRet = destBuf.writeUInt32((uint)iTlvLenOfSzBgIconName, iTagSizeOffset4SzBgIconName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			//Write var_uint8_pkg
			iRet = destBuf.writeUInt8(bIsBgSetColor);
			// bIsBgSetColor is written as a single byte and is the last field in the record.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// iRet is TDR_NO_ERROR here because every failing step returned earlier. No total
			// length or trailer is added after the last field.
			return iRet;
		}
	}
}
