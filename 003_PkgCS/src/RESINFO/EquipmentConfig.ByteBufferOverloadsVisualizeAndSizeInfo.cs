/*
 * Gives the equipment record its byte-array entry points for reading, its text dump and its size
 * query. unpack and load here only check the array, wrap it in a TdrReadBuf and forward to the
 * TdrReadBuf overloads of the same name, then copy the consumed byte count back. visualize walks
 * the fields in a fixed order, printing integers in decimal, floats in general form and text
 * fields as strings, with the four astItemList entries nested one level deeper. Any failing print
 * stops the walk and its error is returned at once.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class EquipmentConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Oldest format version of the record; it equals CURRVERSION, so the span from base to
        /// current covers version 1 alone.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Reads the record from a raw array by delegating to the TdrReadBuf unpack overload; the
        /// array is only validated and wrapped here.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Three rejections: a null array, a zero-length array, or a size past the array's end;
            // e.g. a 100-byte array with size 120 fails, while size 60 goes on to the reader.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // size is given to the reader as the number of bytes it may use from the caller's
            // array.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is copied back whether the read succeeded or not, so callers must check the
            // returned code before trusting it.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Same shape as the unpack overload above; the only difference is that it forwards to the
        /// TdrReadBuf load overload.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The same three checks as in unpack, returning the invalid-buffer code before any
            // reader is created.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // As with unpack, this is set even after a failed load.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Appends one labelled line per field to destBuf in a fixed order, which is also the order
        /// of the text output. Lines printed before a failing one stay in destBuf when the error is
        /// returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each label is the field name in square brackets, spelled exactly as the field is.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Text fields go through printString, which takes no format string.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // 'd' is valid in .NET formatting only for integral values, so each field printed with
            // it must stay an integer type; a field changed to float here would need 'g'.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwColor]", "{0:d}", dwColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUseLevel]", "{0:d}", dwUseLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemtpye]", "{0:d}", dwItemtpye);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPrice]", "{0:d}", dwPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPricePrice]", "{0:d}", dwPricePrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // szDescription is printed through printString like szName and szIcon; this method
            // adds no length limit or escaping of its own.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", szDescription);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Every top-level print gets the caller's indent and separator unchanged; only the
            // astItemList entries are shifted.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWorth]", "{0:d}", dwWorth);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAbility]", "{0:d}", dwAbility);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFrom]", "{0:d}", dwFrom);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwComposePrice]", "{0:d}", dwComposePrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // wForgeTypeCount is printed as a plain number; the loop below does not read it and
            // always prints four entries.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wForgeTypeCount]", "{0:d}", wForgeTypeCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The bound 4 is fixed, so astItemList must hold at least four entries, each non-null,
            // or indexing throws IndexOutOfRangeException or NullReferenceException.
            for (int i = 0; i < 4; i++)
            {
                // Writes the astItemList label tagged with index i, so each nested block is
                // preceded by its position, 0 to 3.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
                // Nested fields go one indent deeper unless indent is negative, in which case it
                // is passed on unchanged; e.g. indent 2 gives 3, while -1 stays -1.
                iRet = astItemList[i].visualize(ref destBuf, (0 > indent) ? indent : indent + 1, separator);
                // An error inside an entry ends the whole walk, so later entries and every field
                // after the list are not printed.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            // Back at the caller's indent: the remaining fields belong to this record, not to a
            // list entry.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPieceWorth]", "{0:d}", dwPieceWorth);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCoinType]", "{0:d}", dwCoinType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuyPrice]", "{0:d}", dwBuyPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTotalPrice]", "{0:d}", dwTotalPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUpGold]", "{0:d}", dwUpGold);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUpDiamonds]", "{0:d}", dwUpDiamonds);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // dwExp through dwAgility are printed as decimal integers, one line each.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp]", "{0:d}", dwExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillLevel]", "{0:d}", dwSkillLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStrength]", "{0:d}", dwStrength);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwIntellect]", "{0:d}", dwIntellect);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAgility]", "{0:d}", dwAgility);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // iHp uses the same 'd' format; a negative value such as -20 prints as -20 with its
            // minus sign.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHp]", "{0:d}", iHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // 'g' gives the general float form; e.g. 0.5 prints as 0.5 and 3 prints as 3, without
            // a decimal point.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fFasterCastRate]", "{0:g}", fFasterCastRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttackRange]", "{0:g}", fAttackRange);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The nine attack-point fields, dwChaosAttackPoint to dwPoisonAttackPoint, print as
            // decimal integers.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChaosAttackPoint]", "{0:d}", dwChaosAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPhysicalAttackPoint]", "{0:d}", dwPhysicalAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMagicAttackPoint]", "{0:d}", dwMagicAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFlameAttackPoint]", "{0:d}", dwFlameAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwIceAttackPoint]", "{0:d}", dwIceAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStormAttackPoint]", "{0:d}", dwStormAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFlashAttackPoint]", "{0:d}", dwFlashAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPureAttackPoint]", "{0:d}", dwPureAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPoisonAttackPoint]", "{0:d}", dwPoisonAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Eight penetration fields follow, in the same element order as the attack points
            // after chaos.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPhysicalPenetration]", "{0:d}", dwPhysicalPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMagicPenetration]", "{0:d}", dwMagicPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFlamePenetration]", "{0:d}", dwFlamePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwIcePenetration]", "{0:d}", dwIcePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStormPenetration]", "{0:d}", dwStormPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFlashPenetration]", "{0:d}", dwFlashPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPurePenetration]", "{0:d}", dwPurePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPoisonPenetration]", "{0:d}", dwPoisonPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The eight defence fields repeat that element order; like iHp they go through 'd', so
            // negative values print with a sign.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalDefence]", "{0:d}", iPhysicalDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicDefence]", "{0:d}", iMagicDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlameDefence]", "{0:d}", iFlameDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIceDefence]", "{0:d}", iIceDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStormDefence]", "{0:d}", iStormDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlashDefence]", "{0:d}", iFlashDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPureDefence]", "{0:d}", iPureDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPoisonDefence]", "{0:d}", iPoisonDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // dwPhysicalCrit and dwMagicCrit are printed raw as whole numbers.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPhysicalCrit]", "{0:d}", dwPhysicalCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMagicCrit]", "{0:d}", dwMagicCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Nine damage-to fields, dwDamageToHuman to dwDamageToElement, print in this order.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDamageToHuman]", "{0:d}", dwDamageToHuman);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDamageToAngel]", "{0:d}", dwDamageToAngel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDamageToDemon]", "{0:d}", dwDamageToDemon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDamageToElf]", "{0:d}", dwDamageToElf);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDamageToDragon]", "{0:d}", dwDamageToDragon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDamageToUndead]", "{0:d}", dwDamageToUndead);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDamageToBird]", "{0:d}", dwDamageToBird);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDamageToGround]", "{0:d}", dwDamageToGround);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDamageToElement]", "{0:d}", dwDamageToElement);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // dwBuffHit and the six status-defense fields close the integer group; from
            // fEctSkillLevel to the end every field is printed with 'g'.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuffHit]", "{0:d}", dwBuffHit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStunDefense]", "{0:d}", dwStunDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSleepDefense]", "{0:d}", dwSleepDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFearDefense]", "{0:d}", dwFearDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBindDefense]", "{0:d}", dwBindDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFrozenDefense]", "{0:d}", dwFrozenDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSilenceDefense]", "{0:d}", dwSilenceDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // From here on the values are floats, so a value such as 0.05 keeps its fraction in
            // the dump.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctSkillLevel]", "{0:g}", fEctSkillLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctStrength]", "{0:g}", fEctStrength);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctIntellect]", "{0:g}", fEctIntellect);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctAgile]", "{0:g}", fEctAgile);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctHp]", "{0:g}", fEctHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctAtkSpeed]", "{0:g}", fEctAtkSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctAttackRange]", "{0:g}", fEctAttackRange);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Nine float attack fields, fEctChaosAtk to fEctVenomAtk, each labelled with its own
            // field name.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctChaosAtk]", "{0:g}", fEctChaosAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPhysicalAtk]", "{0:g}", fEctPhysicalAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctMagicAtk]", "{0:g}", fEctMagicAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctFireAtk]", "{0:g}", fEctFireAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctIceAtk]", "{0:g}", fEctIceAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctStormAtk]", "{0:g}", fEctStormAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctLightningAtk]", "{0:g}", fEctLightningAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctSacredAtk]", "{0:g}", fEctSacredAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctVenomAtk]", "{0:g}", fEctVenomAtk);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Eight fEct fields ending in Pet follow, in the same order as the float attack fields
            // after chaos.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPhysicalPet]", "{0:g}", fEctPhysicalPet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctMagicPet]", "{0:g}", fEctMagicPet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctFirePet]", "{0:g}", fEctFirePet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctIcePet]", "{0:g}", fEctIcePet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctStormPet]", "{0:g}", fEctStormPet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctLightningPet]", "{0:g}", fEctLightningPet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctSacredPet]", "{0:g}", fEctSacredPet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctVenomPet]", "{0:g}", fEctVenomPet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Eight float defence fields, fEctPhysicalDefence to fEctPoisonDefence, in the same
            // element order as the integer defence fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPhysicalDefence]", "{0:g}", fEctPhysicalDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctMagicDefence]", "{0:g}", fEctMagicDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctFlameDefence]", "{0:g}", fEctFlameDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctIceDefence]", "{0:g}", fEctIceDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctStormDefence]", "{0:g}", fEctStormDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctFlashDefence]", "{0:g}", fEctFlashDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPureDefence]", "{0:g}", fEctPureDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPoisonDefence]", "{0:g}", fEctPoisonDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // fEctPhysicalCrit and fEctMagicCrit are floats, unlike the integer crit fields above.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPhysicalCrit]", "{0:g}", fEctPhysicalCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctMagicCrit]", "{0:g}", fEctMagicCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Nine fEctPsAtk fields follow, from fEctPsAtkPerson to fEctPsAtkElement.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPsAtkPerson]", "{0:g}", fEctPsAtkPerson);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPsAtkAngel]", "{0:g}", fEctPsAtkAngel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPsAtkDevil]", "{0:g}", fEctPsAtkDevil);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPsAtkSpirit]", "{0:g}", fEctPsAtkSpirit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPsAtkDragon]", "{0:g}", fEctPsAtkDragon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPsAtkUndead]", "{0:g}", fEctPsAtkUndead);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The label copies the field name letter for letter, fEctPsAtlFlying, so text searches
            // must use that spelling.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPsAtlFlying]", "{0:g}", fEctPsAtlFlying);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPsAtkGround]", "{0:g}", fEctPsAtkGround);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctPsAtkElement]", "{0:g}", fEctPsAtkElement);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // fEctAbnormalHit and the six fEct fields ending in Ret are printed next, all in
            // general float form.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctAbnormalHit]", "{0:g}", fEctAbnormalHit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctVertigoRet]", "{0:g}", fEctVertigoRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctLethargyRet]", "{0:g}", fEctLethargyRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctFearRet]", "{0:g}", fEctFearRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctFixedRet]", "{0:g}", fEctFixedRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctFrozenRet]", "{0:g}", fEctFrozenRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEctSilenceRet]", "{0:g}", fEctSilenceRet);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // fWear is a float like the fEct fields, printed with 'g'.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fWear]", "{0:g}", fWear);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // fForgeTime, fForgeGold, fForgeWood, fForgeCrst and fForgeIron are the last five
            // lines of the dump.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fForgeTime]", "{0:g}", fForgeTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fForgeGold]", "{0:g}", fForgeGold);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fForgeWood]", "{0:g}", fForgeWood);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fForgeCrst]", "{0:g}", fForgeCrst);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fForgeIron]", "{0:g}", fForgeIron);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Reached only when every print succeeded, so this returns TDR_NO_ERROR.
            return iRet;
        }

        /// <summary>
        /// Validates the array and asks the TdrReadBuf overload below for the record's size.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only an empty array or a size past its end is rejected here; e.g. a 50-byte array
            // with size 64 returns the invalid-buffer code.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // When the checks pass, the result is whatever the overload below returns, which is
            // always TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        // The record carries no size prefix, so there is no size to read.
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // sizeInfo is never assigned, so it keeps the value the caller passed in, and srcBuf
            // is not read.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
