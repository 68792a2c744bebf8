/*
 * Writes a readable text dump of a ResCallMonsterInfo record into a TdrVisualBuf, one labelled
 * entry per field, in a fixed order. Integer and float fields go through TdrBufUtil.printVariable
 * with a format string chosen by kind. Text fields go through TdrBufUtil.printString, which takes
 * no format. Every call gets the same buffer by reference, plus the caller's indent and separator,
 * so all entries sit at one indent level. The first helper that reports an error ends the dump and
 * its code is returned; if none fails, the method returns TDR_NO_ERROR.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResCallMonsterInfo: tsf4g_csharp_interface 
    {
        /// <summary>
        /// Returns the error code of the first failing print call, or TDR_NO_ERROR when all of them
        /// succeed. Because destBuf is passed by ref, whatever a helper assigns to it is what the
        /// next call receives and what the caller holds afterwards. indent and separator are
        /// forwarded unchanged and nothing here increases indent, so this record's entries all
        /// appear at the caller's level rather than nested one step deeper.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // The first print call overwrites this value before it is ever read; the initialiser
            // only gives ret a definite value.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Each label is a plain string literal in brackets, not derived from the field, so
            // renaming a field leaves its label unchanged until the literal is edited too. The
            // format "{0:d}" prints an integer in decimal, so 7 gives "7" and -3 gives "-3".
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGroupId]", "{0:d}",wGroupId);
            // Every print is followed by this same check, which returns at once on a non-success
            // code, so no field after the failing one is printed. Adding a field needs both the
            // call and its check. Without the check, a later successful call would overwrite the
            // error held in ret and the failure would be lost.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIndex]", "{0:d}",wIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCallType]", "{0:d}",iCallType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterCnt]", "{0:d}",iMonsterCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // The format "{0:g}" is the general numeric format, which gives the shortest form of a
            // float. For example, 2.5 prints as "2.5", 3 prints as "3", and very large or very
            // small values switch to exponent form such as "1E+20".
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAliveTime]", "{0:g}",fAliveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fReliveTime]", "{0:g}",fReliveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRoadID]", "{0:d}",iRoadID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEachGroupDelay]", "{0:d}",wEachGroupDelay);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEachDelay]", "{0:d}",wEachDelay);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fHpPercent]", "{0:g}",fHpPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPropertyPercent]", "{0:g}",fPropertyPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // Text fields use printString, which takes no format argument. The value is handed
            // over as it is, so how null or empty text appears is decided inside TdrBufUtil, not
            // here.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHp]", szHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fStrength]", "{0:g}",fStrength);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fSpeed]", "{0:g}",fSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nGetCoin]", "{0:d}",nGetCoin);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // This is the only entry written in hexadecimal. x2 gives lowercase hex padded to at
            // least two digits, and the literal 0x is put in front, so 10 prints as "0x0a" and 255
            // prints as "0xff".
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttackBasePoint]", "0x{0:x2}",bAttackBasePoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAlertRange]", "{0:g}",fAlertRange);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttackRange]", "{0:g}",fAttackRange);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonsterCategory]", "{0:d}",iMonsterCategory);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // Entries appear in the dump in exactly the order of these statements, so moving a
            // block moves its entry. Because of the early return, a failure on any entry from here
            // down also suppresses every entry below it.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szChaosAttackPoint]", szChaosAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPhysicalAttackPoint]", szPhysicalAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMagicAttackPoint]", szMagicAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlameAttackPoint]", szFlameAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIceAttackPoint]", szIceAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStormAttackPoint]", szStormAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlashAttackPoint]", szFlashAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPureAttackPoint]", szPureAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPoisonAttackPoint]", szPoisonAttackPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPhysicalPenetration]", szPhysicalPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMagicPenetration]", szMagicPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlamePenetration]", szFlamePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcePenetration]", szIcePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStormPenetration]", szStormPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlashPenetration]", szFlashPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPurePenetration]", szPurePenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPoisonPenetration]", szPoisonPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szChaosPenetration]", szChaosPenetration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // printString and printVariable share the buffer, indent, separator and label
            // parameters. Switching a field between text and numeric printing changes only the
            // method name and whether a format string comes before the value.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPhysicalCrit]", szPhysicalCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMagicCrit]", szMagicCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPhysicalDefence]", szPhysicalDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMagicDefence]", szMagicDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlameDefence]", szFlameDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIceDefence]", szIceDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStormDefence]", szStormDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlashDefence]", szFlashDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPureDefence]", szPureDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPoisonDefence]", szPoisonDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szChaosDefence]", szChaosDefence);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // The method adds no text of its own between entries. Layout such as line breaks or
            // spacing comes from TdrBufUtil using indent and separator, so changing how entries
            // look means changing those arguments, not this method.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBuffHit]", szBuffHit);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStunDefense]", szStunDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSlowDefense]", szSlowDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSilenceDefense]", szSilenceDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szConfusionDefense]", szConfusionDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBanishDefense]", szBanishDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // These are still ordinary string entries, checked the same way; a failure on any of
            // them ends the dump before the numeric entries further down.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMeshName]", szMeshName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTextureName]", szTextureName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconName]", szIconName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // This is a float placed among string entries. It still uses "{0:g}", so 0.75 prints
            // as "0.75" and 1 prints as "1".
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fScale]", "{0:g}",fScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // This entry is the last string before the numeric run, so it goes through printString
            // with no format.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAI]", szAI);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // Each numbered entry is a separate field printed by its own statement, not by a loop
            // over an array. Every index therefore has its own call and check, and a new numbered
            // field needs its own pair added in sequence.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill0]", "{0:d}",iSkill0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill1]", "{0:d}",iSkill1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill2]", "{0:d}",iSkill2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill3]", "{0:d}",iSkill3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill4]", "{0:d}",iSkill4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill5]", "{0:d}",iSkill5);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill6]", "{0:d}",iSkill6);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // Type, argument and prob fields are printed interleaved in groups of three, ordered
            // by suffix 1, 2, 3. All of them use "{0:d}", so a stored 100 prints as "100", with no
            // percent sign or scaling added here.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType1]", "{0:d}",iType1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArgument1]", "{0:d}",iArgument1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProb1]", "{0:d}",iProb1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType2]", "{0:d}",iType2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArgument2]", "{0:d}",iArgument2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProb2]", "{0:d}",iProb2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType3]", "{0:d}",iType3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArgument3]", "{0:d}",iArgument3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProb3]", "{0:d}",iProb3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // This is an integer field printed in decimal like the others, so 0 prints as "0".
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFSMAI]", "{0:d}",iFSMAI);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // These last two integer entries are the final points where a failure can stop the
            // dump. An error here is still returned as the result, even though every earlier print
            // call succeeded.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCallMonsterType]", "{0:d}",nCallMonsterType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCallMonsterBorn]", "{0:d}",nCallMonsterBorn);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // Reaching this line means the previous check passed, so ret holds TDR_NO_ERROR.
            // Returning ret gives the same value as returning that constant.
            return ret;
        }

    }
}
