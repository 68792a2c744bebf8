/*
 * Fills one ResItemConfig record from a TdrReadBuf by reading its fields one after another in a
 * fixed order, so the byte layout must match whatever wrote the record field for field. The
 * caller's version cap is first clamped to the supported range, and anything older than the base
 * version is refused before any byte is consumed. Each read hands back an error code, and the
 * first failure is returned at once. Two fixed four-entry arrays are filled by calling each
 * element's own load with the same clamped version, so nested records share one version decision
 * with this one.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public partial class ResItemConfig : tsf4g_csharp_interface
	{

		/// <summary>
		/// Returns TDR_NO_ERROR only when every field and every nested entry was read. On failure,
		/// the fields read before the failing one keep their new values and the rest keep their old
		/// ones, so the object may be half-filled. srcBuf is passed by ref so that its read
		/// position carries forward across this method and the nested element loads.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// Called before any value is read, so the endian setting applies to every integer and
			// float read below and to the nested loads that share this buffer.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cap of 0 means "no cap", and a cap above what this class knows is treated the same
			// way. For example, cutVer = 0 or cutVer = CURRVERSION + 1 both become CURRVERSION,
			// while a value inside the range is kept as given.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LOAD_TOO_SMALL_VERSION;
			}


			{
				// The id is the first field in the layout. Every later read depends on this one
				// consuming exactly four bytes, so changing its width would shift every field
				// after it.
				iRet = srcBuf.readUInt32(ref dwItemid);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				int len;
				len = 64;
				// The 64 passed here is the size limit handed to readCString for this text field.
				// The other string fields use 128 or 32, and each limit must stay in step with the
				// writer's layout for that field.
				iRet = srcBuf.readCString(ref szName, len);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwItemtpye);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEffectTpye);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				int len;
				len = 128;
				// Both description strings are read with the larger 128 limit and are read back to
				// back, function text first and info text second.
				iRet = srcBuf.readCString(ref szFuncDesc, len);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				int len;
				len = 128;
				iRet = srcBuf.readCString(ref szInfoDesc, len);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwWorth);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwPropstack);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwPrice);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwCoinType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwBuyPrice);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwUseLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwColor);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwUpGold);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwUpDiamonds);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwSkillLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				int len;
				len = 32;
				// The two icon names use a 32 limit. Their position after dwSkillLevel and before
				// dwAbility is part of the layout.
				iRet = srcBuf.readCString(ref szIcon, len);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				int len;
				len = 32;
				iRet = srcBuf.readCString(ref szRewardicon, len);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwAbility);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				// This is a 16-bit read, so it consumes two bytes rather than four. The value is
				// stored but not used below: the following loop does not consult it.
				iRet = srcBuf.readUInt16(ref wForgeTypeCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			// The loop always loads all four slots, whatever count was read just above. The layout
			// therefore always carries four entries, used or not. The loop stops at the first
			// element whose load reports an error.
			for (Int32 i = 0; i < 4; ++i)
			{
				// The element reads its own fields from the same buffer, starting where this
				// method left off, and receives the already clamped version rather than the
				// caller's raw value.
				iRet = astItemList[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwComposePrice);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwPeckgift);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwFrom);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwSpecification);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwAssistspecification);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwLog);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				// These two fields are single-byte reads. dwNextID and dwPreID follow directly
				// after the second byte, with no gap skipped between them.
				iRet = srcBuf.readUInt8(ref bColorType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt8(ref bLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwNextID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwPreID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwFromType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwStrength);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwIntellect);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwAgility);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				// iHp and iCure are signed 32-bit reads, unlike the unsigned attribute reads
				// around them. Both kinds consume four bytes, but the sign decides how a high-bit
				// value is interpreted.
				iRet = srcBuf.readInt32(ref iHp);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readInt32(ref iCure);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwChaosAttackPoint);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwPhysicalAttackPoint);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwMagicAttackPoint);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwFlameAttackPoint);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwIceAttackPoint);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwStormAttackPoint);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwFlashAttackPoint);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwPureAttackPoint);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwPoisonAttackPoint);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwPhysicalPenetration);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwMagicPenetration);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwFlamePenetration);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwIcePenetration);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwStormPenetration);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwFlashPenetration);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwPurePenetration);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwPoisonPenetration);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				// All eight defence values in this run are signed reads, so negative defence
				// values survive loading. The matching dwEct defence fields further down are
				// unsigned.
				iRet = srcBuf.readInt32(ref iPhysicalDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readInt32(ref iMagicDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readInt32(ref iFlameDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readInt32(ref iIceDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readInt32(ref iStormDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readInt32(ref iFlashDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readInt32(ref iPureDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readInt32(ref iPoisonDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				// The crit fields and the dwDamageTo run that follows are unsigned 32-bit values,
				// read in the same order as they are declared here.
				iRet = srcBuf.readUInt32(ref dwPhysicalCrit);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwMagicCrit);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwDamageToHuman);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwDamageToAngel);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwDamageToDemon);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwDamageToElf);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwDamageToDragon);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwDamageToUndead);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwDamageToBird);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwDamageToGround);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwDamageToElement);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwBuffHit);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				// The five status-defence values are signed reads, from stun through banish.
				iRet = srcBuf.readInt32(ref iStunDefense);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readInt32(ref iSlowDefense);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readInt32(ref iSilenceDefense);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readInt32(ref iConfusionDefense);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readInt32(ref iBanishDefense);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				// The dwEct run starts here and largely repeats the earlier attribute groups:
				// skill level, base stats, attack points, penetration, defence, crit and damage
				// bonuses. Its order must still match the writer exactly, even though its names
				// differ from the earlier groups.
				iRet = srcBuf.readUInt32(ref dwEctSkillLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctStrength);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctIntellect);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctAgile);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctHp);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctCure);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctChaosAtk);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPhysicalAtk);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctMagicAtk);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctFireAtk);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctIceAtk);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctStormAtk);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctLightningAtk);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctSacredAtk);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctVenomAtk);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPhysicalPet);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctMagicPet);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctFirePet);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctIcePet);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctStormPet);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctLightningPet);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctSacredPet);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctVenomPet);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPhysicalDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctMagicDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctFlameDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctIceDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctStormDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctFlashDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPureDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPoisonDefence);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPhysicalCrit);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctMagicCrit);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPsAtkPerson);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPsAtkAngel);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPsAtkDevil);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPsAtkSpirit);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPsAtkDragon);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPsAtkUndead);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPsAtlFlying);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPsAtkGround);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctPsAtkElement);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctAbnormalHit);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				// Only the stun and slow entries of this Ect group are signed. The silence,
				// confusion and banish entries that follow are read unsigned, so each read must
				// keep its own sign to match its field.
				iRet = srcBuf.readInt32(ref iEctStunDefense);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readInt32(ref iEctSlowDefense);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctSilenceDefense);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctConfusionDefense);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readUInt32(ref dwEctBanishDefense);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			{
				// These are the only float reads in the record, each four bytes. They are read
				// after all the integer groups and before the second count-and-array pair.
				iRet = srcBuf.readFloat(ref fWear);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				iRet = srcBuf.readFloat(ref fForgeTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				// This 16-bit count, like wForgeTypeCount, is stored but does not limit how many
				// cost entries are loaded next.
				iRet = srcBuf.readUInt16(ref wResTypeNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			// Exactly four cost entries are loaded from the buffer, with the same
			// stop-on-first-error rule and the same clamped version as the item list loop.
			for (Int32 i = 0; i < 4; ++i)
			{
				iRet = astForgingResCostList[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				int len;
				len = 32;
				// Two more 32-limit strings follow the cost array, the type icon name before the
				// background icon name.
				iRet = srcBuf.readCString(ref szTypeIconName, len);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				int len;
				len = 32;
				iRet = srcBuf.readCString(ref szBgIconName, len);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			{
				// This single byte is the last field of the record. After it, the buffer position
				// sits just past this record's bytes.
				iRet = srcBuf.readUInt8(ref bIsBgSetColor);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}





			// Every failed read returns early, so reaching this line means iRet holds
			// TDR_NO_ERROR.
			return iRet;
		}





	}



}
