/*
 * Writes every field of a ResBatchMonsterInfo record as labelled text into a TdrVisualBuf, in one
 * fixed order. The visualize method passes each value, with a bracketed label and a composite
 * format string, to a TdrBufUtil writer. It checks the returned TdrError code after every write
 * and stops at the first failure. Integer fields print in decimal, fields whose names start with b
 * or ch in two-digit hex, floats in general format, and string fields go through printString. The
 * three-element Hp array is the one value written in pieces: a label call, one raw write per
 * element, then a closing separator.
 */
using System.Security.Cryptography;
namespace RESINFO
{
        public partial class ResBatchMonsterInfo : tsf4g_csharp_interface
        {
            /// <summary>
            /// Returns TDR_NO_ERROR only after every field has been written; otherwise it returns
            /// the first error code a writer reported and attempts nothing further. The same indent
            /// and separator reach every call unchanged, because no field here is a nested record
            /// that would need a deeper indent. destBuf is taken by ref and handed on by ref, so
            /// each writer acts on the caller's own buffer variable rather than on a local one.
            /// </summary>
            public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
            {
                // This starting value is overwritten by the first call before it is ever compared,
                // so it only fixes the type of the running status. The assign-then-compare pattern
                // that follows is repeated for each field down to the last one.
                tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

                // Each field follows the same three steps: call a TdrBufUtil writer, compare its
                // result with TDR_NO_ERROR, and return at once on any other value. A field added
                // to the record needs its own call and check in this list, placed where it should
                // appear in the text, because the output order is exactly the call order.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIndex]", "{0:d}", wIndex);
                // Any result other than TDR_NO_ERROR, of whatever kind, ends the method here. This
                // method does not undo text already written for earlier fields, so a failed call
                // can leave a partial dump in destBuf.
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wArea]", "{0:d}", wArea);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // As an example of the cut-off, if the wLevel write fails, wIndex and wArea have
                // already been written, while wBatch and every later field are skipped. The same
                // rule holds at each later step.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBatch]", "{0:d}", wBatch);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // "{0:d}" is the .NET decimal specifier for integral values, so 1500 prints as
                // "1500" and a signed -250 as "-250", with no group separators. The d specifier
                // throws a FormatException for floating-point values, which is why the float
                // fields below use "g" instead.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelStartDelay]", "{0:d}", iLevelStartDelay);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartDelay]", "{0:d}", iStartDelay);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // The delay values are printed exactly as stored, with no unit or conversion
                // added, so a stored 500 appears as "500".
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAllDeadDelay]", "{0:d}", iAllDeadDelay);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGroupDelay]", "{0:d}", iGroupDelay);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEachDelay]", "{0:d}", wEachDelay);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // "0x{0:x2}" writes a literal 0x, then lowercase hex padded to at least two
                // digits: 5 prints as "0x05", 171 as "0xab", 255 as "0xff". The two digits are a
                // minimum, not a limit, so a wider value such as 300 would still print in full as
                // "0x12c".
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStartIndex]", "0x{0:x2}", bStartIndex);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // bMonsterCnt goes through the hex format, so a count of 16 appears as "0x10", not
                // "16". Anyone checking counts in a dump must read this entry in base 16.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMonsterCnt]", "0x{0:x2}", bMonsterCnt);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // nPrefebIndex and nPrefebMaxIndex are written as two separate decimal entries.
                // This method neither compares them nor checks one against the other.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPrefebIndex]", "{0:d}", nPrefebIndex);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPrefebMaxIndex]", "{0:d}", nPrefebMaxIndex);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // printArray receives the label and the element count 3, but not the values; the
                // elements are written by the loop below. The count given here and the loop bound
                // must stay equal, or the count passed to printArray and the number of values
                // written will disagree.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[Hp]", 3);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // Hp must hold at least three elements. Indexing past its end throws
                // IndexOutOfRangeException, which is not turned into a TdrError code. For Hp
                // values 120, 80 and 0, the loop writes " 120 80 0".
                for (int j = 0; j < 3; j++) {
                    // Each element is written after a space, with no label and no separator, so the
                    // values follow each other directly after the array label.
                    ret = destBuf.sprintf(" {0:d}",Hp[j]);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                }
                // The loop leaves the Hp entry open, so the separator is written here once to
                // close it, taking the place of the separator argument that the other writers
                // receive. With '\n' as separator, the example above becomes " 120 80 0" plus a
                // newline, and [fSpeed] then starts on its own line.
                ret = destBuf.sprintf("{0}", separator);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // "{0:g}" is the general numeric format, which uses the more compact of
                // fixed-point and scientific notation. For example, 1.5 prints as "1.5", 0.25 as
                // "0.25", and 1E+20 stays in scientific form. The same format is used for
                // fFleeSpeed, fAlertRange, fAttackRange and fScale.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fSpeed]", "{0:g}", fSpeed);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // After the Hp entry the single-value pattern resumes: every remaining entry goes
                // through printVariable or printString with its own label and its own status
                // check.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nGetCoin]", "{0:d}", nGetCoin);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nGetTime]", "{0:d}", nGetTime);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nAttackPoint]", "{0:d}", nAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nAttackInterval]", "{0:d}", nAttackInterval);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // wOffsetX and wOffsetY are written as two independent decimal entries, X before
                // Y. Nothing here joins them into one coordinate pair.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wOffsetX]", "{0:d}", wOffsetX);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wOffsetY]", "{0:d}", wOffsetY);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // wRadius is printed in decimal like its neighbours, so a zero value still
                // produces an entry reading "0" rather than being left out.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wRadius]", "{0:d}", wRadius);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBaseScore]", "{0:d}", dwBaseScore);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMoveType]", "{0:d}", wMoveType);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPathIndex]", "{0:d}", wPathIndex);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // bWaypointIndex and bAttackBasePoint print in hex, even though wPathIndex just
                // above prints in decimal. A waypoint index of 12 therefore reads "0x0c", while a
                // path index of 12 reads "12".
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWaypointIndex]", "0x{0:x2}", bWaypointIndex);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttackBasePoint]", "0x{0:x2}", bAttackBasePoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonsterType]", "{0:d}", wMonsterType);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonsterParamIndex]", "{0:d}", wMonsterParamIndex);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // bGroup uses the hex format too, so group 10 appears as "0x0a". Comparing it by
                // eye with decimal group-related values elsewhere means converting between bases.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGroup]", "0x{0:x2}", bGroup);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMonsterLevel]", "{0:d}", dwMonsterLevel);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // bIsBoss goes through the hex format as well, so its value prints as a number
                // such as "0x01" or "0x00", not as true or false.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsBoss]", "0x{0:x2}", bIsBoss);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDestroyTowerEventDelay]", "{0:d}", iDestroyTowerEventDelay);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDestroyTowerNumber]", "0x{0:x2}", bDestroyTowerNumber);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // wGenProbability is written as the raw integer, with no percent sign or fraction
                // formatting added by this method.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGenProbability]", "{0:d}", wGenProbability);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // iBatchCoin and wCaptureCoinRatio are printed as raw integers, and this method
                // applies no scaling, so a ratio stored as 150 shows as "150".
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBatchCoin]", "{0:d}", iBatchCoin);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCaptureCoinRatio]", "{0:d}", wCaptureCoinRatio);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleAbt]", "{0:d}", iBattleAbt);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // The three ch fields here use the same hex format as the b fields, so a value of
                // 3 reads "0x03".
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chSpawnFlag]", "0x{0:x2}", chSpawnFlag);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chPathNodeSpawnPathIndex]", "0x{0:x2}", chPathNodeSpawnPathIndex);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chGenReward]", "0x{0:x2}", chGenReward);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // iAntiStar and iPrice use the decimal format, so a signed negative value keeps
                // its minus sign, for example "-1".
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAntiStar]", "{0:d}", iAntiStar);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrice]", "{0:d}", iPrice);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chUseGroupColor]", "0x{0:x2}", chUseGroupColor);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFleeHpPercent]", "{0:d}", iFleeHpPercent);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // fFleeSpeed goes through "g" like fSpeed, while iFleeHpPercent just before it is
                // decimal. A stored 30 there reads "30", and a speed of 2.5 here reads "2.5".
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fFleeSpeed]", "{0:g}", fFleeSpeed);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornCycleID]", "{0:d}", iBornCycleID);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIQ]", "{0:d}", iIQ);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterCategory]", "{0:d}", iMonsterCategory);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // fAlertRange and fAttackRange are the two float entries in this part of the
                // record. Both use "g", so a whole-number range such as 10 prints as "10", with no
                // trailing ".0".
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAlertRange]", "{0:g}", fAlertRange);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttackRange]", "{0:g}", fAttackRange);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // From here the record lists attack points, then penetration, crit and defence
                // values, in runs of similarly named fields. Each value is its own decimal entry,
                // and the text keeps this grouping only because it follows call order.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChaosAttackPoint]", "{0:d}", iChaosAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalAttackPoint]", "{0:d}", iPhysicalAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicAttackPoint]", "{0:d}", iMagicAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlameAttackPoint]", "{0:d}", iFlameAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIceAttackPoint]", "{0:d}", iIceAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStormAttackPoint]", "{0:d}", iStormAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlashAttackPoint]", "{0:d}", iFlashAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPureAttackPoint]", "{0:d}", iPureAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPoisonAttackPoint]", "{0:d}", iPoisonAttackPoint);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // The penetration run starts here and ends with iChaosPenetration. Its members are
                // written in a different element order from the attack run above, so matching
                // entries across runs should go by label, not by position.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalPenetration]", "{0:d}", iPhysicalPenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicPenetration]", "{0:d}", iMagicPenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlamePenetration]", "{0:d}", iFlamePenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIcePenetration]", "{0:d}", iIcePenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStormPenetration]", "{0:d}", iStormPenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlashPenetration]", "{0:d}", iFlashPenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurePenetration]", "{0:d}", iPurePenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPoisonPenetration]", "{0:d}", iPoisonPenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChaosPenetration]", "{0:d}", iChaosPenetration);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // iPhysicalCrit and iMagicCrit are the only crit entries, and they sit between the
                // penetration run and the defence run.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalCrit]", "{0:d}", iPhysicalCrit);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicCrit]", "{0:d}", iMagicCrit);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysicalDefence]", "{0:d}", iPhysicalDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // The defence run continues through iChaosDefence. Each entry's label is the field
                // name in brackets, so a search in the dump for a defence value can use the exact
                // member name.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicDefence]", "{0:d}", iMagicDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlameDefence]", "{0:d}", iFlameDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIceDefence]", "{0:d}", iIceDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStormDefence]", "{0:d}", iStormDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFlashDefence]", "{0:d}", iFlashDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPureDefence]", "{0:d}", iPureDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPoisonDefence]", "{0:d}", iPoisonDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChaosDefence]", "{0:d}", iChaosDefence);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // The five fields spelled with "Defense" come after iBuffHit. Their labels repeat
                // that spelling exactly, so a search of the dump must use it rather than the
                // "Defence" spelling in the run above.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuffHit]", "{0:d}", iBuffHit);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStunDefense]", "{0:d}", iStunDefense);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSlowDefense]", "{0:d}", iSlowDefense);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSilenceDefense]", "{0:d}", iSilenceDefense);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConfusionDefense]", "{0:d}", iConfusionDefense);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBanishDefense]", "{0:d}", iBanishDefense);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // String fields go through printString instead of printVariable and take no format
                // string; the label is passed the same way. What appears for a null or empty
                // string is decided inside TdrBufUtil, not in this method.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMeshName]", szMeshName);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szTextureName]", szTextureName);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconName]", szIconName);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // szStName is written before fScale, so in the text the string entries are split
                // by one numeric entry.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStName]", szStName);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // fScale is the only float among the string entries and uses "g", so a scale of 1
                // prints as "1", not "1.0".
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fScale]", "{0:g}", fScale);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // szAI is the last string field written; every entry after it is numeric and goes
                // through printVariable.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAI]", szAI);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // The ten skill values are separate members written one by one, not as an array.
                // Each gets its own labelled entry instead of the label-then-values layout used
                // for Hp.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill0]", "{0:d}", iSkill0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill1]", "{0:d}", iSkill1);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill2]", "{0:d}", iSkill2);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill3]", "{0:d}", iSkill3);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill4]", "{0:d}", iSkill4);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill5]", "{0:d}", iSkill5);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill6]", "{0:d}", iSkill6);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill7]", "{0:d}", iSkill7);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill8]", "{0:d}", iSkill8);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill9]", "{0:d}", iSkill9);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // The entries then come in three sets of type, argument and probability, numbered
                // 1 to 3. Within each set the order is type, argument, probability, and the sets
                // appear in ascending number.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType1]", "{0:d}", iType1);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArgument1]", "{0:d}", iArgument1);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProb1]", "{0:d}", iProb1);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType2]", "{0:d}", iType2);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArgument2]", "{0:d}", iArgument2);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProb2]", "{0:d}", iProb2);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType3]", "{0:d}", iType3);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // The third set ends with iProb3, which is printed as the raw integer, like the
                // other two probability entries.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArgument3]", "{0:d}", iArgument3);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProb3]", "{0:d}", iProb3);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // iFSMAI is the last field written. Anything a caller writes to destBuf after this
                // method returns follows this entry directly.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFSMAI]", "{0:d}", iFSMAI);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
                // Reaching this line means every check above passed, so ret holds TDR_NO_ERROR
                // here. This return value is the only way a caller can tell a complete dump from a
                // partial one.
                return ret;
            }


        }
}
