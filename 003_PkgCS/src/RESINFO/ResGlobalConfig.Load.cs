/*
 * Reads the game's global configuration record from a TDR read buffer into the fields of
 * ResGlobalConfig. The single load method first normalizes the requested cut version. It then
 * reads a long run of unsigned integers of one, two and four bytes, plus one signed integer, a few
 * length-bounded C strings, a six-byte array and two kinds of nested record, all in one fixed
 * order, each read moving forward through the same buffer passed by reference. The nested records
 * are the two reconnect-limit entries and the web entrance record; they load themselves from that
 * same buffer with the normalized cut version, so their bytes are consumed in line with the
 * surrounding fields. The first failing read ends the method with that read's error code, and
 * nothing already written is rolled back.
 */
using UnityEngine;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	/// <summary>
	/// @brief 游戏全局配置数据
	/// </summary>
    public partial class ResGlobalConfig:tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills this instance from srcBuf and returns TDR_NO_ERROR only after every read has
        /// succeeded. The caller must have positioned the buffer at the start of this record,
        /// because the method reads from wherever the buffer currently stands. Here cutVer is only
        /// normalized, range-checked and passed on to the nested loads; no field in this method is
        /// skipped or defaulted because of it.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the first read so that every read below sees the same endian setting,
            // including the reads inside the nested load calls that receive this same buffer.
            srcBuf.disableEndian();

            // Every read below reassigns this value and the checks test it, so when execution
            // reaches the final return it still holds the success code.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of zero means "use the current version", and a request newer than
            // CURRVERSION is capped to it. With a hypothetical CURRVERSION of 12, a cutVer of 0 or
            // 20 becomes 12, while 7 stays 7.
            if( 0 == cutVer || CURRVERSION < cutVer ) {
                cutVer = CURRVERSION;
            }

            // Applied after the clamp, so only an explicit request older than BASEVERSION fails.
            // That return happens before any byte is read, leaving both the buffer and every field
            // untouched.
            if( BASEVERSION > cutVer ) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The first 17 fields, from dwOpenAreaCount through dwCardSellPrice6, are all
            // four-byte unsigned reads, so this opening block consumes 17 × 4 = 68 bytes.
            iRet = srcBuf.readUInt32(ref dwOpenAreaCount);
            // Every read in this method is followed by this same check. Returning on the first
            // failure means the fields read earlier already hold new values, the later fields keep
            // whatever they held before the call, and the buffer is not rewound.
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwOpenLevelCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwRandomBoxID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwRandomBoxMoney);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 金币加成系数
            iRet = srcBuf.readUInt32(ref dwCoinAddRatio1);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwCoinAddRatio2);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwCoinAddRatio3);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 荣誉加成系数
            iRet = srcBuf.readUInt32(ref dwScoreAddRatio1);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwScoreAddRatio2);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwScoreAddRatio3);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 卡牌回收价格
            iRet = srcBuf.readUInt32(ref dwCardSellPrice1);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwCardSellPrice2);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwCardSellPrice3);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwCardSellPrice4);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwCardSellPrice5);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwCardSellPrice6);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }

            // From here the reads switch to two-byte unsigned values. Each read width must match
            // the layout the bytes were written with. Reading even one field at the wrong width
            // misaligns every field after it without producing any error, as long as the buffer
            // still has enough bytes.
            iRet = srcBuf.readUInt16(ref wMaxMonsterNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wTipStarLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 无尽模式增加的关卡ID
            iRet = srcBuf.readUInt16(ref wEndlessModeLevelId);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 填充复活恢复百分比
            iRet = srcBuf.readUInt16(ref wReviveHp);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 填充复活等待时间
            iRet = srcBuf.readUInt16(ref wReviveTime);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 哈迪开启关卡ID
            iRet = srcBuf.readUInt16(ref wHaldUnlockLevelID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }

			// 测试用无尽模式开启关卡ID
            iRet = srcBuf.readUInt16(ref wEndlessModeUnlockLevelID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }

			// 好友英雄助战时长
            iRet = srcBuf.readUInt16(ref wFriendHeroHelpDuration);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }

			// 无尽模式每天做多可以玩少次
            iRet = srcBuf.readUInt16(ref wEndlessModeMaxTimesPerDay);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }

			// 教程关卡的卡牌
            iRet = srcBuf.readUInt16(ref wTutorialCardId);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wTutorialCardStar);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            // This single four-byte field sits inside a run of two-byte fields. The tutorial card
            // block, made up of wTutorialCardId, wTutorialCardStar and dwTutorialCardLevel,
            // therefore takes 2 + 2 + 4 = 8 bytes.
            iRet = srcBuf.readUInt32(ref dwTutorialCardLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 合成一张卡牌需要几张碎片
            iRet = srcBuf.readUInt16(ref wCombineCardNeedChipCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wCardToChipRate);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wBuyHeartLimitMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wBuyCoinLimitMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wFailHeartReturnRate);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }

			// 封帐号的时候，帐号可以恢复的体力最大值
            iRet = srcBuf.readUInt32(ref dwMaxRecorverHeartCount);
            // After wFailHeartReturnRate, the reads go back to four-byte unsigned values for the
            // heart recovery, send cooldown and friend send count fields, which together take 12
            // bytes.
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 每几次赠送体力冷却
            iRet = srcBuf.readUInt32(ref dwSendHeartCDTime);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 好友赠送体力最大值
            iRet = srcBuf.readUInt32(ref dwFriendSendHeartCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// pvp教学关
            iRet = srcBuf.readUInt16(ref wPVPTutorialLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 服务器中断后请求恢复时间
            iRet = srcBuf.readUInt32(ref dwPVPServerCheckTime);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// pvp操作时间
            iRet = srcBuf.readUInt16(ref wPVPArrangeTime);
            // The three PVP fields just read alternate widths: two bytes, then four, then two.
            // They take 8 bytes in all, so the reconnect entries below start 8 bytes after the end
            // of dwFriendSendHeartCount.
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//重连限制表
            for( int i=0; i<(int)2; i++ ) {
                // Each of the two reconnect-limit entries reads itself from the shared buffer and
                // continues where the previous read stopped. The array must already hold at least
                // two elements; a shorter array, or a null element if the element type allows one,
                // raises an exception here instead of returning a TDR error code.
                iRet = astReconnectLimit[i].load(ref srcBuf, cutVer);
                if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                    return iRet;
                }
            }
            // The minimum and maximum opponent operation times are read as two independent fields.
            // Nothing here checks that the minimum is not above the maximum.
            iRet = srcBuf.readUInt16(ref wPVPOppOpTimeMin);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wPVPOppOpTimeMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// pvp开启关卡ID
            iRet = srcBuf.readUInt16(ref wPVPModeUnlockLevelID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// Dota模式新手引导关卡
            iRet = srcBuf.readUInt32(ref dwDotaPVPTutorialLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// Dota模式匹配失败cd时间,单位秒
            iRet = srcBuf.readUInt8(ref bDotaPVPMatchCD);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            // The web entrance record sits between two one-byte fields, and its own load decides
            // how many bytes it consumes. Any change to its layout therefore shifts
            // bDotaPVPRecordMaxNum and everything after it.
            iRet = stWebEntrence.load(ref srcBuf, cutVer);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//DotaPVP历史记录最大保留条目
            iRet = srcBuf.readUInt8(ref bDotaPVPRecordMaxNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// Dota玩家自动匹配的时间 单位/秒
            iRet = srcBuf.readUInt16(ref wDotaPVPAutoMatchTime);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            int iCharTmpCSTR;
            iCharTmpCSTR = 128;
            // The limit of 128 is passed as the reader's maximum length for this string. The
            // string field is replaced through ref only when the read succeeds in setting it, and
            // a failure returns before the guest-mode bytes below are touched.
            iRet = srcBuf.readCString(ref szGuestModeToken,iCharTmpCSTR);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Five guest-mode values follow, each exactly one unsigned byte: the entry, pvp and
            // endless display values, the maximum pass count and the popup switch.
            iRet = srcBuf.readUInt8(ref bGuestModeShowEntry);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bGuestModeShowPvp);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bGuestModeShowEndless);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bGuestModeMaxPassNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 是否在没开启的功能上点击 弹出(0x0：没开启的功能点击不弹出，0x1：点击弹出)
            iRet = srcBuf.readUInt8(ref bGuestModeOpenPopup);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// QQ会员签到增加奖励系数
            iRet = srcBuf.readUInt16(ref wQQVipSignInAwardAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// QQ等级通关增加奖励额外系数
            iRet = srcBuf.readUInt16(ref wQQVipLevelAwardAdd);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// IOS第三方邀请好会开关,1打开，0关闭
            iRet = srcBuf.readUInt8(ref bIOSShowInviteFriend);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 优化动画播放跳帧,1打开，0关闭
            iRet = srcBuf.readUInt8(ref bOptimizeAnimSkipFrame);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 第一次购买无尽门票的价格
            iRet = srcBuf.readUInt16(ref wEndlessTicketBuyCost0);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 第二次购买无尽门票的价格
            iRet = srcBuf.readUInt16(ref wEndlessTicketBuyCost1);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 第三次购买无尽门票的价格(三次以上是3的价格
            iRet = srcBuf.readUInt16(ref wEndlessTicketBuyCost2);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 各阶卡牌的回收碎片数
            for( int i=0; i<(int)6; i++ ) {
                // These are six separate one-byte reads into elements 0 through 5, not a C-string
                // read, so szCardToChipCount must already have at least six elements. The loop
                // adds exactly 6 bytes to the consumed length.
                iRet = srcBuf.readUInt8(ref szCardToChipCount[i]);
                if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                    return iRet;
                }
            }
			// 每天礼包领取和奖励刷新时间
            iRet = srcBuf.readInt32(ref iDailyUpdateTime);
            // The check above follows iDailyUpdateTime, which is read with readInt32. It is the
            // only signed integer read in this record, so the writer must encode it as a signed
            // four-byte value.
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 万国之塔地图里建筑的种类数量
            iRet = srcBuf.readUInt16(ref wTowerTypeCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 网络加载的loading图片资源地址
            iRet = srcBuf.readCString(ref szLoadingImageDownloadUrl,(int)256);
            // The loading image address is bounded at 256, the largest string limit in this
            // record. The other strings use 128, 64 or 32.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			// vip0购买次数限制
            iRet = srcBuf.readUInt32(ref dwVIP0BuyRaidsLimitMax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// vip0购买消耗
            iRet = srcBuf.readUInt32(ref dwVIP0BuyRaidsCost);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// pvp金猴系统的开启关卡ID
            iRet = srcBuf.readUInt16(ref wPVPMonkeyModeUnlockLevelID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//申请策划提示文字功能起始时间
            iRet = srcBuf.readCString(ref szPVPNewTipsStartDate,(int)32);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			//申请策划提示文字功能结束时间
            iRet = srcBuf.readCString(ref szPVPNewTipsEndDate,(int)32);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			//装备的最大可购买次数
            iRet = srcBuf.readUInt16(ref wEquipMaxBuyTimesOneDay);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//装备显示战力放大倍数
            iRet = srcBuf.readUInt16(ref wEquipPowerDisplayFactor);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//dota模式帧率与正常模式的比率
            iRet = srcBuf.readUInt32(ref dwDotaPVPChargeTimeRatio);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//gold-cm模式帧率与正常模式的比率
            iRet = srcBuf.readUInt32(ref dwMonkeyPVPChargeTimeRatio);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 扫荡引导锁定体力值
            iRet = srcBuf.readUInt32(ref dwRaidsTutorialsHeartLimit);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 扫荡引导批阅文书的数量
            iRet = srcBuf.readUInt32(ref dwRaidsTutorialsRaidsCardLimit);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//竞技场范围低区
            iRet = srcBuf.readUInt16(ref wPVPLowBound);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//竞技场范围高区
            iRet = srcBuf.readUInt16(ref wPVPHignBound);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//指挥官复活时恢复增益BuffID
            iRet = srcBuf.readUInt32(ref dwHeroRecorverBuffID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//狂暴怪BuffID
            iRet = srcBuf.readUInt32(ref dwMonsterFranticBuffID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//建筑攻击范围提升BuffID
            iRet = srcBuf.readUInt32(ref dwTowerAtkDisUpBuffID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//gold-cm模式切换CD时间
            iRet = srcBuf.readUInt32(ref dwMonkeyPVPCDTime);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//dota模式奖励方式
            iRet = srcBuf.readUInt32(ref dwDotaPVPDailyRewardMode);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//gold-cm模式奖励方式
            iRet = srcBuf.readUInt32(ref dwMonkeyPVPRewardMode);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			//是否使用策划新设计的pve计分公式  0：使用旧的   1：使用新设计的公式（IOS上默认开启，IOS备用包关闭）
            iRet = srcBuf.readUInt32(ref dwUseNewPvEScoring);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 精英模式钥匙消耗额
            iRet = srcBuf.readUInt16(ref wPureModeKeyPrice);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 精英模式每次挑战消耗钥匙数
            iRet = srcBuf.readUInt16(ref wPureModeKeySingleNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 精英模式钥匙显示加倍（不影响消耗）钥匙个数
            iRet = srcBuf.readUInt16(ref wPureModeKeyRepeatCount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 精英模式开启关卡ID
            iRet = srcBuf.readUInt16(ref wPureModeUnlockLevelID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 精英模式进场景显示关卡数
            iRet = srcBuf.readUInt8(ref bPureModeDemoLevelNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 精英模式每天能购买钥匙的上限
            iRet = srcBuf.readUInt16(ref wPureModeBuyKeyMaxNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            // The store open state is a single byte sitting between a two-byte field and the
            // service-code strings. It has to stay one byte wide, or the string reads that follow
            // begin at the wrong offset.
            iRet = srcBuf.readUInt8(ref bStoreOpenState);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 普通QQ加速礼包的服务码
            iRet = srcBuf.readCString(ref szQQVIPOpenServiceCode,(int)32);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 超级QQ的加速礼包服务码
            iRet = srcBuf.readCString(ref szSuperQQVIPOpenServiceCode,(int)32);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            // Like the two service codes above it, this code is read with a maximum length of 32.
            iRet = srcBuf.readCString(ref szQQVIPUpdateToSQServiceCode,(int)32);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            // The aid string is allowed twice the length of the service codes, 64 instead of 32,
            // so its limit must match whatever wrote it.
            iRet = srcBuf.readCString(ref szQQVIPAid,(int)64);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 协助塔BAT值比
            iRet = srcBuf.readUInt16(ref wAssistTowerBATRatio);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 三头猴模式开启关卡ID
            iRet = srcBuf.readUInt16(ref wAntModeUnlockLevelID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 发条猴挑战花费钻石
            iRet = srcBuf.readUInt16(ref wEndlessRaidCostDiamond);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 0加攻击1加攻速2免死3护盾4偷袭5睡眠
            iRet = srcBuf.readUInt8(ref bGemAttackPower);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            // The six gem values are read as consecutive single bytes, attack power first and
            // sleep last, so they take 6 bytes in that fixed order.
            iRet = srcBuf.readUInt8(ref bGemAttackSpeed);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bGemEscape);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bGemPlunder);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bGemResidualBlood);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bGemSleep);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 开启宝珠系统关卡ID
            iRet = srcBuf.readUInt16(ref wUnlockGemSystemLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 开启英雄系统的关卡
            iRet = srcBuf.readUInt16(ref wUnlockHeroLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 开启塔系统的关卡
            iRet = srcBuf.readUInt16(ref wUnlockTowerLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// boss模式开启关卡ID
            iRet = srcBuf.readUInt16(ref wBossModeUnlockLevelID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 是否合并万国之塔贴图
            iRet = srcBuf.readUInt8(ref bIsMergeTowerTexture);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 宝珠系统屏蔽关卡
            iRet = srcBuf.readUInt16(ref wGemBlockedLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 回流玩家离开游戏至少X天（此处未设置具体上限，策划可以一直扩充）
            iRet = srcBuf.readUInt8(ref bRefluxPlayerNotLoginDays);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 猴三国玩法日奖励
            iRet = srcBuf.readUInt8(ref bAntModeDailyAwardMoney);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 开启证明系统的关卡
            iRet = srcBuf.readUInt16(ref wProvingModeUnlockLevelID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 骰子倍率保持表
            iRet = srcBuf.readUInt16(ref wDiceOne);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            // Six two-byte dice values are read one after another, from wDiceOne to wDiceSix, for
            // 12 bytes in all. Their order here is their order in the buffer.
            iRet = srcBuf.readUInt16(ref wDiceTwo);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wDicethree);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wDiceFour);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wDiceFive);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wDiceSix);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 军团人数上限
            iRet = srcBuf.readUInt16(ref wArmyTeamNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 开启新教程系统关卡
            iRet = srcBuf.readUInt16(ref wEnableTutorial);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 轮转抽卡开启关卡
            iRet = srcBuf.readUInt16(ref wLotteryOpenLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 开启困难挑战关卡
            iRet = srcBuf.readUInt16(ref wHardLevelPveBegin);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 关卡中，退出暂停，需要钻石数
            iRet = srcBuf.readUInt16(ref wExitBattleCost);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 关卡中，退出暂停倒数时间，到0则退出关卡，单位秒 配0时不开启，继续停保持原逻辑
            iRet = srcBuf.readUInt16(ref wExitBattleCountDown);
            // wExitBattleCountDown above is read like any other two-byte field, so a value of zero
            // reaches the instance unchanged and arrives there without any special handling.
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 进入关卡Ui类型配置 UI_LAYOUT_TYPE_UI_CRUSADE = 1	# 出征Ui UI_LAYOUT_TYPE_UI_RAIDS = 2		# 扫荡Ui
            iRet = srcBuf.readUInt16(ref wBeginUiType);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 攻城怪兵营比公式：兵营总面积/（攻城怪总面积/2）
            iRet = srcBuf.readUInt16(ref wAttackMonsterArmyRatio);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 新手保护时间，单位：秒（配0不开启）
            iRet = srcBuf.readUInt16(ref wNoviceProtectTime);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
			// 开启新手保护的皇宫等级（皇宫等级小于该值时才开启）
            iRet = srcBuf.readUInt16(ref wNoviceProtectCastleLv);
            // wNoviceProtectCastleLv is the last field of the record. Any new field has to be read
            // after it, and at the same width the writer uses, to keep the earlier offsets
            // unchanged.
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }
            // Reaching this line means every read succeeded, so iRet is TDR_NO_ERROR. The method
            // does not check for bytes left after the last field; any remainder stays in the
            // buffer for the caller.
            return iRet;
        }
    }
}
