/*
 * Serializes a ResGlobalConfig record into a TDR write buffer as one flat binary image, writing
 * its fields one after another in a fixed order and reporting the first failure as an ErrorType.
 * The single pack method first settles which version to encode. It then writes scalar fields at 8,
 * 16 or 32 bits. It hands two kinds of nested structure the same buffer and version so they append
 * their own bytes inline, and it writes a fixed run of six bytes. Each string goes out as a
 * four-byte length slot that is filled in once the text and its zero terminator have been written.
 * The buffer is passed by ref to every step, so each write lands after the one before and the
 * statement order is the byte layout.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public partial class ResGlobalConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Appends this record to destBuf and returns TDR_NO_ERROR when every write succeeds. On
        /// the first failure it returns that write's code at once, and the bytes already appended
        /// stay in the buffer because nothing here rewinds it. cutVer only gates the call and is
        /// passed on to the nested pack calls. Every field of this class is written whatever its
        /// value.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            // Starts as success, so a run where every write passes ends by returning TDR_NO_ERROR
            // from the final statement.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 
            // A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION. For example, 0
            // becomes CURRVERSION, while any value from BASEVERSION up to CURRVERSION is kept as
            // given and passed down unchanged.
            if ((0 == cutVer) || (ResGlobalConfig.CURRVERSION < cutVer))
            {
                cutVer = (uint)ResGlobalConfig.CURRVERSION;
            }

            // After the clamp, the only version still refused is one older than BASEVERSION. Such
            // a call writes nothing at all and returns the error value built from -9.
            if (ResGlobalConfig.BASEVERSION > cutVer)
            {
                return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-9)); 
            }
        
            
            // From here the layout follows statement order: each write appends at the current end
            // of destBuf, so moving, adding or removing a line shifts every later field, and a
            // reader has to take them back in the same order and widths. Counting from where the
            // buffer ended when pack began, this first 32-bit field occupies bytes 0 to 3.
            iRet = destBuf.writeUInt32(dwOpenAreaCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Second 32-bit field, at relative bytes 4 to 7. Each write's result is checked before
            // the next, so a failure here leaves only the first four bytes of this record in the
            // buffer.
            iRet = destBuf.writeUInt32(dwOpenLevelCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }                                

            iRet = destBuf.writeUInt32(dwID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // The 32-bit run continues; with four bytes per field this one starts at relative byte
            // 12.
            iRet = destBuf.writeUInt32(dwRandomBoxID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwRandomBoxMoney);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Three coin ratios followed by three score ratios, each a separate 32-bit write, so
            // the six values take 24 consecutive bytes starting at relative byte 20.
            iRet = destBuf.writeUInt32(dwCoinAddRatio1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwCoinAddRatio2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwCoinAddRatio3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwScoreAddRatio1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwScoreAddRatio2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwScoreAddRatio3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Six card sell prices, again four bytes each. The last one ends the opening run of 17
            // 32-bit fields, which is 68 bytes in all.
            iRet = destBuf.writeUInt32(dwCardSellPrice1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwCardSellPrice2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwCardSellPrice3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwCardSellPrice4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwCardSellPrice5);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwCardSellPrice6);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // In this method the name prefix matches the written width: dw is 32-bit, w is 16-bit,
            // b is 8-bit and i is signed 32-bit. Every sz field is a length-prefixed string except
            // szCardToChipCount, which is written one byte per entry. This first 16-bit field
            // starts at relative byte 68.
            iRet = destBuf.writeUInt16(wMaxMonsterNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wTipStarLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Still inside the run of eleven 16-bit fields that began at byte 68; this third one
            // sits at relative bytes 72 to 73.
            iRet = destBuf.writeUInt16(wEndlessModeLevelId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wReviveHp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wReviveTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wHaldUnlockLevelID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wEndlessModeUnlockLevelID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Eighth 16-bit field of the run, at relative byte 82; the run ends at byte 90 with
            // the two tutorial card values that follow.
            iRet = destBuf.writeUInt16(wFriendHeroHelpDuration);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wEndlessModeMaxTimesPerDay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wTutorialCardId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wTutorialCardStar);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // A four-byte value between two-byte neighbours: eleven 16-bit fields after byte 68
            // put it at relative byte 90, so the next field starts at 94. Changing its width would
            // move every later offset.
            iRet = destBuf.writeUInt32(dwTutorialCardLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wCombineCardNeedChipCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wCardToChipRate);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Part of five consecutive 16-bit limits and rates starting at relative byte 94; this
            // third one is at byte 98.
            iRet = destBuf.writeUInt16(wBuyHeartLimitMax);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wBuyCoinLimitMax);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wFailHeartReturnRate);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Three 32-bit heart values follow the 16-bit group, starting at relative byte 104 and
            // ending at 116.
            iRet = destBuf.writeUInt32(dwMaxRecorverHeartCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwSendHeartCDTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwFriendSendHeartCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A two-byte field at relative byte 116, followed by a four-byte one at 118 and a
            // two-byte one at 122. The fixed-width prefix of the record therefore ends at byte
            // 124.
            iRet = destBuf.writeUInt16(wPVPTutorialLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt32(dwPVPServerCheckTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wPVPArrangeTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Exactly two reconnect-limit entries are written, from index 0 to 1, so the array has
            // to hold at least two non-null elements; otherwise the access throws instead of
            // returning a code. Each element appends its own bytes with the same cutVer, and a
            // failure in either one stops the whole pack with that element's code.
            for (int i = 0; i < 2; ++i)
            {
                iRet = astReconnectLimit[i].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            // From here, offsets also depend on how many bytes the two nested entries wrote,
            // because no size is written for them.
            iRet = destBuf.writeUInt16(wPVPOppOpTimeMin);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wPVPOppOpTimeMax);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wPVPModeUnlockLevelID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // A 32-bit value placed just before a one-byte one; the two together take five bytes.
            iRet = destBuf.writeUInt32(dwDotaPVPTutorialLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt8(bDotaPVPMatchCD);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // The nested structure writes its bytes inline at this point with the same version
            // limit. Its size is not prefixed here, so its own layout decides where the next field
            // starts.
            iRet = stWebEntrence.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // One byte written straight after the nested structure, followed by a 16-bit time
            // value.
            iRet = destBuf.writeUInt8(bDotaPVPRecordMaxNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wDotaPVPAutoMatchTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            {
                // Length-prefixed string. The current end of the buffer is kept as the slot
                // position, and four bytes are reserved for a uint length that is not yet known.
                // The text start is taken after the reservation so that the stored count covers
                // only the text and its terminator.
                int nLeftLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve(sizeof(uint));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int nStrLenInBytes = destBuf.getUsedSize();
                int nValueLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szGuestModeToken);
                // The text has to be shorter than 128 so that it and its trailing zero fit in a
                // 128-byte field. A length of 128 or more writes nothing further and returns the
                // error value built from -3, leaving the reserved four bytes already in the
                // buffer.
                if (!(nValueLen < 128))
                {
                    return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-3)); ;
                }
                // nValueLen, the length without the zero, is passed here, so the terminator is not
                // part of this write and is added by the next one.
                iRet = destBuf.writeCString(this.szGuestModeToken, nValueLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // The explicit zero byte makes the stored text end with a terminator whether or
                // not the source string's own storage had one.
                iRet = destBuf.writeUInt8((byte)0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // Bytes used now, minus the start taken after the slot, gives the stored length.
                // For example, if a 10-character token adds 10 bytes plus the zero, the count is
                // 11. That 11 is written at nLeftLenPos, the slot reserved above, so the whole
                // string takes 15 bytes.
                uint uiUnsignedActLen = (uint)(destBuf.getUsedSize() - nStrLenInBytes);
                iRet = destBuf.writeUInt32(uiUnsignedActLen, nLeftLenPos);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
            }
        
            // Five single-byte guest-mode values follow the token. Because the token is variable
            // length, their absolute offsets shift by one for each extra character in it.
            iRet = destBuf.writeUInt8(bGuestModeShowEntry);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt8(bGuestModeShowPvp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt8(bGuestModeShowEndless);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt8(bGuestModeMaxPassNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt8(bGuestModeOpenPopup);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Two 16-bit award values, written in the order shown.
            iRet = destBuf.writeUInt16(wQQVipSignInAwardAdd);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wQQVipLevelAwardAdd);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Two one-byte values written together; anything that reads them back must take
            // exactly one byte each.
            iRet = destBuf.writeUInt8(bIOSShowInviteFriend);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt8(bOptimizeAnimSkipFrame);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Three ticket costs numbered 0 to 2, each two bytes, so they take six consecutive
            // bytes.
            iRet = destBuf.writeUInt16(wEndlessTicketBuyCost0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wEndlessTicketBuyCost1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(wEndlessTicketBuyCost2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Six entries, one byte each, from index 0 to 5, with no count written before them. A
            // reader relies on the fixed number six, and the array has to hold at least six
            // elements or the indexing throws.
            for (int i = 0; i < 6; ++i)
            {
                iRet = destBuf.writeUInt8(szCardToChipCount[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // The only field in the record written with a signed write, so its value keeps its
            // sign rather than being treated as unsigned.
            iRet = destBuf.writeInt32(iDailyUpdateTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A two-byte count written as a plain scalar. It does not govern how many items
            // follow; the next item is a string.
            iRet = destBuf.writeUInt16(wTowerTypeCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            {
                // Same slot-then-fill layout as the token above, with a wider bound of up to 255
                // characters before the zero. If the text adds 40 bytes, the stored length is 41
                // and the block takes 45 bytes in all.
                int nLeftLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve(sizeof(uint));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int nStrLenInBytes = destBuf.getUsedSize();
                int nValueLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szLoadingImageDownloadUrl);
                // A length of 256 or more is refused with the error built from -3, after the
                // four-byte slot has already been reserved.
                if (!(nValueLen < 256))
                {
                    return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-3)); ;
                }
                iRet = destBuf.writeCString(this.szLoadingImageDownloadUrl, nValueLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iRet = destBuf.writeUInt8((byte)0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // The count includes the terminator, so it is always one more than the number of
                // text bytes.
                uint uiUnsignedActLen = (uint)(destBuf.getUsedSize() - nStrLenInBytes);
                iRet = destBuf.writeUInt32(uiUnsignedActLen, nLeftLenPos);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
            }

            // Two 32-bit values followed by a 16-bit one, all fixed width, between two string
            // blocks.
            iRet = destBuf.writeUInt32(dwVIP0BuyRaidsLimitMax);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwVIP0BuyRaidsCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wPVPMonkeyModeUnlockLevelID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            {
                // The start-date text, bounded below 32 characters. Each string block sits in its
                // own braces, so the same local names can be declared again by the next block
                // without clashing.
                int nLeftLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve(sizeof(uint));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int nStrLenInBytes = destBuf.getUsedSize();
                int nValueLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szPVPNewTipsStartDate);
                // At most 31 characters pass; with the zero, that gives a largest stored length of
                // 32.
                if (!(nValueLen < 32))
                {
                    return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-3)); ;
                }
                iRet = destBuf.writeCString(this.szPVPNewTipsStartDate, nValueLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iRet = destBuf.writeUInt8((byte)0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                uint uiUnsignedActLen = (uint)(destBuf.getUsedSize() - nStrLenInBytes);
                iRet = destBuf.writeUInt32(uiUnsignedActLen, nLeftLenPos);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
            }

            {
                // The end text uses the same bound as the start text. The two strings are written
                // independently, and nothing here compares one with the other.
                int nLeftLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve(sizeof(uint));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int nStrLenInBytes = destBuf.getUsedSize();
                int nValueLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szPVPNewTipsEndDate);
                if (!(nValueLen < 32))
                {
                    return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-3)); ;
                }
                iRet = destBuf.writeCString(this.szPVPNewTipsEndDate, nValueLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iRet = destBuf.writeUInt8((byte)0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // The count is taken from this block's own start, so the length of the previous
                // string has no effect on it.
                uint uiUnsignedActLen = (uint)(destBuf.getUsedSize() - nStrLenInBytes);
                iRet = destBuf.writeUInt32(uiUnsignedActLen, nLeftLenPos);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
            }

            // Fixed-width scalars resume here, starting right after the end-text terminator.
            iRet = destBuf.writeUInt16(wEquipMaxBuyTimesOneDay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wEquipPowerDisplayFactor);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Two 32-bit charge-time ratios, written as raw integers; any scaling is left to
            // whoever reads them.
            iRet = destBuf.writeUInt32(dwDotaPVPChargeTimeRatio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwMonkeyPVPChargeTimeRatio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwRaidsTutorialsHeartLimit);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwRaidsTutorialsRaidsCardLimit);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The low and high bounds are written as given. Nothing here checks that the low one
            // is below the high one.
            iRet = destBuf.writeUInt16(wPVPLowBound);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wPVPHignBound);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Three 32-bit buff identifiers, written one after another as 12 bytes.
            iRet = destBuf.writeUInt32(dwHeroRecorverBuffID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwMonsterFranticBuffID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwTowerAtkDisUpBuffID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwMonkeyPVPCDTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwDotaPVPDailyRewardMode);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwMonkeyPVPRewardMode);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A 32-bit value whose width is the same as its neighbours', even though the name
            // reads like a switch.
            iRet = destBuf.writeUInt32(dwUseNewPvEScoring);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Four 16-bit values for this mode, then a single byte, then another 16-bit value. The
            // odd byte means the fields after it start at an odd distance from here.
            iRet = destBuf.writeUInt16(wPureModeKeyPrice);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wPureModeKeySingleNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wPureModeKeyRepeatCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wPureModeUnlockLevelID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bPureModeDemoLevelNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wPureModeBuyKeyMaxNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // One byte written just before a run of four strings.
            iRet = destBuf.writeUInt8(bStoreOpenState);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            {
                // Four service-code strings follow one after another: the first three bounded
                // below 32 characters and the last below 64. Each has its own length slot, so
                // together they take at least 20 bytes of prefixes and terminators even before
                // their text.
                int nLeftLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve(sizeof(uint));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int nStrLenInBytes = destBuf.getUsedSize();
                int nValueLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szQQVIPOpenServiceCode);
                if (!(nValueLen < 32))
                {
                    return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-3)); ;
                }
                iRet = destBuf.writeCString(this.szQQVIPOpenServiceCode, nValueLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iRet = destBuf.writeUInt8((byte)0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                uint uiUnsignedActLen = (uint)(destBuf.getUsedSize() - nStrLenInBytes);
                iRet = destBuf.writeUInt32(uiUnsignedActLen, nLeftLenPos);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
            }

            {
                int nLeftLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve(sizeof(uint));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int nStrLenInBytes = destBuf.getUsedSize();
                int nValueLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szSuperQQVIPOpenServiceCode);
                // This code is checked against the same bound of 32 as the one before it, and is
                // refused by the same -3 error before any of its text is written.
                if (!(nValueLen < 32))
                {
                    return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-3)); ;
                }
                iRet = destBuf.writeCString(this.szSuperQQVIPOpenServiceCode, nValueLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iRet = destBuf.writeUInt8((byte)0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                uint uiUnsignedActLen = (uint)(destBuf.getUsedSize() - nStrLenInBytes);
                iRet = destBuf.writeUInt32(uiUnsignedActLen, nLeftLenPos);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
            }

            {
                int nLeftLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve(sizeof(uint));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int nStrLenInBytes = destBuf.getUsedSize();
                int nValueLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szQQVIPUpdateToSQServiceCode);
                // The third code of the group. Failing here leaves the two earlier strings and
                // this block's empty slot in the buffer.
                if (!(nValueLen < 32))
                {
                    return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-3)); ;
                }
                iRet = destBuf.writeCString(this.szQQVIPUpdateToSQServiceCode, nValueLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iRet = destBuf.writeUInt8((byte)0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                uint uiUnsignedActLen = (uint)(destBuf.getUsedSize() - nStrLenInBytes);
                iRet = destBuf.writeUInt32(uiUnsignedActLen, nLeftLenPos);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
            }

            {
                int nLeftLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve(sizeof(uint));
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int nStrLenInBytes = destBuf.getUsedSize();
                int nValueLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szQQVIPAid);
                // The bound here is 64, twice that of the three codes before it, so 63 characters
                // is the longest text accepted.
                if (!(nValueLen < 64))
                {
                    return unchecked((tsf4g_tdr_csharp.TdrError.ErrorType)(-3)); ;
                }
                iRet = destBuf.writeCString(this.szQQVIPAid, nValueLen);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iRet = destBuf.writeUInt8((byte)0);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                uint uiUnsignedActLen = (uint)(destBuf.getUsedSize() - nStrLenInBytes);
                iRet = destBuf.writeUInt32(uiUnsignedActLen, nLeftLenPos);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
            }

            // After the last string the rest is fixed width again. Offsets from here to the end
            // stay the same relative to this point, while the absolute ones still depend on the
            // eight string lengths and on what the nested structures wrote.
            iRet = destBuf.writeUInt16(wAssistTowerBATRatio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wAntModeUnlockLevelID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wEndlessRaidCostDiamond);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Six one-byte gem values in a row, taking six consecutive bytes.
            iRet = destBuf.writeUInt8(bGemAttackPower);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bGemAttackSpeed);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bGemEscape);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bGemPlunder);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bGemResidualBlood);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bGemSleep);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Three 16-bit unlock levels, written in the order gem system, hero, tower.
            iRet = destBuf.writeUInt16(wUnlockGemSystemLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wUnlockHeroLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wUnlockTowerLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wBossModeUnlockLevelID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A single byte between 16-bit fields. It shifts the alignment of the two-byte values
            // after it by one.
            iRet = destBuf.writeUInt8(bIsMergeTowerTexture);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wGemBlockedLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Two one-byte values, then a 16-bit unlock level.
            iRet = destBuf.writeUInt8(bRefluxPlayerNotLoginDays);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bAntModeDailyAwardMoney);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wProvingModeUnlockLevelID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Six dice values, each two bytes, written in the order One to Six as named. A reader
            // sees them as twelve consecutive bytes.
            iRet = destBuf.writeUInt16(wDiceOne);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wDiceTwo);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wDicethree);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wDiceFour);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wDiceFive);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wDiceSix);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The trailing 16-bit run begins here. Every remaining field is two bytes, so the last
            // ten writes add 20 bytes.
            iRet = destBuf.writeUInt16(wArmyTeamNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wEnableTutorial);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wLotteryOpenLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wHardLevelPveBegin);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A cost and a countdown for leaving battle, both written as unsigned 16-bit values.
            iRet = destBuf.writeUInt16(wExitBattleCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wExitBattleCountDown);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wBeginUiType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Two bytes, like the other ratios in this run; nothing here scales or checks the
            // range of the value.
            iRet = destBuf.writeUInt16(wAttackMonsterArmyRatio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last two fields are novice-protection values; the second of them closes the
            // record.
            iRet = destBuf.writeUInt16(wNoviceProtectTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wNoviceProtectCastleLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Reaching this point means every write returned TDR_NO_ERROR, so the value returned
            // is success. The buffer now ends with the final 16-bit field.
            return iRet;
        }
    }
}
