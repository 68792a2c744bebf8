/*
 * Renders one tower resource record as labelled text by appending its fields, one after another,
 * to a TdrVisualBuf supplied by the caller. Text fields go through TdrBufUtil.printString and
 * numeric fields through TdrBufUtil.printVariable with a composite format. The result code is
 * checked after every call, so the first failure ends the walk and is handed back unchanged. The
 * skill list is the only nested part: its count is capped at ten, then each present element
 * renders itself through its own visualize at a deeper indent. Output order is exactly the order
 * of the calls, so moving a line reorders the text.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResTowerInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// Returns TDR_NO_ERROR only when every field, and every non-null skill up to
        /// wValidSkillCount, was written. destBuf is passed by ref and forwarded the same way to
        /// every helper, so all output lands in the caller's buffer. On failure, whatever was
        /// written before the failing field stays in the buffer, so callers should treat its
        /// contents as incomplete unless the result is TDR_NO_ERROR. indent and separator reach
        /// every top-level field unchanged; only nested skill entries may get a different indent.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // The first print call overwrites this starting value before anything reads it, so the
            // value never reaches the caller on its own.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Every field uses the same two-line pattern: print it with a bracketed label, then
            // return at once if the helper reported anything other than TDR_NO_ERROR. Integer
            // fields use "{0:d}", the decimal format specifier.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wId]", "{0:d}", wId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // String fields go through printString, which takes the label and value but no format
            // argument, unlike the numeric calls.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTowerDescription]", szTowerDescription);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Labels are literal strings and are not derived from the field names, so renaming a
            // field leaves its printed label unchanged unless the string is edited too.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxLevel]", "{0:d}", dwMaxLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxHealth]", "{0:d}", dwMaxHealth);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartingStarLevel]", "{0:d}", dwStartingStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartingStrengthLevel]", "{0:d}", dwStartingStrengthLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxStarLevel]", "{0:d}", dwMaxStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRank]", "{0:d}", dwRank);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPropertyType]", "{0:d}", dwPropertyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCategory]", "{0:d}", iCategory);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wOpenForUse]", "{0:d}", wOpenForUse);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconBig]", szIconBig);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPrefabPath]", szPrefabPath);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWayToGetMask]", "{0:d}", dwWayToGetMask);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMatID]", "{0:d}", dwMatID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMatCount]", "{0:d}", dwMatCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCallCount]", "{0:d}", dwCallCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuildCost]", "{0:d}", iBuildCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSellWorth]", "{0:d}", iSellWorth);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Floating-point fields use "{0:g}" instead of "{0:d}". In .NET formatting the "d"
            // specifier is defined only for integral types, so a new float field should copy this
            // pattern rather than a neighbouring integer line.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAlertRange]", "{0:g}", fAlertRange);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttackRange]", "{0:g}", fAttackRange);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStrength]", "{0:d}", iStrength);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAgility]", "{0:d}", iAgility);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIntellect]", "{0:d}", iIntellect);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHp]", "{0:d}", iHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCureAddition]", "{0:d}", iCureAddition);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChaosAttackPoint]", "{0:d}", iChaosAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalAttackPoint]", "{0:d}", iPhysicalAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicAttackPoint]", "{0:d}", iMagicAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlameAttackPoint]", "{0:d}", iFlameAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIceAttackPoint]", "{0:d}", iIceAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStormAttackPoint]", "{0:d}", iStormAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlashAttackPoint]", "{0:d}", iFlashAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPureAttackPoint]", "{0:d}", iPureAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPoisonAttackPoint]", "{0:d}", iPoisonAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalPenetration]", "{0:d}", iPhysicalPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicPenetration]", "{0:d}", iMagicPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlamePenetration]", "{0:d}", iFlamePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIcePenetration]", "{0:d}", iIcePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStormPenetration]", "{0:d}", iStormPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlashPenetration]", "{0:d}", iFlashPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurePenetration]", "{0:d}", iPurePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPoisonPenetration]", "{0:d}", iPoisonPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChaosPentration]", "{0:d}", iChaosPentration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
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
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChaosDefence]", "{0:d}", iChaosDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalCrit]", "{0:d}", iPhysicalCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicCrit]", "{0:d}", iMagicCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamageToHuman]", "{0:d}", iDamageToHuman);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamageToAngel]", "{0:d}", iDamageToAngel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamageToDemon]", "{0:d}", iDamageToDemon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamageToElf]", "{0:d}", iDamageToElf);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamageToDragon]", "{0:d}", iDamageToDragon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamageToUndead]", "{0:d}", iDamageToUndead);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamageToBird]", "{0:d}", iDamageToBird);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamageToGround]", "{0:d}", iDamageToGround);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamageToElement]", "{0:d}", iDamageToElement);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuffHit]", "{0:d}", iBuffHit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStunDefense]", "{0:d}", iStunDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSlowDefense]", "{0:d}", iSlowDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSilenceDefense]", "{0:d}", iSilenceDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConfusionDefense]", "{0:d}", iConfusionDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBanishDefense]", "{0:d}", iBanishDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // fScale is the third and last float printed at the top level, and it also uses the
            // general "g" format.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fScale]", "{0:g}", fScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The count is printed before it is checked. If it is over the limit, the output
            // already holds this count line when the error code is returned.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wValidSkillCount]", "{0:d}", wValidSkillCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Counts 0 through 10 pass this check. A count of 11 or more stops the call with
            // TDR_ERR_REFER_SURPASS_COUNT before any skill is printed, and none of the fields
            // after the list are written. The check also keeps the loop index at 9 or below.
            if (10 < wValidSkillCount) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // Only the first wValidSkillCount slots are visited. A count of 0 skips the loop
            // entirely and goes straight to iAtkFilter.
            for (int i = 0; i < wValidSkillCount; ++ i)
            {
                // A null slot is skipped silently: no header is printed and no error is raised.
                // For example, with a count of 3 and slot 1 null, only entries labelled 0 and 2
                // appear, so the printed indexes can have gaps.
                if (null == astSkill[i]) { continue; }
                // Writes the header for this element, labelled "[astSkill]" with index i, before
                // the element writes its own fields. The same indent is used here, so the header
                // lines up with the sibling fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSkill]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

                // A negative indent is passed through unchanged, while a non-negative one is
                // raised by one for the nested fields. For example, indent -1 stays -1, because
                // adding one would give 0 and move the nested call into the non-negative case.
                // Indent 2 becomes 3, so the skill's fields sit one level below its header.
                if (0 > indent)
                {
                    // The element's own visualize receives the same buffer by ref, so its output
                    // is appended right after the header just written.
                    iRet = astSkill[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    // The increment applies only to this nested call. The local indent is not
                    // changed, so later elements and later fields still use the caller's value.
                    iRet = astSkill[i].visualize(ref destBuf, indent + 1, separator);
                }
                // An error from an element's visualize ends the whole call. Entries already
                // written stay in the buffer, and later elements and trailing fields are not
                // visited.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            // After the loop, printing returns to the caller's indent, so the fields after the
            // list line up with those before it.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAtkFilter]", "{0:d}", iAtkFilter);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The five voice strings are written in numbered order, each checked like the other
            // fields, so a failure on one leaves the earlier ones in the buffer.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleVoice1]", szRoleVoice1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleVoice2]", szRoleVoice2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleVoice3]", szRoleVoice3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleVoice4]", szRoleVoice4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleVoice5]", szRoleVoice5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // wSex and wFSMAI are plain integers printed with the decimal format, like the other
            // w-prefixed fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSex]", "{0:d}", wSex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wFSMAI]", "{0:d}", wFSMAI);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTowerTypeIcon]", szTowerTypeIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // wArmyID is the last field written. Anything added to the record needs its own
            // print-and-check pair placed where it should appear in the output.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wArmyID]", "{0:d}", wArmyID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Every earlier failure returned at once, so reaching this line means every check
            // passed and iRet holds TDR_NO_ERROR.
            return iRet;
        }
    }
}
