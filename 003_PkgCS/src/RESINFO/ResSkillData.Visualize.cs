/*
 * Writes a readable dump of one ResSkillData record into a TdrVisualBuf by calling TdrBufUtil once
 * per field, one hundred fields in all, each labelled with its field name in square brackets. The
 * class is partial, so the fields themselves are declared elsewhere; this part only reads them and
 * never changes the record. Control runs straight down a fixed sequence: each helper call returns
 * a TdrError.ErrorType, and the first value other than TDR_NO_ERROR stops the dump and is handed
 * back to the caller. The buffer is passed by ref through every call, so each helper continues
 * from where the previous one left destBuf.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResSkillData : tsf4g_csharp_interface
    {

        /// <summary>
        /// Returns TDR_NO_ERROR once every field has been written, or the first error code any
        /// helper reports. The same indent and separator go to every call unchanged, so every field
        /// of this record appears at one indentation level with one separator. When a call fails,
        /// this method does not undo what earlier calls already wrote; any rollback would have to
        /// happen inside TdrBufUtil or in the caller.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            // The starting value is overwritten by the first helper call and never read before
            // that, so it only decides the result if the call sequence is emptied.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Numeric fields here use the composite format "{0:d}", which prints an integer in
            // plain decimal with no padding or grouping; for example 1203 prints as 1203 and -3
            // prints as -3.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwSkillId]", "{0:d}",this.dwSkillId);
            // The same check follows every call: any code other than TDR_NO_ERROR returns at once,
            // so later fields are skipped and the caller gets the exact error from the failing
            // helper.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // The label string is a literal separate from the field reference, so renaming the
            // field does not change the printed label; both have to be edited together to keep the
            // dump matching the member names.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwGroupId]", "{0:d}",this.dwGroupId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // Text fields go through printString instead of printVariable and take no format
            // string; whatever the helper does with a null or empty value is decided inside
            // TdrBufUtil, not in this method.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szSkillName]",this.szSkillName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // Entries appear in the buffer in the order of these calls, so moving a call changes
            // where that field appears in the dump but not which fields are printed.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iSkillLevel]", "{0:d}",this.iSkillLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // A failure in any string field stops the dump the same way a numeric failure does;
            // the fields after it, from szSkillIconName on, are then missing from the output.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szSkillDescription]",this.szSkillDescription);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szSkillIconName]",this.szSkillIconName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // The formatting choice is made per call, so a field whose declared type changes needs
            // its format string checked here as well, because "{0:d}" is an integer-only format in
            // .NET.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iSkillType]", "{0:d}",this.iSkillType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // Uses the same "{0:d}" format as the int fields above, so a value of 2 prints as 2
            // with no leading zeros.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[nSkillKind]", "{0:d}",this.nSkillKind);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iSkillFunc]", "{0:d}",this.iSkillFunc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // Each block is self-contained: adding a field means adding one call plus the same
            // error check, in the position where it should appear in the dump.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iMaxValidPoint]", "{0:d}",this.iMaxValidPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iValidTarget]", "{0:d}",this.iValidTarget);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iWorkTarget]", "{0:d}",this.iWorkTarget);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // With "{0:d}", a field holding a combination of bit flags shows its decimal total;
            // for instance a value of 5 prints as 5, not as separate bits.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iFilter]", "{0:d}",this.iFilter);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iCategoryFilter]", "{0:d}",this.iCategoryFilter);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // Printed in decimal through "{0:d}", so a value of 90 appears as 90 with no unit or
            // conversion applied.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iSectorAngle]", "{0:d}",this.iSectorAngle);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iReplaceSkillId]", "{0:d}",this.iReplaceSkillId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // szAction is the first string field after the long run of numeric fields that began
            // with iSkillType; the dump mixes kinds in whatever order the calls are written.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szAction]",this.szAction);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // Fields printed with "{0:g}" use the general numeric format, which picks the shorter
            // of fixed or scientific notation; 2.5 prints as 2.5 and 0.000001 prints as 1E-06.
            // "{0:d}" would throw a FormatException on a floating value, which is why these fields
            // use "g".
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[fSendDistance]", "{0:g}",this.fSendDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iActionTime]", "{0:d}",this.iActionTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // Back to "{0:d}" after the "{0:g}" entry above; each call picks its format from the
            // field's own type, not from its neighbours.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iCooldown]", "{0:d}",this.iCooldown);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // Uses "{0:g}" like fSendDistance, so a whole number such as 12 prints as 12 with no
            // trailing decimal point.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[fAttackDistance]", "{0:g}",this.fAttackDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iAttackPointType]", "{0:d}",this.iAttackPointType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[fAttackPointDistance]", "{0:g}",this.fAttackPointDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[fAttackBlindDistance]", "{0:g}",this.fAttackBlindDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[fAoeDistance]", "{0:g}",this.fAoeDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iAoeMaxNum]", "{0:d}",this.iAoeMaxNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // This is the one entry printed in hexadecimal: "0x{0:x2}" writes a literal 0x
            // followed by at least two lowercase hex digits, so a value of 10 prints as 0x0a and
            // 255 as 0xff.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[chNumLimitType]", "0x{0:x2}",this.chNumLimitType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // Printed with "{0:g}", so a value of 0.5 appears as 0.5; no percent scaling or
            // rounding is done here.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[fSplashPercent]", "{0:g}",this.fSplashPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iLinkSkillId]", "{0:d}",this.iLinkSkillId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // The cost and worth fields that follow are plain integers printed with "{0:d}" and
            // are not checked against each other in this method.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iBuildCost]", "{0:d}",this.iBuildCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iUpgradeCost]", "{0:d}",this.iUpgradeCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iSellWorth]", "{0:d}",this.iSellWorth);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iChildId]", "{0:d}",this.iChildId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iChildMaxNum]", "{0:d}",this.iChildMaxNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iChildCooldown]", "{0:d}",this.iChildCooldown);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // A string entry in the middle of the numeric child and buff fields; it uses
            // printString and takes no format argument, like the other text fields.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szBuffHit]",this.szBuffHit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // Printed as a plain decimal integer; any range the value is meant to lie in is not
            // checked in this method, so out-of-range values are dumped as they are.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iStatusProbability]", "{0:d}",this.iStatusProbability);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iBuffID]", "{0:d}",this.iBuffID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iBuffLevel]", "{0:d}",this.iBuffLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iTriggerTime]", "{0:d}",this.iTriggerTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // This field and the next two use "{0:g}", so 1.25 prints as 1.25 and 100 prints as
            // 100.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[fPhysicalPercent]", "{0:g}",this.fPhysicalPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[fMagicPercent]", "{0:g}",this.fMagicPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[fAttackPercent]", "{0:g}",this.fAttackPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // From here to szBanishDefense every entry is a string written with printString,
            // forty-nine in a row, each followed by the same early-return check.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szStrength]",this.szStrength);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szAgility]",this.szAgility);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szIntellect]",this.szIntellect);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szHp]",this.szHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // The attack point fields from here to szPoisonAttackPoint follow one naming pattern
            // and one call pattern; they differ only in the label text and the member read.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szChaosAttackPoint]",this.szChaosAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szPhysicalAttackPoint]",this.szPhysicalAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szMagicAttackPoint]",this.szMagicAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szFlameAttackPoint]",this.szFlameAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szIceAttackPoint]",this.szIceAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szStormAttackPoint]",this.szStormAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szFlashAttackPoint]",this.szFlashAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szPureAttackPoint]",this.szPureAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szPoisonAttackPoint]",this.szPoisonAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // The penetration group repeats the element order of the attack point group above,
            // which keeps the two blocks easy to compare in the dump.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szPhysicalPenetration]",this.szPhysicalPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szMagicPenetration]",this.szMagicPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szChaosPenetration]",this.szChaosPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szFlamePenetration]",this.szFlamePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szIcePenetration]",this.szIcePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szStormPenetration]",this.szStormPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szFlashPenetration]",this.szFlashPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szPurePenetration]",this.szPurePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szPoisonPenetration]",this.szPoisonPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // The defence and crit fields are strings as well; no numeric parsing or formatting is
            // applied to them here, so they are copied into the buffer as stored.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szPhysicalDefence]",this.szPhysicalDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szMagicDefence]",this.szMagicDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szPhysicalCrit]",this.szPhysicalCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szMagicCrit]",this.szMagicCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szChaosDefence]",this.szChaosDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szFlameDefence]",this.szFlameDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szIceDefence]",this.szIceDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szStormDefence]",this.szStormDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szFlashDefence]",this.szFlashDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szPureDefence]",this.szPureDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szPoisonDefence]",this.szPoisonDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // szHaste and szFasterCastRate are written the same way as the stat strings above
            // them, so an error in either still skips everything after it.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szHaste]",this.szHaste);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szFasterCastRate]",this.szFasterCastRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // The nine damage fields from here to szDamageToElement are plain string entries;
            // their order here fixes their order in the output.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szDamageToHuman]",this.szDamageToHuman);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szDamageToAngel]",this.szDamageToAngel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szDamageToDemon]",this.szDamageToDemon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szDamageToElf]",this.szDamageToElf);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szDamageToDragon]",this.szDamageToDragon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szDamageToUndead]",this.szDamageToUndead);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szDamageToBird]",this.szDamageToBird);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szDamageToGround]",this.szDamageToGround);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szDamageToElement]",this.szDamageToElement);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // The five defense fields from here to szBanishDefense close the string run;
            // iActiveChildSkill after them returns to "{0:d}".
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szStunDefense]",this.szStunDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szSlowDefense]",this.szSlowDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szSilenceDefense]",this.szSilenceDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szConfusionDefense]",this.szConfusionDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szBanishDefense]",this.szBanishDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // The trailing integer fields all use "{0:d}"; a value of 0 prints as 0, so an unset
            // field still appears in the dump rather than being left out.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iActiveChildSkill]", "{0:d}",this.iActiveChildSkill);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // Each of these small fields costs one helper call and one check, so a failure in any
            // of them still discards the result of the remaining ones.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iFar]", "{0:d}",this.iFar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iNear]", "{0:d}",this.iNear);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iMan]", "{0:d}",this.iMan);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iWoman]", "{0:d}",this.iWoman);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iRandom]", "{0:d}",this.iRandom);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iState]", "{0:d}",this.iState);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // Last field in the dump; if this call fails, every earlier entry has already been
            // written and only the error code tells the caller the record is incomplete.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iWeight]", "{0:d}",this.iWeight);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            
            // Reaching this line means every check above saw TDR_NO_ERROR, so the value returned
            // here is always TDR_NO_ERROR.
            return iRet;
        }
    }
   
}
