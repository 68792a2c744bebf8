/*
 * Gives ResGlobalConfig byte-array entry points for unpack and load, a text dump of every field,
 * and getSizeInfo. The byte-array overloads reject a null or empty buffer or a size past its end,
 * wrap the array in a TdrReadBuf, delegate to the buffer-based unpack or load, and then report how
 * much was used. visualize walks the fields in a fixed order and writes one labelled entry per
 * field. It nests the reconnect-limit entries and the web-entrance record one indent level deeper
 * and stops at the first error. getSizeInfo never yields a size.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResGlobalConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version bounds are 1, so the only cutVer range they admit is the single value 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER without touching usedSize when the buffer is
        /// null or empty or size exceeds its length. A size equal to the length is accepted.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // srcBuf is passed by ref, so whatever the delegated unpack does to it is what
            // getUsedSize reports on the next line.
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is assigned whether or not unpack succeeded, so after a failure it shows
            // how far reading got, as srcBuf reports it.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Same checks and flow as unpack; only the delegated call differs, going to load instead.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // Both overloads build the same wrapper, so any difference between loading and
            // unpacking lies in the delegated method, not in this one.
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Prints one field per call in a fixed order. The first call that returns anything other
        /// than TDR_NO_ERROR ends the method with that code, leaving the fields before it already
        /// written into destBuf.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // iRet is overwritten by each call, so only the latest result is kept and checked.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Integer fields use {0:d}, so a value of 12 prints as 12. The bracketed label is the
            // field name exactly as declared, so renaming a field means updating its label here
            // too.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOpenAreaCount]", "{0:d}", dwOpenAreaCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOpenLevelCount]", "{0:d}", dwOpenLevelCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRandomBoxID]", "{0:d}", dwRandomBoxID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRandomBoxMoney]", "{0:d}", dwRandomBoxMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The three coin ratios, three score ratios and six card sell prices are separate
            // numbered fields, not arrays, so each gets its own labelled line.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCoinAddRatio1]", "{0:d}", dwCoinAddRatio1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCoinAddRatio2]", "{0:d}", dwCoinAddRatio2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCoinAddRatio3]", "{0:d}", dwCoinAddRatio3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScoreAddRatio1]", "{0:d}", dwScoreAddRatio1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScoreAddRatio2]", "{0:d}", dwScoreAddRatio2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScoreAddRatio3]", "{0:d}", dwScoreAddRatio3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCardSellPrice1]", "{0:d}", dwCardSellPrice1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCardSellPrice2]", "{0:d}", dwCardSellPrice2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCardSellPrice3]", "{0:d}", dwCardSellPrice3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCardSellPrice4]", "{0:d}", dwCardSellPrice4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCardSellPrice5]", "{0:d}", dwCardSellPrice5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCardSellPrice6]", "{0:d}", dwCardSellPrice6);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaxMonsterNum]", "{0:d}", wMaxMonsterNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTipStarLevel]", "{0:d}", wTipStarLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEndlessModeLevelId]", "{0:d}", wEndlessModeLevelId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wReviveHp]", "{0:d}", wReviveHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wReviveTime]", "{0:d}", wReviveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHaldUnlockLevelID]", "{0:d}", wHaldUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEndlessModeUnlockLevelID]", "{0:d}", wEndlessModeUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wFriendHeroHelpDuration]", "{0:d}", wFriendHeroHelpDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEndlessModeMaxTimesPerDay]", "{0:d}", wEndlessModeMaxTimesPerDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTutorialCardId]", "{0:d}", wTutorialCardId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTutorialCardStar]", "{0:d}", wTutorialCardStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTutorialCardLevel]", "{0:d}", dwTutorialCardLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCombineCardNeedChipCount]", "{0:d}", wCombineCardNeedChipCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCardToChipRate]", "{0:d}", wCardToChipRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBuyHeartLimitMax]", "{0:d}", wBuyHeartLimitMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBuyCoinLimitMax]", "{0:d}", wBuyCoinLimitMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wFailHeartReturnRate]", "{0:d}", wFailHeartReturnRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxRecorverHeartCount]", "{0:d}", dwMaxRecorverHeartCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSendHeartCDTime]", "{0:d}", dwSendHeartCDTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFriendSendHeartCount]", "{0:d}", dwFriendSendHeartCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPVPTutorialLevel]", "{0:d}", wPVPTutorialLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPVPServerCheckTime]", "{0:d}", dwPVPServerCheckTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPVPArrangeTime]", "{0:d}", wPVPArrangeTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The literal 2 must match the length of astReconnectLimit. A shorter array throws
            // IndexOutOfRangeException here, and a longer one has its extra entries left out of
            // the dump.
            for (int i = 0; i < 2; i++)
            {
                // The index line for entry i is written first, and the entry then prints its own
                // fields after it.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astReconnectLimit]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
                // A negative indent is forwarded as is; otherwise each nested entry is indented
                // one level more, so 0 becomes 1. A null entry would throw NullReferenceException
                // here.
                iRet = astReconnectLimit[i].visualize(ref destBuf, (0 > indent) ? indent : indent + 1, separator);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            // The fields after the reconnect entries go back to the caller's indent because they
            // are printed with indent, not indent + 1.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPVPOppOpTimeMin]", "{0:d}", wPVPOppOpTimeMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPVPOppOpTimeMax]", "{0:d}", wPVPOppOpTimeMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPVPModeUnlockLevelID]", "{0:d}", wPVPModeUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDotaPVPTutorialLevel]", "{0:d}", dwDotaPVPTutorialLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Fields printed with 0x{0:x2} appear as hexadecimal padded to at least two digits;
            // for example 10 shows as 0x0a and 255 as 0xff. They therefore read differently from
            // the decimal fields around them.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDotaPVPMatchCD]", "0x{0:x2}", bDotaPVPMatchCD);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The nested stWebEntrence record gets a label line without a value, and its own
            // visualize then writes its fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWebEntrence]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Same indent rule as the reconnect entries: one level deeper unless indent is
            // negative.
            iRet = stWebEntrence.visualize(ref destBuf, (0 > indent) ? indent : indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDotaPVPRecordMaxNum]", "0x{0:x2}", bDotaPVPRecordMaxNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDotaPVPAutoMatchTime]", "{0:d}", wDotaPVPAutoMatchTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // String fields go through printString with no format string, unlike the numeric
            // fields.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGuestModeToken]", szGuestModeToken);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGuestModeShowEntry]", "0x{0:x2}", bGuestModeShowEntry);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGuestModeShowPvp]", "0x{0:x2}", bGuestModeShowPvp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGuestModeShowEndless]", "0x{0:x2}", bGuestModeShowEndless);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGuestModeMaxPassNum]", "0x{0:x2}", bGuestModeMaxPassNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGuestModeOpenPopup]", "0x{0:x2}", bGuestModeOpenPopup);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wQQVipSignInAwardAdd]", "{0:d}", wQQVipSignInAwardAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wQQVipLevelAwardAdd]", "{0:d}", wQQVipLevelAwardAdd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIOSShowInviteFriend]", "0x{0:x2}", bIOSShowInviteFriend);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOptimizeAnimSkipFrame]", "0x{0:x2}", bOptimizeAnimSkipFrame);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEndlessTicketBuyCost0]", "{0:d}", wEndlessTicketBuyCost0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEndlessTicketBuyCost1]", "{0:d}", wEndlessTicketBuyCost1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEndlessTicketBuyCost2]", "{0:d}", wEndlessTicketBuyCost2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // szCardToChipCount is dumped differently from the other fields. printArray is given
            // the label and the count 6, and the elements are then written by the sprintf loop
            // below.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szCardToChipCount]", 6);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            for (int i = 0; i < 6; i++)
            {
                // Each element adds its decimal digits and one space, so elements 1 through 6
                // produce "1 2 3 4 5 6 " before the separator.
                iRet = destBuf.sprintf("{0:d} ", szCardToChipCount[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            // The separator is written explicitly because the sprintf calls above add none.
            // Without it, the next field's output would follow the last element directly.
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDailyUpdateTime]", "{0:d}", iDailyUpdateTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTowerTypeCount]", "{0:d}", wTowerTypeCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLoadingImageDownloadUrl]", szLoadingImageDownloadUrl);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwVIP0BuyRaidsLimitMax]", "{0:d}", dwVIP0BuyRaidsLimitMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwVIP0BuyRaidsCost]", "{0:d}", dwVIP0BuyRaidsCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPVPMonkeyModeUnlockLevelID]", "{0:d}", wPVPMonkeyModeUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPVPNewTipsStartDate]", szPVPNewTipsStartDate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPVPNewTipsEndDate]", szPVPNewTipsEndDate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEquipMaxBuyTimesOneDay]", "{0:d}", wEquipMaxBuyTimesOneDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEquipPowerDisplayFactor]", "{0:d}", wEquipPowerDisplayFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDotaPVPChargeTimeRatio]", "{0:d}", dwDotaPVPChargeTimeRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMonkeyPVPChargeTimeRatio]", "{0:d}", dwMonkeyPVPChargeTimeRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRaidsTutorialsHeartLimit]", "{0:d}", dwRaidsTutorialsHeartLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRaidsTutorialsRaidsCardLimit]", "{0:d}", dwRaidsTutorialsRaidsCardLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The two bounds are printed as independent values, and nothing here checks their
            // relative order.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPVPLowBound]", "{0:d}", wPVPLowBound);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPVPHignBound]", "{0:d}", wPVPHignBound);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHeroRecorverBuffID]", "{0:d}", dwHeroRecorverBuffID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMonsterFranticBuffID]", "{0:d}", dwMonsterFranticBuffID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTowerAtkDisUpBuffID]", "{0:d}", dwTowerAtkDisUpBuffID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMonkeyPVPCDTime]", "{0:d}", dwMonkeyPVPCDTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDotaPVPDailyRewardMode]", "{0:d}", dwDotaPVPDailyRewardMode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMonkeyPVPRewardMode]", "{0:d}", dwMonkeyPVPRewardMode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUseNewPvEScoring]", "{0:d}", dwUseNewPvEScoring);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPureModeKeyPrice]", "{0:d}", wPureModeKeyPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPureModeKeySingleNum]", "{0:d}", wPureModeKeySingleNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPureModeKeyRepeatCount]", "{0:d}", wPureModeKeyRepeatCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPureModeUnlockLevelID]", "{0:d}", wPureModeUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Like the other b fields, this one prints in hex, so 5 shows as 0x05.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPureModeDemoLevelNum]", "0x{0:x2}", bPureModeDemoLevelNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPureModeBuyKeyMaxNum]", "{0:d}", wPureModeBuyKeyMaxNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStoreOpenState]", "0x{0:x2}", bStoreOpenState);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The four strings that follow are each printed by their own printString call, in the
            // order shown.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szQQVIPOpenServiceCode]", szQQVIPOpenServiceCode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSuperQQVIPOpenServiceCode]", szSuperQQVIPOpenServiceCode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szQQVIPUpdateToSQServiceCode]", szQQVIPUpdateToSQServiceCode);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szQQVIPAid]", szQQVIPAid);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAssistTowerBATRatio]", "{0:d}", wAssistTowerBATRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAntModeUnlockLevelID]", "{0:d}", wAntModeUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEndlessRaidCostDiamond]", "{0:d}", wEndlessRaidCostDiamond);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The six gem fields all print in hex; for example 20 shows as 0x14.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGemAttackPower]", "0x{0:x2}", bGemAttackPower);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGemAttackSpeed]", "0x{0:x2}", bGemAttackSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGemEscape]", "0x{0:x2}", bGemEscape);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGemPlunder]", "0x{0:x2}", bGemPlunder);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGemResidualBlood]", "0x{0:x2}", bGemResidualBlood);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGemSleep]", "0x{0:x2}", bGemSleep);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUnlockGemSystemLevel]", "{0:d}", wUnlockGemSystemLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUnlockHeroLevel]", "{0:d}", wUnlockHeroLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUnlockTowerLevel]", "{0:d}", wUnlockTowerLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBossModeUnlockLevelID]", "{0:d}", wBossModeUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsMergeTowerTexture]", "0x{0:x2}", bIsMergeTowerTexture);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGemBlockedLevel]", "{0:d}", wGemBlockedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRefluxPlayerNotLoginDays]", "0x{0:x2}", bRefluxPlayerNotLoginDays);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAntModeDailyAwardMoney]", "0x{0:x2}", bAntModeDailyAwardMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wProvingModeUnlockLevelID]", "{0:d}", wProvingModeUnlockLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The six dice values are separate fields printed in order from one to six, each under
            // its own label, with no array wrapper.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDiceOne]", "{0:d}", wDiceOne);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDiceTwo]", "{0:d}", wDiceTwo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDicethree]", "{0:d}", wDicethree);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDiceFour]", "{0:d}", wDiceFour);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDiceFive]", "{0:d}", wDiceFive);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDiceSix]", "{0:d}", wDiceSix);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wArmyTeamNum]", "{0:d}", wArmyTeamNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEnableTutorial]", "{0:d}", wEnableTutorial);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLotteryOpenLevel]", "{0:d}", wLotteryOpenLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHardLevelPveBegin]", "{0:d}", wHardLevelPveBegin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wExitBattleCost]", "{0:d}", wExitBattleCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wExitBattleCountDown]", "{0:d}", wExitBattleCountDown);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBeginUiType]", "{0:d}", wBeginUiType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAttackMonsterArmyRatio]", "{0:d}", wAttackMonsterArmyRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wNoviceProtectTime]", "{0:d}", wNoviceProtectTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // This is the last field printed. A field added to the record needs a matching print
            // call here, or it will be missing from the dump.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wNoviceProtectCastleLv]", "{0:d}", wNoviceProtectCastleLv);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // Reaching this point means every print returned TDR_NO_ERROR, so iRet holds that
            // value.
            return iRet;
        }

        /// <summary>
        /// Unlike the unpack and load overloads, this has no null test, so a null buffer throws
        /// NullReferenceException at GetLength rather than returning an error code.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The read buffer is built only to match the delegated call's signature; that call
            // returns without reading from it.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        // The record carries no size prefix, so there is no size to read.
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // sizeInfo keeps whatever value the caller passed in, so it must not be read as a size
            // after this call.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
