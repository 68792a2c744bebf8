/*
 * Serializes one EquipmentConfig record into a TdrWriteBuf as a flat binary sequence, writing
 * every field in a fixed order with no field tags. The method first settles the cut version. It
 * then writes integers and floats directly, and writes each of the three strings behind a
 * four-byte size slot that is reserved first and filled in once the string and its terminator are
 * written. The forge item array is written as a 16-bit count followed by that many nested records,
 * each packed through its own pack call with the same cut version. The first failing write or
 * check ends the method with that error code, and bytes already written are not undone.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public partial class EquipmentConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Returns TDR_NO_ERROR only when every field has gone into destBuf. Because the output
		/// carries no field names, any reader of these bytes must consume the same fields in the
		/// same order and widths.
		/// </summary>
		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			// Every step below overwrites iRet and returns at once on failure, so iRet is still
			// TDR_NO_ERROR whenever execution moves on to the next field.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		
			// A cutVer of 0, or one newer than CURRVERSION, is treated as a request for the
			// current layout. For example, a call with cutVer 0 continues with cutVer equal to
			// CURRVERSION. In this method the value is only checked here and passed on to the
			// nested item records.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
		
			// After the clamp, the only remaining invalid case is a version older than
			// BASEVERSION, which fails before anything is written.
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVER;
			
			
			
			// compunit dwID
			iRet = destBuf.writeUInt32(this.dwID);
			// The same check follows every write in this method: on failure the write's own error
			// code is returned to the caller unchanged.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit szName
			
			int iPackandCutSizeszName = destBuf.getUsedSize();
			// 预留Count单元个字节返回描述 uiCuttedSize 使用的字节数
			iRet = destBuf.reserve(4);
			// The offset captured just before reserve is where the string's four-byte size slot
			// begins. If the reservation fails, the method returns before any string bytes are
			// written.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		
			// The used size after the reservation marks where the string bytes start. The byte
			// count for the size slot is measured from this point, so the slot itself is not
			// included in it.
			int iPackandCutUsedSizeszName = destBuf.getUsedSize();
			
			int iStrLen = TdrTypeUtil.cstrlen(this.szName);
			// The name must be at most 31 characters, leaving room for the terminator within 32
			// bytes. A length of exactly 32 already fails with TDR_ERR_STR_STRING_OVERFLOW.
			if(iStrLen >= 32)
				return TdrError.ErrorType.TDR_ERR_STR_STRING_OVERFLOW;
		
			// Only the iStrLen characters counted above are written. The terminating zero is added
			// separately on the next write.
			iRet = destBuf.writeCString(this.szName, iStrLen);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			// This single zero byte ends the string in the buffer, and it counts toward the size
			// stored in the slot.
			iRet=destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			// For a name of "Sword", cstrlen gives 5, the string occupies 5 bytes plus the 1-byte
			// terminator, and iPackedSizeszName is 6.
			int iPackedSizeszName = destBuf.getUsedSize() - iPackandCutUsedSizeszName;
			// This write is given the offset saved before reserve, so the size goes into the four
			// reserved bytes rather than after the string.
			iRet = destBuf.writeUInt32((uint)iPackedSizeszName, iPackandCutSizeszName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			// compunit szIcon
			
			int iPackandCutSizeszIcon = destBuf.getUsedSize();
			// 预留Count单元个字节返回描述 uiCuttedSize 使用的字节数
			iRet = destBuf.reserve(4);
			// The icon string goes through the same steps as the name: reserve the size slot,
			// write the characters and a zero, then fill in the slot.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		
			int iPackandCutUsedSizeszIcon = destBuf.getUsedSize();
			
			int iStrLen1 = TdrTypeUtil.cstrlen(this.szIcon);
			// The icon must be shorter than 64 characters. For example, 63 characters produce 64
			// bytes after the size slot, while 64 characters are rejected before any icon bytes
			// are written.
			if(iStrLen1 >= 64)
				return TdrError.ErrorType.TDR_ERR_STR_STRING_OVERFLOW;
		
			iRet = destBuf.writeCString(this.szIcon, iStrLen1);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			iRet=destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			// The measured size covers the characters plus the terminator, for example 12 for an
			// 11-character icon.
			int iPackedSizeszIcon = destBuf.getUsedSize() - iPackandCutUsedSizeszIcon;
			// This fills the icon's slot at iPackandCutSizeszIcon. Fields written after it
			// continue from the current end of the buffer.
			iRet = destBuf.writeUInt32((uint)iPackedSizeszIcon, iPackandCutSizeszIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			// compunit dwColor
			iRet = destBuf.writeUInt32(this.dwColor);
			// From here until the description, fields are plain unsigned 32-bit values with no
			// length prefix, written back to back in declaration order.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwUseLevel
			iRet = destBuf.writeUInt32(this.dwUseLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwItemtpye
			iRet = destBuf.writeUInt32(this.dwItemtpye);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwPrice
			iRet = destBuf.writeUInt32(this.dwPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwPricePrice
			iRet = destBuf.writeUInt32(this.dwPricePrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit szDescription
			
			int iPackandCutSizeszDescription = destBuf.getUsedSize();
			// 预留Count单元个字节返回描述 uiCuttedSize 使用的字节数
			iRet = destBuf.reserve(4);
			// The description uses the third size slot. Its data starts immediately after the four
			// reserved bytes.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		
			int iPackandCutUsedSizeszDescription = destBuf.getUsedSize();
			
			int iStrLen2 = TdrTypeUtil.cstrlen(this.szDescription);
			// The description allows up to 127 characters, because a length of 128 or more fails
			// with TDR_ERR_STR_STRING_OVERFLOW.
			if(iStrLen2 >= 128)
				return TdrError.ErrorType.TDR_ERR_STR_STRING_OVERFLOW;
		
			iRet = destBuf.writeCString(this.szDescription, iStrLen2);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			// The terminator written here makes the packed size of an empty description 1, not 0.
			iRet=destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			int iPackedSizeszDescription = destBuf.getUsedSize() - iPackandCutUsedSizeszDescription;
			// This fills the description's slot using the offset captured before its reservation.
			// That offset is not the one used for szName or szIcon.
			iRet = destBuf.writeUInt32((uint)iPackedSizeszDescription, iPackandCutSizeszDescription);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			// compunit dwWorth
			iRet = destBuf.writeUInt32(this.dwWorth);
			// After the three strings, the record returns to fixed-width fields, so each value's
			// position depends on the sizes already written above it.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwAbility
			iRet = destBuf.writeUInt32(this.dwAbility);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwFrom
			iRet = destBuf.writeUInt32(this.dwFrom);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwComposePrice
			iRet = destBuf.writeUInt32(this.dwComposePrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit wForgeTypeCount
			iRet = destBuf.writeUInt16(this.wForgeTypeCount);
			// The count is written as a 16-bit value before the elements, so a reader knows how
			// many item records follow.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// At most 4 elements may be written. A count of 5 or more ends with
			// TDR_ERR_UNKOWN_COUNT_FOR_ARRAY, while 0 writes no elements at all.
			if (4 < this.wForgeTypeCount)
				return TdrError.ErrorType.TDR_ERR_UNKOWN_COUNT_FOR_ARRAY;
			// compunit astItemList
			for (int iForgeCounter = 0; iForgeCounter < this.wForgeTypeCount; ++ iForgeCounter)
			{
				// Each element writes itself into the same buffer with the same cutVer, and only
				// the first wForgeTypeCount entries of astItemList are used. An error from any
				// element stops the loop and is returned as is.
				iRet = this.astItemList[iForgeCounter].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			// compunit dwPieceWorth
			iRet = destBuf.writeUInt32(this.dwPieceWorth);
			// Writing continues straight after the last packed element, so these fields follow the
			// array with no padding or separator.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwCoinType
			iRet = destBuf.writeUInt32(this.dwCoinType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwBuyPrice
			iRet = destBuf.writeUInt32(this.dwBuyPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwTotalPrice
			iRet = destBuf.writeUInt32(this.dwTotalPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwUpGold
			iRet = destBuf.writeUInt32(this.dwUpGold);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwUpDiamonds
			iRet = destBuf.writeUInt32(this.dwUpDiamonds);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwExp
			iRet = destBuf.writeUInt32(this.dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwSkillLevel
			iRet = destBuf.writeUInt32(this.dwSkillLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwStrength
			iRet = destBuf.writeUInt32(this.dwStrength);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwIntellect
			iRet = destBuf.writeUInt32(this.dwIntellect);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwAgility
			iRet = destBuf.writeUInt32(this.dwAgility);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit iHp
			iRet = destBuf.writeInt32(this.iHp);
			// iHp is written as a signed 32-bit value, unlike the unsigned stat values before it.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fFasterCastRate
			iRet = destBuf.writeFloat(this.fFasterCastRate);
			// fFasterCastRate and fAttackRange are the first floating-point fields, and each is
			// passed to writeFloat directly.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fAttackRange
			iRet = destBuf.writeFloat(this.fAttackRange);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwChaosAttackPoint
			iRet = destBuf.writeUInt32(this.dwChaosAttackPoint);
			// This starts a run of nine unsigned attack values, from dwChaosAttackPoint to
			// dwPoisonAttackPoint. Their order here fixes their order in the output.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwPhysicalAttackPoint
			iRet = destBuf.writeUInt32(this.dwPhysicalAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwMagicAttackPoint
			iRet = destBuf.writeUInt32(this.dwMagicAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwFlameAttackPoint
			iRet = destBuf.writeUInt32(this.dwFlameAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwIceAttackPoint
			iRet = destBuf.writeUInt32(this.dwIceAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwStormAttackPoint
			iRet = destBuf.writeUInt32(this.dwStormAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwFlashAttackPoint
			iRet = destBuf.writeUInt32(this.dwFlashAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwPureAttackPoint
			iRet = destBuf.writeUInt32(this.dwPureAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwPoisonAttackPoint
			iRet = destBuf.writeUInt32(this.dwPoisonAttackPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwPhysicalPenetration
			iRet = destBuf.writeUInt32(this.dwPhysicalPenetration);
			// The eight penetration values that follow are also unsigned and follow the same
			// element order as the attack values, starting with physical.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwMagicPenetration
			iRet = destBuf.writeUInt32(this.dwMagicPenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwFlamePenetration
			iRet = destBuf.writeUInt32(this.dwFlamePenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwIcePenetration
			iRet = destBuf.writeUInt32(this.dwIcePenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwStormPenetration
			iRet = destBuf.writeUInt32(this.dwStormPenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwFlashPenetration
			iRet = destBuf.writeUInt32(this.dwFlashPenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwPurePenetration
			iRet = destBuf.writeUInt32(this.dwPurePenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwPoisonPenetration
			iRet = destBuf.writeUInt32(this.dwPoisonPenetration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit iPhysicalDefence
			iRet = destBuf.writeInt32(this.iPhysicalDefence);
			// The eight defence values are written with writeInt32, so negative values are kept as
			// signed numbers.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit iMagicDefence
			iRet = destBuf.writeInt32(this.iMagicDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit iFlameDefence
			iRet = destBuf.writeInt32(this.iFlameDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit iIceDefence
			iRet = destBuf.writeInt32(this.iIceDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit iStormDefence
			iRet = destBuf.writeInt32(this.iStormDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit iFlashDefence
			iRet = destBuf.writeInt32(this.iFlashDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit iPureDefence
			iRet = destBuf.writeInt32(this.iPureDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit iPoisonDefence
			iRet = destBuf.writeInt32(this.iPoisonDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwPhysicalCrit
			iRet = destBuf.writeUInt32(this.dwPhysicalCrit);
			// Two unsigned crit values come next, followed by nine dwDamageTo values written in
			// the order shown.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwMagicCrit
			iRet = destBuf.writeUInt32(this.dwMagicCrit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwDamageToHuman
			iRet = destBuf.writeUInt32(this.dwDamageToHuman);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwDamageToAngel
			iRet = destBuf.writeUInt32(this.dwDamageToAngel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwDamageToDemon
			iRet = destBuf.writeUInt32(this.dwDamageToDemon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwDamageToElf
			iRet = destBuf.writeUInt32(this.dwDamageToElf);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwDamageToDragon
			iRet = destBuf.writeUInt32(this.dwDamageToDragon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwDamageToUndead
			iRet = destBuf.writeUInt32(this.dwDamageToUndead);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwDamageToBird
			iRet = destBuf.writeUInt32(this.dwDamageToBird);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwDamageToGround
			iRet = destBuf.writeUInt32(this.dwDamageToGround);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwDamageToElement
			iRet = destBuf.writeUInt32(this.dwDamageToElement);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwBuffHit
			iRet = destBuf.writeUInt32(this.dwBuffHit);
			// dwBuffHit and the six status-defence values, from stun to silence, finish the
			// integer fields. Everything after dwSilenceDefense is a float.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwStunDefense
			iRet = destBuf.writeUInt32(this.dwStunDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwSleepDefense
			iRet = destBuf.writeUInt32(this.dwSleepDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwFearDefense
			iRet = destBuf.writeUInt32(this.dwFearDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwBindDefense
			iRet = destBuf.writeUInt32(this.dwBindDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwFrozenDefense
			iRet = destBuf.writeUInt32(this.dwFrozenDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit dwSilenceDefense
			iRet = destBuf.writeUInt32(this.dwSilenceDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctSkillLevel
			iRet = destBuf.writeFloat(this.fEctSkillLevel);
			// This starts the long run of fEct floats. It follows the same groups as the integer
			// fields above: stats, attack, pet, defence, crit and the damage-to kinds.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctStrength
			iRet = destBuf.writeFloat(this.fEctStrength);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctIntellect
			iRet = destBuf.writeFloat(this.fEctIntellect);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctAgile
			iRet = destBuf.writeFloat(this.fEctAgile);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctHp
			iRet = destBuf.writeFloat(this.fEctHp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctAtkSpeed
			iRet = destBuf.writeFloat(this.fEctAtkSpeed);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctAttackRange
			iRet = destBuf.writeFloat(this.fEctAttackRange);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctChaosAtk
			iRet = destBuf.writeFloat(this.fEctChaosAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPhysicalAtk
			iRet = destBuf.writeFloat(this.fEctPhysicalAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctMagicAtk
			iRet = destBuf.writeFloat(this.fEctMagicAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctFireAtk
			iRet = destBuf.writeFloat(this.fEctFireAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctIceAtk
			iRet = destBuf.writeFloat(this.fEctIceAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctStormAtk
			iRet = destBuf.writeFloat(this.fEctStormAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctLightningAtk
			iRet = destBuf.writeFloat(this.fEctLightningAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctSacredAtk
			iRet = destBuf.writeFloat(this.fEctSacredAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctVenomAtk
			iRet = destBuf.writeFloat(this.fEctVenomAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPhysicalPet
			iRet = destBuf.writeFloat(this.fEctPhysicalPet);
			// The eight fEct pet values follow the eight fEct attack values, using the same
			// element order from physical to venom.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctMagicPet
			iRet = destBuf.writeFloat(this.fEctMagicPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctFirePet
			iRet = destBuf.writeFloat(this.fEctFirePet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctIcePet
			iRet = destBuf.writeFloat(this.fEctIcePet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctStormPet
			iRet = destBuf.writeFloat(this.fEctStormPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctLightningPet
			iRet = destBuf.writeFloat(this.fEctLightningPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctSacredPet
			iRet = destBuf.writeFloat(this.fEctSacredPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctVenomPet
			iRet = destBuf.writeFloat(this.fEctVenomPet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPhysicalDefence
			iRet = destBuf.writeFloat(this.fEctPhysicalDefence);
			// The fEct defence floats follow the same element order as the iDefence integers
			// written earlier.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctMagicDefence
			iRet = destBuf.writeFloat(this.fEctMagicDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctFlameDefence
			iRet = destBuf.writeFloat(this.fEctFlameDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctIceDefence
			iRet = destBuf.writeFloat(this.fEctIceDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctStormDefence
			iRet = destBuf.writeFloat(this.fEctStormDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctFlashDefence
			iRet = destBuf.writeFloat(this.fEctFlashDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPureDefence
			iRet = destBuf.writeFloat(this.fEctPureDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPoisonDefence
			iRet = destBuf.writeFloat(this.fEctPoisonDefence);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPhysicalCrit
			iRet = destBuf.writeFloat(this.fEctPhysicalCrit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctMagicCrit
			iRet = destBuf.writeFloat(this.fEctMagicCrit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPsAtkPerson
			iRet = destBuf.writeFloat(this.fEctPsAtkPerson);
			// These nine fEctPsAtk values follow the same kind order as the dwDamageTo integers,
			// from the first kind through element. fEctPsAtlFlying sits in the position that
			// dwDamageToBird holds.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPsAtkAngel
			iRet = destBuf.writeFloat(this.fEctPsAtkAngel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPsAtkDevil
			iRet = destBuf.writeFloat(this.fEctPsAtkDevil);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPsAtkSpirit
			iRet = destBuf.writeFloat(this.fEctPsAtkSpirit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPsAtkDragon
			iRet = destBuf.writeFloat(this.fEctPsAtkDragon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPsAtkUndead
			iRet = destBuf.writeFloat(this.fEctPsAtkUndead);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPsAtlFlying
			iRet = destBuf.writeFloat(this.fEctPsAtlFlying);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPsAtkGround
			iRet = destBuf.writeFloat(this.fEctPsAtkGround);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctPsAtkElement
			iRet = destBuf.writeFloat(this.fEctPsAtkElement);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctAbnormalHit
			iRet = destBuf.writeFloat(this.fEctAbnormalHit);
			// fEctAbnormalHit and the six fEct status values mirror dwBuffHit and the six status
			// defences, in the same order.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctVertigoRet
			iRet = destBuf.writeFloat(this.fEctVertigoRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctLethargyRet
			iRet = destBuf.writeFloat(this.fEctLethargyRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctFearRet
			iRet = destBuf.writeFloat(this.fEctFearRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctFixedRet
			iRet = destBuf.writeFloat(this.fEctFixedRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctFrozenRet
			iRet = destBuf.writeFloat(this.fEctFrozenRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fEctSilenceRet
			iRet = destBuf.writeFloat(this.fEctSilenceRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fWear
			iRet = destBuf.writeFloat(this.fWear);
			// fWear and the five forge floats that follow are the last fields of the record.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fForgeTime
			iRet = destBuf.writeFloat(this.fForgeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fForgeWood
			iRet = destBuf.writeFloat(this.fForgeWood);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fForgeGold
			iRet = destBuf.writeFloat(this.fForgeGold);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fForgeCrst
			iRet = destBuf.writeFloat(this.fForgeCrst);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// compunit fForgeIron
			iRet = destBuf.writeFloat(this.fForgeIron);
			// fForgeIron is the final write. If it fails, its error is returned just as for every
			// earlier field.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// Every earlier failure has already returned, so at this point iRet can only be
			// TDR_NO_ERROR.
			return iRet;
		}
	}
}
