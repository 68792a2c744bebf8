/*
 * Decodes one equipment configuration record from a TDR read buffer into this object's fields, in
 * one fixed sequence. The code first settles the cut version, then reads a long run of fixed-width
 * integers and floats. Between them it reads three length-prefixed C strings, each validated
 * against its array and its terminator, and a counted array of nested items that decode themselves
 * from the same buffer. The sequence of reads is the wire layout, so it must match the byte layout
 * of whatever wrote the buffer. Every failure returns its error code at once, leaving fields read
 * so far overwritten and later fields unchanged.
 */
namespace RESINFO
{
    using tsf4g_tdr_csharp;

    public partial class EquipmentConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Reads the whole record from srcBuf, which is passed by ref so each read advances the
        /// shared read position for the caller and for the nested unpack calls. Returns
        /// TDR_NO_ERROR only after every field has been read and checked; otherwise it returns the
        /// first error met. A partially filled object is left behind on failure, so callers should
        /// check the result before using any field.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Starts as success; each read below overwrites it, and the method returns as soon as
            // it holds anything else.
            TdrError.ErrorType type = TdrError.ErrorType.TDR_NO_ERROR;
            // A cut version of 0, or one newer than CURRVERSION, is treated as the current
            // version. For example, cutVer 0 becomes CURRVERSION, and so does CURRVERSION + 1; a
            // value inside the range is kept as given.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            // After that clamp, only a version below BASEVERSION can still be out of range, and it
            // is rejected before any byte is consumed. In this method the resolved cutVer is used
            // only for this check and for the nested item unpacks, so every field below is read
            // whatever the version.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // dwID is the first field in the layout, so a buffer that cannot supply even this one
            // value fails here with the reader's own error.
            type = srcBuf.readUInt32(ref this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // num holds the length prefix for each of the three strings in turn; it is reset to 0
            // before each reuse.
            uint num = 0;
            // The prefix counts the bytes of szName including its terminating zero, as the checks
            // after the read confirm.
            type = srcBuf.readUInt32(ref num);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // Rejects a prefix that claims more bytes than remain in the buffer, so readCString is
            // never asked to read past the end.
            if (srcBuf.getLeftSize() < (int)num)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The prefix may not exceed the first-dimension length of the szName array, because
            // the bytes are copied straight into that array.
            if ((int)num > this.szName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A length of 0 is refused, since even an empty string needs one byte for its
            // terminator; it also keeps the num - 1 index below from going negative.
            if (1 > num)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Copies exactly num bytes into szName and advances the buffer by that amount.
            type = srcBuf.readCString(ref this.szName, (int)num);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // The last byte read must be the zero terminator; a string that fills its prefix with
            // no trailing zero is a length conflict.
            if (0 != this.szName[(int)(num - 1)])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // cstrlen counts bytes up to the first zero, so this rejects embedded zeros. For
            // example, num 6 with bytes "Sword\0" gives cstrlen 5 and 5 + 1 = 6, which passes,
            // while num 6 with "Sw\0rd\0" gives cstrlen 2 and 3, which does not.
            if (num != (TdrTypeUtil.cstrlen(this.szName) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Clears num before it is reused for the szIcon prefix.
            num = 0;
            // szIcon is read exactly like szName: prefix, room in the buffer, room in the array,
            // at least one byte, then the terminator checks.
            type = srcBuf.readUInt32(ref num);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            if (srcBuf.getLeftSize() < (int)num)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The limit here is szIcon's own array length, which can differ from szName's.
            if ((int)num > this.szIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > num)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Copies exactly num bytes into szIcon, advancing the shared buffer position.
            type = srcBuf.readCString(ref this.szIcon, (int)num);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // As with szName, the final byte must be zero and must be the first zero in the
            // string.
            if (0 != this.szIcon[(int)(num - 1)])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            if (num != (TdrTypeUtil.cstrlen(this.szIcon) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // A run of five unsigned 32-bit fields follows; each read consumes four bytes, and a
            // short buffer stops the decode at whichever field runs out.
            type = srcBuf.readUInt32(ref this.dwColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwUseLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwItemtpye);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwPricePrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // Third and last length-prefixed string, szDescription, checked by the same five rules
            // as the two before it.
            num = 0;
            type = srcBuf.readUInt32(ref num);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            if (srcBuf.getLeftSize() < (int)num)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // Bounded by szDescription's own array length.
            if ((int)num > this.szDescription.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > num)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Copies exactly num bytes into szDescription.
            type = srcBuf.readCString(ref this.szDescription, (int)num);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // A missing final zero or an embedded zero gives TDR_ERR_STR_LEN_CONFLICT, as for the
            // other strings.
            if (0 != this.szDescription[(int)(num - 1)])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            if (num != (TdrTypeUtil.cstrlen(this.szDescription) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Four more unsigned 32-bit fields precede the item count.
            type = srcBuf.readUInt32(ref this.dwWorth);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwAbility);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwFrom);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwComposePrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // The item count is a 16-bit field, unlike the 32-bit string prefixes, so it consumes
            // two bytes.
            type = srcBuf.readUInt16(ref this.wForgeTypeCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // At most 4 items are allowed, so the loop indexes only astItemList[0] to [3]. Any
            // count from 5 to 65535 is rejected before a single item is read.
            if (4 < this.wForgeTypeCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first wForgeTypeCount entries are filled. With a count of 2, entries 0 and
            // 1 are decoded and entries 2 and 3 keep whatever they held before.
            for (int i = 0; i < this.wForgeTypeCount; i++)
            {
                // Each item decodes itself from the same buffer, passed by ref so the position
                // moves past it. It gets the already resolved cutVer, so 0 or an over-large value
                // never reaches it.
                type = this.astItemList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != type)
                {
                    return type;
                }
            }
            // Fixed-width fields resume after the last item, so a wrong item count would shift
            // every field from here on.
            type = srcBuf.readUInt32(ref this.dwPieceWorth);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwCoinType);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwBuyPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwTotalPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwUpGold);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwUpDiamonds);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // Attribute block: three unsigned 32-bit values, then iHp, which is read as a signed
            // 32-bit integer.
            type = srcBuf.readUInt32(ref this.dwExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwSkillLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwStrength);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwIntellect);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwAgility);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readInt32(ref this.iHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // Two floats sit between the integer attributes and the attack points, so this part
            // mixes readers and each one must match the writer's type.
            type = srcBuf.readFloat(ref this.fFasterCastRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fAttackRange);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // Nine unsigned attack-point fields and then eight unsigned penetration fields come
            // next, in the same element sequence.
            type = srcBuf.readUInt32(ref this.dwChaosAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwPhysicalAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwMagicAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwFlameAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwIceAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwStormAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwFlashAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwPureAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwPoisonAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwPhysicalPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwMagicPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwFlamePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwIcePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwStormPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwFlashPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwPurePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwPoisonPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // The eight defence values are read as signed 32-bit integers, unlike the unsigned
            // attack and penetration fields before them.
            type = srcBuf.readInt32(ref this.iPhysicalDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readInt32(ref this.iMagicDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readInt32(ref this.iFlameDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readInt32(ref this.iIceDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readInt32(ref this.iStormDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readInt32(ref this.iFlashDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readInt32(ref this.iPureDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readInt32(ref this.iPoisonDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // Two crit fields, nine damage-to fields and then seven unsigned fields, from
            // dwBuffHit to dwSilenceDefense, finish the integer section.
            type = srcBuf.readUInt32(ref this.dwPhysicalCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwMagicCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwDamageToHuman);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwDamageToAngel);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwDamageToDemon);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwDamageToElf);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwDamageToDragon);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwDamageToUndead);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwDamageToBird);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwDamageToGround);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwDamageToElement);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwBuffHit);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwStunDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwSleepDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwFearDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwBindDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwFrozenDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwSilenceDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // From here to the end every field is a 32-bit float; the sequence mirrors the integer
            // fields above but is a separate block with its own names.
            type = srcBuf.readFloat(ref this.fEctSkillLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctStrength);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctIntellect);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctAgile);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctAtkSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctAttackRange);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctChaosAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctPhysicalAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctMagicAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctFireAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctIceAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctStormAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctLightningAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctSacredAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctVenomAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // The pet floats follow the same eight-element sequence as the attack floats just
            // before them.
            type = srcBuf.readFloat(ref this.fEctPhysicalPet);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctMagicPet);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctFirePet);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctIcePet);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctStormPet);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctLightningPet);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctSacredPet);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctVenomPet);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // The defence floats repeat the eight-element sequence used by the integer defence
            // fields.
            type = srcBuf.readFloat(ref this.fEctPhysicalDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctMagicDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctFlameDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctIceDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctStormDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctFlashDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctPureDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctPoisonDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctPhysicalCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctMagicCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // Nine floats here follow the same target sequence as the dwDamageTo fields, although
            // their names differ.
            type = srcBuf.readFloat(ref this.fEctPsAtkPerson);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctPsAtkAngel);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctPsAtkDevil);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctPsAtkSpirit);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctPsAtkDragon);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctPsAtkUndead);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctPsAtlFlying);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctPsAtkGround);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctPsAtkElement);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // Seven floats in this group pair with the seven unsigned fields from dwBuffHit to
            // dwSilenceDefense.
            type = srcBuf.readFloat(ref this.fEctAbnormalHit);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctVertigoRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctLethargyRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctFearRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctFixedRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctFrozenRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fEctSilenceRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // The last six floats close the record; nothing in the method checks for bytes left
            // over after them.
            type = srcBuf.readFloat(ref this.fWear);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fForgeTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fForgeWood);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fForgeGold);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fForgeCrst);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            type = srcBuf.readFloat(ref this.fForgeIron);
            if (TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // Reached only when every read and check above succeeded, so type is TDR_NO_ERROR
            // here.
            return type;
        }
    }
}
