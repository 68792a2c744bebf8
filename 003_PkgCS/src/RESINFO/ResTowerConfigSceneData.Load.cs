/*
 * Deserializes one tower configuration record from a TDR read buffer by reading its fields one
 * after another in a fixed binary order, stopping at the first read that fails. The load method
 * first settles which version to read against by clamping the caller's cutVer into the range the
 * class supports. It then walks scalar fields, fixed-capacity strings and a four-entry array of
 * nested records, whose own load is called with the same cutVer. Nothing here is skipped or
 * reordered by version, so the buffer's contents must follow this exact sequence. Any error code
 * from the buffer is handed straight back to the caller.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResTowerConfigSceneData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills this object in place from srcBuf and returns TDR_NO_ERROR on success, or the first
        /// error met. A cutVer of 0 means "use the current version". On failure, the fields read so
        /// far keep their new values and the rest keep whatever they held before, so the object can
        /// be left half loaded; check the result before using it. Each successful read moves on to
        /// the next bytes, so a full success leaves srcBuf just past this record.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer)
        {
	        // Set before the first read so that every field read below is decoded under that
	        // buffer setting.
	        srcBuf.disableEndian();

	        // Holds the status of the latest read. It starts as success, so the final return
	        // reports success when no read failed.
	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Used only as the loop index for the nested array below.
            int iRetTmp = 0;

	        // Normalizes the requested version: 0, or anything newer than this class knows,
	        // becomes CURRVERSION. For example, if CURRVERSION were 10, a cutVer of 0 or 12 would
	        // become 10, while a cutVer of 8 would stay 8.
	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        // After clamping, a version older than the oldest layout this class accepts is
	        // rejected before any byte is consumed. For example, with a BASEVERSION of 5, a cutVer
	        // of 3 returns TDR_ERR_CUTVER_TOO_SMALL and leaves the buffer unread.
	        if (BASEVERSION > cutVer)
	        {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // From here each read consumes the next bytes in the stream, so the order of these
	        // calls is the record layout itself. Moving, adding or removing one call shifts every
	        // later field. Each check returns at once, so no further bytes are read after an
	        // error.
	        iRet = srcBuf.readInt32(ref this.iTowerID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // Two signed single-byte fields, each in the range -128 to 127. After them the stream
	        // has consumed 4 + 1 + 1 = 6 bytes, so iAttackPoint starts at offset 6 and
	        // iSplashDamagePoint at offset 10 from where this record began.
	        iRet = srcBuf.readInt8(ref this.chTowerLevel);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt8(ref this.chLookLikeIndex);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iAttackPoint);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iSplashDamagePoint);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // Read as a 16-bit signed integer, so the value is limited to -32768 to 32767. Reading
	        // it with a different width would change every later offset.
	        iRet = srcBuf.readInt16(ref this.nAttackDistance);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // A 32-bit float read between integer fields. Its width must match the float stored in
	        // the stream, or all following fields are misread.
	        iRet = srcBuf.readFloat(ref this.fDeterrenceRatio);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt16(ref this.nAttackBlindDistance);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iAttackIntervalMS);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt16(ref this.nRotationSpeedDegree);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iPreAttackTimeMS);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iBuildCost);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iUpgradeCost);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iSellWorth);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // Flag-like fields are read as unsigned bytes, so they hold 0 to 255 rather than a C#
	        // bool, and code using them compares numbers.
	        iRet = srcBuf.readUInt8(ref this.bIsOneKill);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readUInt8(ref this.bDirection);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // The only unsigned 32-bit read in this early group, so the field can hold values
	        // above int.MaxValue.
	        iRet = srcBuf.readUInt32(ref this.dwBuffID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iEStatus);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readUInt8(ref this.bStatusDataIndex);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iStatusProbability);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // Three 16-bit offsets read in X, Y, Z order. Swapping two calls would silently assign
	        // values to the wrong axes without any error.
	        iRet = srcBuf.readInt16(ref this.nFirePointOffsetX);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt16(ref this.nFirePointOffsetY);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt16(ref this.nFirePointOffsetZ);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // The bullet block mixes 16-bit and 32-bit reads. Each call's width must match the
	        // field's type, or every following field is decoded from the wrong bytes.
	        iRet = srcBuf.readInt16(ref this.nBulletCountPerShoot);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt16(ref this.nBulletShootDegree);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt16(ref this.nBulletSpeed);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt16(ref this.nBulletAngularSpeed);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iBulletSize);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt16(ref this.nBulletAoeRage);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iBulletMaxLifeMS);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt16(ref this.nBulletPrefebIndex);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // Another byte-sized flag inside the bullet block, read unsigned like the earlier
	        // flags.
	        iRet = srcBuf.readUInt8(ref this.bBulletDeadWhenHit);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iIncreaseBulletTimeMs);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt16(ref this.nMaxBulletCount);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt16(ref this.nThrowTimes);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readUInt8(ref this.bRotateWhenMove);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

            // The local is the capacity handed to readCString for this string field. Changing it
            // changes how the string is bounded in the stream, so it must agree with how the data
            // was written.
            int iccszTowerIconName = 32;
	        iRet = srcBuf.readCString(ref this.szTowerIconName, iccszTowerIconName);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

            // Same capacity of 32 as the icon name above.
            int iccszTowerName = 32;
	        iRet = srcBuf.readCString(ref this.szTowerName, iccszTowerName);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

            // The path string gets a larger capacity of 128.
            int iccszPrefabPath = 128;
	        iRet = srcBuf.readCString(ref this.szPrefabPath, iccszPrefabPath);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // Three unsigned 32-bit millisecond values read back to back, in duration, delta, max
	        // order.
	        iRet = srcBuf.readUInt32(ref this.dwShortenAttackIntervalDurationMS);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readUInt32(ref this.dwShortenAttackIntervalDeltaMS);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readUInt32(ref this.dwShortenAttackIntervalMaxMS);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iBulletDotHitIntervalMS);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iFanTheta);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // This count is read before the array of phase records, but the loop below reads all
	        // four entries whatever value it holds.
	        iRet = srcBuf.readUInt8(ref this.bSavePhaseNum);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // Always reads exactly four nested records. The astSavePhaseCfg array must therefore
	        // hold at least four entries, or indexing throws instead of returning an error code.
	        for (iRetTmp = 0; iRetTmp < 4; iRetTmp++)
	        {
		        // Delegates to the nested record's own load with the already clamped cutVer. It
		        // shares the same buffer, so its bytes are consumed in place between the fields
		        // before and after it. Any error it returns stops this load too.
		        iRet = this.astSavePhaseCfg[iRetTmp].load(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        return iRet;
		        }
	        }

            // The description string follows the nested array and has a capacity of 128.
            int iccszTowerDescription = 128;
	        iRet = srcBuf.readCString(ref this.szTowerDescription, iccszTowerDescription);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iCategory);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iTypeId);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // Two float ranges read one after the other, in alert then attack order.
	        iRet = srcBuf.readFloat(ref this.fAlertRange);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readFloat(ref this.fAttackRange);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // Three base attribute integers are followed by three float increases in the same
	        // strength, agility, intellect order. Pairing each attribute with its increase relies
	        // on both groups keeping that order.
	        iRet = srcBuf.readInt32(ref this.iStrength);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iAgility);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iIntellect);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readFloat(ref this.fStrengthIncrease);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readFloat(ref this.fAgilityIncrease);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readFloat(ref this.fIntellectIncrease);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // Nine 32-bit attack-point reads, one per damage kind, starting with chaos.
	        iRet = srcBuf.readInt32(ref this.iChaosAttackPoint);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iPhysicalAttackPoint);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iMagicAttackPoint);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iFlameAttackPoint);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iIceAttackPoint);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iStormAttackPoint);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iFlashAttackPoint);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iPureAttackPoint);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iPoisonAttackPoint);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // Eight penetration reads in the same kind order as the attack points above, with no
	        // chaos entry.
	        iRet = srcBuf.readInt32(ref this.iPhysicalPenetration);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iMagicPenetration);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iFlamePenetration);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iIcePenetration);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iStormPenetration);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iFlashPenetration);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iPurePenetration);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iPoisonPenetration);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // Two crit values, followed by nine damage-against-target integers.
	        iRet = srcBuf.readInt32(ref this.iPhysicalCrit);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iMagicCrit);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iDamageToHuman);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iDamageToAngel);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iDamageToDemon);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iDamageToElf);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iDamageToDragon);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iDamageToUndead);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iDamageToBird);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iDamageToGround);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iDamageToElement);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // A single buff hit value, followed by six status defense integers.
	        iRet = srcBuf.readInt32(ref this.iBuffHit);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iStunDefense);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iSleepDefense);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iFearDefense);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iBindDefense);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iFrozenDefense);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iSilenceDefense);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // The last float in the record, read just before the skill list.
	        iRet = srcBuf.readFloat(ref this.fScale);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // Five skill integers stored as separate fields rather than an array, each read with
	        // its own check.
	        iRet = srcBuf.readInt32(ref this.iSkill0);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iSkill1);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iSkill2);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iSkill3);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        iRet = srcBuf.readInt32(ref this.iSkill4);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
                return iRet;
	        }

	        // Reached only when every read succeeded, since each failure returned earlier, so this
	        // always returns TDR_NO_ERROR.
	        return iRet;
        }
    }
}
