/*
 * Fills one EquipmentConfig record from a TDR read buffer by reading its fields one after another
 * in a fixed order. The fields are unsigned and signed 32-bit integers, a single 16-bit count,
 * size-limited C strings, floats, and four nested entries that load themselves through their own
 * load method. The requested cut version is first clamped to CURRVERSION and checked against
 * BASEVERSION. After that it is passed only to the nested entries, and every field of this record
 * is read whatever its value. Each read returns an error code, and the first one that is not
 * TDR_NO_ERROR is returned at once. All steps share the buffer's read position, so the order of
 * reads here must stay the order in which the data was laid out.
 */
namespace RESINFO
{
	public partial class EquipmentConfig :  tsf4g_csharp_interface
	{
		/// <summary>
		/// Returns TDR_NO_ERROR only when every field and all four nested entries were read.
		/// Nothing here rewinds srcBuf on failure. After an error, the fields read before the
		/// failure keep their new values, and the rest keep whatever they held before the call.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before the first read, so every field below is read under the same byte-order
			// setting. That includes the fields the nested entries read through this same buffer.
			srcBuf.disableEndian();
			// Starts as the enum's zero value, and each read overwrites it. A value that is not
			// TDR_NO_ERROR never reaches the next read, because the method returns first.
			tsf4g_tdr_csharp.TdrError.ErrorType nRet = 0;
			// Zero is handled the same as a version above CURRVERSION: both are replaced by
			// CURRVERSION. For example, with CURRVERSION 10, a cutVer of 0 or 15 becomes 10, while
			// a cutVer of 7 stays 7.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			// This check runs after the clamp, so it fails only for an explicit cutVer below
			// BASEVERSION. For example, with BASEVERSION 3, a cutVer of 2 returns
			// TDR_ERR_CUTVER_TOO_SMALL before any field is read, and no field of this object
			// changes.
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Every read from here on follows the same pattern. The value is stored into the field
			// through ref. If the code is not TDR_NO_ERROR, that code is returned unchanged and
			// all later fields are skipped.
			nRet = srcBuf.readUInt32(ref dwID);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// readCString is given the size limit for each string field. The name gets 32, the
			// icon gets 64, and the description further down gets 128.
			int iszName = 32;
			nRet = srcBuf.readCString(ref szName, iszName);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// The icon string is read straight after the name and before any further integer, so
			// the two strings sit next to each other in the read order.
			int iszIcon = 64;
			nRet = srcBuf.readCString(ref szIcon, iszIcon);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// A run of unsigned 32-bit values follows, up to the description string. Adding or
			// removing a read anywhere in this run shifts every read after it.
			nRet = srcBuf.readUInt32(ref dwColor);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwUseLevel);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwItemtpye);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwPrice);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// dwPricePrice is a separate field from dwPrice and is read immediately after it.
			nRet = srcBuf.readUInt32(ref dwPricePrice);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// The description is the longest string, limited to 128. It sits between the price
			// values and dwWorth in the read order.
			int iszDescription = 128;
			nRet = srcBuf.readCString(ref szDescription, iszDescription);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwWorth);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwAbility);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwFrom);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwComposePrice);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// This is the only 16-bit read in the record. The value is stored in wForgeTypeCount
			// but is not used to size the loop that follows.
			nRet = srcBuf.readUInt16(ref wForgeTypeCount);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// The loop count is fixed at 4 regardless of wForgeTypeCount, so all four entries are
			// always read from the buffer. For that reason astItemList must have elements at
			// indexes 0 to 3.
			for (int i = 0; i < 4; i++)
			{
				// Each entry reads its own fields from the same buffer using the clamped cutVer.
				// If an entry fails, this record's load stops at once, and the entries after it
				// are left untouched.
				nRet = astItemList[i].load(ref srcBuf, cutVer);
				if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return nRet;
				}
			}
			// After the four entries, the unsigned 32-bit reads resume with dwPieceWorth and
			// continue through dwAgility.
			nRet = srcBuf.readUInt32(ref dwPieceWorth);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwCoinType);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwBuyPrice);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwTotalPrice);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwUpGold);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwUpDiamonds);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// dwExp through dwAgility are four consecutive unsigned reads that end just before the
			// first signed value, iHp.
			nRet = srcBuf.readUInt32(ref dwExp);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwSkillLevel);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwStrength);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwIntellect);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwAgility);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// iHp is read as a signed 32-bit value, unlike the unsigned values just before it, so
			// negative numbers stored in the buffer keep their sign.
			nRet = srcBuf.readInt32(ref iHp);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// fFasterCastRate and fAttackRange are the only floats in this part of the record.
			// They are read between iHp and the attack point values.
			nRet = srcBuf.readFloat(ref fFasterCastRate);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fAttackRange);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// Nine unsigned attack point values come next. The first is dwChaosAttackPoint,
			// followed by Physical, Magic, Flame, Ice, Storm, Flash, Pure and Poison. The
			// penetration and defence runs below repeat those last eight kinds in the same order,
			// without Chaos.
			nRet = srcBuf.readUInt32(ref dwChaosAttackPoint);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwPhysicalAttackPoint);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwMagicAttackPoint);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwFlameAttackPoint);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwIceAttackPoint);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwStormAttackPoint);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwFlashAttackPoint);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwPureAttackPoint);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwPoisonAttackPoint);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// The penetration values are unsigned and follow the attack points directly, one per
			// kind.
			nRet = srcBuf.readUInt32(ref dwPhysicalPenetration);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwMagicPenetration);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwFlamePenetration);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwIcePenetration);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwStormPenetration);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwFlashPenetration);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwPurePenetration);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwPoisonPenetration);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// The defence values switch to signed 32-bit reads, in the same order of eight kinds.
			// Unlike the penetration values, they can hold negative numbers.
			nRet = srcBuf.readInt32(ref iPhysicalDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readInt32(ref iMagicDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readInt32(ref iFlameDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readInt32(ref iIceDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readInt32(ref iStormDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readInt32(ref iFlashDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readInt32(ref iPureDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readInt32(ref iPoisonDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// The reads go back to unsigned for the two crit values and for everything up to
			// dwSilenceDefense.
			nRet = srcBuf.readUInt32(ref dwPhysicalCrit);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwMagicCrit);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// Nine damage values follow in a fixed order, from dwDamageToHuman to
			// dwDamageToElement, each read as an unsigned 32-bit value.
			nRet = srcBuf.readUInt32(ref dwDamageToHuman);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwDamageToAngel);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwDamageToDemon);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwDamageToElf);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwDamageToDragon);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwDamageToUndead);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwDamageToBird);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwDamageToGround);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwDamageToElement);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// dwBuffHit and the six defence values after it are the last integers in the record.
			// Every read after dwSilenceDefense is a float.
			nRet = srcBuf.readUInt32(ref dwBuffHit);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwStunDefense);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwSleepDefense);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwFearDefense);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwBindDefense);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwFrozenDefense);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt32(ref dwSilenceDefense);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// From here to the end, every read is a float. The fEct values run unbroken down to
			// fEctSilenceRet, so inserting or removing one read shifts all the values after it.
			nRet = srcBuf.readFloat(ref fEctSkillLevel);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctStrength);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctIntellect);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctAgile);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctHp);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctAtkSpeed);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctAttackRange);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// The Atk group starts with fEctChaosAtk, followed by eight more kinds from
			// fEctPhysicalAtk to fEctVenomAtk.
			nRet = srcBuf.readFloat(ref fEctChaosAtk);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctPhysicalAtk);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctMagicAtk);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctFireAtk);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctIceAtk);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctStormAtk);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctLightningAtk);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctSacredAtk);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctVenomAtk);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// The Pet group repeats the eight kinds of the Atk group just above, in the same order
			// and without Chaos.
			nRet = srcBuf.readFloat(ref fEctPhysicalPet);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctMagicPet);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctFirePet);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctIcePet);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctStormPet);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctLightningPet);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctSacredPet);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctVenomPet);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// Eight defence floats follow, in the same kind order as the signed integer defences
			// read earlier.
			nRet = srcBuf.readFloat(ref fEctPhysicalDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctMagicDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctFlameDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctIceDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctStormDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctFlashDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctPureDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctPoisonDefence);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// The two crit floats come directly after the defence floats and before the nine
			// fEctPsAtk values.
			nRet = srcBuf.readFloat(ref fEctPhysicalCrit);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctMagicCrit);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// Nine fEctPsAtk values are read back to back, from fEctPsAtkPerson to
			// fEctPsAtkElement. fEctPsAtlFlying is one of them, in the seventh position.
			nRet = srcBuf.readFloat(ref fEctPsAtkPerson);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctPsAtkAngel);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctPsAtkDevil);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctPsAtkSpirit);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctPsAtkDragon);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctPsAtkUndead);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctPsAtlFlying);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctPsAtkGround);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctPsAtkElement);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// fEctAbnormalHit comes first here, followed by six Ret values that close the fEct
			// run.
			nRet = srcBuf.readFloat(ref fEctAbnormalHit);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctVertigoRet);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctLethargyRet);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctFearRet);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctFixedRet);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctFrozenRet);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fEctSilenceRet);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// fWear and the five fForge values after it are the last fields. Once fForgeIron has
			// been read, the whole record has been consumed.
			nRet = srcBuf.readFloat(ref fWear);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// The fForge values are read as floats, in the order Time, Gold, Wood, Crst, Iron.
			nRet = srcBuf.readFloat(ref fForgeTime);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fForgeGold);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fForgeWood);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fForgeCrst);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			nRet = srcBuf.readFloat(ref fForgeIron);
			if (nRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return nRet;
			}
			// This line is reached only when every read succeeded, so nRet holds TDR_NO_ERROR
			// here.
			return nRet;
		}
	};

}
