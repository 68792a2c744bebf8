/*
 * Decodes one item configuration record from a TDR read buffer into this object's fields. It reads
 * them in a fixed wire order: 32-bit and 16-bit integers, single bytes, floats, and
 * length-prefixed null-terminated strings. Two bounded arrays of nested records unpack themselves
 * from the same buffer with the same version. Each read is checked, and the first code other than
 * TDR_NO_ERROR is returned at once, so fields read before a failure keep their new values and
 * later fields keep their old ones. The read order must match the writer's layout exactly, because
 * moving, adding or removing one read shifts every field after it.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public partial class ResItemConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills this object from srcBuf, whose read position advances with each successful read,
		/// and returns TDR_NO_ERROR only after the final byte field is read. cutVer selects the
		/// layout version: 0 means the current one, and it is also passed to every nested unpack
		/// call.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
			// One loop counter is reused for both nested-array loops; they run one after the
			// other, so sharing it is harmless.
			System.Int32 indexi;
			// Normalise the requested version: 0, or any value newer than CURRVERSION, becomes
			// CURRVERSION. For example, cutVer 0 becomes CURRVERSION, and CURRVERSION + 3 also
			// becomes CURRVERSION. A smaller nonzero value is kept as given.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
      
			// After clamping, a version older than BASEVERSION is refused before any byte is
			// consumed, so the buffer position is unchanged on this error.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
    
			// First field on the wire. On any read error the method returns immediately, and the
			// same pattern follows every read below.
			eRet = srcBuf.readUInt32(ref dwItemid);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// Each string is stored as a 32-bit byte count that includes the terminating zero,
			// followed by exactly that many bytes. The count is read into a local and is not
			// stored on the object.
			System.UInt32 nszNameCount = 0;
			eRet = srcBuf.readUInt32(ref nszNameCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
			    
			// Checks the count against the bytes still unread, so a truncated buffer fails with
			// SHORT_BUF_FOR_READ before the string read starts.
			if ((int)nszNameCount > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// The string must fit the fixed capacity of szName, which is its first-dimension
			// length. A larger count is rejected rather than written past the array.
			if((int)nszNameCount > szName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// A count of 0 is refused because even an empty string needs its terminating zero; the
			// smallest valid count is 1.
			if (1 > nszNameCount)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
		    
			// Copies exactly nszNameCount bytes into the start of szName. Bytes past that count
			// keep whatever they held before.
			eRet = srcBuf.readCString(ref szName, (int)nszNameCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// The last byte of the declared length must be the terminator. This index is safe
			// because the count was already checked to be at least 1 and within capacity.
			if(0 != (szName[nszNameCount - 1]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		    
			// cstrlen stops at the first zero byte, so adding 1 gives the length up to and
			// including the first terminator. The count must equal it, which rules out an earlier
			// embedded zero. For example, "abc\0" with count 4 gives 3 + 1 = 4 and passes.
			// "ab\0c\0" with count 5 gives 2 + 1 = 3, which does not match, so it fails.
			int strLen = TdrTypeUtil.cstrlen(szName) + 1;
			if (nszNameCount != strLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Back to fixed-width fields between the strings. The order of these reads is the
			// layout itself.
			eRet = srcBuf.readUInt32(ref dwItemtpye);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEffectTpye);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// Second string, szFuncDesc, with the same four checks: remaining bytes, capacity,
			// minimum of 1, then a terminator that is both last and first.
			System.UInt32 nszFuncDescCount = 0;
			eRet = srcBuf.readUInt32(ref nszFuncDescCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
			    
			if ((int)nszFuncDescCount > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if((int)nszFuncDescCount > szFuncDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > nszFuncDescCount)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
		    
			// The same partial-copy rule applies: only the first nszFuncDescCount bytes of
			// szFuncDesc are overwritten.
			eRet = srcBuf.readCString(ref szFuncDesc, (int)nszFuncDescCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			if(0 != (szFuncDesc[nszFuncDescCount - 1]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		    
			// Must match the declared count. For example, a count of 1 requires the single byte to
			// be zero, giving cstrlen 0 + 1 = 1.
			int strLen1 = TdrTypeUtil.cstrlen(szFuncDesc) + 1;
			if (nszFuncDescCount != strLen1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Third string, szInfoDesc, checked in the same order. The remaining-size check must
			// come before the read so a short buffer reports SHORT_BUF_FOR_READ.
			System.UInt32 nszInfoDescCount = 0;
			eRet = srcBuf.readUInt32(ref nszInfoDescCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
			    
			if ((int)nszInfoDescCount > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if((int)nszInfoDescCount > szInfoDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > nszInfoDescCount)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
		    
			eRet = srcBuf.readCString(ref szInfoDesc, (int)nszInfoDescCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			if(0 != (szInfoDesc[nszInfoDescCount - 1]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		    
			int strLen2 = TdrTypeUtil.cstrlen(szInfoDesc) + 1;
			if (nszInfoDescCount != strLen2)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Eleven consecutive unsigned 32-bit fields start here and end with dwSkillLevel. Each
			// reads one 32-bit value, so a failure part way leaves the earlier ones updated.
			eRet = srcBuf.readUInt32(ref dwWorth);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwPropstack);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwCoinType);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwBuyPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwUseLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwColor);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwUpGold);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwUpDiamonds);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwSkillLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// Fourth string, szIcon. Its capacity limit comes from the szIcon array's own length,
			// not from any other string.
			System.UInt32 nszIconCount = 0;
			eRet = srcBuf.readUInt32(ref nszIconCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
			    
			if ((int)nszIconCount > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if((int)nszIconCount > szIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > nszIconCount)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
		    
			eRet = srcBuf.readCString(ref szIcon, (int)nszIconCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			if(0 != (szIcon[nszIconCount - 1]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		    
			int strLen3 = TdrTypeUtil.cstrlen(szIcon) + 1;
			if (nszIconCount != strLen3)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Fifth string, szRewardicon, validated exactly like the others before and after the
			// read.
			System.UInt32 nszRewardiconCount = 0;
			eRet = srcBuf.readUInt32(ref nszRewardiconCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
			    
			if ((int)nszRewardiconCount > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if((int)nszRewardiconCount > szRewardicon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > nszRewardiconCount)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
		    
			eRet = srcBuf.readCString(ref szRewardicon, (int)nszRewardiconCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			if(0 != (szRewardicon[nszRewardiconCount - 1]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		    
			int strLen4 = TdrTypeUtil.cstrlen(szRewardicon) + 1;
			if (nszRewardiconCount != strLen4)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The single unsigned field that comes between the strings and the first nested array.
			eRet = srcBuf.readUInt32(ref dwAbility);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// The element count for astItemList is a 16-bit value stored in a field, not a local.
			// The same count therefore stays with the object alongside the entries it describes.
			eRet = srcBuf.readUInt16(ref wForgeTypeCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
			// At most 4 entries are accepted. For example, a count of 5 returns
			// REFER_SURPASS_COUNT before any element is read, but wForgeTypeCount has already been
			// overwritten with 5.
			if (4 < wForgeTypeCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Each of the first wForgeTypeCount elements reads itself from the same buffer, in
			// index order. Entries past the count are not touched, and an element error stops the
			// whole unpack.
			for (indexi = 0; indexi < wForgeTypeCount; indexi++)
			{
				eRet = astItemList[indexi].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
				{
					return eRet;
				}
			}
		    
			// Fixed fields resume after the nested array, so their position on the wire depends on
			// how many bytes the elements consumed.
			eRet = srcBuf.readUInt32(ref dwComposePrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwPeckgift);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwFrom);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwSpecification);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwAssistspecification);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwLog);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// These two fields are single bytes. Reading them with a wider call would shift every
			// later field.
			eRet = srcBuf.readUInt8(ref bColorType);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt8(ref bLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// Unsigned 32-bit fields continue here, from dwNextID up to dwAgility.
			eRet = srcBuf.readUInt32(ref dwNextID);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwPreID);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwFromType);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwStrength);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwIntellect);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwAgility);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// iHp and iCure use the signed 32-bit reader, and the field types are signed to match.
			// Changing this reader to the unsigned one would not compile against these fields.
			eRet = srcBuf.readInt32(ref iHp);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readInt32(ref iCure);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// The unsigned attack-point fields continue up to dwPoisonAttackPoint, followed by the
			// unsigned penetration fields up to dwPoisonPenetration.
			eRet = srcBuf.readUInt32(ref dwChaosAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwPhysicalAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwMagicAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwFlameAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwIceAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwStormAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwFlashAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwPureAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwPoisonAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwPhysicalPenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwMagicPenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwFlamePenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwIcePenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwStormPenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwFlashPenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwPurePenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwPoisonPenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// A block of eight signed 32-bit defence fields, from iPhysicalDefence to
			// iPoisonDefence.
			eRet = srcBuf.readInt32(ref iPhysicalDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readInt32(ref iMagicDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readInt32(ref iFlameDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readInt32(ref iIceDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readInt32(ref iStormDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readInt32(ref iFlashDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readInt32(ref iPureDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readInt32(ref iPoisonDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// Two crit fields, then nine unsigned damage fields, then dwBuffHit, all read as
			// 32-bit unsigned values.
			eRet = srcBuf.readUInt32(ref dwPhysicalCrit);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwMagicCrit);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwDamageToHuman);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwDamageToAngel);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwDamageToDemon);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwDamageToElf);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwDamageToDragon);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwDamageToUndead);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwDamageToBird);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwDamageToGround);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwDamageToElement);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwBuffHit);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// Five signed 32-bit fields, from iStunDefense to iBanishDefense.
			eRet = srcBuf.readInt32(ref iStunDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readInt32(ref iSlowDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readInt32(ref iSilenceDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readInt32(ref iConfusionDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readInt32(ref iBanishDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// A long run of unsigned 32-bit fields with the Ect prefix, from dwEctSkillLevel to
			// dwEctAbnormalHit.
			eRet = srcBuf.readUInt32(ref dwEctSkillLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctStrength);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctIntellect);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctAgile);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctHp);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctCure);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctChaosAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPhysicalAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctMagicAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctFireAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctIceAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctStormAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctLightningAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctSacredAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctVenomAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPhysicalPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctMagicPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctFirePet);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctIcePet);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctStormPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctLightningPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctSacredPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctVenomPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPhysicalDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctMagicDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctFlameDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctIceDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctStormDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctFlashDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPureDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPoisonDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPhysicalCrit);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctMagicCrit);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPsAtkPerson);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPsAtkAngel);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPsAtkDevil);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPsAtkSpirit);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPsAtkDragon);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPsAtkUndead);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPsAtlFlying);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPsAtkGround);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctPsAtkElement);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctAbnormalHit);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// Within the Ect block, these two fields use the signed reader while the three that
			// follow use the unsigned one. Each reader must match its field's declared type.
			eRet = srcBuf.readInt32(ref iEctStunDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readInt32(ref iEctSlowDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctSilenceDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctConfusionDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readUInt32(ref dwEctBanishDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// Two floating-point fields, read with the buffer's float reader.
			eRet = srcBuf.readFloat(ref fWear);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			eRet = srcBuf.readFloat(ref fForgeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			// Second nested array: wResTypeNum, a 16-bit count kept in a field, governs
			// astForgingResCostList and has the same upper bound of 4.
			eRet = srcBuf.readUInt16(ref wResTypeNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
			// For example, a count of 3 is accepted and unpacks indexes 0 to 2. A count above 4
			// returns REFER_SURPASS_COUNT, leaving wResTypeNum already holding the rejected value.
			if (4 < wResTypeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Each element receives the same cutVer and continues from the buffer position the
			// previous element left.
			for (indexi = 0; indexi < wResTypeNum; indexi++)
			{
				eRet = astForgingResCostList[indexi].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
				{
					return eRet;
				}
			}
		    
			// Sixth string, szTypeIconName, with its count checked against the remaining bytes and
			// against szTypeIconName's own capacity.
			System.UInt32 nszTypeIconNameCount = 0;
			eRet = srcBuf.readUInt32(ref nszTypeIconNameCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
			    
			if ((int)nszTypeIconNameCount > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if((int)nszTypeIconNameCount > szTypeIconName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > nszTypeIconNameCount)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
		    
			eRet = srcBuf.readCString(ref szTypeIconName, (int)nszTypeIconNameCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			if(0 != (szTypeIconName[nszTypeIconNameCount - 1]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		    
			// The count must equal the length through the first zero byte, so any embedded zero or
			// missing terminator is reported as STR_LEN_CONFLICT.
			int strLen5 = TdrTypeUtil.cstrlen(szTypeIconName) + 1;
			if (nszTypeIconNameCount != strLen5)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Seventh and last string, szBgIconName, validated the same way as the others.
			System.UInt32 nszBgIconNameCount = 0;
			eRet = srcBuf.readUInt32(ref nszBgIconNameCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
			    
			if ((int)nszBgIconNameCount > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if((int)nszBgIconNameCount > szBgIconName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > nszBgIconNameCount)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
		    
			eRet = srcBuf.readCString(ref szBgIconName, (int)nszBgIconNameCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
		    
			if(0 != (szBgIconName[nszBgIconNameCount - 1]))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		    
			int strLen6 = TdrTypeUtil.cstrlen(szBgIconName) + 1;
			if (nszBgIconNameCount != strLen6)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Final field: a single byte that ends the record. Any bytes left in srcBuf after it
			// are not read here.
			eRet = srcBuf.readUInt8(ref bIsBgSetColor);
			if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
			{
				return eRet;
			}
      
			// Reaching this line means every read succeeded, so eRet is TDR_NO_ERROR.
			return eRet;
		}
	}
}
