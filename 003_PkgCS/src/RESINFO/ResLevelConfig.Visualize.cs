/*
 * Renders one ResLevelConfig record as readable text into a TdrVisualBuf, one labelled entry per
 * field, in the fixed order the code lists from wArea through szLevelIcon. Scalars go through
 * TdrBufUtil.printVariable with a per-field format, strings through printString, number arrays
 * through printArray followed by raw sprintf calls, and nested records through their own visualize
 * with a deeper indent. Every call's result is checked at once, and the first result other than
 * TDR_NO_ERROR is returned, leaving whatever was already written in the buffer. Counted lists are
 * bounds-checked after their count is printed and before any element is read.
 */
using System;

namespace RESINFO
{
    public partial class ResLevelConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Returns TDR_NO_ERROR only after every field has been written; any other value means the
        /// text in destBuf stops partway. indent goes unchanged to each helper for this record's
        /// own fields and is raised by one for nested records unless it is negative. separator is
        /// passed to every helper and is also written directly after each number array.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
            Int32 indent, char separator)
        {
            // iRet holds the result of the latest write and is overwritten by every call, so only
            // the code of the step that failed is ever returned, never an earlier one.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Each scalar is written as a bracketed label plus the value shaped by a .NET
            // composite format string; "{0:d}" gives plain decimal, so wArea = 12 appears as 12.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wArea]", "{0:d}", wArea);
            // This early-return check follows every write. On failure nothing more is appended, so
            // a helper error cuts the output at the failing field instead of skipping that field
            // and carrying on.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // Field order here sets the order of the text, so inserting or moving a write changes
            // where each label appears in the output.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSceneTileIndex]", "{0:d}", wSceneTileIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonstDataLevel]", "{0:d}", wMonstDataLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // Strings go through printString, which takes no format string; szBGM is handed over
            // as it stands.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBGM]", szBGM);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szSceneName]", szSceneName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDisplayName]", szDisplayName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGameMode]", "{0:d}", wGameMode);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szTutorial]", szTutorial);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // The count 8 is a literal that matches the loop bound below and is not read from the
            // array, so TowerInfo must hold at least 8 elements. Changing the literal without the
            // loop bound would make the header disagree with the number of values written.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[TowerInfo]", 8);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // i is declared once here and reused by every later loop. Each loop sets it to 0
            // first, so the value left over from a previous loop is never read.
            Int32 i = 0;
            for(i = 0; i < 8; i++)
            {
                
                // Elements are written straight into destBuf, each after a space, with no indent or
                // separator of their own, and the single separator after the loop ends the line.
                iRet = destBuf.sprintf(" {0:d}",  TowerInfo[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            // One separator after the last element closes the array entry. With TowerInfo =
            // {1,2,3,4,5,6,7,8}, the buffer gets the printArray header, then " 1 2 3 4 5 6 7 8",
            // then the separator.
            iRet = destBuf.sprintf("{0}",  separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // dwStartCoin returns to the scalar pattern after the array: the helper again receives
            // indent and separator itself, unlike the raw sprintf calls above.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartCoin]", "{0:d}", dwStartCoin);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szGuardingMesh]", szGuardingMesh);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // fScale is the only field written with "{0:g}", the general numeric format, so 1.5
            // appears as 1.5, and very large or very small values may switch to exponent notation.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fScale]", "{0:g}", fScale);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStartLuoboHp]", "{0:d}", wStartLuoboHp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwClearBaseScore]", "{0:d}", dwClearBaseScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBaseExp]", "{0:d}", dwBaseExp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFailExp]", "{0:d}", dwFailExp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // Fields shown with "0x{0:x2}" print as lowercase hex with a 0x prefix and at least
            // two digits, so bRandomTower = 10 appears as 0x0a and 255 as 0xff.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRandomTower]", "0x{0:x2}", bRandomTower);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRandomTowerCost]", "{0:d}", dwRandomTowerCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxTime]", "{0:d}", dwMaxTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBossIcon]", szBossIcon);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMonsterHpAddition]", "{0:d}", dwMonsterHpAddition);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMonsterAtkAddition]", "{0:d}", dwMonsterAtkAddition);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // This uses the same fixed-length pattern as TowerInfo, with 3 entries; the literal
            // count here and the loop bound below must stay equal.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[ItemHpAddition]", 3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Reads ItemHpAddition[0] to [2]. With {5, 0, 7}, this appends " 5 0 7" before the
            // closing separator.
            for(i = 0; i < 3; i++)
            {
                
                iRet = destBuf.sprintf(" {0:d}",  ItemHpAddition[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            iRet = destBuf.sprintf("{0}",  separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPathLength]", "{0:d}", dwPathLength);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFortBaseScore]", "{0:d}", dwFortBaseScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFortScoreDecRate]", "{0:d}", dwFortScoreDecRate);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTipTowerID]", "{0:d}", wTipTowerID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wNewTowerId]", "{0:d}", wNewTowerId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szLevelTarget]", szLevelTarget);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTreasurePrefabIndex]", "{0:d}", wTreasurePrefabIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // bIsHaveHero is written in hex like the other flags formatted this way, so 1 appears
            // as 0x01 and 0 as 0x00.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsHaveHero]", "0x{0:x2}", bIsHaveHero);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEvaluateParam2]", "{0:d}", iEvaluateParam2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEvaluateParam3]", "{0:d}", iEvaluateParam3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The loop always walks three astDifficultyCfg slots. No count field governs this
            // loop, unlike the later nested lists, so slot positions alone decide what is shown.
            for (i = 0; i < 3;)
            {
                // Null slots are skipped without error. Nothing is written for them, so a missing
                // entry shows only as a gap in the printed indexes.
                if (null != astDifficultyCfg[i])
                {
                    // Writes a header for the element by passing the slot index i and true in
                    // place of a format string. The index printed is the slot position, so if slot
                    // 1 is null the headers read 0 and 2.
                    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDifficultyCfg]", i, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    // A negative indent is passed on unchanged rather than incremented, so -1
                    // stays -1 for the nested record instead of becoming 0. A non-negative indent
                    // of 2 becomes 3, placing the child one level deeper.
                    if (0 > indent)
                    {
                        iRet = astDifficultyCfg[i].visualize(ref destBuf,  indent, separator);
                    }
                    else
                    {
                        iRet = astDifficultyCfg[i].visualize(ref destBuf,  indent + 1, separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                // The increment sits outside the null check so that a null slot still advances i;
                // moving it inside the if would make the loop spin forever on the first null
                // entry.
                ++i;
            }
            
            
            // The count is printed before it is validated, so an out-of-range count still appears
            // in the output just before the error is returned.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bInnerBuyCount]", "0x{0:x2}", bInnerBuyCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // bInnerBuyCount may be at most 3. With 4, the method returns
            // TDR_ERR_REFER_SURPASS_COUNT at once, writing no astInnerBuyInfo entries and none of
            // the fields that follow. Only an upper bound is checked for this count, unlike
            // iMonsterCount below.
            if (3 < bInnerBuyCount)
            {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
            // Only the first bInnerBuyCount slots are visited. Slots past the count are never read
            // even if filled, and a count of 0 writes no element headers at all.
            for (i = 0; i < bInnerBuyCount;)
            {
                // As with astDifficultyCfg, null entries inside the counted range are skipped
                // without error, and i still advances below.
                if (null != astInnerBuyInfo[i])
                {
                    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astInnerBuyInfo]", i, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    if (0 > indent)
                    {
                        iRet = astInnerBuyInfo[i].visualize(ref destBuf,  indent, separator);
                    }
                    else
                    {
                        iRet = astInnerBuyInfo[i].visualize(ref destBuf,  indent + 1, separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                ++i;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDropMpRate]", "{0:d}", dwDropMpRate);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDropMpMax]", "{0:d}", dwDropMpMax);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wClearBlockAwardType]", "{0:d}", wClearBlockAwardType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // bHeroSkillCanUseNum and the four bHeroCan fields after it use decimal "{0:d}",
            // although the b prefix comes with hex output elsewhere in this method, so 1 appears
            // as 1, not 0x01.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroSkillCanUseNum]", "{0:d}", bHeroSkillCanUseNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroCanUseFever]", "{0:d}", bHeroCanUseFever);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroCanUseFriend]", "{0:d}", bHeroCanUseFriend);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroCanDrag]", "{0:d}", bHeroCanDrag);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroCanCharge]", "{0:d}", bHeroCanCharge);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // The advice level bounds switch back to hex, so bAdviceMinLevel = 20 appears as 0x14.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAdviceMinLevel]", "0x{0:x2}", bAdviceMinLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAdviceMaxLevel]", "0x{0:x2}", bAdviceMaxLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMinPlayerLv]", "{0:d}", wMinPlayerLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szSuccessVideo]", szSuccessVideo);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wNewNeutralHouseId]", "{0:d}", wNewNeutralHouseId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // bUseChoosedTower and bIsPureMode, written next, both use the two-digit hex format,
            // so 0 appears as 0x00.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUseChoosedTower]", "0x{0:x2}", bUseChoosedTower);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsPureMode]", "0x{0:x2}", bIsPureMode);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // iDifficultyLevel is written as a plain decimal scalar. This method does not use it
            // to pick among the astDifficultyCfg slots written above.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDifficultyLevel]", "{0:d}", iDifficultyLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsSmall]", "0x{0:x2}", bIsSmall);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCopyDifficulty]", "{0:d}", iCopyDifficulty);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroExp]", "{0:d}", iHeroExp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // iMonsterCount is written before its range checks below, so a bad count still appears
            // in the text just ahead of the error.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterCount]", "{0:d}", iMonsterCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // iMonsterCount is the only count here that is checked for a negative value. At -1 the
            // method returns TDR_ERR_MINUS_REFER_VALUE instead of carrying on with no monsters
            // shown.
            if (0 > iMonsterCount)
            {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;}
            
            // The upper bound is 5: a count of 6 returns TDR_ERR_REFER_SURPASS_COUNT, so the loop
            // reads at most astMonsterList[0] to [4].
            if (5 < iMonsterCount)
            {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
            // Visits the first iMonsterCount slots. With iMonsterCount = 2, only astMonsterList[0]
            // and [1] are considered, and each is skipped if null.
            for (i = 0; i < iMonsterCount;)
            {
                if (null != astMonsterList[i])
                {
                    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMonsterList]", i, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    // Same indent rule as astDifficultyCfg: the child gets indent + 1 only when
                    // indent is zero or more.
                    if (0 > indent)
                    {
                        iRet = astMonsterList[i].visualize(ref destBuf,  indent, separator);
                    }
                    else
                    {
                        iRet = astMonsterList[i].visualize(ref destBuf,  indent + 1, separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                ++i;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBeforeCheck]", "{0:d}", wBeforeCheck);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAfterCheck]", "{0:d}", wAfterCheck);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEnergyConsumption]", "{0:d}", wEnergyConsumption);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iClearExperience]", "{0:d}", iClearExperience);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iClearGold]", "{0:d}", iClearGold);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // The scalars from wBeforeCheck to iChallengesNumber all use decimal format, so
            // negative values of the i-prefixed fields print with a minus sign.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChallengesNumber]", "{0:d}", iChallengesNumber);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAccordingDrop]", szAccordingDrop);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wWipeItemId]", "{0:d}", wWipeItemId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szChapterName]", szChapterName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeartMonsterID]", "{0:d}", wHeartMonsterID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wWallMonsterID]", "{0:d}", wWallMonsterID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szConversationBegin]", szConversationBegin);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConversationDelay]", "{0:d}", iConversationDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szConversationOver]", szConversationOver);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBsDelay]", "{0:d}", iBsDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCdDelay]", "{0:d}", iCdDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCmDelay]", "{0:d}", iCmDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsBoss]", "{0:d}", iIsBoss);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // bAssistInTowerNum is printed in hex, so a count of 3 appears as 0x03, yet the same
            // value also bounds the list below.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAssistInTowerNum]", "0x{0:x2}", bAssistInTowerNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The limit is 5 for astAssistInTowers reads. A value of 6 ends the method with
            // TDR_ERR_REFER_SURPASS_COUNT after the count was written and before any tower entry.
            if (5 < bAssistInTowerNum)
            {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
            // Same counted, null-skipping walk as the other nested lists. A count of 0 writes
            // nothing between the count line and wFitFightScore.
            for (i = 0; i < bAssistInTowerNum;)
            {
                if (null != astAssistInTowers[i])
                {
                    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAssistInTowers]", i, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    // A negative indent again stays as it is for each astAssistInTowers child;
                    // otherwise the child is written one level deeper.
                    if (0 > indent)
                    {
                        iRet = astAssistInTowers[i].visualize(ref destBuf,  indent, separator);
                    }
                    else
                    {
                        iRet = astAssistInTowers[i].visualize(ref destBuf,  indent + 1, separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                ++i;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wFitFightScore]", "{0:d}", wFitFightScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wFitFightScoreRit]", "{0:d}", wFitFightScoreRit);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxCoin]", "{0:d}", dwMaxCoin);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // bPathEffectNum both labels its own entry and sets how many EffectPaths values are
            // written below.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPathEffectNum]", "0x{0:x2}", bPathEffectNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Checked before printArray, so the array header never announces more than 5 elements.
            if (5 < bPathEffectNum)
            {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;}
            // Unlike TowerInfo and ItemHpAddition, this count comes from the record itself, so the
            // header and the loop always agree. With bPathEffectNum = 2 and EffectPaths starting
            // {4, 9, ...}, the text after the header is " 4 9".
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[EffectPaths]", bPathEffectNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // With a count of 0 the loop writes nothing, and the separator below follows the
            // header directly, so the entry is still closed by a separator.
            for(i = 0; i < bPathEffectNum; i++)
            {
                
                iRet = destBuf.sprintf(" {0:d}",  EffectPaths[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            // Closes the EffectPaths entry the same way as the two fixed arrays, with one
            // separator written without indent.
            iRet = destBuf.sprintf("{0}",  separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // szLevelIcon is the last field written, and its result is checked like every other
            // step.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szLevelIcon]", szLevelIcon);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Reaching this line means every write returned TDR_NO_ERROR, so iRet holds that
            // value, and returning it is the same as returning TDR_NO_ERROR directly.
            return iRet;
        }
    }
}
