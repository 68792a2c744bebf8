/*
 * Decodes a ResGlobalConfig record from a TdrReadBuf by reading its fields in one fixed sequence.
 * The fields are unsigned 8-, 16- and 32-bit integers, one signed 32-bit integer, eight
 * length-prefixed zero-terminated strings, two fixed-count arrays and nested records. The caller's
 * cut version is first clamped into the range this type accepts, and the clamped value then goes
 * only to the nested records' own unpack calls. Every step returns a TdrError code, and the first
 * code that is not success is returned at once. The sequence of reads is itself the wire layout,
 * so moving, dropping or retyping one read shifts every field after it.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResGlobalConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills this instance's fields in place from srcBuf, consuming them in the order written
        /// below. Nothing is rolled back. On an error return, the fields decoded before the failing
        /// step already hold new values, and the fields after it keep whatever they held before the
        /// call. The result is TDR_NO_ERROR only when every scalar read, every string check and
        /// every nested unpack succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // ret carries the status of the latest step. Because every failing step returns
            // immediately, ret is still TDR_NO_ERROR whenever control reaches the final return.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 selects the newest layout, and any value above CURRVERSION is lowered
            // to it. For example, if CURRVERSION were 10, both 0 and 15 would become 10, while 7
            // would stay 7 and go on to the BASEVERSION check.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            // After clamping, only a version below BASEVERSION can still be rejected. Nothing has
            // been read from srcBuf yet, so on this error the buffer position and every field are
            // unchanged.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // unpack dwOpenAreaCount
            ret = srcBuf.readUInt32(ref this.dwOpenAreaCount);
            // Every read is followed by this same check, and the reader's failing status is passed
            // up unchanged. A buffer that ends partway through the record therefore stops decoding
            // at the first field that no longer fits.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwOpenLevelCount
            ret = srcBuf.readUInt32(ref this.dwOpenLevelCount);
            // The scalar reads in this method never consult cutVer. Every field here is read
            // whatever version was requested; only the nested records receive the clamped value.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwID
            ret = srcBuf.readUInt32(ref this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwRandomBoxID
            ret = srcBuf.readUInt32(ref this.dwRandomBoxID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwRandomBoxMoney
            ret = srcBuf.readUInt32(ref this.dwRandomBoxMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwCoinAddRatio1
            ret = srcBuf.readUInt32(ref this.dwCoinAddRatio1);
            // The three coin ratios and the three score ratios that follow are six independent
            // 32-bit fields. Their numeric suffixes match the read order, and nothing in this
            // method relates one to another.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwCoinAddRatio2
            ret = srcBuf.readUInt32(ref this.dwCoinAddRatio2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwCoinAddRatio3
            ret = srcBuf.readUInt32(ref this.dwCoinAddRatio3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwScoreAddRatio1
            ret = srcBuf.readUInt32(ref this.dwScoreAddRatio1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwScoreAddRatio2
            ret = srcBuf.readUInt32(ref this.dwScoreAddRatio2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwScoreAddRatio3
            ret = srcBuf.readUInt32(ref this.dwScoreAddRatio3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwCardSellPrice1
            ret = srcBuf.readUInt32(ref this.dwCardSellPrice1);
            // The six card sell prices are distinct 32-bit fields read one after another, not an
            // indexed array. Reordering these calls would silently swap values between fields
            // rather than produce an error.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwCardSellPrice2
            ret = srcBuf.readUInt32(ref this.dwCardSellPrice2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwCardSellPrice3
            ret = srcBuf.readUInt32(ref this.dwCardSellPrice3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwCardSellPrice4
            ret = srcBuf.readUInt32(ref this.dwCardSellPrice4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwCardSellPrice5
            ret = srcBuf.readUInt32(ref this.dwCardSellPrice5);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwCardSellPrice6
            ret = srcBuf.readUInt32(ref this.dwCardSellPrice6);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wMaxMonsterNum
            ret = srcBuf.readUInt16(ref this.wMaxMonsterNum);
            // From here the reads switch to 16-bit width. Each call's width must match that
            // field's width in the layout. Reading a 16-bit field with readUInt32 would consume
            // two bytes belonging to the next field and misalign every read after it.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wTipStarLevel
            ret = srcBuf.readUInt16(ref this.wTipStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wEndlessModeLevelId
            ret = srcBuf.readUInt16(ref this.wEndlessModeLevelId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wReviveHp
            ret = srcBuf.readUInt16(ref this.wReviveHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wReviveTime
            ret = srcBuf.readUInt16(ref this.wReviveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wHaldUnlockLevelID
            ret = srcBuf.readUInt16(ref this.wHaldUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wEndlessModeUnlockLevelID
            ret = srcBuf.readUInt16(ref this.wEndlessModeUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wFriendHeroHelpDuration
            ret = srcBuf.readUInt16(ref this.wFriendHeroHelpDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wEndlessModeMaxTimesPerDay
            ret = srcBuf.readUInt16(ref this.wEndlessModeMaxTimesPerDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wTutorialCardId
            ret = srcBuf.readUInt16(ref this.wTutorialCardId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wTutorialCardStar
            ret = srcBuf.readUInt16(ref this.wTutorialCardStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwTutorialCardLevel
            ret = srcBuf.readUInt32(ref this.dwTutorialCardLevel);
            // dwTutorialCardLevel is read as 32 bits between 16-bit neighbours. The width follows
            // each field's own type, not the width of the fields around it.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wCombineCardNeedChipCount
            ret = srcBuf.readUInt16(ref this.wCombineCardNeedChipCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wCardToChipRate
            ret = srcBuf.readUInt16(ref this.wCardToChipRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wBuyHeartLimitMax
            ret = srcBuf.readUInt16(ref this.wBuyHeartLimitMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wBuyCoinLimitMax
            ret = srcBuf.readUInt16(ref this.wBuyCoinLimitMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wFailHeartReturnRate
            ret = srcBuf.readUInt16(ref this.wFailHeartReturnRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwMaxRecorverHeartCount
            ret = srcBuf.readUInt32(ref this.dwMaxRecorverHeartCount);
            // The heart-related fields switch back to 32-bit reads directly after a 16-bit one.
            // This method inserts no padding or alignment step between fields of different widths.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwSendHeartCDTime
            ret = srcBuf.readUInt32(ref this.dwSendHeartCDTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwFriendSendHeartCount
            ret = srcBuf.readUInt32(ref this.dwFriendSendHeartCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wPVPTutorialLevel
            ret = srcBuf.readUInt16(ref this.wPVPTutorialLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwPVPServerCheckTime
            ret = srcBuf.readUInt32(ref this.dwPVPServerCheckTime);
            // The widths alternate 16, 32, 16 across these three PVP fields. Each field starts
            // right after the previous one ends.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wPVPArrangeTime
            ret = srcBuf.readUInt16(ref this.wPVPArrangeTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack astReconnectLimit
            for (int i = 0; i < 2; i++) {
                // The count of two is fixed in code rather than read from the buffer, so
                // astReconnectLimit must already hold at least two usable elements. Each element
                // decodes itself from the current position of the same srcBuf using the clamped
                // cutVer. If the first element fails, the second is never touched.
                ret = astReconnectLimit[i].unpack (ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
            }
            // unpack wPVPOppOpTimeMin
            ret = srcBuf.readUInt16(ref this.wPVPOppOpTimeMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wPVPOppOpTimeMax
            ret = srcBuf.readUInt16(ref this.wPVPOppOpTimeMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wPVPModeUnlockLevelID
            ret = srcBuf.readUInt16(ref this.wPVPModeUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwDotaPVPTutorialLevel
            ret = srcBuf.readUInt32(ref this.dwDotaPVPTutorialLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bDotaPVPMatchCD
            ret = srcBuf.readUInt8(ref this.bDotaPVPMatchCD);
            // This is the first single-byte read. It sits directly between a 32-bit field and a
            // nested record.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack stWebEntrence
            ret = stWebEntrence.unpack (ref srcBuf, cutVer);
            // stWebEntrence decodes itself from the current buffer position with the clamped
            // cutVer. However many bytes it consumes decides where bDotaPVPRecordMaxNum starts.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bDotaPVPRecordMaxNum
            ret = srcBuf.readUInt8(ref this.bDotaPVPRecordMaxNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wDotaPVPAutoMatchTime
            ret = srcBuf.readUInt16(ref this.wDotaPVPAutoMatchTime);
            // wDotaPVPAutoMatchTime is the last fixed-width field before the first length-prefixed
            // string.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack szGuestModeToken.Length
            uint szGuestModeTokenLen = 0;
            // Each string is stored as a 32-bit length followed by that many bytes, and the length
            // counts the terminating zero. A stored text "abc" therefore arrives as length 4
            // followed by the bytes a, b, c and 0.
            ret = srcBuf.readUInt32(ref szGuestModeTokenLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if ((int)szGuestModeTokenLen > srcBuf.getLeftSize()) {
                // The length is compared with the unread bytes before anything else. A length that
                // is both larger than the field's capacity and larger than the rest of the buffer
                // therefore reports SHORT_BUF_FOR_READ, not STR_LEN_TOO_BIG.
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else if ((int)szGuestModeTokenLen > this.szGuestModeToken.GetLength(0)) {
                // The field's existing array sets the upper bound, and the array is reused rather
                // than resized. A length equal to the array's first dimension is still accepted
                // and fills it exactly.
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (1 > szGuestModeTokenLen) {
                // A length of zero is rejected here. This check must come before the terminator
                // test below, because that test indexes length minus one, and on an unsigned zero
                // that subtraction would wrap to a huge index.
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // unpack this.szGuestModeToken
            ret = srcBuf.readCString(ref this.szGuestModeToken, (int)szGuestModeTokenLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if (0 != this.szGuestModeToken[szGuestModeTokenLen - 1]) {
                // The last counted byte must be the terminator. For example, a length of 4 with
                // the bytes a, b, c, d fails here with STR_LEN_CONFLICT.
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            else {
                // The declared length must equal cstrlen of the array plus one. Take bytes a, 0,
                // c, 0 with length 4: the last byte passes the check above. If cstrlen stops at
                // the first zero, it returns 1, and 1 + 1 = 2 differs from 4, so the string is
                // rejected.
                int pszLen = TdrTypeUtil.cstrlen(this.szGuestModeToken) + 1;
                if (szGuestModeTokenLen != pszLen) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            // unpack bGuestModeShowEntry
            ret = srcBuf.readUInt8(ref this.bGuestModeShowEntry);
            // Five single-byte guest-mode values follow the token string back to back. None of
            // them is range-checked here; any byte value is stored as read.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bGuestModeShowPvp
            ret = srcBuf.readUInt8(ref this.bGuestModeShowPvp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bGuestModeShowEndless
            ret = srcBuf.readUInt8(ref this.bGuestModeShowEndless);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bGuestModeMaxPassNum
            ret = srcBuf.readUInt8(ref this.bGuestModeMaxPassNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bGuestModeOpenPopup
            ret = srcBuf.readUInt8(ref this.bGuestModeOpenPopup);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wQQVipSignInAwardAdd
            ret = srcBuf.readUInt16(ref this.wQQVipSignInAwardAdd);
            // Two 16-bit values come directly after the single-byte guest-mode run, again with
            // nothing inserted between widths.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wQQVipLevelAwardAdd
            ret = srcBuf.readUInt16(ref this.wQQVipLevelAwardAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bIOSShowInviteFriend
            ret = srcBuf.readUInt8(ref this.bIOSShowInviteFriend);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bOptimizeAnimSkipFrame
            ret = srcBuf.readUInt8(ref this.bOptimizeAnimSkipFrame);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wEndlessTicketBuyCost0
            ret = srcBuf.readUInt16(ref this.wEndlessTicketBuyCost0);
            // The three endless ticket costs are separate 16-bit fields. Their numeric suffixes
            // start at 0, unlike the ratio and price groups earlier, which start at 1.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wEndlessTicketBuyCost1
            ret = srcBuf.readUInt16(ref this.wEndlessTicketBuyCost1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wEndlessTicketBuyCost2
            ret = srcBuf.readUInt16(ref this.wEndlessTicketBuyCost2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack szCardToChipCount
            for (int i = 0; i < 6; i++) {
                // Unlike the length-prefixed strings, szCardToChipCount is read as exactly six
                // single bytes. There is no prefix, terminator or length check, and its array must
                // already hold at least six elements.
                ret = srcBuf.readUInt8(ref this.szCardToChipCount[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                    return ret;
                }
            }
            // unpack iDailyUpdateTime
            ret = srcBuf.readInt32(ref this.iDailyUpdateTime);
            // iDailyUpdateTime is the only field this method reads as a signed integer. The reader
            // call and the ref target's type have to stay matched.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wTowerTypeCount
            ret = srcBuf.readUInt16(ref this.wTowerTypeCount);
            // wTowerTypeCount is stored as read. Nothing later in this method uses it to size or
            // repeat any read.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack szLoadingImageDownloadUrl.Length
            uint szLoadingImageDownloadUrlLen = 0;
            // The second string repeats the token's sequence exactly: read the length, check it
            // against the unread bytes, the field capacity and the minimum of one, read the bytes,
            // then confirm that the terminator and cstrlen agree.
            ret = srcBuf.readUInt32(ref szLoadingImageDownloadUrlLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if ((int)szLoadingImageDownloadUrlLen > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else if ((int)szLoadingImageDownloadUrlLen > this.szLoadingImageDownloadUrl.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (1 > szLoadingImageDownloadUrlLen) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // unpack this.szLoadingImageDownloadUrl
            ret = srcBuf.readCString(ref this.szLoadingImageDownloadUrl, (int)szLoadingImageDownloadUrlLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if (0 != this.szLoadingImageDownloadUrl[szLoadingImageDownloadUrlLen - 1]) {
                // As with the token, a missing final zero and a cstrlen that disagrees with the
                // prefix both report STR_LEN_CONFLICT. The two cases cannot be told apart by
                // status alone.
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            else {
                int pszLen = TdrTypeUtil.cstrlen(this.szLoadingImageDownloadUrl) + 1;
                if (szLoadingImageDownloadUrlLen != pszLen) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            // unpack dwVIP0BuyRaidsLimitMax
            ret = srcBuf.readUInt32(ref this.dwVIP0BuyRaidsLimitMax);
            // Two 32-bit values and one 16-bit value separate this string from the next. Their
            // offsets depend on where the previous string ended, since string lengths vary per
            // record.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwVIP0BuyRaidsCost
            ret = srcBuf.readUInt32(ref this.dwVIP0BuyRaidsCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wPVPMonkeyModeUnlockLevelID
            ret = srcBuf.readUInt16(ref this.wPVPMonkeyModeUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack szPVPNewTipsStartDate.Length
            uint szPVPNewTipsStartDateLen = 0;
            // The start and end date strings are decoded one after the other with the same checks.
            // A failure anywhere in the start string returns before the end string's length is
            // even read.
            ret = srcBuf.readUInt32(ref szPVPNewTipsStartDateLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if ((int)szPVPNewTipsStartDateLen > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else if ((int)szPVPNewTipsStartDateLen > this.szPVPNewTipsStartDate.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (1 > szPVPNewTipsStartDateLen) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // unpack this.szPVPNewTipsStartDate
            ret = srcBuf.readCString(ref this.szPVPNewTipsStartDate, (int)szPVPNewTipsStartDateLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                // Every string returns the same set of error codes. From the status alone, a
                // caller cannot tell which of the eight strings failed.
                return ret;
            }
            else if (0 != this.szPVPNewTipsStartDate[szPVPNewTipsStartDateLen - 1]) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            else {
                int pszLen = TdrTypeUtil.cstrlen(this.szPVPNewTipsStartDate) + 1;
                if (szPVPNewTipsStartDateLen != pszLen) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            // unpack szPVPNewTipsEndDate.Length
            uint szPVPNewTipsEndDateLen = 0;
            // When the start date fails a check, this read never happens, so the end date field
            // keeps its previous contents.
            ret = srcBuf.readUInt32(ref szPVPNewTipsEndDateLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if ((int)szPVPNewTipsEndDateLen > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else if ((int)szPVPNewTipsEndDateLen > this.szPVPNewTipsEndDate.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (1 > szPVPNewTipsEndDateLen) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // unpack this.szPVPNewTipsEndDate
            ret = srcBuf.readCString(ref this.szPVPNewTipsEndDate, (int)szPVPNewTipsEndDateLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if (0 != this.szPVPNewTipsEndDate[szPVPNewTipsEndDateLen - 1]) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            else {
                int pszLen = TdrTypeUtil.cstrlen(this.szPVPNewTipsEndDate) + 1;
                if (szPVPNewTipsEndDateLen != pszLen) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            // unpack wEquipMaxBuyTimesOneDay
            ret = srcBuf.readUInt16(ref this.wEquipMaxBuyTimesOneDay);
            // The reads return to fixed widths between the date strings and the service-code
            // strings.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wEquipPowerDisplayFactor
            ret = srcBuf.readUInt16(ref this.wEquipPowerDisplayFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwDotaPVPChargeTimeRatio
            ret = srcBuf.readUInt32(ref this.dwDotaPVPChargeTimeRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwMonkeyPVPChargeTimeRatio
            ret = srcBuf.readUInt32(ref this.dwMonkeyPVPChargeTimeRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwRaidsTutorialsHeartLimit
            ret = srcBuf.readUInt32(ref this.dwRaidsTutorialsHeartLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwRaidsTutorialsRaidsCardLimit
            ret = srcBuf.readUInt32(ref this.dwRaidsTutorialsRaidsCardLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wPVPLowBound
            ret = srcBuf.readUInt16(ref this.wPVPLowBound);
            // wPVPLowBound and wPVPHignBound are decoded independently. This method does not
            // compare them, so a low value above the high value is accepted here.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wPVPHignBound
            ret = srcBuf.readUInt16(ref this.wPVPHignBound);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwHeroRecorverBuffID
            ret = srcBuf.readUInt32(ref this.dwHeroRecorverBuffID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwMonsterFranticBuffID
            ret = srcBuf.readUInt32(ref this.dwMonsterFranticBuffID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwTowerAtkDisUpBuffID
            ret = srcBuf.readUInt32(ref this.dwTowerAtkDisUpBuffID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwMonkeyPVPCDTime
            ret = srcBuf.readUInt32(ref this.dwMonkeyPVPCDTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwDotaPVPDailyRewardMode
            ret = srcBuf.readUInt32(ref this.dwDotaPVPDailyRewardMode);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwMonkeyPVPRewardMode
            ret = srcBuf.readUInt32(ref this.dwMonkeyPVPRewardMode);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack dwUseNewPvEScoring
            ret = srcBuf.readUInt32(ref this.dwUseNewPvEScoring);
            // dwUseNewPvEScoring is a full 32-bit read even though it is followed by 16-bit
            // fields. The layout width is fixed by the read call, whatever range of values is
            // used.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wPureModeKeyPrice
            ret = srcBuf.readUInt16(ref this.wPureModeKeyPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wPureModeKeySingleNum
            ret = srcBuf.readUInt16(ref this.wPureModeKeySingleNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wPureModeKeyRepeatCount
            ret = srcBuf.readUInt16(ref this.wPureModeKeyRepeatCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wPureModeUnlockLevelID
            ret = srcBuf.readUInt16(ref this.wPureModeUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bPureModeDemoLevelNum
            ret = srcBuf.readUInt8(ref this.bPureModeDemoLevelNum);
            // This single byte sits inside a run of 16-bit reads. wPureModeBuyKeyMaxNum therefore
            // starts one byte after it, with no padding added by this method.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wPureModeBuyKeyMaxNum
            ret = srcBuf.readUInt16(ref this.wPureModeBuyKeyMaxNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bStoreOpenState
            ret = srcBuf.readUInt8(ref this.bStoreOpenState);
            // bStoreOpenState is the last fixed-width field before four consecutive
            // length-prefixed strings.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack szQQVIPOpenServiceCode.Length
            uint szQQVIPOpenServiceCodeLen = 0;
            // Four strings are decoded back to back from here. Each has its own prefix, its own
            // capacity bound and the same five checks. A failure in any of them stops decoding
            // before the strings after it.
            ret = srcBuf.readUInt32(ref szQQVIPOpenServiceCodeLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if ((int)szQQVIPOpenServiceCodeLen > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else if ((int)szQQVIPOpenServiceCodeLen > this.szQQVIPOpenServiceCode.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (1 > szQQVIPOpenServiceCodeLen) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // unpack this.szQQVIPOpenServiceCode
            ret = srcBuf.readCString(ref this.szQQVIPOpenServiceCode, (int)szQQVIPOpenServiceCodeLen);
            // Because the length must fit the unread bytes before readCString runs, a buffer that
            // ends inside this string is caught by the earlier SHORT_BUF_FOR_READ check, not by
            // this read.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if (0 != this.szQQVIPOpenServiceCode[szQQVIPOpenServiceCodeLen - 1]) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            else {
                int pszLen = TdrTypeUtil.cstrlen(this.szQQVIPOpenServiceCode) + 1;
                if (szQQVIPOpenServiceCodeLen != pszLen) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            // unpack szSuperQQVIPOpenServiceCode.Length
            uint szSuperQQVIPOpenServiceCodeLen = 0;
            ret = srcBuf.readUInt32(ref szSuperQQVIPOpenServiceCodeLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if ((int)szSuperQQVIPOpenServiceCodeLen > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else if ((int)szSuperQQVIPOpenServiceCodeLen > this.szSuperQQVIPOpenServiceCode.GetLength(0)) {
                // The super service code is bounded by its own array. Sharing a similar meaning
                // with the previous field does not give it the same capacity check.
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (1 > szSuperQQVIPOpenServiceCodeLen) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // unpack this.szSuperQQVIPOpenServiceCode
            ret = srcBuf.readCString(ref this.szSuperQQVIPOpenServiceCode, (int)szSuperQQVIPOpenServiceCodeLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if (0 != this.szSuperQQVIPOpenServiceCode[szSuperQQVIPOpenServiceCodeLen - 1]) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            else {
                int pszLen = TdrTypeUtil.cstrlen(this.szSuperQQVIPOpenServiceCode) + 1;
                if (szSuperQQVIPOpenServiceCodeLen != pszLen) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            // unpack szQQVIPUpdateToSQServiceCode.Length
            uint szQQVIPUpdateToSQServiceCodeLen = 0;
            ret = srcBuf.readUInt32(ref szQQVIPUpdateToSQServiceCodeLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if ((int)szQQVIPUpdateToSQServiceCodeLen > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else if ((int)szQQVIPUpdateToSQServiceCodeLen > this.szQQVIPUpdateToSQServiceCode.GetLength(0)) {
                // The upgrade service code follows the same sequence. A zero-length prefix is
                // rejected even if the buffer holds nothing else, because TOO_SMALL is tested
                // after the two upper bounds.
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (1 > szQQVIPUpdateToSQServiceCodeLen) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // unpack this.szQQVIPUpdateToSQServiceCode
            ret = srcBuf.readCString(ref this.szQQVIPUpdateToSQServiceCode, (int)szQQVIPUpdateToSQServiceCodeLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if (0 != this.szQQVIPUpdateToSQServiceCode[szQQVIPUpdateToSQServiceCodeLen - 1]) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            else {
                int pszLen = TdrTypeUtil.cstrlen(this.szQQVIPUpdateToSQServiceCode) + 1;
                if (szQQVIPUpdateToSQServiceCodeLen != pszLen) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            // unpack szQQVIPAid.Length
            uint szQQVIPAidLen = 0;
            ret = srcBuf.readUInt32(ref szQQVIPAidLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if ((int)szQQVIPAidLen > srcBuf.getLeftSize()) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else if ((int)szQQVIPAidLen > this.szQQVIPAid.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (1 > szQQVIPAidLen) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // unpack this.szQQVIPAid
            ret = srcBuf.readCString(ref this.szQQVIPAid, (int)szQQVIPAidLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            else if (0 != this.szQQVIPAid[szQQVIPAidLen - 1]) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            else {
                int pszLen = TdrTypeUtil.cstrlen(this.szQQVIPAid) + 1;
                // szQQVIPAid is the last variable-length field in the record. Every field after it
                // is fixed width, so the offsets of the remaining fields depend only on where this
                // string ended.
                if (szQQVIPAidLen != pszLen) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            // unpack wAssistTowerBATRatio
            ret = srcBuf.readUInt16(ref this.wAssistTowerBATRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wAntModeUnlockLevelID
            ret = srcBuf.readUInt16(ref this.wAntModeUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wEndlessRaidCostDiamond
            ret = srcBuf.readUInt16(ref this.wEndlessRaidCostDiamond);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bGemAttackPower
            ret = srcBuf.readUInt8(ref this.bGemAttackPower);
            // The six gem values are separate single-byte fields read in a row, not an array loop.
            // Reordering them would swap values between fields without producing an error.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bGemAttackSpeed
            ret = srcBuf.readUInt8(ref this.bGemAttackSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bGemEscape
            ret = srcBuf.readUInt8(ref this.bGemEscape);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bGemPlunder
            ret = srcBuf.readUInt8(ref this.bGemPlunder);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bGemResidualBlood
            ret = srcBuf.readUInt8(ref this.bGemResidualBlood);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bGemSleep
            ret = srcBuf.readUInt8(ref this.bGemSleep);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wUnlockGemSystemLevel
            ret = srcBuf.readUInt16(ref this.wUnlockGemSystemLevel);
            // The three unlock levels return to 16-bit reads directly after the gem bytes, again
            // with no alignment step.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wUnlockHeroLevel
            ret = srcBuf.readUInt16(ref this.wUnlockHeroLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wUnlockTowerLevel
            ret = srcBuf.readUInt16(ref this.wUnlockTowerLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wBossModeUnlockLevelID
            ret = srcBuf.readUInt16(ref this.wBossModeUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bIsMergeTowerTexture
            ret = srcBuf.readUInt8(ref this.bIsMergeTowerTexture);
            // bIsMergeTowerTexture is one byte between two 16-bit fields. wGemBlockedLevel begins
            // immediately after it.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wGemBlockedLevel
            ret = srcBuf.readUInt16(ref this.wGemBlockedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bRefluxPlayerNotLoginDays
            ret = srcBuf.readUInt8(ref this.bRefluxPlayerNotLoginDays);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack bAntModeDailyAwardMoney
            ret = srcBuf.readUInt8(ref this.bAntModeDailyAwardMoney);
            // Two single-byte fields in a row precede the next 16-bit run. Each value is stored as
            // read, with no range check.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wProvingModeUnlockLevelID
            ret = srcBuf.readUInt16(ref this.wProvingModeUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wDiceOne
            ret = srcBuf.readUInt16(ref this.wDiceOne);
            // The six dice values are six distinct 16-bit fields read in order, not a loop over an
            // array. Their order here is their order on the wire.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wDiceTwo
            ret = srcBuf.readUInt16(ref this.wDiceTwo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wDicethree
            ret = srcBuf.readUInt16(ref this.wDicethree);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wDiceFour
            ret = srcBuf.readUInt16(ref this.wDiceFour);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wDiceFive
            ret = srcBuf.readUInt16(ref this.wDiceFive);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wDiceSix
            ret = srcBuf.readUInt16(ref this.wDiceSix);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wArmyTeamNum
            ret = srcBuf.readUInt16(ref this.wArmyTeamNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wEnableTutorial
            ret = srcBuf.readUInt16(ref this.wEnableTutorial);
            // wEnableTutorial is read as a full 16-bit value, not a byte. It occupies two bytes in
            // the layout however its value is used.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wLotteryOpenLevel
            ret = srcBuf.readUInt16(ref this.wLotteryOpenLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wHardLevelPveBegin
            ret = srcBuf.readUInt16(ref this.wHardLevelPveBegin);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wExitBattleCost
            ret = srcBuf.readUInt16(ref this.wExitBattleCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wExitBattleCountDown
            ret = srcBuf.readUInt16(ref this.wExitBattleCountDown);
            // The exit-battle cost and countdown are adjacent 16-bit fields. This method applies
            // no relation or bound between them.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wBeginUiType
            ret = srcBuf.readUInt16(ref this.wBeginUiType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wAttackMonsterArmyRatio
            ret = srcBuf.readUInt16(ref this.wAttackMonsterArmyRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wNoviceProtectTime
            ret = srcBuf.readUInt16(ref this.wNoviceProtectTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // unpack wNoviceProtectCastleLv
            ret = srcBuf.readUInt16(ref this.wNoviceProtectCastleLv);
            // wNoviceProtectCastleLv is the last field. Nothing here checks that srcBuf is
            // exhausted afterwards, so any bytes after it stay unread and are left for the caller.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;
            }
            // This line is reached only after every step succeeded, so ret is TDR_NO_ERROR here.
            return ret;
        }
    }
}
