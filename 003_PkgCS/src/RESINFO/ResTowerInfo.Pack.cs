/*
 * Serializes a ResTowerInfo record into a TdrWriteBuf as a flat run of fields in one fixed order.
 * Integer and float fields go straight through the buffer's typed writers. Each string field is
 * written as a 4-byte length slot, then its characters and a zero byte, and the slot is filled in
 * once the string's size is known. The skill entries are handed to each element's own pack with
 * the same cut version. Every write is checked, and the first non-success code is returned at
 * once, leaving whatever was already written in the buffer.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResTowerInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// Returns TDR_NO_ERROR only when every field has been written, including the first
        /// wValidSkillCount skills; destBuf is passed by ref and its used size grows by the packed
        /// record. A reader must consume fields in exactly this order, so adding, removing or
        /// reordering a write here changes the wire layout.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType ret;
            // A cutVer of 0 means the newest layout, and any request above CURRVERSION is treated
            // as CURRVERSION rather than rejected. For example, with cutVer 0 the rest of the
            // method, including the skill entries, sees CURRVERSION.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            // After clamping, only versions below BASEVERSION are refused, and nothing has been
            // written yet, so this failure leaves destBuf as it was. Beyond this check, cutVer is
            // used only when it is passed to the skill entries, so every field below is written
            // for any accepted version.
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // wId opens the record as a 16-bit value, ahead of every string.
            ret = destBuf.writeUInt16(this.wId);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Saves where szName's 4-byte length slot goes, and reserve claims those bytes. The
            // real length can only be known after the characters are written, so it is filled in
            // afterwards at this saved offset.
            int cur_pos1 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Taken after the reservation, so the measured length covers the characters and the
            // terminating zero byte but not the slot itself.
            int curUsedSize  = destBuf.getUsedSize();
            int curLength = TdrTypeUtil.cstrlen(this.szName);
            // The bound uses >= to keep room for the terminator inside a 64-byte field. A
            // 63-character name is accepted and gets a length of 64, while a 64-character name
            // fails with TDR_ERR_STR_LEN_TOO_BIG before any character is written, though the empty
            // slot is already in the buffer.
            if(curLength >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Only curLength characters are written here, and the terminator is written separately
            // by the next call.
            ret = destBuf.writeCString(this.szName, curLength);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // This zero byte ends the string on the wire, so an empty name still takes one byte
            // and gets a length of 1.
            ret = destBuf.writeUInt8(0);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Worked example: for szName "abc", curUsedSize is the offset just past the slot, and
            // three characters plus the zero byte follow, so subEntryLen is 4.
            uint subEntryLen = (uint) (destBuf.getUsedSize() - curUsedSize);
            // The two-argument writeUInt32 targets the saved offset cur_pos1 and fills the slot
            // reserved before the string. If this write were dropped, the slot would keep whatever
            // reserve left in it, and a reader could not find where the next field starts.
            ret = destBuf.writeUInt32(subEntryLen, cur_pos1);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // szTowerDescription repeats the slot, characters, zero byte and fill-in steps,
            // reusing curUsedSize, curLength and subEntryLen. Each string keeps its own cur_posN,
            // so each length goes into the right slot.
            int cur_pos2 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            curUsedSize  = destBuf.getUsedSize();
            curLength = TdrTypeUtil.cstrlen(this.szTowerDescription);
            // The description field is 256 bytes: up to 255 characters are accepted, and 255 gives
            // a length of 256.
            if(curLength >= 256)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szTowerDescription, curLength);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            subEntryLen = (uint) (destBuf.getUsedSize() - curUsedSize);
            ret = destBuf.writeUInt32(subEntryLen, cur_pos2);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // A run of fixed-width fields with no length slots follows: seven unsigned 32-bit
            // values, then iCategory as a signed 32-bit value.
            ret = destBuf.writeUInt32(this.dwMaxLevel);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(this.dwMaxHealth);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(this.dwStartingStarLevel);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(this.dwStartingStrengthLevel);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(this.dwMaxStarLevel);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(this.dwRank);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(this.dwPropertyType);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iCategory);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // wOpenForUse is 16 bits wide, not 32, and a reader must match that width to keep
            // later offsets in step.
            ret = destBuf.writeUInt16(this.wOpenForUse);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // szIconBig uses the same length-slot scheme with a 32-byte field: at most 31
            // characters, giving a length of at most 32.
            int cur_pos3 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            curUsedSize  = destBuf.getUsedSize();
            curLength = TdrTypeUtil.cstrlen(this.szIconBig);
            if(curLength >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szIconBig, curLength);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            subEntryLen = (uint) (destBuf.getUsedSize() - curUsedSize);
            ret = destBuf.writeUInt32(subEntryLen, cur_pos3);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // szPrefabPath gets its own slot at cur_pos4, with the same 32-byte limit as
            // szIconBig.
            int cur_pos4 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            curUsedSize  = destBuf.getUsedSize();
            curLength = TdrTypeUtil.cstrlen(this.szPrefabPath);
            if(curLength >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szPrefabPath, curLength);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            subEntryLen = (uint) (destBuf.getUsedSize() - curUsedSize);
            ret = destBuf.writeUInt32(subEntryLen, cur_pos4);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // From here through fScale every field has a fixed width and no length slot, so this
            // stretch of the record has the same size whatever the values are.
            ret = destBuf.writeUInt32(this.dwWayToGetMask);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(this.dwMatID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(this.dwMatCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32(this.dwCallCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBuildCost);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iSellWorth);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // fAlertRange and fAttackRange go through writeFloat; along with fScale further down,
            // they are the only non-integer fields in the record.
            ret = destBuf.writeFloat(this.fAlertRange);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeFloat(this.fAttackRange);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Signed 32-bit attribute values follow; a reader tells them apart by their order, not
            // their names.
            ret = destBuf.writeInt32(this.iStrength);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iAgility);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIntellect);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iHp);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iCureAddition);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Nine attack-point values, with iChaosAttackPoint placed first in this group.
            ret = destBuf.writeInt32(this.iChaosAttackPoint);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iPhysicalAttackPoint);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iMagicAttackPoint);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iFlameAttackPoint);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIceAttackPoint);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iStormAttackPoint);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iFlashAttackPoint);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iPureAttackPoint);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iPoisonAttackPoint);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Nine penetration values, with the chaos entry placed last here rather than first as
            // among the attack points. A reader that assumes the two groups share an order would
            // swap those values.
            ret = destBuf.writeInt32(this.iPhysicalPenetration);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iMagicPenetration);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iFlamePenetration);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIcePenetration);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iStormPenetration);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iFlashPenetration);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iPurePenetration);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iPoisonPenetration);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iChaosPentration);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Nine defence values, again with the chaos entry last, matching the penetration
            // group's order.
            ret = destBuf.writeInt32(this.iPhysicalDefence);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iMagicDefence);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iFlameDefence);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIceDefence);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iStormDefence);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iFlashDefence);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iPureDefence);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iPoisonDefence);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iChaosDefence);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Two crit values, physical then magic.
            ret = destBuf.writeInt32(this.iPhysicalCrit);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iMagicCrit);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Nine damage-to values, written in a fixed order from iDamageToHuman to
            // iDamageToElement.
            ret = destBuf.writeInt32(this.iDamageToHuman);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDamageToAngel);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDamageToDemon);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDamageToElf);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDamageToDragon);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDamageToUndead);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDamageToBird);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDamageToGround);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDamageToElement);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // iBuffHit precedes five signed defense values for status effects, still fixed-width.
            ret = destBuf.writeInt32(this.iBuffHit);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iStunDefense);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iSlowDefense);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iSilenceDefense);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iConfusionDefense);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBanishDefense);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // fScale closes the fixed-width stretch that began at dwWayToGetMask.
            ret = destBuf.writeFloat(this.fScale);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The count precedes the entries so that a reader knows how many skill records to
            // parse; the array itself carries no separate length slot.
            ret = destBuf.writeUInt16(this.wValidSkillCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Counts above 10 are rejected with TDR_ERR_REFER_SURPASS_COUNT. The check comes after
            // the count has been written, so on this failure the buffer already holds the count
            // but no skill entries.
            if(10 < this.wValidSkillCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first wValidSkillCount entries of astSkill are packed, and elements past
            // the count are never written whatever they hold. A count of 0 writes no entries; with
            // a count of 3, indices 0, 1 and 2 are packed in that order.
            for (int i0=0; i0< this.wValidSkillCount; ++i0)
            {
                // Each skill packs itself into the same buffer with the clamped cutVer, so nested
                // entries use the same version as this record; a failure inside any skill ends the
                // whole record with that skill's code.
                ret = this.astSkill[i0].pack(ref destBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // iAtkFilter follows straight after the last packed skill, so its offset depends on
            // how many skills were written and how large each one packed.
            ret = destBuf.writeInt32(this.iAtkFilter);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The five voice strings each use the same scheme with a 64-byte field, so each
            // accepts at most 63 characters and gets a length of at most 64.
            int cur_pos6 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            curUsedSize  = destBuf.getUsedSize();
            // As with szName, a voice string of 64 or more characters fails before its characters
            // are written.
            curLength = TdrTypeUtil.cstrlen(this.szRoleVoice1);
            if(curLength >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szRoleVoice1, curLength);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            subEntryLen = (uint) (destBuf.getUsedSize() - curUsedSize);
            ret = destBuf.writeUInt32(subEntryLen, cur_pos6);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // szRoleVoice2 uses its own slot at cur_pos7, with the same steps and limit as
            // szRoleVoice1.
            int cur_pos7 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            curUsedSize  = destBuf.getUsedSize();
            curLength = TdrTypeUtil.cstrlen(this.szRoleVoice2);
            if(curLength >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szRoleVoice2, curLength);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            subEntryLen = (uint) (destBuf.getUsedSize() - curUsedSize);
            ret = destBuf.writeUInt32(subEntryLen, cur_pos7);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // szRoleVoice3's slot is at cur_pos8; the length is measured from just after that
            // slot.
            int cur_pos8 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            curUsedSize  = destBuf.getUsedSize();
            curLength = TdrTypeUtil.cstrlen(this.szRoleVoice3);
            if(curLength >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szRoleVoice3, curLength);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            subEntryLen = (uint) (destBuf.getUsedSize() - curUsedSize);
            ret = destBuf.writeUInt32(subEntryLen, cur_pos8);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // szRoleVoice4's slot is at cur_pos9, with the same 64-byte limit.
            int cur_pos9 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            curUsedSize  = destBuf.getUsedSize();
            curLength = TdrTypeUtil.cstrlen(this.szRoleVoice4);
            if(curLength >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szRoleVoice4, curLength);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            subEntryLen = (uint) (destBuf.getUsedSize() - curUsedSize);
            ret = destBuf.writeUInt32(subEntryLen, cur_pos9);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // szRoleVoice5, the last voice string, gets its slot at cur_pos10.
            int cur_pos10 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            curUsedSize  = destBuf.getUsedSize();
            curLength = TdrTypeUtil.cstrlen(this.szRoleVoice5);
            if(curLength >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szRoleVoice5, curLength);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            subEntryLen = (uint) (destBuf.getUsedSize() - curUsedSize);
            ret = destBuf.writeUInt32(subEntryLen, cur_pos10);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // wSex and wFSMAI are two 16-bit fields sitting between the voice strings and the last
            // string field.
            ret = destBuf.writeUInt16(this.wSex);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt16(this.wFSMAI);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // szTowerTypeIcon uses a 128-byte field: up to 127 characters, giving a length of at
            // most 128, and 128 or more characters fail with TDR_ERR_STR_LEN_TOO_BIG.
            int cur_pos11 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            curUsedSize  = destBuf.getUsedSize();
            curLength = TdrTypeUtil.cstrlen(this.szTowerTypeIcon);
            if(curLength >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szTowerTypeIcon, curLength);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            subEntryLen = (uint) (destBuf.getUsedSize() - curUsedSize);
            ret = destBuf.writeUInt32(subEntryLen, cur_pos11);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // wArmyID is the last field in the record, and nothing is written after it.
            ret = destBuf.writeUInt16(this.wArmyID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // ret always holds TDR_NO_ERROR at this point, because each earlier failure has
            // already returned.
            return ret;
        }
    }
}
