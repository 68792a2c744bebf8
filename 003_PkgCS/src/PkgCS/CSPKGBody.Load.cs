/*
 * Decodes one message body from a TDR read buffer, using a numeric selector to choose which member
 * to fill. The cut version is normalized first: zero or anything above CURRVERSION becomes
 * CURRVERSION, and anything below BASEVERSION is rejected before any read. The selector is then
 * matched against an ascending else-if chain. The matching member is created on first use and
 * loads itself from the same buffer with the normalized version, so the read position advances by
 * that member's encoded size. A member's error is returned at once, a selector with no branch
 * reads nothing and reports success, and a few selectors are version gated: below their version
 * they reset the member with construct instead of reading.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
  public partial class CSPKGBody {
    /// <summary>
    /// Returns TDR_NO_ERROR when the chosen member loaded or when the selector has no branch.
    /// Otherwise it returns the version-check error or the first error from the member's load or
    /// construct. Only the one member picked by selector is touched; every other member keeps the
    /// object and values it had before the call. srcBuf is passed by ref and handed on by ref, so
    /// the caller sees the read position after the member's bytes. The selector itself is never
    /// read from or checked against the buffer, so the caller must pass the value the writer used.
    /// </summary>
    public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer) {
        // This runs before the version check, so a call later rejected for a too-small cut version
        // has already made this call on the buffer. Every member load below then reads through the
        // buffer after this change.
        srcBuf.disableEndian();
        // Worked normalization: a cutVer of 0 becomes CURRVERSION, and a cutVer above CURRVERSION
        // is lowered to CURRVERSION, so asking for a newer layout than this code knows reads the
        // newest layout it has. A cutVer from BASEVERSION up to CURRVERSION passes through
        // unchanged.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            // From here on, cutVer is at most CURRVERSION, and each member load receives this
            // clamped value. The caller's own variable is unchanged because cutVer is passed by
            // value.
            cutVer = CURRVERSION;
        } if (BASEVERSION > cutVer) {
            // Returned before any member is touched and before any byte is read, so the buffer's
            // read position is where the caller left it.
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Starts as success so that a selector with no branch below returns TDR_NO_ERROR having
        // read nothing. Every branch returns early when its member reports an error, so whenever
        // control reaches the final return this value is TDR_NO_ERROR.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Selector values are tested in strictly ascending order from 1 to 9033, and each value
        // appears in exactly one branch, so the order never changes which branch runs. It does
        // mean a high value such as 9033 is compared against every earlier value first. selector
        // is a long, so any value not listed, including negatives, matches nothing.
        if ((1 == selector)) {
            // The member is created only when it is null, so repeated calls with the same selector
            // reuse one object and load into it again. A member already set by the caller or by an
            // earlier call is never replaced here, and every unversioned branch below follows this
            // rule.
            if (null == stCSHeartBeat) stCSHeartBeat = new CSHeartBeat();
            // The clamped cutVer is passed down so nested structures decode with the same version
            // as this body, and srcBuf goes by ref so the member's reads advance the caller's
            // position.
            iRet = stCSHeartBeat.load(ref srcBuf, cutVer);
            // On failure the method returns at once with the member's own error code unchanged,
            // and no later branch or the final return is reached.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2 == selector)) {
            // Selector 2 is the last low value; 3 through 99 have no branch, so they fall through
            // to the final return with success and nothing read.
            if (null == stCSServerKick) stCSServerKick = new CSServerKick();
            iRet = stCSServerKick.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((100 == selector)) {
            // Selectors 100 through 109 form a contiguous run in which each even value loads a
            // member whose type ends in Req and the next odd value loads the type ending in Res
            // with the same stem. For example, 102 fills stCSGetRoleListReq and 103 fills
            // stCSGetRoleListRes.
            if (null == stCSAccountLoginReq) stCSAccountLoginReq = new CSAccountLoginReq();
            iRet = stCSAccountLoginReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((101 == selector)) {
            // Selector 101 allocates a CSAccountLoginRes independently of the 100 branch, so
            // having a request member set does not create or change the response member.
            if (null == stCSAccountLoginRes) stCSAccountLoginRes = new CSAccountLoginRes();
            iRet = stCSAccountLoginRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((102 == selector)) {
            if (null == stCSGetRoleListReq) stCSGetRoleListReq = new CSGetRoleListReq();
            iRet = stCSGetRoleListReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((103 == selector)) {
            if (null == stCSGetRoleListRes) stCSGetRoleListRes = new CSGetRoleListRes();
            iRet = stCSGetRoleListRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((104 == selector)) {
            if (null == stCSResCfgReq) stCSResCfgReq = new CSResCfgReq();
            iRet = stCSResCfgReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((105 == selector)) {
            if (null == stCSResCfgRes) stCSResCfgRes = new CSResCfgRes();
            iRet = stCSResCfgRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((106 == selector)) {
            // In 106 and 107, as everywhere in this chain, a member loaded by an earlier call
            // stays in its field after a later call with a different selector, so stale members
            // from past calls remain readable.
            if (null == stCSAccountRegisterReq) stCSAccountRegisterReq = new CSAccountRegisterReq();
            iRet = stCSAccountRegisterReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((107 == selector)) {
            if (null == stCSAccountRegisterRes) stCSAccountRegisterRes = new CSAccountRegisterRes();
            iRet = stCSAccountRegisterRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((108 == selector)) {
            if (null == stCSGetAccountInfoReq) stCSGetAccountInfoReq = new CSGetAccountInfoReq();
            iRet = stCSGetAccountInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((109 == selector)) {
            if (null == stCSGetAccountInfoRes) stCSGetAccountInfoRes = new CSGetAccountInfoRes();
            iRet = stCSGetAccountInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((151 == selector)) {
            // Selectors 110 to 150 have no branch. The run 151 through 155 pairs Req/Res at
            // 151/152 and 153/154, and 155 loads a single member whose type name ends in Ntf.
            if (null == stCSGMCmdReq) stCSGMCmdReq = new CSGMCmdReq();
            iRet = stCSGMCmdReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((152 == selector)) {
            if (null == stCSGMCmdRes) stCSGMCmdRes = new CSGMCmdRes();
            iRet = stCSGMCmdRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((153 == selector)) {
            if (null == stCSTestReq) stCSTestReq = new CSTestReq();
            iRet = stCSTestReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((154 == selector)) {
            if (null == stCSTestRes) stCSTestRes = new CSTestRes();
            iRet = stCSTestRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((155 == selector)) {
            // Selector 155 has no Req/Res partner; 156 to 159 have no branch.
            if (null == stCSNtyResCfgUpdate) stCSNtyResCfgUpdate = new CSNtyResCfgUpdate();
            iRet = stCSNtyResCfgUpdate.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((160 == selector)) {
            // Selectors 160 and 161 each load one unpaired member.
            if (null == stCSDuplicateSequence) stCSDuplicateSequence = new CSDuplicateSequence();
            iRet = stCSDuplicateSequence.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((161 == selector)) {
            if (null == stCSCompressedNtf) stCSCompressedNtf = new CSCompressedNtf();
            iRet = stCSCompressedNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((171 == selector)) {
            // Selectors 162 to 170 fall through; 171 to 174 are two Req/Res pairs.
            if (null == stCSTicketSendReq) stCSTicketSendReq = new CSTicketSendReq();
            iRet = stCSTicketSendReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((172 == selector)) {
            if (null == stCSTicketSendRes) stCSTicketSendRes = new CSTicketSendRes();
            iRet = stCSTicketSendRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((173 == selector)) {
            if (null == stCSTicketSendGetShareStatusReq) stCSTicketSendGetShareStatusReq = new CSTicketSendGetShareStatusReq();
            iRet = stCSTicketSendGetShareStatusReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((174 == selector)) {
            if (null == stCSTicketSendGetShareStatusRes) stCSTicketSendGetShareStatusRes = new CSTicketSendGetShareStatusRes();
            iRet = stCSTicketSendGetShareStatusRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((180 == selector)) {
            // Selectors 175 to 179 fall through; 180 and 181 are one Req/Res pair.
            if (null == stCSEndlessNumBuyReq) stCSEndlessNumBuyReq = new CSEndlessNumBuyReq();
            iRet = stCSEndlessNumBuyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((181 == selector)) {
            if (null == stCSEndlessNumBuyRes) stCSEndlessNumBuyRes = new CSEndlessNumBuyRes();
            iRet = stCSEndlessNumBuyRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((191 == selector)) {
            // Selectors 182 to 190 fall through; 191 to 194 are two Req/Res pairs.
            if (null == stCSTssSdkMsgReq) stCSTssSdkMsgReq = new CSTssSdkMsgReq();
            iRet = stCSTssSdkMsgReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((192 == selector)) {
            if (null == stCSTssSdkMsgRes) stCSTssSdkMsgRes = new CSTssSdkMsgRes();
            iRet = stCSTssSdkMsgRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((193 == selector)) {
            if (null == stCSTutorialInfoReq) stCSTutorialInfoReq = new CSTutorialInfoReq();
            iRet = stCSTutorialInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((194 == selector)) {
            if (null == stCSTutorialInfoRes) stCSTutorialInfoRes = new CSTutorialInfoRes();
            iRet = stCSTutorialInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((218 == selector)) {
            // Selectors 195 to 217 have no branch. The run 218 through 229 holds three Req/Res
            // pairs and one more pair at 226/227, followed by members whose type names end in Ntf
            // at 224, 225, 228 and 229.
            if (null == stCSSendMailReq) stCSSendMailReq = new CSSendMailReq();
            iRet = stCSSendMailReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((219 == selector)) {
            if (null == stCSSendMailRes) stCSSendMailRes = new CSSendMailRes();
            iRet = stCSSendMailRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((220 == selector)) {
            if (null == stCSMailListReq) stCSMailListReq = new CSMailListReq();
            iRet = stCSMailListReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((221 == selector)) {
            if (null == stCSMailListRes) stCSMailListRes = new CSMailListRes();
            iRet = stCSMailListRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((222 == selector)) {
            if (null == stCSMailOperationReq) stCSMailOperationReq = new CSMailOperationReq();
            iRet = stCSMailOperationReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((223 == selector)) {
            if (null == stCSMailOperationRes) stCSMailOperationRes = new CSMailOperationRes();
            iRet = stCSMailOperationRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((224 == selector)) {
            // Selectors 224 and 225 each fill a separate notification field, so loading one leaves
            // the other as it was.
            if (null == stCSMailAddNtf) stCSMailAddNtf = new CSMailAddNtf();
            iRet = stCSMailAddNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((225 == selector)) {
            if (null == stCSMailDelNtf) stCSMailDelNtf = new CSMailDelNtf();
            iRet = stCSMailDelNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((226 == selector)) {
            if (null == stCSMailFightDetailReq) stCSMailFightDetailReq = new CSMailFightDetailReq();
            iRet = stCSMailFightDetailReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((227 == selector)) {
            if (null == stCSMailFightDetailRes) stCSMailFightDetailRes = new CSMailFightDetailRes();
            iRet = stCSMailFightDetailRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((228 == selector)) {
            if (null == stCSMailListNtf) stCSMailListNtf = new CSMailListNtf();
            iRet = stCSMailListNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((229 == selector)) {
            // Selector 229 ends this run; 230 to 250 have no branch.
            if (null == stCSMailUnReadCntNtf) stCSMailUnReadCntNtf = new CSMailUnReadCntNtf();
            iRet = stCSMailUnReadCntNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((251 == selector)) {
            // Selectors 251 to 255 form a run starting with the 251/252 pair, and 253 to 255 are
            // single Ntf members.
            if (null == stCSGetPlayerInfoReq) stCSGetPlayerInfoReq = new CSGetPlayerInfoReq();
            iRet = stCSGetPlayerInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((252 == selector)) {
            if (null == stCSGetPlayerInfoRes) stCSGetPlayerInfoRes = new CSGetPlayerInfoRes();
            iRet = stCSGetPlayerInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((253 == selector)) {
            if (null == stCSAttributeNtf) stCSAttributeNtf = new CSAttributeNtf();
            iRet = stCSAttributeNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((254 == selector)) {
            if (null == stCSAchievementNtf) stCSAchievementNtf = new CSAchievementNtf();
            iRet = stCSAchievementNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((255 == selector)) {
            if (null == stCSDailyLoginNtf) stCSDailyLoginNtf = new CSDailyLoginNtf();
            iRet = stCSDailyLoginNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((257 == selector)) {
            // Selector 256 has no branch, so it falls through to success between 255 and 257. The
            // run continues at 257 with two Req/Res pairs and a single member at 261.
            if (null == stCSEndLessSaveTowerUidReq) stCSEndLessSaveTowerUidReq = new CSEndLessSaveTowerUidReq();
            iRet = stCSEndLessSaveTowerUidReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((258 == selector)) {
            if (null == stCSEndLessSaveTowerUidRes) stCSEndLessSaveTowerUidRes = new CSEndLessSaveTowerUidRes();
            iRet = stCSEndLessSaveTowerUidRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((259 == selector)) {
            if (null == stCSChangeNameReq) stCSChangeNameReq = new CSChangeNameReq();
            iRet = stCSChangeNameReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((260 == selector)) {
            if (null == stCSChangeNameRes) stCSChangeNameRes = new CSChangeNameRes();
            iRet = stCSChangeNameRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((261 == selector)) {
            if (null == stCSNickNameNtf) stCSNickNameNtf = new CSNickNameNtf();
            iRet = stCSNickNameNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((300 == selector)) {
            // Selectors 262 to 299 have no branch. 300 starts the longest unbroken run so far,
            // through 334.
            if (null == stCSRankGetReq) stCSRankGetReq = new CSRankGetReq();
            iRet = stCSRankGetReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((301 == selector)) {
            if (null == stCSRankGetRes) stCSRankGetRes = new CSRankGetRes();
            iRet = stCSRankGetRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((302 == selector)) {
            // Selectors 302 and 303 are single notify members placed between the 300/301 and
            // 304/305 pairs.
            if (null == stCSRankReportPointNotify) stCSRankReportPointNotify = new CSRankReportPointNotify();
            iRet = stCSRankReportPointNotify.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((303 == selector)) {
            if (null == stCSRankRewardNotify) stCSRankRewardNotify = new CSRankRewardNotify();
            iRet = stCSRankRewardNotify.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((304 == selector)) {
            if (null == stCSLBSRankGetReq) stCSLBSRankGetReq = new CSLBSRankGetReq();
            iRet = stCSLBSRankGetReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((305 == selector)) {
            if (null == stCSLBSRankGetRes) stCSLBSRankGetRes = new CSLBSRankGetRes();
            iRet = stCSLBSRankGetRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((306 == selector)) {
            if (null == stCSSetPlayerPositionReq) stCSSetPlayerPositionReq = new CSSetPlayerPositionReq();
            iRet = stCSSetPlayerPositionReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((307 == selector)) {
            if (null == stCSSetPlayerPositionRes) stCSSetPlayerPositionRes = new CSSetPlayerPositionRes();
            iRet = stCSSetPlayerPositionRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((308 == selector)) {
            if (null == stCSDelPlayerPositionReq) stCSDelPlayerPositionReq = new CSDelPlayerPositionReq();
            iRet = stCSDelPlayerPositionReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((309 == selector)) {
            if (null == stCSDelPlayerPositionRes) stCSDelPlayerPositionRes = new CSDelPlayerPositionRes();
            iRet = stCSDelPlayerPositionRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((310 == selector)) {
            // Selectors 310 and 311 are a Req/Res pair; the 312 and 313 members that follow are
            // notifications loaded on their own.
            if (null == stCSStrangerInfoGetReq) stCSStrangerInfoGetReq = new CSStrangerInfoGetReq();
            iRet = stCSStrangerInfoGetReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((311 == selector)) {
            if (null == stCSStrangerInfoGetRes) stCSStrangerInfoGetRes = new CSStrangerInfoGetRes();
            iRet = stCSStrangerInfoGetRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((312 == selector)) {
            if (null == stCSRankGetNtf) stCSRankGetNtf = new CSRankGetNtf();
            iRet = stCSRankGetNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((313 == selector)) {
            if (null == stCSLBSRankGetNtf) stCSLBSRankGetNtf = new CSLBSRankGetNtf();
            iRet = stCSLBSRankGetNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((314 == selector)) {
            // Selector 314 fills stCSFriendDeleteNtf with a CSFriendDeleteNtf.
            if (null == stCSFriendDeleteNtf) stCSFriendDeleteNtf = new CSFriendDeleteNtf();
            iRet = stCSFriendDeleteNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((315 == selector)) {
            // Selector 315 fills stCSNeighborDeleteNtf, but with the same CSFriendDeleteNtf type
            // that 314 uses, so both selectors decode the same layout. They are separate fields,
            // each allocated here on its own, so loading one does not change the other.
            if (null == stCSNeighborDeleteNtf) stCSNeighborDeleteNtf = new CSFriendDeleteNtf();
            iRet = stCSNeighborDeleteNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((316 == selector)) {
            // Selectors 316 and 317 both use CSReloadNtf, for stCSFriendReloadNtf and
            // stCSNeighborReloadNtf. As with 314 and 315, only the destination field differs.
            if (null == stCSFriendReloadNtf) stCSFriendReloadNtf = new CSReloadNtf();
            iRet = stCSFriendReloadNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((317 == selector)) {
            if (null == stCSNeighborReloadNtf) stCSNeighborReloadNtf = new CSReloadNtf();
            iRet = stCSNeighborReloadNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((318 == selector)) {
            // Selectors 318 to 320 are the 318/319 pair and a notify member at 320.
            if (null == stCSRankMaskReq) stCSRankMaskReq = new CSRankMaskReq();
            iRet = stCSRankMaskReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((319 == selector)) {
            if (null == stCSRankMaskRes) stCSRankMaskRes = new CSRankMaskRes();
            iRet = stCSRankMaskRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((320 == selector)) {
            if (null == stCSRankMaskNtf) stCSRankMaskNtf = new CSRankMaskNtf();
            iRet = stCSRankMaskNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((321 == selector)) {
            // Here the Res member takes the lower selector, 321, and the Req member takes 322, the
            // reverse of the nearby pairs. A change that assumes even values are requests would
            // misroute these two.
            if (null == stCSRankWeekRes) stCSRankWeekRes = new CSRankWeekRes();
            iRet = stCSRankWeekRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((322 == selector)) {
            if (null == stCSRankWeekReq) stCSRankWeekReq = new CSRankWeekReq();
            iRet = stCSRankWeekReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((323 == selector)) {
            // Selectors 323 and 324 return to the usual order, with Req on the lower value.
            if (null == stCSRankLeaderReq) stCSRankLeaderReq = new CSRankLeaderReq();
            iRet = stCSRankLeaderReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((324 == selector)) {
            if (null == stCSRankLeaderRes) stCSRankLeaderRes = new CSRankLeaderRes();
            iRet = stCSRankLeaderRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((325 == selector)) {
            if (null == stCSNtfRankExceed) stCSNtfRankExceed = new CSNtfRankExceed();
            iRet = stCSNtfRankExceed.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((326 == selector)) {
            // Selectors 326 to 331 are three Req/Res pairs.
            if (null == stCSWorldRankPageReq) stCSWorldRankPageReq = new CSWorldRankPageReq();
            iRet = stCSWorldRankPageReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((327 == selector)) {
            if (null == stCSWorldRankPageRes) stCSWorldRankPageRes = new CSWorldRankPageRes();
            iRet = stCSWorldRankPageRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((328 == selector)) {
            if (null == stCSWorldRankSelfReq) stCSWorldRankSelfReq = new CSWorldRankSelfReq();
            iRet = stCSWorldRankSelfReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((329 == selector)) {
            if (null == stCSWorldRankSelfRes) stCSWorldRankSelfRes = new CSWorldRankSelfRes();
            iRet = stCSWorldRankSelfRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((330 == selector)) {
            if (null == stCSWorldAwardGetReq) stCSWorldAwardGetReq = new CSWorldAwardGetReq();
            iRet = stCSWorldAwardGetReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((331 == selector)) {
            if (null == stCSWorldAwardGetRes) stCSWorldAwardGetRes = new CSWorldAwardGetRes();
            iRet = stCSWorldAwardGetRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((332 == selector)) {
            // This is the first version-gated branch. When VERSION_stCSWorldAwardRuleReq is at
            // most the clamped cutVer, the member is allocated if needed and loaded like any
            // other. Otherwise nothing is read from srcBuf and construct is called on the member
            // instead, so the read position does not move for this selector.
            if (VERSION_stCSWorldAwardRuleReq <= cutVer) {
                // Lazy allocation happens only on the reading path.
                if (null == stCSWorldAwardRuleReq) stCSWorldAwardRuleReq = new CSWorldAwardRuleReq();
                iRet = stCSWorldAwardRuleReq.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            } else {
                // This path reads no bytes. construct's result is checked like a load result, so a
                // success here returns TDR_NO_ERROR with the buffer untouched.
                iRet = stCSWorldAwardRuleReq.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
        } else if ((333 == selector)) {
            // Selector 333 has the same gate but its own constant, VERSION_stCSWorldAwardRuleRes,
            // so the Req and Res members of this pair may switch between reading and construct at
            // different cut versions.
            if (VERSION_stCSWorldAwardRuleRes <= cutVer) {
                if (null == stCSWorldAwardRuleRes) stCSWorldAwardRuleRes = new CSWorldAwardRuleRes();
                iRet = stCSWorldAwardRuleRes.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            } else {
                // Selector 333's fallback runs when the clamped cutVer is below
                // VERSION_stCSWorldAwardRuleRes, and it consumes no bytes.
                iRet = stCSWorldAwardRuleRes.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
        } else if ((334 == selector)) {
            // Selector 334 is unversioned again. 335 has no branch.
            if (null == stCSRankLeaderNtf) stCSRankLeaderNtf = new CSRankLeaderNtf();
            iRet = stCSRankLeaderNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((336 == selector)) {
            // Selectors 336 to 344 hold two Req/Res pairs, a third pair at 340/341, a notify
            // member at 342, and one more pair at 343/344.
            if (null == stCSPureRankPageReq) stCSPureRankPageReq = new CSPureRankPageReq();
            iRet = stCSPureRankPageReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((337 == selector)) {
            if (null == stCSPureRankPageRes) stCSPureRankPageRes = new CSPureRankPageRes();
            iRet = stCSPureRankPageRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((338 == selector)) {
            if (null == stCSPureRankSelfReq) stCSPureRankSelfReq = new CSPureRankSelfReq();
            iRet = stCSPureRankSelfReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((339 == selector)) {
            if (null == stCSPureRankSelfRes) stCSPureRankSelfRes = new CSPureRankSelfRes();
            iRet = stCSPureRankSelfRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((340 == selector)) {
            if (null == stCSCommonRankGetReq) stCSCommonRankGetReq = new CSCommonRankGetReq();
            iRet = stCSCommonRankGetReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((341 == selector)) {
            if (null == stCSCommonRankGetRes) stCSCommonRankGetRes = new CSCommonRankGetRes();
            iRet = stCSCommonRankGetRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((342 == selector)) {
            if (null == stCSCommonRankGetNtf) stCSCommonRankGetNtf = new CSCommonRankGetNtf();
            iRet = stCSCommonRankGetNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((343 == selector)) {
            if (null == stCSGetOtherPlayerInfoReq) stCSGetOtherPlayerInfoReq = new CSGetOtherPlayerInfoReq();
            iRet = stCSGetOtherPlayerInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((344 == selector)) {
            if (null == stCSGetOtherPlayerInfoRes) stCSGetOtherPlayerInfoRes = new CSGetOtherPlayerInfoRes();
            iRet = stCSGetOtherPlayerInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((400 == selector)) {
            // Selectors 345 to 399 have no branch. 400 to 409 are five Req/Res pairs, all
            // unversioned.
            if (null == stCSBattleStageInfoReq) stCSBattleStageInfoReq = new CSBattleStageInfoReq();
            iRet = stCSBattleStageInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((401 == selector)) {
            if (null == stCSBattleStageInfoRes) stCSBattleStageInfoRes = new CSBattleStageInfoRes();
            iRet = stCSBattleStageInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((402 == selector)) {
            if (null == stCSSaveTutorialCompReq) stCSSaveTutorialCompReq = new CSSaveTutorialCompReq();
            iRet = stCSSaveTutorialCompReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((403 == selector)) {
            if (null == stCSSaveTutorialCompRes) stCSSaveTutorialCompRes = new CSSaveTutorialCompRes();
            iRet = stCSSaveTutorialCompRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((404 == selector)) {
            if (null == stCSBattleEndlessInfoReq) stCSBattleEndlessInfoReq = new CSBattleEndlessInfoReq();
            iRet = stCSBattleEndlessInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((405 == selector)) {
            if (null == stCSBattleEndlessInfoRes) stCSBattleEndlessInfoRes = new CSBattleEndlessInfoRes();
            iRet = stCSBattleEndlessInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((406 == selector)) {
            if (null == stCSBattleHideStageInfoReq) stCSBattleHideStageInfoReq = new CSBattleHideStageInfoReq();
            iRet = stCSBattleHideStageInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((407 == selector)) {
            if (null == stCSBattleHideStageInfoRes) stCSBattleHideStageInfoRes = new CSBattleHideStageInfoRes();
            iRet = stCSBattleHideStageInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((408 == selector)) {
            if (null == stCSBattleStageInfoAllReq) stCSBattleStageInfoAllReq = new CSBattleStageInfoAllReq();
            iRet = stCSBattleStageInfoAllReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((409 == selector)) {
            if (null == stCSBattleStageInfoAllRes) stCSBattleStageInfoAllRes = new CSBattleStageInfoAllRes();
            iRet = stCSBattleStageInfoAllRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((410 == selector)) {
            // Selectors 410 and 411 are gated by their own version constants. As a worked case, a
            // cutVer equal to VERSION_stCSBuyPureModeReq makes the comparison true and the member
            // loads, while a cutVer one lower takes the construct path and reads nothing.
            if (VERSION_stCSBuyPureModeReq <= cutVer) {
                if (null == stCSBuyPureModeReq) stCSBuyPureModeReq = new CSBuyPureModeReq();
                iRet = stCSBuyPureModeReq.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            } else {
                // This path reads no bytes, so for an older cut version, selector 410 leaves the
                // buffer position unchanged.
                iRet = stCSBuyPureModeReq.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
        } else if ((411 == selector)) {
            // Selector 411 uses VERSION_stCSBuyPureModeRes, not the request's constant.
            if (VERSION_stCSBuyPureModeRes <= cutVer) {
                if (null == stCSBuyPureModeRes) stCSBuyPureModeRes = new CSBuyPureModeRes();
                iRet = stCSBuyPureModeRes.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            } else {
                iRet = stCSBuyPureModeRes.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
        } else if ((413 == selector)) {
            // Selector 412 has no branch. 413 is gated by VERSION_stCSPureModeUnlockNtf, with the
            // same read-or-construct split as above.
            if (VERSION_stCSPureModeUnlockNtf <= cutVer) {
                if (null == stCSPureModeUnlockNtf) stCSPureModeUnlockNtf = new CSPureModeUnlockNtf();
                iRet = stCSPureModeUnlockNtf.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            } else {
                iRet = stCSPureModeUnlockNtf.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
        } else if ((414 == selector)) {
            // Selectors 414 and 415 are each gated by their own constant. Selector 416 has no
            // branch.
            if (VERSION_stCSPureModeInfoReq <= cutVer) {
                if (null == stCSPureModeInfoReq) stCSPureModeInfoReq = new CSPureModeInfoReq();
                iRet = stCSPureModeInfoReq.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            } else {
                iRet = stCSPureModeInfoReq.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
        } else if ((415 == selector)) {
            if (VERSION_stCSPureModeInfoRes <= cutVer) {
                if (null == stCSPureModeInfoRes) stCSPureModeInfoRes = new CSPureModeInfoRes();
                iRet = stCSPureModeInfoRes.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            } else {
                // Selector 415's fallback reads nothing.
                iRet = stCSPureModeInfoRes.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
        } else if ((417 == selector)) {
            // Selector 417 is unversioned even though its neighbours are gated, so it always reads
            // from srcBuf.
            if (null == stCSPureModeKeyNtf) stCSPureModeKeyNtf = new CSPureModeKeyNtf();
            iRet = stCSPureModeKeyNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((418 == selector)) {
            // Selectors 418 and 419 are an unversioned pair. 420 has no branch.
            if (null == stCSPureModeTBReq) stCSPureModeTBReq = new CSPureModeTBReq();
            iRet = stCSPureModeTBReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((419 == selector)) {
            if (null == stCSPureModeTBRes) stCSPureModeTBRes = new CSPureModeTBRes();
            iRet = stCSPureModeTBRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((421 == selector)) {
            // Selectors 421 to 430 are five Req/Res pairs. 431 to 439 have no branch.
            if (null == stCSBattleReportReq) stCSBattleReportReq = new CSBattleReportReq();
            iRet = stCSBattleReportReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((422 == selector)) {
            if (null == stCSBattleReportRes) stCSBattleReportRes = new CSBattleReportRes();
            iRet = stCSBattleReportRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((423 == selector)) {
            if (null == stCSGetPveRewardReq) stCSGetPveRewardReq = new CSGetPveRewardReq();
            iRet = stCSGetPveRewardReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((424 == selector)) {
            if (null == stCSGetPveRewardRes) stCSGetPveRewardRes = new CSGetPveRewardRes();
            iRet = stCSGetPveRewardRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((425 == selector)) {
            if (null == stCSGetRandomItemReq) stCSGetRandomItemReq = new CSGetRandomItemReq();
            iRet = stCSGetRandomItemReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((426 == selector)) {
            if (null == stCSGetRandomItemRes) stCSGetRandomItemRes = new CSGetRandomItemRes();
            iRet = stCSGetRandomItemRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((427 == selector)) {
            if (null == stCSBattlePayDropAwardReq) stCSBattlePayDropAwardReq = new CSBattlePayDropAwardReq();
            iRet = stCSBattlePayDropAwardReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((428 == selector)) {
            if (null == stCSBattlePayDropAwardRes) stCSBattlePayDropAwardRes = new CSBattlePayDropAwardRes();
            iRet = stCSBattlePayDropAwardRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((429 == selector)) {
            if (null == stCSBtlInnerBuyReq) stCSBtlInnerBuyReq = new CSBtlInnerBuyReq();
            iRet = stCSBtlInnerBuyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((430 == selector)) {
            if (null == stCSBtlInnerBuyRes) stCSBtlInnerBuyRes = new CSBtlInnerBuyRes();
            iRet = stCSBtlInnerBuyRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((440 == selector)) {
            // Selectors 440 and 441 are a pair, 442 has no branch, and 443 is a single notify
            // member.
            if (null == stCSBuyPureModeKeyReq) stCSBuyPureModeKeyReq = new CSBuyPureModeKeyReq();
            iRet = stCSBuyPureModeKeyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((441 == selector)) {
            if (null == stCSBuyPureModeKeyRes) stCSBuyPureModeKeyRes = new CSBuyPureModeKeyRes();
            iRet = stCSBuyPureModeKeyRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((443 == selector)) {
            if (null == stCSPureModeKeyCurNtf) stCSPureModeKeyCurNtf = new CSPureModeKeyCurNtf();
            iRet = stCSPureModeKeyCurNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((452 == selector)) {
            // Selectors 444 to 451 have no branch. 452 to 467 are eight Req/Res pairs, and 468 is
            // a notify member.
            if (null == stCSPVPBtlMatchReq) stCSPVPBtlMatchReq = new CSPVPBtlMatchReq();
            iRet = stCSPVPBtlMatchReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((453 == selector)) {
            if (null == stCSPVPBtlMatchRes) stCSPVPBtlMatchRes = new CSPVPBtlMatchRes();
            iRet = stCSPVPBtlMatchRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((454 == selector)) {
            if (null == stCSPVPBtlStartReq) stCSPVPBtlStartReq = new CSPVPBtlStartReq();
            iRet = stCSPVPBtlStartReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((455 == selector)) {
            if (null == stCSPVPBtlStartRes) stCSPVPBtlStartRes = new CSPVPBtlStartRes();
            iRet = stCSPVPBtlStartRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((456 == selector)) {
            if (null == stCSPVPBtlReportReq) stCSPVPBtlReportReq = new CSPVPBtlReportReq();
            iRet = stCSPVPBtlReportReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((457 == selector)) {
            if (null == stCSPVPBtlReportRes) stCSPVPBtlReportRes = new CSPVPBtlReportRes();
            iRet = stCSPVPBtlReportRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((458 == selector)) {
            // Selectors 458 and 459 are a pair in the middle of this run, with the same
            // allocate-load-check steps as their neighbours.
            if (null == stCSPVPBtlGMSaveMapReq) stCSPVPBtlGMSaveMapReq = new CSPVPBtlGMSaveMapReq();
            iRet = stCSPVPBtlGMSaveMapReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((459 == selector)) {
            if (null == stCSPVPBtlGMSaveMapRes) stCSPVPBtlGMSaveMapRes = new CSPVPBtlGMSaveMapRes();
            iRet = stCSPVPBtlGMSaveMapRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((460 == selector)) {
            if (null == stCSPVPRankAwardReq) stCSPVPRankAwardReq = new CSPVPRankAwardReq();
            iRet = stCSPVPRankAwardReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((461 == selector)) {
            if (null == stCSPVPRankAwardRes) stCSPVPRankAwardRes = new CSPVPRankAwardRes();
            iRet = stCSPVPRankAwardRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((462 == selector)) {
            if (null == stCSPVPRankInfoReq) stCSPVPRankInfoReq = new CSPVPRankInfoReq();
            iRet = stCSPVPRankInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((463 == selector)) {
            if (null == stCSPVPRankInfoRes) stCSPVPRankInfoRes = new CSPVPRankInfoRes();
            iRet = stCSPVPRankInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((464 == selector)) {
            if (null == stCSPVPRankAwardInfoReq) stCSPVPRankAwardInfoReq = new CSPVPRankAwardInfoReq();
            iRet = stCSPVPRankAwardInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((465 == selector)) {
            if (null == stCSPVPRankAwardInfoRes) stCSPVPRankAwardInfoRes = new CSPVPRankAwardInfoRes();
            iRet = stCSPVPRankAwardInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((466 == selector)) {
            if (null == stCSPvpRankPageReq) stCSPvpRankPageReq = new CSPvpRankPageReq();
            iRet = stCSPvpRankPageReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((467 == selector)) {
            if (null == stCSPvpRankPageRes) stCSPvpRankPageRes = new CSPvpRankPageRes();
            iRet = stCSPvpRankPageRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((468 == selector)) {
            if (null == stCSPvpRankInfoNtf) stCSPvpRankInfoNtf = new CSPvpRankInfoNtf();
            iRet = stCSPvpRankInfoNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((480 == selector)) {
            // Selectors 469 to 479 have no branch. 480 is a notify member, and 481/482 are a pair.
            if (null == stCSNoticePlayNtf) stCSNoticePlayNtf = new CSNoticePlayNtf();
            iRet = stCSNoticePlayNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((481 == selector)) {
            if (null == stCSNoticeReq) stCSNoticeReq = new CSNoticeReq();
            iRet = stCSNoticeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((482 == selector)) {
            if (null == stCSNoticeRes) stCSNoticeRes = new CSNoticeRes();
            iRet = stCSNoticeRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((501 == selector)) {
            // Selectors 483 to 500 have no branch. 501 loads a single notify member, and 502 to
            // 505 have no branch.
            if (null == stCSCardChangeNtf) stCSCardChangeNtf = new CSCardChangeNtf();
            iRet = stCSCardChangeNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((506 == selector)) {
            // Selectors 506 to 509 are two pairs, 510 and 511 have no branch, and 512 to 519 are
            // four pairs followed by a notify member at 520.
            if (null == stCSCardStrengthReq) stCSCardStrengthReq = new CSCardStrengthReq();
            iRet = stCSCardStrengthReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((507 == selector)) {
            if (null == stCSCardStrengthRes) stCSCardStrengthRes = new CSCardStrengthRes();
            iRet = stCSCardStrengthRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((508 == selector)) {
            if (null == stCSCardLvUpReq) stCSCardLvUpReq = new CSCardLvUpReq();
            iRet = stCSCardLvUpReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((509 == selector)) {
            if (null == stCSCardLvUpRes) stCSCardLvUpRes = new CSCardLvUpRes();
            iRet = stCSCardLvUpRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((512 == selector)) {
            if (null == stCSCardSkillLvUpReq) stCSCardSkillLvUpReq = new CSCardSkillLvUpReq();
            iRet = stCSCardSkillLvUpReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((513 == selector)) {
            if (null == stCSCardSkillLvUpRes) stCSCardSkillLvUpRes = new CSCardSkillLvUpRes();
            iRet = stCSCardSkillLvUpRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((514 == selector)) {
            if (null == stCSCardSkillPointPurchaseReq) stCSCardSkillPointPurchaseReq = new CSCardSkillPointPurchaseReq();
            iRet = stCSCardSkillPointPurchaseReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((515 == selector)) {
            if (null == stCSCardSkillPointPurchaseRes) stCSCardSkillPointPurchaseRes = new CSCardSkillPointPurchaseRes();
            iRet = stCSCardSkillPointPurchaseRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((516 == selector)) {
            if (null == stCSCardShowReq) stCSCardShowReq = new CSCardShowReq();
            iRet = stCSCardShowReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((517 == selector)) {
            if (null == stCSCardShowRes) stCSCardShowRes = new CSCardShowRes();
            iRet = stCSCardShowRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((518 == selector)) {
            if (null == stCSCardShowQueryReq) stCSCardShowQueryReq = new CSCardShowQueryReq();
            iRet = stCSCardShowQueryReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((519 == selector)) {
            if (null == stCSCardShowQueryRes) stCSCardShowQueryRes = new CSCardShowQueryRes();
            iRet = stCSCardShowQueryRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((520 == selector)) {
            if (null == stCSCardSkillPointNtf) stCSCardSkillPointNtf = new CSCardSkillPointNtf();
            iRet = stCSCardSkillPointNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((542 == selector)) {
            // Selectors 521 to 541 have no branch. 542 to 545 are two pairs.
            if (null == stCSEndlessDailyAwardReq) stCSEndlessDailyAwardReq = new CSEndlessDailyAwardReq();
            iRet = stCSEndlessDailyAwardReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((543 == selector)) {
            if (null == stCSEndlessDailyAwardRes) stCSEndlessDailyAwardRes = new CSEndlessDailyAwardRes();
            iRet = stCSEndlessDailyAwardRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((544 == selector)) {
            if (null == stCSEndlessRaidsReq) stCSEndlessRaidsReq = new CSEndlessRaidsReq();
            iRet = stCSEndlessRaidsReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((545 == selector)) {
            if (null == stCSEndlessRaidsRes) stCSEndlessRaidsRes = new CSEndlessRaidsRes();
            iRet = stCSEndlessRaidsRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((570 == selector)) {
            // Selectors 546 to 569 have no branch. 570 to 595 are an unbroken run of 26 selectors
            // that mixes notify members at 570, 571, 578 to 580, 583, 592 and 593 with Req/Res
            // pairs.
            if (null == stCSRTPvpSynchronizationNtf) stCSRTPvpSynchronizationNtf = new CSRTPvpSynchronizationNtf();
            iRet = stCSRTPvpSynchronizationNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((571 == selector)) {
            if (null == stCSRTPvpFightNtf) stCSRTPvpFightNtf = new CSRTPvpFightNtf();
            iRet = stCSRTPvpFightNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((572 == selector)) {
            if (null == stCSRTPvpSignupReq) stCSRTPvpSignupReq = new CSRTPvpSignupReq();
            iRet = stCSRTPvpSignupReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((573 == selector)) {
            if (null == stCSRTPvpSignupRes) stCSRTPvpSignupRes = new CSRTPvpSignupRes();
            iRet = stCSRTPvpSignupRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((574 == selector)) {
            if (null == stCSRTPvpBtlReportReq) stCSRTPvpBtlReportReq = new CSRTPvpBtlReportReq();
            iRet = stCSRTPvpBtlReportReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((575 == selector)) {
            if (null == stCSRTPvpBtlReportRes) stCSRTPvpBtlReportRes = new CSRTPvpBtlReportRes();
            iRet = stCSRTPvpBtlReportRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((576 == selector)) {
            if (null == stCSRTPvpActionReq) stCSRTPvpActionReq = new CSRTPvpActionReq();
            iRet = stCSRTPvpActionReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((577 == selector)) {
            if (null == stCSRTPvpActionRes) stCSRTPvpActionRes = new CSRTPvpActionRes();
            iRet = stCSRTPvpActionRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((578 == selector)) {
            // Selectors 578 to 580 are three consecutive single members, so no pairing rule can be
            // assumed within this run.
            if (null == stCSRTPvpActionNtf) stCSRTPvpActionNtf = new CSRTPvpActionNtf();
            iRet = stCSRTPvpActionNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((579 == selector)) {
            if (null == stCSRTPvpBeginNtf) stCSRTPvpBeginNtf = new CSRTPvpBeginNtf();
            iRet = stCSRTPvpBeginNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((580 == selector)) {
            if (null == stCSRTPvpMatchNtf) stCSRTPvpMatchNtf = new CSRTPvpMatchNtf();
            iRet = stCSRTPvpMatchNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((581 == selector)) {
            if (null == stCSRTPvpUseTowerReq) stCSRTPvpUseTowerReq = new CSRTPvpUseTowerReq();
            iRet = stCSRTPvpUseTowerReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((582 == selector)) {
            if (null == stCSRTPvpUseTowerRes) stCSRTPvpUseTowerRes = new CSRTPvpUseTowerRes();
            iRet = stCSRTPvpUseTowerRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((583 == selector)) {
            if (null == stCSRTPvpBtlReportNtf) stCSRTPvpBtlReportNtf = new CSRTPvpBtlReportNtf();
            iRet = stCSRTPvpBtlReportNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((584 == selector)) {
            if (null == stCSRTPvpReadyReq) stCSRTPvpReadyReq = new CSRTPvpReadyReq();
            iRet = stCSRTPvpReadyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((585 == selector)) {
            if (null == stCSRTPvpReadyRes) stCSRTPvpReadyRes = new CSRTPvpReadyRes();
            iRet = stCSRTPvpReadyRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((586 == selector)) {
            if (null == stCSRTPvpCancelSignupReq) stCSRTPvpCancelSignupReq = new CSRTPvpCancelSignupReq();
            iRet = stCSRTPvpCancelSignupReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((587 == selector)) {
            if (null == stCSRTPvpCancelSignupRes) stCSRTPvpCancelSignupRes = new CSRTPvpCancelSignupRes();
            iRet = stCSRTPvpCancelSignupRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((588 == selector)) {
            if (null == stCSRTPvpTowerSelectReq) stCSRTPvpTowerSelectReq = new CSRTPvpTowerSelectReq();
            iRet = stCSRTPvpTowerSelectReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((589 == selector)) {
            if (null == stCSRTPvpTowerSelectRes) stCSRTPvpTowerSelectRes = new CSRTPvpTowerSelectRes();
            iRet = stCSRTPvpTowerSelectRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((590 == selector)) {
            if (null == stCSRTPvpTowerSelectConfirmReq) stCSRTPvpTowerSelectConfirmReq = new CSRTPvpTowerSelectConfirmReq();
            iRet = stCSRTPvpTowerSelectConfirmReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((591 == selector)) {
            if (null == stCSRTPvpTowerSelectConfirmRes) stCSRTPvpTowerSelectConfirmRes = new CSRTPvpTowerSelectConfirmRes();
            iRet = stCSRTPvpTowerSelectConfirmRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((592 == selector)) {
            // Selectors 592 and 593 are both notify members, between the 590/591 and 594/595
            // pairs.
            if (null == stCSRTPvpTowerSelectNtf) stCSRTPvpTowerSelectNtf = new CSRTPvpTowerSelectNtf();
            iRet = stCSRTPvpTowerSelectNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((593 == selector)) {
            if (null == stCSRTPvpTowerSelectChangeNtf) stCSRTPvpTowerSelectChangeNtf = new CSRTPvpTowerSelectChangeNtf();
            iRet = stCSRTPvpTowerSelectChangeNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((594 == selector)) {
            if (null == stCSRTPvpInfoReq) stCSRTPvpInfoReq = new CSRTPvpInfoReq();
            iRet = stCSRTPvpInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((595 == selector)) {
            if (null == stCSRTPvpInfoRes) stCSRTPvpInfoRes = new CSRTPvpInfoRes();
            iRet = stCSRTPvpInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((600 == selector)) {
            // Selectors 596 to 599 have no branch. 600 to 609 are five pairs, and 610 to 612 have
            // no branch.
            if (null == stCSBattleStartReq) stCSBattleStartReq = new CSBattleStartReq();
            iRet = stCSBattleStartReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((601 == selector)) {
            if (null == stCSBattleStartRes) stCSBattleStartRes = new CSBattleStartRes();
            iRet = stCSBattleStartRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((602 == selector)) {
            if (null == stCSItemUseReq) stCSItemUseReq = new CSItemUseReq();
            iRet = stCSItemUseReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((603 == selector)) {
            if (null == stCSItemUseRes) stCSItemUseRes = new CSItemUseRes();
            iRet = stCSItemUseRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((604 == selector)) {
            if (null == stCSTryRechargeInBattleReq) stCSTryRechargeInBattleReq = new CSTryRechargeInBattleReq();
            iRet = stCSTryRechargeInBattleReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((605 == selector)) {
            if (null == stCSTryRechargeInBattleRes) stCSTryRechargeInBattleRes = new CSTryRechargeInBattleRes();
            iRet = stCSTryRechargeInBattleRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((606 == selector)) {
            if (null == stCSBuyTimeInBattleReq) stCSBuyTimeInBattleReq = new CSBuyTimeInBattleReq();
            iRet = stCSBuyTimeInBattleReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((607 == selector)) {
            if (null == stCSBuyTimeInBattleRes) stCSBuyTimeInBattleRes = new CSBuyTimeInBattleRes();
            iRet = stCSBuyTimeInBattleRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((608 == selector)) {
            if (null == stCSChangeFaceInBattleReq) stCSChangeFaceInBattleReq = new CSChangeFaceInBattleReq();
            iRet = stCSChangeFaceInBattleReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((609 == selector)) {
            if (null == stCSChangeFaceInBattleRes) stCSChangeFaceInBattleRes = new CSChangeFaceInBattleRes();
            iRet = stCSChangeFaceInBattleRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((613 == selector)) {
            // Selectors 613 and 614 are a pair.
            if (null == stCSBuyItemReq) stCSBuyItemReq = new CSBuyItemReq();
            iRet = stCSBuyItemReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((614 == selector)) {
            if (null == stCSBuyItemRes) stCSBuyItemRes = new CSBuyItemRes();
            iRet = stCSBuyItemRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((615 == selector)) {
            // Selector 615 fills stCSItemPackNtf with an ItemPack, a type named without the CS
            // prefix most members use. When tracing which type decodes this selector, follow the
            // type, not the field name.
            if (null == stCSItemPackNtf) stCSItemPackNtf = new ItemPack();
            iRet = stCSItemPackNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((616 == selector)) {
            // Selectors 616 and 617 are a pair. 618 to 620 have no branch.
            if (null == stCSStageSaveSelTowerIdReq) stCSStageSaveSelTowerIdReq = new CSStageSaveSelTowerIdReq();
            iRet = stCSStageSaveSelTowerIdReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((617 == selector)) {
            if (null == stCSStageSaveSelTowerIdRes) stCSStageSaveSelTowerIdRes = new CSStageSaveSelTowerIdRes();
            iRet = stCSStageSaveSelTowerIdRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((621 == selector)) {
            // Selectors 621 to 626 are three pairs.
            if (null == stCSDiamondPurchaseReq) stCSDiamondPurchaseReq = new CSDiamondPurchaseReq();
            iRet = stCSDiamondPurchaseReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((622 == selector)) {
            if (null == stCSDiamondPurchaseRes) stCSDiamondPurchaseRes = new CSDiamondPurchaseRes();
            iRet = stCSDiamondPurchaseRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((623 == selector)) {
            if (null == stCSClaimSubscribeReq) stCSClaimSubscribeReq = new CSClaimSubscribeReq();
            iRet = stCSClaimSubscribeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((624 == selector)) {
            if (null == stCSClaimSubscribeRes) stCSClaimSubscribeRes = new CSClaimSubscribeRes();
            iRet = stCSClaimSubscribeRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((625 == selector)) {
            if (null == stCSRechargeReq) stCSRechargeReq = new CSRechargeReq();
            iRet = stCSRechargeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((626 == selector)) {
            if (null == stCSRechargeRes) stCSRechargeRes = new CSRechargeRes();
            iRet = stCSRechargeRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((671 == selector)) {
            // Selectors 627 to 670 have no branch. 671 to 677 hold the 671/672 pair, a notify
            // member at 673, the 674/675 pair, and notify members at 676 and 677.
            if (null == stCSTaskInfoReq) stCSTaskInfoReq = new CSTaskInfoReq();
            iRet = stCSTaskInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((672 == selector)) {
            if (null == stCSTaskInfoRes) stCSTaskInfoRes = new CSTaskInfoRes();
            iRet = stCSTaskInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((673 == selector)) {
            if (null == stCSTaskInfoNtf) stCSTaskInfoNtf = new CSTaskInfoNtf();
            iRet = stCSTaskInfoNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((674 == selector)) {
            if (null == stCSTaskAwardReq) stCSTaskAwardReq = new CSTaskAwardReq();
            iRet = stCSTaskAwardReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((675 == selector)) {
            if (null == stCSTaskAwardRes) stCSTaskAwardRes = new CSTaskAwardRes();
            iRet = stCSTaskAwardRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((676 == selector)) {
            if (null == stCSTaskLvLimitNtf) stCSTaskLvLimitNtf = new CSTaskLvLimitNtf();
            iRet = stCSTaskLvLimitNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((677 == selector)) {
            if (null == stCSNewTaskNtf) stCSNewTaskNtf = new CSNewTaskNtf();
            iRet = stCSNewTaskNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((681 == selector)) {
            // Selectors 678 to 680 have no branch. 681 and 682 are a pair, and 683 to 685 have no
            // branch.
            if (null == stCSTutorialReq) stCSTutorialReq = new CSTutorialReq();
            iRet = stCSTutorialReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((682 == selector)) {
            if (null == stCSTutorialRes) stCSTutorialRes = new CSTutorialRes();
            iRet = stCSTutorialRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((686 == selector)) {
            // Selectors 686 to 698 form a run that mixes plain branches with two gated pairs, at
            // 690/691 and 697/698.
            if (null == stCSRaidsStartReq) stCSRaidsStartReq = new CSRaidsStartReq();
            iRet = stCSRaidsStartReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((687 == selector)) {
            if (null == stCSRaidsStartRes) stCSRaidsStartRes = new CSRaidsStartRes();
            iRet = stCSRaidsStartRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((688 == selector)) {
            if (null == stCSRaidsStatusReq) stCSRaidsStatusReq = new CSRaidsStatusReq();
            iRet = stCSRaidsStatusReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((689 == selector)) {
            if (null == stCSRaidsStatusRes) stCSRaidsStatusRes = new CSRaidsStatusRes();
            iRet = stCSRaidsStatusRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((690 == selector)) {
            // Selector 690 is gated by VERSION_stCSRaidsSpeedUpReq. Below it, the member is reset
            // with construct and nothing is read.
            if (VERSION_stCSRaidsSpeedUpReq <= cutVer) {
                if (null == stCSRaidsSpeedUpReq) stCSRaidsSpeedUpReq = new CSRaidsSpeedUpReq();
                iRet = stCSRaidsSpeedUpReq.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            } else {
                iRet = stCSRaidsSpeedUpReq.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
        } else if ((691 == selector)) {
            // Selector 691 has its own constant, VERSION_stCSRaidsSpeedUpRes.
            if (VERSION_stCSRaidsSpeedUpRes <= cutVer) {
                if (null == stCSRaidsSpeedUpRes) stCSRaidsSpeedUpRes = new CSRaidsSpeedUpRes();
                iRet = stCSRaidsSpeedUpRes.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            } else {
                iRet = stCSRaidsSpeedUpRes.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
        } else if ((692 == selector)) {
            // Selectors 692 to 696 are unversioned again.
            if (null == stCSRaidsEndReq) stCSRaidsEndReq = new CSRaidsEndReq();
            iRet = stCSRaidsEndReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((693 == selector)) {
            if (null == stCSRaidsEndRes) stCSRaidsEndRes = new CSRaidsEndRes();
            iRet = stCSRaidsEndRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((694 == selector)) {
            if (null == stCSRaidsStatusNtf) stCSRaidsStatusNtf = new CSRaidsStatusNtf();
            iRet = stCSRaidsStatusNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((695 == selector)) {
            if (null == stCSRaidsByItemReq) stCSRaidsByItemReq = new CSRaidsByItemReq();
            iRet = stCSRaidsByItemReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((696 == selector)) {
            if (null == stCSRaidsByItemRes) stCSRaidsByItemRes = new CSRaidsByItemRes();
            iRet = stCSRaidsByItemRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((697 == selector)) {
            // Selectors 697 and 698 are gated by VERSION_stCSRaidsStopReq and
            // VERSION_stCSRaidsStopRes respectively, with the same read-or-construct split.
            if (VERSION_stCSRaidsStopReq <= cutVer) {
                if (null == stCSRaidsStopReq) stCSRaidsStopReq = new CSRaidsStopReq();
                iRet = stCSRaidsStopReq.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            } else {
                iRet = stCSRaidsStopReq.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
        } else if ((698 == selector)) {
            if (VERSION_stCSRaidsStopRes <= cutVer) {
                if (null == stCSRaidsStopRes) stCSRaidsStopRes = new CSRaidsStopRes();
                iRet = stCSRaidsStopRes.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            } else {
                // Selector 698's fallback reads nothing.
                iRet = stCSRaidsStopRes.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
        } else if ((703 == selector)) {
            // Selectors 699 to 702 have no branch. 703 to 706 are two pairs, and 707 has no
            // branch.
            if (null == stCSGetAttrByKeywordReq) stCSGetAttrByKeywordReq = new CSGetAttrByKeywordReq();
            iRet = stCSGetAttrByKeywordReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((704 == selector)) {
            if (null == stCSGetAttrByKeywordRes) stCSGetAttrByKeywordRes = new CSGetAttrByKeywordRes();
            iRet = stCSGetAttrByKeywordRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((705 == selector)) {
            if (null == stCSSetAttrByKeywordReq) stCSSetAttrByKeywordReq = new CSSetAttrByKeywordReq();
            iRet = stCSSetAttrByKeywordReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((706 == selector)) {
            if (null == stCSSetAttrByKeywordRes) stCSSetAttrByKeywordRes = new CSSetAttrByKeywordRes();
            iRet = stCSSetAttrByKeywordRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((708 == selector)) {
            // Selectors 708 to 717 are five Req/Res pairs.
            if (null == stCSShareShowoffToQzoneReq) stCSShareShowoffToQzoneReq = new CSShareShowoffToQzoneReq();
            iRet = stCSShareShowoffToQzoneReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((709 == selector)) {
            if (null == stCSShareShowoffToQzoneRes) stCSShareShowoffToQzoneRes = new CSShareShowoffToQzoneRes();
            iRet = stCSShareShowoffToQzoneRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((710 == selector)) {
            if (null == stCSGetAchievementByKeywordReq) stCSGetAchievementByKeywordReq = new CSGetAchievementByKeywordReq();
            iRet = stCSGetAchievementByKeywordReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((711 == selector)) {
            if (null == stCSGetAchievementByKeywordRes) stCSGetAchievementByKeywordRes = new CSGetAchievementByKeywordRes();
            iRet = stCSGetAchievementByKeywordRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((712 == selector)) {
            if (null == stCSSetAchievementByKeywordReq) stCSSetAchievementByKeywordReq = new CSSetAchievementByKeywordReq();
            iRet = stCSSetAchievementByKeywordReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((713 == selector)) {
            if (null == stCSSetAchievementByKeywordRes) stCSSetAchievementByKeywordRes = new CSSetAchievementByKeywordRes();
            iRet = stCSSetAchievementByKeywordRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((714 == selector)) {
            if (null == stCSShareTicketSendReq) stCSShareTicketSendReq = new CSShareTicketSendReq();
            iRet = stCSShareTicketSendReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((715 == selector)) {
            if (null == stCSShareTicketSendRes) stCSShareTicketSendRes = new CSShareTicketSendRes();
            iRet = stCSShareTicketSendRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((716 == selector)) {
            if (null == stCSShareFriendExceedReq) stCSShareFriendExceedReq = new CSShareFriendExceedReq();
            iRet = stCSShareFriendExceedReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((717 == selector)) {
            if (null == stCSShareFriendExceedRes) stCSShareFriendExceedRes = new CSShareFriendExceedRes();
            iRet = stCSShareFriendExceedRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((718 == selector)) {
            // Selector 718 loads stCSAchievementLeader, a type whose name has none of the Req, Res
            // or Ntf endings used by its neighbours. 719 is a notify member.
            if (null == stCSAchievementLeader) stCSAchievementLeader = new CSAchievementLeader();
            iRet = stCSAchievementLeader.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((719 == selector)) {
            if (null == stCSClientShareFlowNtf) stCSClientShareFlowNtf = new CSClientShareFlowNtf();
            iRet = stCSClientShareFlowNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((720 == selector)) {
            // Selectors 720 and 721 are a pair. 722 has no branch.
            if (null == stCSFriendInviteLimitReq) stCSFriendInviteLimitReq = new CSFriendInviteLimitReq();
            iRet = stCSFriendInviteLimitReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((721 == selector)) {
            if (null == stCSFriendInviteLimitRes) stCSFriendInviteLimitRes = new CSFriendInviteLimitRes();
            iRet = stCSFriendInviteLimitRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((723 == selector)) {
            // Selector 723 is a single member. 724 and 725 have no branch, and 726 is another
            // single member.
            if (null == stCSInviteRewardNtf) stCSInviteRewardNtf = new CSInviteRewardNtf();
            iRet = stCSInviteRewardNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((726 == selector)) {
            if (null == stCSWXWoCardRewardNtf) stCSWXWoCardRewardNtf = new CSWXWoCardRewardNtf();
            iRet = stCSWXWoCardRewardNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((727 == selector)) {
            // Selectors 727 to 730 are two pairs. 731 to 739 have no branch.
            if (null == stCSFriendInfoReq) stCSFriendInfoReq = new CSFriendInfoReq();
            iRet = stCSFriendInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((728 == selector)) {
            if (null == stCSFriendInfoRes) stCSFriendInfoRes = new CSFriendInfoRes();
            iRet = stCSFriendInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((729 == selector)) {
            if (null == stCSStrangerInfoReq) stCSStrangerInfoReq = new CSStrangerInfoReq();
            iRet = stCSStrangerInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((730 == selector)) {
            if (null == stCSStrangerInfoRes) stCSStrangerInfoRes = new CSStrangerInfoRes();
            iRet = stCSStrangerInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((740 == selector)) {
            // Selectors 740 to 745 are three pairs, and 746 to 748 are single notify members.
            if (null == stCSFriendInviteReq) stCSFriendInviteReq = new CSFriendInviteReq();
            iRet = stCSFriendInviteReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((741 == selector)) {
            if (null == stCSFriendInviteRes) stCSFriendInviteRes = new CSFriendInviteRes();
            iRet = stCSFriendInviteRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((742 == selector)) {
            if (null == stCSFriendInviteDataReq) stCSFriendInviteDataReq = new CSFriendInviteDataReq();
            iRet = stCSFriendInviteDataReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((743 == selector)) {
            if (null == stCSFriendInviteDataRes) stCSFriendInviteDataRes = new CSFriendInviteDataRes();
            iRet = stCSFriendInviteDataRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((744 == selector)) {
            if (null == stCSFriendInviteAwardReq) stCSFriendInviteAwardReq = new CSFriendInviteAwardReq();
            iRet = stCSFriendInviteAwardReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((745 == selector)) {
            if (null == stCSFriendInviteAwardRes) stCSFriendInviteAwardRes = new CSFriendInviteAwardRes();
            iRet = stCSFriendInviteAwardRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((746 == selector)) {
            if (null == stCSZeroProfitNtf) stCSZeroProfitNtf = new CSZeroProfitNtf();
            iRet = stCSZeroProfitNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((747 == selector)) {
            if (null == stCSActivityBanNtf) stCSActivityBanNtf = new CSActivityBanNtf();
            iRet = stCSActivityBanNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((748 == selector)) {
            if (null == stCSRanBanNtf) stCSRanBanNtf = new CSRanBanNtf();
            iRet = stCSRanBanNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((752 == selector)) {
            // Selectors 749 to 751 have no branch. 752 to 757 are three pairs.
            if (null == stCSGemEmbedReq) stCSGemEmbedReq = new CSGemEmbedReq();
            iRet = stCSGemEmbedReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((753 == selector)) {
            if (null == stCSGemEmbedRes) stCSGemEmbedRes = new CSGemEmbedRes();
            iRet = stCSGemEmbedRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((754 == selector)) {
            if (null == stCSGemMergeReq) stCSGemMergeReq = new CSGemMergeReq();
            iRet = stCSGemMergeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((755 == selector)) {
            if (null == stCSGemMergeRes) stCSGemMergeRes = new CSGemMergeRes();
            iRet = stCSGemMergeRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((756 == selector)) {
            if (null == stCSGemExciseReq) stCSGemExciseReq = new CSGemExciseReq();
            iRet = stCSGemExciseReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((757 == selector)) {
            if (null == stCSGemExciseRes) stCSGemExciseRes = new CSGemExciseRes();
            iRet = stCSGemExciseRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((780 == selector)) {
            // Selectors 758 to 779 have no branch. 780/781 and 785/786 are pairs, with 782 to 784
            // falling through between them.
            if (null == stCSEquipmentEquipReq) stCSEquipmentEquipReq = new CSEquipmentEquipReq();
            iRet = stCSEquipmentEquipReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((781 == selector)) {
            if (null == stCSEquipmentEquipRes) stCSEquipmentEquipRes = new CSEquipmentEquipRes();
            iRet = stCSEquipmentEquipRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((785 == selector)) {
            if (null == stCSEquipmentUpgradeReq) stCSEquipmentUpgradeReq = new CSEquipmentUpgradeReq();
            iRet = stCSEquipmentUpgradeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((786 == selector)) {
            if (null == stCSEquipmentUpgradeRes) stCSEquipmentUpgradeRes = new CSEquipmentUpgradeRes();
            iRet = stCSEquipmentUpgradeRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((790 == selector)) {
            // Selectors 787 to 789 have no branch. 790/791 is a pair, and 792 is a notify member.
            if (null == stCSConsumableUseReq) stCSConsumableUseReq = new CSConsumableUseReq();
            iRet = stCSConsumableUseReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((791 == selector)) {
            if (null == stCSConsumableUseRes) stCSConsumableUseRes = new CSConsumableUseRes();
            iRet = stCSConsumableUseRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((792 == selector)) {
            if (null == stCSConsumableChangeNtf) stCSConsumableChangeNtf = new CSConsumableChangeNtf();
            iRet = stCSConsumableChangeNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((801 == selector)) {
            // Selectors 793 to 800 have no branch. 801 to 812 form a run in which pairs sit at
            // 801/802, 806/807 and 810/811, and the other values load single members.
            if (null == stCSActivityGetAwardReq) stCSActivityGetAwardReq = new CSActivityGetAwardReq();
            iRet = stCSActivityGetAwardReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((802 == selector)) {
            if (null == stCSActivityGetAwardRes) stCSActivityGetAwardRes = new CSActivityGetAwardRes();
            iRet = stCSActivityGetAwardRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((803 == selector)) {
            if (null == stCSActivityNtf) stCSActivityNtf = new CSActivityNtf();
            iRet = stCSActivityNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((804 == selector)) {
            // Selector 804 loads stCSVersionCheckNotify like any other member. It is not consulted
            // here and does not affect how cutVer is chosen.
            if (null == stCSVersionCheckNotify) stCSVersionCheckNotify = new CSVersionCheckNotify();
            iRet = stCSVersionCheckNotify.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((805 == selector)) {
            if (null == stCSActivityMarkNtf) stCSActivityMarkNtf = new CSActivityMarkNtf();
            iRet = stCSActivityMarkNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((806 == selector)) {
            if (null == stCSActivityReq) stCSActivityReq = new CSActivityReq();
            iRet = stCSActivityReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((807 == selector)) {
            if (null == stCSActivityRes) stCSActivityRes = new CSActivityRes();
            iRet = stCSActivityRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((808 == selector)) {
            if (null == stCSActivityAwardNtf) stCSActivityAwardNtf = new CSActivityAwardNtf();
            iRet = stCSActivityAwardNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((809 == selector)) {
            if (null == stCSQQVipNtf) stCSQQVipNtf = new CSQQVipNtf();
            iRet = stCSQQVipNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((810 == selector)) {
            if (null == stCSActivityMarkReq) stCSActivityMarkReq = new CSActivityMarkReq();
            iRet = stCSActivityMarkReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((811 == selector)) {
            if (null == stCSActivityMarkRes) stCSActivityMarkRes = new CSActivityMarkRes();
            iRet = stCSActivityMarkRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((812 == selector)) {
            if (null == stCSWeChatNtf) stCSWeChatNtf = new CSWeChatNtf();
            iRet = stCSWeChatNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((820 == selector)) {
            // Selectors 813 to 819 have no branch. 820 to 830 hold the 820/821 pair, a notify
            // member at 822, and four more pairs.
            if (null == stCSDailyQuestChangeReq) stCSDailyQuestChangeReq = new CSDailyQuestChangeReq();
            iRet = stCSDailyQuestChangeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((821 == selector)) {
            if (null == stCSDailyQuestChangeRes) stCSDailyQuestChangeRes = new CSDailyQuestChangeRes();
            iRet = stCSDailyQuestChangeRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((822 == selector)) {
            if (null == stCSDailyQuestNtf) stCSDailyQuestNtf = new CSDailyQuestNtf();
            iRet = stCSDailyQuestNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((823 == selector)) {
            if (null == stCSSaveReportReq) stCSSaveReportReq = new CSSaveReportReq();
            iRet = stCSSaveReportReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((824 == selector)) {
            if (null == stCSSaveReportRes) stCSSaveReportRes = new CSSaveReportRes();
            iRet = stCSSaveReportRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((825 == selector)) {
            if (null == stCSGetWeekRewardReq) stCSGetWeekRewardReq = new CSGetWeekRewardReq();
            iRet = stCSGetWeekRewardReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((826 == selector)) {
            if (null == stCSGetWeekRewardRes) stCSGetWeekRewardRes = new CSGetWeekRewardRes();
            iRet = stCSGetWeekRewardRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((827 == selector)) {
            if (null == stCSGetTokenUrlReq) stCSGetTokenUrlReq = new CSGetTokenUrlReq();
            iRet = stCSGetTokenUrlReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((828 == selector)) {
            if (null == stCSGetTokenUrlRes) stCSGetTokenUrlRes = new CSGetTokenUrlRes();
            iRet = stCSGetTokenUrlRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((829 == selector)) {
            if (null == stCSTestMsgPushReq) stCSTestMsgPushReq = new CSTestMsgPushReq();
            iRet = stCSTestMsgPushReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((830 == selector)) {
            if (null == stCSTestMsgPushRes) stCSTestMsgPushRes = new CSTestMsgPushRes();
            iRet = stCSTestMsgPushRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((850 == selector)) {
            // Selectors 831 to 849 have no branch. 850 to 885 form an unbroken run of 36
            // selectors, mostly Req/Res pairs.
            if (null == stCSDotaPVPBtlMatchReq) stCSDotaPVPBtlMatchReq = new CSDotaPVPBtlMatchReq();
            iRet = stCSDotaPVPBtlMatchReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((851 == selector)) {
            if (null == stCSDotaPVPBtlMatchRes) stCSDotaPVPBtlMatchRes = new CSDotaPVPBtlMatchRes();
            iRet = stCSDotaPVPBtlMatchRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((852 == selector)) {
            if (null == stCSDotaPVPBtlStartReq) stCSDotaPVPBtlStartReq = new CSDotaPVPBtlStartReq();
            iRet = stCSDotaPVPBtlStartReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((853 == selector)) {
            // Selector 853 uses the field stCSDoatPVPBtlStartRes and type CSDoatPVPBtlStartRes,
            // spelled differently from the neighbouring stCSDotaPVP names, so a search for the
            // Dota spelling will not find this branch.
            if (null == stCSDoatPVPBtlStartRes) stCSDoatPVPBtlStartRes = new CSDoatPVPBtlStartRes();
            iRet = stCSDoatPVPBtlStartRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((854 == selector)) {
            if (null == stCSDotaPVPBtlReportReq) stCSDotaPVPBtlReportReq = new CSDotaPVPBtlReportReq();
            iRet = stCSDotaPVPBtlReportReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((855 == selector)) {
            if (null == stCSDotaPVPBtlReportRes) stCSDotaPVPBtlReportRes = new CSDotaPVPBtlReportRes();
            iRet = stCSDotaPVPBtlReportRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((856 == selector)) {
            if (null == stCSDotaPVPBtlInfoReq) stCSDotaPVPBtlInfoReq = new CSDotaPVPBtlInfoReq();
            iRet = stCSDotaPVPBtlInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((857 == selector)) {
            if (null == stCSDotaPVPBtlInfoRes) stCSDotaPVPBtlInfoRes = new CSDotaPVPBtlInfoRes();
            iRet = stCSDotaPVPBtlInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((858 == selector)) {
            if (null == stCSDotaPVPBtlDefInfoReq) stCSDotaPVPBtlDefInfoReq = new CSDotaPVPBtlDefInfoReq();
            iRet = stCSDotaPVPBtlDefInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((859 == selector)) {
            if (null == stCSDotaPVPBtlDefInfoRes) stCSDotaPVPBtlDefInfoRes = new CSDotaPVPBtlDefInfoRes();
            iRet = stCSDotaPVPBtlDefInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((860 == selector)) {
            if (null == stCSDotaPVPBtlGMSaveMapReq) stCSDotaPVPBtlGMSaveMapReq = new CSDotaPVPBtlGMSaveMapReq();
            iRet = stCSDotaPVPBtlGMSaveMapReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((861 == selector)) {
            if (null == stCSDotaPVPBtlGMSaveMapRes) stCSDotaPVPBtlGMSaveMapRes = new CSDotaPVPBtlGMSaveMapRes();
            iRet = stCSDotaPVPBtlGMSaveMapRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((862 == selector)) {
            if (null == stCSDotaPVPBtlSaveDefMapReq) stCSDotaPVPBtlSaveDefMapReq = new CSDotaPVPBtlSaveDefMapReq();
            iRet = stCSDotaPVPBtlSaveDefMapReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((863 == selector)) {
            if (null == stCSDotaPVPBtlSaveDefMapRes) stCSDotaPVPBtlSaveDefMapRes = new CSDotaPVPBtlSaveDefMapRes();
            iRet = stCSDotaPVPBtlSaveDefMapRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((864 == selector)) {
            if (null == stCSDotaPVPBtlSelectDefMapReq) stCSDotaPVPBtlSelectDefMapReq = new CSDotaPVPBtlSelectDefMapReq();
            iRet = stCSDotaPVPBtlSelectDefMapReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((865 == selector)) {
            if (null == stCSDotaPVPBtlSelectDefMapRes) stCSDotaPVPBtlSelectDefMapRes = new CSDotaPVPBtlSelectDefMapRes();
            iRet = stCSDotaPVPBtlSelectDefMapRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((866 == selector)) {
            if (null == stCSDotaPVPDailyResetReq) stCSDotaPVPDailyResetReq = new CSDotaPVPDailyResetReq();
            iRet = stCSDotaPVPDailyResetReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((867 == selector)) {
            if (null == stCSDotaPVPDailyResetRes) stCSDotaPVPDailyResetRes = new CSDotaPVPDailyResetRes();
            iRet = stCSDotaPVPDailyResetRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((868 == selector)) {
            if (null == stCSDotaPVPPageReq) stCSDotaPVPPageReq = new CSDotaPVPPageReq();
            iRet = stCSDotaPVPPageReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((869 == selector)) {
            if (null == stCSDotaPVPPageRes) stCSDotaPVPPageRes = new CSDotaPVPPageRes();
            iRet = stCSDotaPVPPageRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((870 == selector)) {
            if (null == stCSDotaPVPAwardMaxHisReq) stCSDotaPVPAwardMaxHisReq = new CSDotaPVPAwardMaxHisReq();
            iRet = stCSDotaPVPAwardMaxHisReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((871 == selector)) {
            if (null == stCSDotaPVPAwardMaxHisRes) stCSDotaPVPAwardMaxHisRes = new CSDotaPVPAwardMaxHisRes();
            iRet = stCSDotaPVPAwardMaxHisRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((872 == selector)) {
            if (null == stCSDotaPVPGmSaveRobitReq) stCSDotaPVPGmSaveRobitReq = new CSDotaPVPGmSaveRobitReq();
            iRet = stCSDotaPVPGmSaveRobitReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((873 == selector)) {
            if (null == stCSDotaPVPGmSaveRobitRes) stCSDotaPVPGmSaveRobitRes = new CSDotaPVPGmSaveRobitRes();
            iRet = stCSDotaPVPGmSaveRobitRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((874 == selector)) {
            if (null == stCSDotaPVPBtlRecordReq) stCSDotaPVPBtlRecordReq = new CSDotaPVPBtlRecordReq();
            iRet = stCSDotaPVPBtlRecordReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((875 == selector)) {
            if (null == stCSDotaPVPBtlRecordRes) stCSDotaPVPBtlRecordRes = new CSDotaPVPBtlRecordRes();
            iRet = stCSDotaPVPBtlRecordRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((876 == selector)) {
            if (null == stCSDotaPVPBtlRecordWatchReq) stCSDotaPVPBtlRecordWatchReq = new CSDotaPVPBtlRecordWatchReq();
            iRet = stCSDotaPVPBtlRecordWatchReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((877 == selector)) {
            if (null == stCSDotaPVPBtlRecordWatchRes) stCSDotaPVPBtlRecordWatchRes = new CSDotaPVPBtlRecordWatchRes();
            iRet = stCSDotaPVPBtlRecordWatchRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((878 == selector)) {
            if (null == stCSDotaPVPBtlRecordSaveDefReq) stCSDotaPVPBtlRecordSaveDefReq = new CSDotaPVPBtlRecordSaveDefReq();
            iRet = stCSDotaPVPBtlRecordSaveDefReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((879 == selector)) {
            if (null == stCSDotaPVPBtlRecordSaveDefRes) stCSDotaPVPBtlRecordSaveDefRes = new CSDotaPVPBtlRecordSaveDefRes();
            iRet = stCSDotaPVPBtlRecordSaveDefRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((880 == selector)) {
            // Selector 880 is a notify member. 881 and 882 load stCSTimeInfoReq and
            // stCSTimeInfoRes inside this run, but follow the same steps.
            if (null == stCSDotaPVPBtlInfoNtf) stCSDotaPVPBtlInfoNtf = new CSDotaPVPBtlInfoNtf();
            iRet = stCSDotaPVPBtlInfoNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((881 == selector)) {
            if (null == stCSTimeInfoReq) stCSTimeInfoReq = new CSTimeInfoReq();
            iRet = stCSTimeInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((882 == selector)) {
            if (null == stCSTimeInfoRes) stCSTimeInfoRes = new CSTimeInfoRes();
            iRet = stCSTimeInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((883 == selector)) {
            if (null == stCSDotaPVPBtlAwardReq) stCSDotaPVPBtlAwardReq = new CSDotaPVPBtlAwardReq();
            iRet = stCSDotaPVPBtlAwardReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((884 == selector)) {
            if (null == stCSDotaPVPBtlAwardRes) stCSDotaPVPBtlAwardRes = new CSDotaPVPBtlAwardRes();
            iRet = stCSDotaPVPBtlAwardRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((885 == selector)) {
            // Selector 885 ends the run. 886 to 899 have no branch.
            if (null == stCSDotaPvpAssistCardCntNtf) stCSDotaPvpAssistCardCntNtf = new CSDotaPvpAssistCardCntNtf();
            iRet = stCSDotaPvpAssistCardCntNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((900 == selector)) {
            // Selectors 900 and 901 are single notify members. 902 to 998 have no branch.
            if (null == stCSNtfVipPrivilege) stCSNtfVipPrivilege = new CSNtfVipPrivilege();
            iRet = stCSNtfVipPrivilege.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((901 == selector)) {
            if (null == stCSNtfDiamondRaid) stCSNtfDiamondRaid = new CSNtfDiamondRaid();
            iRet = stCSNtfDiamondRaid.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((999 == selector)) {
            // Selector 999 is a single member. 1000 to 1002 have no branch.
            if (null == stCSStaticDataNtf) stCSStaticDataNtf = new CSStaticDataNtf();
            iRet = stCSStaticDataNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1003 == selector)) {
            // Selector 1003 is unversioned, and the gated pair follows at 1004/1005.
            if (null == stCSFuncUseOneDataNtf) stCSFuncUseOneDataNtf = new CSFuncUseOneDataNtf();
            iRet = stCSFuncUseOneDataNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1004 == selector)) {
            // Selector 1004 is gated by VERSION_stCSGameShareReq. Below it, the member is reset
            // with construct and srcBuf is not read.
            if (VERSION_stCSGameShareReq <= cutVer) {
                if (null == stCSGameShareReq) stCSGameShareReq = new CSGameShareReq();
                iRet = stCSGameShareReq.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            } else {
                iRet = stCSGameShareReq.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
        } else if ((1005 == selector)) {
            // Selector 1005 is gated by its own constant, VERSION_stCSGameShareRes.
            if (VERSION_stCSGameShareRes <= cutVer) {
                if (null == stCSGameShareRes) stCSGameShareRes = new CSGameShareRes();
                iRet = stCSGameShareRes.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            } else {
                // This is the last gated branch in the chain. Every selector after this one always
                // reads from srcBuf.
                iRet = stCSGameShareRes.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
        } else if ((1006 == selector)) {
            // Selector 1006 is a notify member, and 1007/1008 are a pair. 1009 to 1049 have no
            // branch.
            if (null == stCSPassStagePercentNtf) stCSPassStagePercentNtf = new CSPassStagePercentNtf();
            iRet = stCSPassStagePercentNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1007 == selector)) {
            if (null == stCSSetSignatureReq) stCSSetSignatureReq = new CSSetSignatureReq();
            iRet = stCSSetSignatureReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1008 == selector)) {
            if (null == stCSSetSignatureRes) stCSSetSignatureRes = new CSSetSignatureRes();
            iRet = stCSSetSignatureRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1050 == selector)) {
            // Selectors 1050 to 1069 are ten Req/Res pairs, and 1070 is a notify member.
            if (null == stCSAntBtlReportReq) stCSAntBtlReportReq = new CSAntBtlReportReq();
            iRet = stCSAntBtlReportReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1051 == selector)) {
            if (null == stCSAntBtlReportRes) stCSAntBtlReportRes = new CSAntBtlReportRes();
            iRet = stCSAntBtlReportRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1052 == selector)) {
            if (null == stCSAntDataReq) stCSAntDataReq = new CSAntDataReq();
            iRet = stCSAntDataReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1053 == selector)) {
            if (null == stCSAntDataRes) stCSAntDataRes = new CSAntDataRes();
            iRet = stCSAntDataRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1054 == selector)) {
            if (null == stCSAntRaidsStartReq) stCSAntRaidsStartReq = new CSAntRaidsStartReq();
            iRet = stCSAntRaidsStartReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1055 == selector)) {
            if (null == stCSAntRaidsStartRes) stCSAntRaidsStartRes = new CSAntRaidsStartRes();
            iRet = stCSAntRaidsStartRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1056 == selector)) {
            if (null == stCSAntRaidsResetReq) stCSAntRaidsResetReq = new CSAntRaidsResetReq();
            iRet = stCSAntRaidsResetReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1057 == selector)) {
            if (null == stCSAntRaidsResetRes) stCSAntRaidsResetRes = new CSAntRaidsResetRes();
            iRet = stCSAntRaidsResetRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1058 == selector)) {
            if (null == stCSAntSaveBtlCardReq) stCSAntSaveBtlCardReq = new CSAntSaveBtlCardReq();
            iRet = stCSAntSaveBtlCardReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1059 == selector)) {
            if (null == stCSAntSaveBtlCardRes) stCSAntSaveBtlCardRes = new CSAntSaveBtlCardRes();
            iRet = stCSAntSaveBtlCardRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1060 == selector)) {
            if (null == stCSAntGetAwardReq) stCSAntGetAwardReq = new CSAntGetAwardReq();
            iRet = stCSAntGetAwardReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1061 == selector)) {
            if (null == stCSAntGetAwardRes) stCSAntGetAwardRes = new CSAntGetAwardRes();
            iRet = stCSAntGetAwardRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1062 == selector)) {
            if (null == stCSAntBtlStartReq) stCSAntBtlStartReq = new CSAntBtlStartReq();
            iRet = stCSAntBtlStartReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1063 == selector)) {
            if (null == stCSAntBtlStartRes) stCSAntBtlStartRes = new CSAntBtlStartRes();
            iRet = stCSAntBtlStartRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1064 == selector)) {
            if (null == stCSAntGetAwardDataReq) stCSAntGetAwardDataReq = new CSAntGetAwardDataReq();
            iRet = stCSAntGetAwardDataReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1065 == selector)) {
            if (null == stCSAntGetAwardDataRes) stCSAntGetAwardDataRes = new CSAntGetAwardDataRes();
            iRet = stCSAntGetAwardDataRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1066 == selector)) {
            if (null == stCSAntRankPageReq) stCSAntRankPageReq = new CSAntRankPageReq();
            iRet = stCSAntRankPageReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1067 == selector)) {
            if (null == stCSAntRankPageRes) stCSAntRankPageRes = new CSAntRankPageRes();
            iRet = stCSAntRankPageRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1068 == selector)) {
            if (null == stCSAntGetDailyAwardReq) stCSAntGetDailyAwardReq = new CSAntGetDailyAwardReq();
            iRet = stCSAntGetDailyAwardReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1069 == selector)) {
            if (null == stCSAntGetDailyAwardRes) stCSAntGetDailyAwardRes = new CSAntGetDailyAwardRes();
            iRet = stCSAntGetDailyAwardRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1070 == selector)) {
            if (null == stCSAntBtlCardCntNtf) stCSAntBtlCardCntNtf = new CSAntBtlCardCntNtf();
            iRet = stCSAntBtlCardCntNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1075 == selector)) {
            // Selectors 1071 to 1074 have no branch. 1075 to 1082 are four pairs, and 1083 is a
            // notify member.
            if (null == stCSProvingBtlStartReq) stCSProvingBtlStartReq = new CSProvingBtlStartReq();
            iRet = stCSProvingBtlStartReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1076 == selector)) {
            if (null == stCSProvingBtlStartRes) stCSProvingBtlStartRes = new CSProvingBtlStartRes();
            iRet = stCSProvingBtlStartRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1077 == selector)) {
            if (null == stCSProvingBtlReportReq) stCSProvingBtlReportReq = new CSProvingBtlReportReq();
            iRet = stCSProvingBtlReportReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1078 == selector)) {
            if (null == stCSProvingBtlReportRes) stCSProvingBtlReportRes = new CSProvingBtlReportRes();
            iRet = stCSProvingBtlReportRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1079 == selector)) {
            if (null == stCSProvingDataReq) stCSProvingDataReq = new CSProvingDataReq();
            iRet = stCSProvingDataReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1080 == selector)) {
            if (null == stCSProvingDataRes) stCSProvingDataRes = new CSProvingDataRes();
            iRet = stCSProvingDataRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1081 == selector)) {
            if (null == stCSProvingRaidsReq) stCSProvingRaidsReq = new CSProvingRaidsReq();
            iRet = stCSProvingRaidsReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1082 == selector)) {
            if (null == stCSProvingRaidsRes) stCSProvingRaidsRes = new CSProvingRaidsRes();
            iRet = stCSProvingRaidsRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1083 == selector)) {
            if (null == stCSProvingThroughNumNtf) stCSProvingThroughNumNtf = new CSProvingThroughNumNtf();
            iRet = stCSProvingThroughNumNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1100 == selector)) {
            // Selectors 1084 to 1099 have no branch. 1100 to 1113 hold pairs at 1100 to 1107,
            // 1109/1110 and 1112/1113, with single members at 1108 and 1111.
            if (null == stCSMarketGetInfoReq) stCSMarketGetInfoReq = new CSMarketGetInfoReq();
            iRet = stCSMarketGetInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1101 == selector)) {
            if (null == stCSMarketGetInfoRes) stCSMarketGetInfoRes = new CSMarketGetInfoRes();
            iRet = stCSMarketGetInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1102 == selector)) {
            if (null == stCSMarketGetOneInfoReq) stCSMarketGetOneInfoReq = new CSMarketGetOneInfoReq();
            iRet = stCSMarketGetOneInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1103 == selector)) {
            if (null == stCSMarketGetOneInfoRes) stCSMarketGetOneInfoRes = new CSMarketGetOneInfoRes();
            iRet = stCSMarketGetOneInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1104 == selector)) {
            if (null == stCSMarketRefreshReq) stCSMarketRefreshReq = new CSMarketRefreshReq();
            iRet = stCSMarketRefreshReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1105 == selector)) {
            if (null == stCSMarketRefreshRes) stCSMarketRefreshRes = new CSMarketRefreshRes();
            iRet = stCSMarketRefreshRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1106 == selector)) {
            if (null == stCSMarketBuyReq) stCSMarketBuyReq = new CSMarketBuyReq();
            iRet = stCSMarketBuyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1107 == selector)) {
            if (null == stCSMarketBuyRes) stCSMarketBuyRes = new CSMarketBuyRes();
            iRet = stCSMarketBuyRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1108 == selector)) {
            if (null == stCSMarketNotify) stCSMarketNotify = new CSMarketNotify();
            iRet = stCSMarketNotify.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1109 == selector)) {
            // Selectors 1109 to 1111 use fields and types with a stC or C prefix rather than stCS
            // or CS, so a search by the CS prefix will skip them.
            if (null == stCGetQQVipInfoReq) stCGetQQVipInfoReq = new CGetQQVipInfoReq();
            iRet = stCGetQQVipInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1110 == selector)) {
            if (null == stCGetQQVipInfoRes) stCGetQQVipInfoRes = new CGetQQVipInfoRes();
            iRet = stCGetQQVipInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1111 == selector)) {
            if (null == stCVipLevelUpAwardNtf) stCVipLevelUpAwardNtf = new CVipLevelUpAwardNtf();
            iRet = stCVipLevelUpAwardNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1112 == selector)) {
            if (null == stCSFriendInviteOnlineReq) stCSFriendInviteOnlineReq = new CSFriendInviteOnlineReq();
            iRet = stCSFriendInviteOnlineReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1113 == selector)) {
            if (null == stCSFriendInviteOnlineRes) stCSFriendInviteOnlineRes = new CSFriendInviteOnlineRes();
            iRet = stCSFriendInviteOnlineRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1200 == selector)) {
            // Selectors 1114 to 1199 have no branch. 1200 to 1215 form a run of pairs with single
            // members at 1204, 1207, 1208 and 1211.
            if (null == stCSEnchantReq) stCSEnchantReq = new CSEnchantReq();
            iRet = stCSEnchantReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1201 == selector)) {
            if (null == stCSEnchantRes) stCSEnchantRes = new CSEnchantRes();
            iRet = stCSEnchantRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1202 == selector)) {
            if (null == stCSBagItemSellReq) stCSBagItemSellReq = new CSBagItemSellReq();
            iRet = stCSBagItemSellReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1203 == selector)) {
            if (null == stCSBagItemSellRes) stCSBagItemSellRes = new CSBagItemSellRes();
            iRet = stCSBagItemSellRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1204 == selector)) {
            // Selector 1204 loads stCSErrNtf between the sell and compose pairs. Its content is
            // data for the caller and does not change this method's return value.
            if (null == stCSErrNtf) stCSErrNtf = new CSErrNtf();
            iRet = stCSErrNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1205 == selector)) {
            if (null == stCSBagItemComposeReq) stCSBagItemComposeReq = new CSBagItemComposeReq();
            iRet = stCSBagItemComposeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1206 == selector)) {
            if (null == stCSBagItemComposeRes) stCSBagItemComposeRes = new CSBagItemComposeRes();
            iRet = stCSBagItemComposeRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1207 == selector)) {
            if (null == stCSBagItemChgNtf) stCSBagItemChgNtf = new CSBagItemChgNtf();
            iRet = stCSBagItemChgNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1208 == selector)) {
            if (null == stCSBagItemNtf) stCSBagItemNtf = new CSBagItemNtf();
            iRet = stCSBagItemNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1209 == selector)) {
            if (null == stCSBagItemBuyReq) stCSBagItemBuyReq = new CSBagItemBuyReq();
            iRet = stCSBagItemBuyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1210 == selector)) {
            if (null == stCSBagItemBuyRes) stCSBagItemBuyRes = new CSBagItemBuyRes();
            iRet = stCSBagItemBuyRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1211 == selector)) {
            if (null == stCSTowerBagItemNtf) stCSTowerBagItemNtf = new CSTowerBagItemNtf();
            iRet = stCSTowerBagItemNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1212 == selector)) {
            if (null == stCSBagItemUseReq) stCSBagItemUseReq = new CSBagItemUseReq();
            iRet = stCSBagItemUseReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1213 == selector)) {
            if (null == stCSBagItemUseRes) stCSBagItemUseRes = new CSBagItemUseRes();
            iRet = stCSBagItemUseRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1214 == selector)) {
            if (null == stCSTowerSummonReq) stCSTowerSummonReq = new CSTowerSummonReq();
            iRet = stCSTowerSummonReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1215 == selector)) {
            if (null == stCSTowerSummonRes) stCSTowerSummonRes = new CSTowerSummonRes();
            iRet = stCSTowerSummonRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1250 == selector)) {
            // Selectors 1216 to 1249 have no branch. 1250 to 1257 are four pairs.
            if (null == stCSGetVedioBriefReq) stCSGetVedioBriefReq = new CSGetVedioBriefReq();
            iRet = stCSGetVedioBriefReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1251 == selector)) {
            if (null == stCSGetVedioBriefRes) stCSGetVedioBriefRes = new CSGetVedioBriefRes();
            iRet = stCSGetVedioBriefRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1252 == selector)) {
            if (null == stCSGetVedioDataReq) stCSGetVedioDataReq = new CSGetVedioDataReq();
            iRet = stCSGetVedioDataReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1253 == selector)) {
            if (null == stCSGetVedioDataRes) stCSGetVedioDataRes = new CSGetVedioDataRes();
            iRet = stCSGetVedioDataRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1254 == selector)) {
            if (null == stCSLotteryReq) stCSLotteryReq = new CSLotteryReq();
            iRet = stCSLotteryReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1255 == selector)) {
            if (null == stCSLotteryRes) stCSLotteryRes = new CSLotteryRes();
            iRet = stCSLotteryRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1256 == selector)) {
            if (null == stCSAskLotteryInfoReq) stCSAskLotteryInfoReq = new CSAskLotteryInfoReq();
            iRet = stCSAskLotteryInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1257 == selector)) {
            if (null == stCSAskLotteryInfoRes) stCSAskLotteryInfoRes = new CSAskLotteryInfoRes();
            iRet = stCSAskLotteryInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1285 == selector)) {
            // Selectors 1258 to 1284 have no branch. 1285 and 1286 are a pair, 1287 is a notify
            // member, and 1288 is a request.
            if (null == stCSGetExpeditionInfoReq) stCSGetExpeditionInfoReq = new CSGetExpeditionInfoReq();
            iRet = stCSGetExpeditionInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1286 == selector)) {
            if (null == stCSGetExpeditionInfoRes) stCSGetExpeditionInfoRes = new CSGetExpeditionInfoRes();
            iRet = stCSGetExpeditionInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1287 == selector)) {
            if (null == stCSBuffEffectNtf) stCSBuffEffectNtf = new CSBuffEffectNtf();
            iRet = stCSBuffEffectNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1288 == selector)) {
            if (null == stCSExpeditionOperationReq) stCSExpeditionOperationReq = new CSExpeditionOperationReq();
            iRet = stCSExpeditionOperationReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1299 == selector)) {
            // The response type that goes with 1288 by name is loaded at 1299, not 1289. Values
            // 1289 to 1298 have no branch and return success without reading.
            if (null == stCSExpeditionOperationRes) stCSExpeditionOperationRes = new CSExpeditionOperationRes();
            iRet = stCSExpeditionOperationRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1300 == selector)) {
            // Selectors 1300 to 1310 hold pairs, plus a notify member at 1306 between the
            // 1304/1305 and 1307/1308 pairs.
            if (null == stCSStartChallengeReq) stCSStartChallengeReq = new CSStartChallengeReq();
            iRet = stCSStartChallengeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1301 == selector)) {
            if (null == stCSStartChallengeRes) stCSStartChallengeRes = new CSStartChallengeRes();
            iRet = stCSStartChallengeRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1302 == selector)) {
            if (null == stCSFinishChallengeReq) stCSFinishChallengeReq = new CSFinishChallengeReq();
            iRet = stCSFinishChallengeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1303 == selector)) {
            if (null == stCSFinishChallengeRes) stCSFinishChallengeRes = new CSFinishChallengeRes();
            iRet = stCSFinishChallengeRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1304 == selector)) {
            if (null == stCSDungeonRaidsReq) stCSDungeonRaidsReq = new CSDungeonRaidsReq();
            iRet = stCSDungeonRaidsReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1305 == selector)) {
            if (null == stCSDungeonRaidsRes) stCSDungeonRaidsRes = new CSDungeonRaidsRes();
            iRet = stCSDungeonRaidsRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1306 == selector)) {
            if (null == stCSCreateRoleNtf) stCSCreateRoleNtf = new CSCreateRoleNtf();
            iRet = stCSCreateRoleNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1307 == selector)) {
            if (null == stCSKingOpenReq) stCSKingOpenReq = new CSKingOpenReq();
            iRet = stCSKingOpenReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1308 == selector)) {
            if (null == stCSKingOpenRes) stCSKingOpenRes = new CSKingOpenRes();
            iRet = stCSKingOpenRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1309 == selector)) {
            if (null == stCSKingUseReq) stCSKingUseReq = new CSKingUseReq();
            iRet = stCSKingUseReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1310 == selector)) {
            if (null == stCSKingUseRes) stCSKingUseRes = new CSKingUseRes();
            iRet = stCSKingUseRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1320 == selector)) {
            // Selectors 1311 to 1319 have no branch. 1320 to 1334 mix pairs with notify members at
            // 1322, 1323 and 1334.
            if (null == stCSSendChatMsgReq) stCSSendChatMsgReq = new CSSendChatMsgReq();
            iRet = stCSSendChatMsgReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1321 == selector)) {
            if (null == stCSSendChatMsgRes) stCSSendChatMsgRes = new CSSendChatMsgRes();
            iRet = stCSSendChatMsgRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1322 == selector)) {
            if (null == stCSChatMsgNtf) stCSChatMsgNtf = new CSChatMsgNtf();
            iRet = stCSChatMsgNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1323 == selector)) {
            if (null == stCSWorldChatCntChangeNtf) stCSWorldChatCntChangeNtf = new CSWorldChatCntChangeNtf();
            iRet = stCSWorldChatCntChangeNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1324 == selector)) {
            if (null == stCSBlackListReq) stCSBlackListReq = new CSBlackListReq();
            iRet = stCSBlackListReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1325 == selector)) {
            if (null == stCSBlackListRes) stCSBlackListRes = new CSBlackListRes();
            iRet = stCSBlackListRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1326 == selector)) {
            if (null == stCSAddBlackReq) stCSAddBlackReq = new CSAddBlackReq();
            iRet = stCSAddBlackReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1327 == selector)) {
            if (null == stCSAddBlackRes) stCSAddBlackRes = new CSAddBlackRes();
            iRet = stCSAddBlackRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1328 == selector)) {
            if (null == stCSDelBlackReq) stCSDelBlackReq = new CSDelBlackReq();
            iRet = stCSDelBlackReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1329 == selector)) {
            if (null == stCSDelBlackRes) stCSDelBlackRes = new CSDelBlackRes();
            iRet = stCSDelBlackRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1330 == selector)) {
            if (null == stCSMemberStateReq) stCSMemberStateReq = new CSMemberStateReq();
            iRet = stCSMemberStateReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1331 == selector)) {
            if (null == stCSMemberStateRes) stCSMemberStateRes = new CSMemberStateRes();
            iRet = stCSMemberStateRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1332 == selector)) {
            if (null == stCSGetChatMsgReq) stCSGetChatMsgReq = new CSGetChatMsgReq();
            iRet = stCSGetChatMsgReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1333 == selector)) {
            if (null == stCSGetChatMsgRes) stCSGetChatMsgRes = new CSGetChatMsgRes();
            iRet = stCSGetChatMsgRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1334 == selector)) {
            if (null == stCSGetChatMsgNtf) stCSGetChatMsgNtf = new CSGetChatMsgNtf();
            iRet = stCSGetChatMsgNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1400 == selector)) {
            // Selectors 1335 to 1399 have no branch. 1400 to 1470 are an unbroken run of 71
            // selectors, with notify members at 1410, 1413, 1416 and 1423 to 1425 among the pairs.
            if (null == stCSGangBriefInfoReq) stCSGangBriefInfoReq = new CSGangBriefInfoReq();
            iRet = stCSGangBriefInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1401 == selector)) {
            if (null == stCSGangBriefInfoRes) stCSGangBriefInfoRes = new CSGangBriefInfoRes();
            iRet = stCSGangBriefInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1402 == selector)) {
            if (null == stCSGangCreateReq) stCSGangCreateReq = new CSGangCreateReq();
            iRet = stCSGangCreateReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1403 == selector)) {
            if (null == stCSGangCreateRes) stCSGangCreateRes = new CSGangCreateRes();
            iRet = stCSGangCreateRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1404 == selector)) {
            if (null == stCSGangJoinReq) stCSGangJoinReq = new CSGangJoinReq();
            iRet = stCSGangJoinReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1405 == selector)) {
            if (null == stCSGangJoinRes) stCSGangJoinRes = new CSGangJoinRes();
            iRet = stCSGangJoinRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1406 == selector)) {
            if (null == stCSGangLeaveReq) stCSGangLeaveReq = new CSGangLeaveReq();
            iRet = stCSGangLeaveReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1407 == selector)) {
            if (null == stCSGangLeaveRes) stCSGangLeaveRes = new CSGangLeaveRes();
            iRet = stCSGangLeaveRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1408 == selector)) {
            if (null == stCSGangMemberListReq) stCSGangMemberListReq = new CSGangMemberListReq();
            iRet = stCSGangMemberListReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1409 == selector)) {
            if (null == stCSGangMemberListRes) stCSGangMemberListRes = new CSGangMemberListRes();
            iRet = stCSGangMemberListRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1410 == selector)) {
            if (null == stCSGangMemberListNtf) stCSGangMemberListNtf = new CSGangMemberListNtf();
            iRet = stCSGangMemberListNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1411 == selector)) {
            if (null == stCSGangApplyListReq) stCSGangApplyListReq = new CSGangApplyListReq();
            iRet = stCSGangApplyListReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1412 == selector)) {
            if (null == stCSGangApplyListRes) stCSGangApplyListRes = new CSGangApplyListRes();
            iRet = stCSGangApplyListRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1413 == selector)) {
            if (null == stCSGangApplyListNtf) stCSGangApplyListNtf = new CSGangApplyListNtf();
            iRet = stCSGangApplyListNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1414 == selector)) {
            if (null == stCSGangSearchReq) stCSGangSearchReq = new CSGangSearchReq();
            iRet = stCSGangSearchReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1415 == selector)) {
            if (null == stCSGangSearchRes) stCSGangSearchRes = new CSGangSearchRes();
            iRet = stCSGangSearchRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1416 == selector)) {
            if (null == stCSGangSearchNtf) stCSGangSearchNtf = new CSGangSearchNtf();
            iRet = stCSGangSearchNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1417 == selector)) {
            if (null == stCSGangOperationReq) stCSGangOperationReq = new CSGangOperationReq();
            iRet = stCSGangOperationReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1418 == selector)) {
            if (null == stCSGangOperationRes) stCSGangOperationRes = new CSGangOperationRes();
            iRet = stCSGangOperationRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1419 == selector)) {
            if (null == stCSGangSettingReq) stCSGangSettingReq = new CSGangSettingReq();
            iRet = stCSGangSettingReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1420 == selector)) {
            if (null == stCSGangSettingRes) stCSGangSettingRes = new CSGangSettingRes();
            iRet = stCSGangSettingRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1421 == selector)) {
            if (null == stCSGangSetNoticeReq) stCSGangSetNoticeReq = new CSGangSetNoticeReq();
            iRet = stCSGangSetNoticeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1422 == selector)) {
            if (null == stCSGangSetNoticeRes) stCSGangSetNoticeRes = new CSGangSetNoticeRes();
            iRet = stCSGangSetNoticeRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1423 == selector)) {
            // Selectors 1423 to 1425 are three consecutive single members, so the even-request
            // pattern of earlier runs does not hold here.
            if (null == stCSGangDemiseNtf) stCSGangDemiseNtf = new CSGangDemiseNtf();
            iRet = stCSGangDemiseNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1424 == selector)) {
            if (null == stCSPlayerGangInfoNtf) stCSPlayerGangInfoNtf = new CSPlayerGangInfoNtf();
            iRet = stCSPlayerGangInfoNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1425 == selector)) {
            if (null == stCSGangApplyNtf) stCSGangApplyNtf = new CSGangApplyNtf();
            iRet = stCSGangApplyNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1426 == selector)) {
            if (null == stCSGangMemberDetailReq) stCSGangMemberDetailReq = new CSGangMemberDetailReq();
            iRet = stCSGangMemberDetailReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1427 == selector)) {
            if (null == stCSGangMemberDetailRes) stCSGangMemberDetailRes = new CSGangMemberDetailRes();
            iRet = stCSGangMemberDetailRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1428 == selector)) {
            if (null == stCSGangSciTechReq) stCSGangSciTechReq = new CSGangSciTechReq();
            iRet = stCSGangSciTechReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1429 == selector)) {
            if (null == stCSGangSciTechRes) stCSGangSciTechRes = new CSGangSciTechRes();
            iRet = stCSGangSciTechRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1430 == selector)) {
            if (null == stCSGangDonateReq) stCSGangDonateReq = new CSGangDonateReq();
            iRet = stCSGangDonateReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1431 == selector)) {
            if (null == stCSGangDonateRes) stCSGangDonateRes = new CSGangDonateRes();
            iRet = stCSGangDonateRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1432 == selector)) {
            if (null == stCSRoleDonateInfoReq) stCSRoleDonateInfoReq = new CSRoleDonateInfoReq();
            iRet = stCSRoleDonateInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1433 == selector)) {
            if (null == stCSRoleDonateInfoRes) stCSRoleDonateInfoRes = new CSRoleDonateInfoRes();
            iRet = stCSRoleDonateInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1434 == selector)) {
            if (null == stCSGangSciTechUpgradeReq) stCSGangSciTechUpgradeReq = new CSGangSciTechUpgradeReq();
            iRet = stCSGangSciTechUpgradeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1435 == selector)) {
            if (null == stCSGangSciTechUpgradeRes) stCSGangSciTechUpgradeRes = new CSGangSciTechUpgradeRes();
            iRet = stCSGangSciTechUpgradeRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1436 == selector)) {
            if (null == stCSRoleDonateTimeClearReq) stCSRoleDonateTimeClearReq = new CSRoleDonateTimeClearReq();
            iRet = stCSRoleDonateTimeClearReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1437 == selector)) {
            if (null == stCSRoleDonateTimeClearRes) stCSRoleDonateTimeClearRes = new CSRoleDonateTimeClearRes();
            iRet = stCSRoleDonateTimeClearRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1438 == selector)) {
            if (null == stCSGangShopReq) stCSGangShopReq = new CSGangShopReq();
            iRet = stCSGangShopReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1439 == selector)) {
            if (null == stCSGangShopRes) stCSGangShopRes = new CSGangShopRes();
            iRet = stCSGangShopRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1440 == selector)) {
            if (null == stCSGangShopStockReq) stCSGangShopStockReq = new CSGangShopStockReq();
            iRet = stCSGangShopStockReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1441 == selector)) {
            if (null == stCSGangShopStockRes) stCSGangShopStockRes = new CSGangShopStockRes();
            iRet = stCSGangShopStockRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1442 == selector)) {
            if (null == stCSGangShopBuyReq) stCSGangShopBuyReq = new CSGangShopBuyReq();
            iRet = stCSGangShopBuyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1443 == selector)) {
            if (null == stCSGangShopBuyRes) stCSGangShopBuyRes = new CSGangShopBuyRes();
            iRet = stCSGangShopBuyRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1444 == selector)) {
            if (null == stCSGangRankExploitReq) stCSGangRankExploitReq = new CSGangRankExploitReq();
            iRet = stCSGangRankExploitReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1445 == selector)) {
            if (null == stCSGangRankExploitRes) stCSGangRankExploitRes = new CSGangRankExploitRes();
            iRet = stCSGangRankExploitRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1446 == selector)) {
            if (null == stCSGangWorshipReq) stCSGangWorshipReq = new CSGangWorshipReq();
            iRet = stCSGangWorshipReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1447 == selector)) {
            if (null == stCSGangWorshipRes) stCSGangWorshipRes = new CSGangWorshipRes();
            iRet = stCSGangWorshipRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1448 == selector)) {
            if (null == stCSGangWorshipAwardReq) stCSGangWorshipAwardReq = new CSGangWorshipAwardReq();
            iRet = stCSGangWorshipAwardReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1449 == selector)) {
            if (null == stCSGangWorshipAwardRes) stCSGangWorshipAwardRes = new CSGangWorshipAwardRes();
            iRet = stCSGangWorshipAwardRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1450 == selector)) {
            if (null == stCSGangWorshipAwardOkReq) stCSGangWorshipAwardOkReq = new CSGangWorshipAwardOkReq();
            iRet = stCSGangWorshipAwardOkReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1451 == selector)) {
            if (null == stCSGangWorshipAwardOkRes) stCSGangWorshipAwardOkRes = new CSGangWorshipAwardOkRes();
            iRet = stCSGangWorshipAwardOkRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1452 == selector)) {
            if (null == stCSGangDungeonOpenReq) stCSGangDungeonOpenReq = new CSGangDungeonOpenReq();
            iRet = stCSGangDungeonOpenReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1453 == selector)) {
            if (null == stCSGangDungeonOpenRes) stCSGangDungeonOpenRes = new CSGangDungeonOpenRes();
            iRet = stCSGangDungeonOpenRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1454 == selector)) {
            if (null == stCSGangDungeonCloseReq) stCSGangDungeonCloseReq = new CSGangDungeonCloseReq();
            iRet = stCSGangDungeonCloseReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1455 == selector)) {
            if (null == stCSGangDungeonCloseRes) stCSGangDungeonCloseRes = new CSGangDungeonCloseRes();
            iRet = stCSGangDungeonCloseRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1456 == selector)) {
            if (null == stCSGangDungeonInfoReq) stCSGangDungeonInfoReq = new CSGangDungeonInfoReq();
            iRet = stCSGangDungeonInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1457 == selector)) {
            if (null == stCSGangDungeonInfoRes) stCSGangDungeonInfoRes = new CSGangDungeonInfoRes();
            iRet = stCSGangDungeonInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1458 == selector)) {
            if (null == stCSGangDungeonListReq) stCSGangDungeonListReq = new CSGangDungeonListReq();
            iRet = stCSGangDungeonListReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1459 == selector)) {
            if (null == stCSGangDungeonListRes) stCSGangDungeonListRes = new CSGangDungeonListRes();
            iRet = stCSGangDungeonListRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1460 == selector)) {
            if (null == stCSGangDungeonDropApplyReq) stCSGangDungeonDropApplyReq = new CSGangDungeonDropApplyReq();
            iRet = stCSGangDungeonDropApplyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1461 == selector)) {
            if (null == stCSGangDungeonDropApplyRes) stCSGangDungeonDropApplyRes = new CSGangDungeonDropApplyRes();
            iRet = stCSGangDungeonDropApplyRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1462 == selector)) {
            if (null == stCSGangDungeonDropApplyListReq) stCSGangDungeonDropApplyListReq = new CSGangDungeonDropApplyListReq();
            iRet = stCSGangDungeonDropApplyListReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1463 == selector)) {
            if (null == stCSGangDungeonDropApplyListRes) stCSGangDungeonDropApplyListRes = new CSGangDungeonDropApplyListRes();
            iRet = stCSGangDungeonDropApplyListRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1464 == selector)) {
            if (null == stCSGangDungeonHurtRankReq) stCSGangDungeonHurtRankReq = new CSGangDungeonHurtRankReq();
            iRet = stCSGangDungeonHurtRankReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1465 == selector)) {
            if (null == stCSGangDungeonHurtRankRes) stCSGangDungeonHurtRankRes = new CSGangDungeonHurtRankRes();
            iRet = stCSGangDungeonHurtRankRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1466 == selector)) {
            if (null == stCSUpdateWorldMapPosReq) stCSUpdateWorldMapPosReq = new CSUpdateWorldMapPosReq();
            iRet = stCSUpdateWorldMapPosReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1467 == selector)) {
            if (null == stCSUpdateWorldMapPosRes) stCSUpdateWorldMapPosRes = new CSUpdateWorldMapPosRes();
            iRet = stCSUpdateWorldMapPosRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1468 == selector)) {
            if (null == stCSGetWorldMapReq) stCSGetWorldMapReq = new CSGetWorldMapReq();
            iRet = stCSGetWorldMapReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1469 == selector)) {
            if (null == stCSGetWorldMapRes) stCSGetWorldMapRes = new CSGetWorldMapRes();
            iRet = stCSGetWorldMapRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1470 == selector)) {
            // Selector 1470 ends the run. 1471 to 1476 have no branch.
            if (null == stCSGetWorldMapDataNtf) stCSGetWorldMapDataNtf = new CSGetWorldMapDataNtf();
            iRet = stCSGetWorldMapDataNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1477 == selector)) {
            // Selector 1477 is a single notify member. 1478 and 1479 have no branch.
            if (null == stCSDelWorldMapDataNtf) stCSDelWorldMapDataNtf = new CSDelWorldMapDataNtf();
            iRet = stCSDelWorldMapDataNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1480 == selector)) {
            // Selectors 1480 to 1482 are three single notify members. 1483 has no branch.
            if (null == stCSGangSciTechNtf) stCSGangSciTechNtf = new CSGangSciTechNtf();
            iRet = stCSGangSciTechNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1481 == selector)) {
            if (null == stCSGangSciTechDonateNtf) stCSGangSciTechDonateNtf = new CSGangSciTechDonateNtf();
            iRet = stCSGangSciTechDonateNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1482 == selector)) {
            if (null == stCSGangSciTechUpgradeNtf) stCSGangSciTechUpgradeNtf = new CSGangSciTechUpgradeNtf();
            iRet = stCSGangSciTechUpgradeNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1484 == selector)) {
            // Selectors 1484 and 1485 are a pair. 1486 has no branch, 1487 and 1488 are a pair,
            // and 1489 is a notify member.
            if (null == stCSEnterGangMapReq) stCSEnterGangMapReq = new CSEnterGangMapReq();
            iRet = stCSEnterGangMapReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1485 == selector)) {
            if (null == stCSEnterGangMapRes) stCSEnterGangMapRes = new CSEnterGangMapRes();
            iRet = stCSEnterGangMapRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1487 == selector)) {
            if (null == stCSSendTroopsReq) stCSSendTroopsReq = new CSSendTroopsReq();
            iRet = stCSSendTroopsReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1488 == selector)) {
            if (null == stCSSendTroopsRes) stCSSendTroopsRes = new CSSendTroopsRes();
            iRet = stCSSendTroopsRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1489 == selector)) {
            if (null == stCSTroopInfoNtf) stCSTroopInfoNtf = new CSTroopInfoNtf();
            iRet = stCSTroopInfoNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1492 == selector)) {
            // Selectors 1490 and 1491 have no branch. 1492 to 1495 are two pairs, 1496 is a notify
            // member, and 1497 has no branch.
            if (null == stCSTroopsStateDoneReq) stCSTroopsStateDoneReq = new CSTroopsStateDoneReq();
            iRet = stCSTroopsStateDoneReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1493 == selector)) {
            if (null == stCSTroopsStateDoneRes) stCSTroopsStateDoneRes = new CSTroopsStateDoneRes();
            iRet = stCSTroopsStateDoneRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1494 == selector)) {
            if (null == stCSTroopsComeBackReq) stCSTroopsComeBackReq = new CSTroopsComeBackReq();
            iRet = stCSTroopsComeBackReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1495 == selector)) {
            if (null == stCSTroopsComeBackRes) stCSTroopsComeBackRes = new CSTroopsComeBackRes();
            iRet = stCSTroopsComeBackRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1496 == selector)) {
            if (null == stCSGetWorldMapNtf) stCSGetWorldMapNtf = new CSGetWorldMapNtf();
            iRet = stCSGetWorldMapNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1498 == selector)) {
            if (null == stCSTroopsUseItemReq) stCSTroopsUseItemReq = new CSTroopsUseItemReq();
            iRet = stCSTroopsUseItemReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1499 == selector)) {
            if (null == stCSTroopsUseItemRes) stCSTroopsUseItemRes = new CSTroopsUseItemRes();
            iRet = stCSTroopsUseItemRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1500 == selector)) {
            // Selectors 1500 and 1501 load stSerachWorldMapReq and stSerachWorldMapDataRes, whose
            // names lack the CS prefix. Many members from here to 1549 are named the same way.
            if (null == stSerachWorldMapReq) stSerachWorldMapReq = new SerachWorldMapReq();
            iRet = stSerachWorldMapReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1501 == selector)) {
            if (null == stSerachWorldMapDataRes) stSerachWorldMapDataRes = new SerachWorldMapDataRes();
            iRet = stSerachWorldMapDataRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1502 == selector)) {
            if (null == stCSTroopsInfoNtf) stCSTroopsInfoNtf = new CSTroopsInfoNtf();
            iRet = stCSTroopsInfoNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1503 == selector)) {
            if (null == stCSCastleMoveReq) stCSCastleMoveReq = new CSCastleMoveReq();
            iRet = stCSCastleMoveReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1504 == selector)) {
            if (null == stCSCastleMoveRes) stCSCastleMoveRes = new CSCastleMoveRes();
            iRet = stCSCastleMoveRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1505 == selector)) {
            if (null == stCSLeaveWorldMapReq) stCSLeaveWorldMapReq = new CSLeaveWorldMapReq();
            iRet = stCSLeaveWorldMapReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1506 == selector)) {
            if (null == stCSLeaveWorldMapRes) stCSLeaveWorldMapRes = new CSLeaveWorldMapRes();
            iRet = stCSLeaveWorldMapRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1508 == selector)) {
            // Selector 1507 has no branch. 1508 is a notify member, 1509 and 1510 are a pair, and
            // 1511 fills stTroopBufNtf.
            if (null == stCSTroopsStateDoneNtf) stCSTroopsStateDoneNtf = new CSTroopsStateDoneNtf();
            iRet = stCSTroopsStateDoneNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1509 == selector)) {
            if (null == stCSExitCombatMapReq) stCSExitCombatMapReq = new CSExitCombatMapReq();
            iRet = stCSExitCombatMapReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1510 == selector)) {
            if (null == stCSExitCombatMapRes) stCSExitCombatMapRes = new CSExitCombatMapRes();
            iRet = stCSExitCombatMapRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1511 == selector)) {
            if (null == stTroopBufNtf) stTroopBufNtf = new TroopBufNtf();
            iRet = stTroopBufNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1513 == selector)) {
            // Selector 1512 has no branch. 1513 to 1549 are an unbroken run of 37 selectors mixing
            // pairs and single notify members.
            if (null == stCSGetTroopsByMyselfReq) stCSGetTroopsByMyselfReq = new CSGetTroopsByMyselfReq();
            iRet = stCSGetTroopsByMyselfReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1514 == selector)) {
            if (null == stCSGetTroopsByMyselfRes) stCSGetTroopsByMyselfRes = new CSGetTroopsByMyselfRes();
            iRet = stCSGetTroopsByMyselfRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1515 == selector)) {
            if (null == stCityHitEasyInfoReq) stCityHitEasyInfoReq = new CityHitEasyInfoReq();
            iRet = stCityHitEasyInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1516 == selector)) {
            if (null == stCityHitEasyInfoRes) stCityHitEasyInfoRes = new CityHitEasyInfoRes();
            iRet = stCityHitEasyInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1517 == selector)) {
            if (null == stCityHitInfoPlayerDetailReq) stCityHitInfoPlayerDetailReq = new CityHitInfoPlayerDetailReq();
            iRet = stCityHitInfoPlayerDetailReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1518 == selector)) {
            if (null == stCityHitInfoPlayerDetailRes) stCityHitInfoPlayerDetailRes = new CityHitInfoPlayerDetailRes();
            iRet = stCityHitInfoPlayerDetailRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1519 == selector)) {
            // Selectors 1519 to 1523 are five consecutive single members.
            if (null == stMainCityStateNtf) stMainCityStateNtf = new MainCityStateNtf();
            iRet = stMainCityStateNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1520 == selector)) {
            if (null == stCityStateByMapNtf) stCityStateByMapNtf = new CityStateByMapNtf();
            iRet = stCityStateByMapNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1521 == selector)) {
            if (null == stCityHitTimeNtf) stCityHitTimeNtf = new CityHitTimeNtf();
            iRet = stCityHitTimeNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1522 == selector)) {
            if (null == stCityHitEasyInfoNtf) stCityHitEasyInfoNtf = new CityHitEasyInfoNtf();
            iRet = stCityHitEasyInfoNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1523 == selector)) {
            if (null == stExitMapNtf) stExitMapNtf = new ExitMapNtf();
            iRet = stExitMapNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1524 == selector)) {
            if (null == stCombatDetailCntReq) stCombatDetailCntReq = new CombatDetailCntReq();
            iRet = stCombatDetailCntReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1525 == selector)) {
            if (null == stCombatDetailCntRes) stCombatDetailCntRes = new CombatDetailCntRes();
            iRet = stCombatDetailCntRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1526 == selector)) {
            if (null == stGetCombatDetailInfoReq) stGetCombatDetailInfoReq = new GetCombatDetailInfoReq();
            iRet = stGetCombatDetailInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1527 == selector)) {
            if (null == stGetCombatDetailInfoRes) stGetCombatDetailInfoRes = new GetCombatDetailInfoRes();
            iRet = stGetCombatDetailInfoRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1528 == selector)) {
            // Selectors 1528 to 1532 are single members, and pairs resume at 1533/1534.
            if (null == stCSGetTroopsNtf) stCSGetTroopsNtf = new CSGetTroopsNtf();
            iRet = stCSGetTroopsNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1529 == selector)) {
            if (null == stCancleExitMapNtf) stCancleExitMapNtf = new CancleExitMapNtf();
            iRet = stCancleExitMapNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1530 == selector)) {
            if (null == stReforcementInfoNtf) stReforcementInfoNtf = new ReforcementInfoNtf();
            iRet = stReforcementInfoNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1531 == selector)) {
            if (null == stDeleteReforcementInfoNtf) stDeleteReforcementInfoNtf = new DeleteReforcementInfoNtf();
            iRet = stDeleteReforcementInfoNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1532 == selector)) {
            if (null == stAllReforcementInfoNtf) stAllReforcementInfoNtf = new AllReforcementInfoNtf();
            iRet = stAllReforcementInfoNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1533 == selector)) {
            if (null == stReforcementInfoDetailReq) stReforcementInfoDetailReq = new ReforcementInfoDetailReq();
            iRet = stReforcementInfoDetailReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1534 == selector)) {
            if (null == stReforcementInfoDetailRes) stReforcementInfoDetailRes = new ReforcementInfoDetailRes();
            iRet = stReforcementInfoDetailRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1535 == selector)) {
            if (null == stGetCityHelpHeroCntReq) stGetCityHelpHeroCntReq = new GetCityHelpHeroCntReq();
            iRet = stGetCityHelpHeroCntReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1536 == selector)) {
            if (null == stGetCityHelpHeroCntRes) stGetCityHelpHeroCntRes = new GetCityHelpHeroCntRes();
            iRet = stGetCityHelpHeroCntRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1537 == selector)) {
            if (null == stCSTroopsActionResultNtf) stCSTroopsActionResultNtf = new CSTroopsActionResultNtf();
            iRet = stCSTroopsActionResultNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1538 == selector)) {
            if (null == stGetGatherInfoDetailReq) stGetGatherInfoDetailReq = new GetGatherInfoDetailReq();
            iRet = stGetGatherInfoDetailReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1539 == selector)) {
            if (null == stGetGatherInfoDetailRes) stGetGatherInfoDetailRes = new GetGatherInfoDetailRes();
            iRet = stGetGatherInfoDetailRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1540 == selector)) {
            if (null == stDissolveGatherTeamReq) stDissolveGatherTeamReq = new DissolveGatherTeamReq();
            iRet = stDissolveGatherTeamReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1541 == selector)) {
            if (null == stDissolveGatherTeamRes) stDissolveGatherTeamRes = new DissolveGatherTeamRes();
            iRet = stDissolveGatherTeamRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1542 == selector)) {
            if (null == stGetGatherHelpCntReq) stGetGatherHelpCntReq = new GetGatherHelpCntReq();
            iRet = stGetGatherHelpCntReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1543 == selector)) {
            if (null == stGetGatherHelpCntRes) stGetGatherHelpCntRes = new GetGatherHelpCntRes();
            iRet = stGetGatherHelpCntRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1544 == selector)) {
            if (null == stCSGetLordCollectReq) stCSGetLordCollectReq = new CSGetLordCollectReq();
            iRet = stCSGetLordCollectReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1545 == selector)) {
            if (null == stCSGetLordCollectRes) stCSGetLordCollectRes = new CSGetLordCollectRes();
            iRet = stCSGetLordCollectRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1546 == selector)) {
            // Selectors 1546 and 1547 are single members, and the run ends with the 1548/1549
            // pair.
            if (null == stUpdateWorldMapPlayerDataNtf) stUpdateWorldMapPlayerDataNtf = new UpdateWorldMapPlayerDataNtf();
            iRet = stUpdateWorldMapPlayerDataNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1547 == selector)) {
            if (null == stUpdateWorldMapGangDataNtf) stUpdateWorldMapGangDataNtf = new UpdateWorldMapGangDataNtf();
            iRet = stUpdateWorldMapGangDataNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1548 == selector)) {
            if (null == stDarkKnightShowDataReq) stDarkKnightShowDataReq = new DarkKnightShowDataReq();
            iRet = stDarkKnightShowDataReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1549 == selector)) {
            if (null == stDarkKnightShowDataRes) stDarkKnightShowDataRes = new DarkKnightShowDataRes();
            iRet = stDarkKnightShowDataRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1995 == selector)) {
            // Selectors 1550 to 1994 have no branch. 1995 to 2012 are an unbroken run, with single
            // members at 1997, 2002 to 2004, 2009 and 2010.
            if (null == stCSGangInviteReq) stCSGangInviteReq = new CSGangInviteReq();
            iRet = stCSGangInviteReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1996 == selector)) {
            if (null == stCSGangInviteRes) stCSGangInviteRes = new CSGangInviteRes();
            iRet = stCSGangInviteRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1997 == selector)) {
            if (null == stGangActivityNtf) stGangActivityNtf = new GangActivityNtf();
            iRet = stGangActivityNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1998 == selector)) {
            if (null == stGangActivityCtrlReq) stGangActivityCtrlReq = new GangActivityCtrlReq();
            iRet = stGangActivityCtrlReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((1999 == selector)) {
            if (null == stGangActivityCtrlRes) stGangActivityCtrlRes = new GangActivityCtrlRes();
            iRet = stGangActivityCtrlRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2000 == selector)) {
            if (null == stCSBuildingOperationReq) stCSBuildingOperationReq = new CSBuildingOperationReq();
            iRet = stCSBuildingOperationReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2001 == selector)) {
            if (null == stCSBuildingOperationRes) stCSBuildingOperationRes = new CSBuildingOperationRes();
            iRet = stCSBuildingOperationRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2002 == selector)) {
            if (null == stCSCityDataNtf) stCSCityDataNtf = new CSCityDataNtf();
            iRet = stCSCityDataNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2003 == selector)) {
            // Selector 2003 fills the field stCSBuidlingChgNtf with a CSBuildingChgNtf. The field
            // and type are spelled differently, so search for both names.
            if (null == stCSBuidlingChgNtf) stCSBuidlingChgNtf = new CSBuildingChgNtf();
            iRet = stCSBuidlingChgNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2004 == selector)) {
            if (null == stCSWearFixDataMgrDataNtf) stCSWearFixDataMgrDataNtf = new CSWearFixDataMgrDataNtf();
            iRet = stCSWearFixDataMgrDataNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2005 == selector)) {
            if (null == stCSEmbassyInviteHelpReq) stCSEmbassyInviteHelpReq = new CSEmbassyInviteHelpReq();
            iRet = stCSEmbassyInviteHelpReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2006 == selector)) {
            if (null == stCSEmbassyInviteHelpRes) stCSEmbassyInviteHelpRes = new CSEmbassyInviteHelpRes();
            iRet = stCSEmbassyInviteHelpRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2007 == selector)) {
            if (null == stCSEmbassyHelpAllyReq) stCSEmbassyHelpAllyReq = new CSEmbassyHelpAllyReq();
            iRet = stCSEmbassyHelpAllyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2008 == selector)) {
            if (null == stCSEmbassyHelpAllyRes) stCSEmbassyHelpAllyRes = new CSEmbassyHelpAllyRes();
            iRet = stCSEmbassyHelpAllyRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2009 == selector)) {
            if (null == stCSEmbassyHelpDateNtf) stCSEmbassyHelpDateNtf = new CSEmbassyHelpDateNtf();
            iRet = stCSEmbassyHelpDateNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2010 == selector)) {
            if (null == stCSEmbassyHelpedNtf) stCSEmbassyHelpedNtf = new CSEmbassyHelpedNtf();
            iRet = stCSEmbassyHelpedNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2011 == selector)) {
            if (null == stCSSetCityHeroStationReq) stCSSetCityHeroStationReq = new CSSetCityHeroStationReq();
            iRet = stCSSetCityHeroStationReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2012 == selector)) {
            if (null == stCSSetCityHeroStationRes) stCSSetCityHeroStationRes = new CSSetCityHeroStationRes();
            iRet = stCSSetCityHeroStationRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2100 == selector)) {
            // Selectors 2013 to 2099 have no branch. 2100 and 2101 are a pair.
            if (null == stCSJsonMessageReq) stCSJsonMessageReq = new CSJsonMessageReq();
            iRet = stCSJsonMessageReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2101 == selector)) {
            if (null == stCSJsonMessageRes) stCSJsonMessageRes = new CSJsonMessageRes();
            iRet = stCSJsonMessageRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2500 == selector)) {
            // Selectors 2102 to 2499 have no branch. 2500 and 2501 are a pair.
            if (null == stCSXiaomiLoginVerifyReq) stCSXiaomiLoginVerifyReq = new CSXiaomiLoginVerifyReq();
            iRet = stCSXiaomiLoginVerifyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2501 == selector)) {
            if (null == stCSXiaomiLoginVerifyRes) stCSXiaomiLoginVerifyRes = new CSXiaomiLoginVerifyRes();
            iRet = stCSXiaomiLoginVerifyRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((2700 == selector)) {
            // Selector 2700 is a single notify member. 2502 to 2699 and 2701 to 8999 have no
            // branch.
            if (null == stDarkKnightScoreNtf) stDarkKnightScoreNtf = new DarkKnightScoreNtf();
            iRet = stDarkKnightScoreNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9000 == selector)) {
            // From 9000 onward, fields are named stDotaPVP... while their types are named without
            // any prefix, for example GetRankingListReq for stDotaPVPGetRankListReq. 9000/9001 and
            // 9004/9005 are pairs, and 9002 and 9003 have no branch.
            if (null == stDotaPVPGetRankListReq) stDotaPVPGetRankListReq = new GetRankingListReq();
            iRet = stDotaPVPGetRankListReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9001 == selector)) {
            if (null == stDotaPVPGetRankListRes) stDotaPVPGetRankListRes = new GetRankingListRes();
            iRet = stDotaPVPGetRankListRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9004 == selector)) {
            if (null == stDotaPVPFindRankMatchReq) stDotaPVPFindRankMatchReq = new FindRankMatchReq();
            iRet = stDotaPVPFindRankMatchReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9005 == selector)) {
            if (null == stDotaPVPFindRankMatchRes) stDotaPVPFindRankMatchRes = new FindRankMatchRes();
            iRet = stDotaPVPFindRankMatchRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9009 == selector)) {
            // Selectors 9006 to 9008 have no branch. 9009 fills stDotaPVPReceiveRewardNtf with a
            // DailyRewardNtf.
            if (null == stDotaPVPReceiveRewardNtf) stDotaPVPReceiveRewardNtf = new DailyRewardNtf();
            iRet = stDotaPVPReceiveRewardNtf.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9012 == selector)) {
            // Selectors 9010 and 9011 have no branch. 9012 to 9033 are an unbroken run of eleven
            // Req/Res pairs.
            if (null == stDotaPVPBuyCntReq) stDotaPVPBuyCntReq = new BuyCntReq();
            iRet = stDotaPVPBuyCntReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9013 == selector)) {
            if (null == stDotaPVPBuyCntRes) stDotaPVPBuyCntRes = new BuyCntRes();
            iRet = stDotaPVPBuyCntRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9014 == selector)) {
            if (null == stDotaPVPClearCDReq) stDotaPVPClearCDReq = new ClearCDReq();
            iRet = stDotaPVPClearCDReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9015 == selector)) {
            if (null == stDotaPVPClearCDRes) stDotaPVPClearCDRes = new ClearCDRes();
            iRet = stDotaPVPClearCDRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9016 == selector)) {
            if (null == stDotaPVPStartCombatReq) stDotaPVPStartCombatReq = new StartCombatReq();
            iRet = stDotaPVPStartCombatReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9017 == selector)) {
            if (null == stDotaPVPStartCombatRes) stDotaPVPStartCombatRes = new StartCombatRes();
            iRet = stDotaPVPStartCombatRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9018 == selector)) {
            if (null == stDotaPVPEndCombatReq) stDotaPVPEndCombatReq = new EndCombatReq();
            iRet = stDotaPVPEndCombatReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9019 == selector)) {
            if (null == stDotaPVPEndCombatRes) stDotaPVPEndCombatRes = new EndCombatRes();
            iRet = stDotaPVPEndCombatRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9020 == selector)) {
            if (null == stDotaPVPGetMyselfDataReq) stDotaPVPGetMyselfDataReq = new GetMyselfDataReq();
            iRet = stDotaPVPGetMyselfDataReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9021 == selector)) {
            if (null == stDotaPVPGetMyselfDataRes) stDotaPVPGetMyselfDataRes = new GetMyselfDataRes();
            iRet = stDotaPVPGetMyselfDataRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9022 == selector)) {
            if (null == stDotaPVPGetPlayerDataReq) stDotaPVPGetPlayerDataReq = new GetPlayerDataReq();
            iRet = stDotaPVPGetPlayerDataReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9023 == selector)) {
            if (null == stDotaPVPGetPlayerDataRes) stDotaPVPGetPlayerDataRes = new GetPlayerDataRes();
            iRet = stDotaPVPGetPlayerDataRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9024 == selector)) {
            // Selectors 9024 and 9025 use SetDotaPVPDataReq and SetDotaPVPDataRes, so the type
            // names here carry the DotaPVP stem even though the neighbouring types do not.
            if (null == stDotaPVPSetDataReq) stDotaPVPSetDataReq = new SetDotaPVPDataReq();
            iRet = stDotaPVPSetDataReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9025 == selector)) {
            if (null == stDotaPVPSetDataRes) stDotaPVPSetDataRes = new SetDotaPVPDataRes();
            iRet = stDotaPVPSetDataRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9026 == selector)) {
            if (null == stDotaPVPUpdateMapReq) stDotaPVPUpdateMapReq = new UpdateMapReq();
            iRet = stDotaPVPUpdateMapReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9027 == selector)) {
            if (null == stDotaPVPUpdateMapRes) stDotaPVPUpdateMapRes = new UpdateMapRes();
            iRet = stDotaPVPUpdateMapRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9028 == selector)) {
            if (null == stDotaPVPSaveCombatVedioReq) stDotaPVPSaveCombatVedioReq = new SaveCombatVedioReq();
            iRet = stDotaPVPSaveCombatVedioReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9029 == selector)) {
            if (null == stDotaPVPSaveCombatVedioRes) stDotaPVPSaveCombatVedioRes = new SaveCombatVedioRes();
            iRet = stDotaPVPSaveCombatVedioRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9030 == selector)) {
            if (null == stDotaPVPGetCombatVedioReq) stDotaPVPGetCombatVedioReq = new GetCombatVedioReq();
            iRet = stDotaPVPGetCombatVedioReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9031 == selector)) {
            if (null == stDotaPVPGetCombatVedioRes) stDotaPVPGetCombatVedioRes = new GetCombatVedioRes();
            iRet = stDotaPVPGetCombatVedioRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9032 == selector)) {
            if (null == stDotaPVPGetCombatVedioFullReq) stDotaPVPGetCombatVedioFullReq = new GetCombatVedioFullReq();
            iRet = stDotaPVPGetCombatVedioFullReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        } else if ((9033 == selector)) {
            // Selector 9033 is the last branch. Any higher selector falls through to the final
            // return.
            if (null == stDotaPVPGetCombatVedioFullRes) stDotaPVPGetCombatVedioFullRes = new GetCombatVedioFullRes();
            iRet = stDotaPVPGetCombatVedioFullRes.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                 return iRet;
            }
        }
        // This line is reached after a successful load or for any selector with no branch, such as
        // 3, 256 or 10000. In both cases the value is TDR_NO_ERROR, so this return alone cannot
        // tell an unknown selector from one that loaded.
        return iRet;
    }
}
}
