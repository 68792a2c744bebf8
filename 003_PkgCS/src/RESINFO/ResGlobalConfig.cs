using tsf4g_tdr_csharp;

namespace RESINFO
{
	public partial class ResGlobalConfig: tsf4g_csharp_interface 
	{
		/// <summary>
		/// The numeric fields below stay at zero after construction until something assigns them,
		/// because the constructor allocates only the array and object fields.
		/// </summary>
		public uint dwOpenAreaCount;
		public uint dwOpenLevelCount;
		public uint dwID;
		public uint dwRandomBoxID;
		public uint dwRandomBoxMoney;
		public uint dwCoinAddRatio1;
		public uint dwCoinAddRatio2;
		public uint dwCoinAddRatio3;
		public uint dwScoreAddRatio1;
		public uint dwScoreAddRatio2;
		public uint dwScoreAddRatio3;
		public uint dwCardSellPrice1;
		public uint dwCardSellPrice2;
		public uint dwCardSellPrice3;
		public uint dwCardSellPrice4;
		public uint dwCardSellPrice5;
		public uint dwCardSellPrice6;
		public ushort wMaxMonsterNum;
		public ushort wTipStarLevel;
		public ushort wEndlessModeLevelId;
		public ushort wReviveHp;
		public ushort wReviveTime;
		public ushort wHaldUnlockLevelID;
		public ushort wEndlessModeUnlockLevelID;
		public ushort wFriendHeroHelpDuration;
		public ushort wEndlessModeMaxTimesPerDay;
		public ushort wTutorialCardId;
		public ushort wTutorialCardStar;
		public uint dwTutorialCardLevel;
		public ushort wCombineCardNeedChipCount;
		public ushort wCardToChipRate;
		public ushort wBuyHeartLimitMax;
		public ushort wBuyCoinLimitMax;
		public ushort wFailHeartReturnRate;
		public uint dwMaxRecorverHeartCount;
		public uint dwSendHeartCDTime;
		public uint dwFriendSendHeartCount;
		public ushort wPVPTutorialLevel;
		public uint dwPVPServerCheckTime;
		public ushort wPVPArrangeTime;
		/// <summary>
		/// The constructor allocates exactly two entries and fills both with new instances, so the
		/// loop bound there must stay equal to this array's length.
		/// </summary>
		public ResReconnectLimit[] astReconnectLimit;
		public ushort wPVPOppOpTimeMin;
		public ushort wPVPOppOpTimeMax;
		public ushort wPVPModeUnlockLevelID;
		public uint dwDotaPVPTutorialLevel;
		public byte bDotaPVPMatchCD;
		/// <summary>
		/// The constructor creates this nested object, so it is not null after construction.
		/// </summary>
		public WebEntrenceConfig stWebEntrence;
		public byte bDotaPVPRecordMaxNum;
		public ushort wDotaPVPAutoMatchTime;
		/// <summary>
		/// The constructor gives this byte array a fixed length of 128. The other byte arrays below
		/// also get fixed lengths there: 6, 256, 32 or 64 bytes.
		/// </summary>
		public byte[] szGuestModeToken;
		public byte bGuestModeShowEntry;
		public byte bGuestModeShowPvp;
		public byte bGuestModeShowEndless;
		public byte bGuestModeMaxPassNum;
		public byte bGuestModeOpenPopup;
		public ushort wQQVipSignInAwardAdd;
		public ushort wQQVipLevelAwardAdd;
		public byte bIOSShowInviteFriend;
		public byte bOptimizeAnimSkipFrame;
		public ushort wEndlessTicketBuyCost0;
		public ushort wEndlessTicketBuyCost1;
		public ushort wEndlessTicketBuyCost2;
		public byte[] szCardToChipCount;
		public int iDailyUpdateTime;
		public ushort wTowerTypeCount;
		public byte[] szLoadingImageDownloadUrl;
		public uint dwVIP0BuyRaidsLimitMax;
		public uint dwVIP0BuyRaidsCost;
		public ushort wPVPMonkeyModeUnlockLevelID;
		public byte[] szPVPNewTipsStartDate;
		public byte[] szPVPNewTipsEndDate;
		public ushort wEquipMaxBuyTimesOneDay;
		public ushort wEquipPowerDisplayFactor;
		public uint dwDotaPVPChargeTimeRatio;
		public uint dwMonkeyPVPChargeTimeRatio;
		public uint dwRaidsTutorialsHeartLimit;
		public uint dwRaidsTutorialsRaidsCardLimit;
		public ushort wPVPLowBound;
		public ushort wPVPHignBound;
		public uint dwHeroRecorverBuffID;
		public uint dwMonsterFranticBuffID;
		public uint dwTowerAtkDisUpBuffID;
		public uint dwMonkeyPVPCDTime;
		public uint dwDotaPVPDailyRewardMode;
		public uint dwMonkeyPVPRewardMode;
		public uint dwUseNewPvEScoring;
		public ushort wPureModeKeyPrice;
		public ushort wPureModeKeySingleNum;
		public ushort wPureModeKeyRepeatCount;
		public ushort wPureModeUnlockLevelID;
		public byte bPureModeDemoLevelNum;
		public ushort wPureModeBuyKeyMaxNum;
		public byte bStoreOpenState;
		public byte[] szQQVIPOpenServiceCode;
		public byte[] szSuperQQVIPOpenServiceCode;
		public byte[] szQQVIPUpdateToSQServiceCode;
		public byte[] szQQVIPAid;
		public ushort wAssistTowerBATRatio;
		public ushort wAntModeUnlockLevelID;
		public ushort wEndlessRaidCostDiamond;
		public byte bGemAttackPower;
		public byte bGemAttackSpeed;
		public byte bGemEscape;
		public byte bGemPlunder;
		public byte bGemResidualBlood;
		public byte bGemSleep;
		public ushort wUnlockGemSystemLevel;
		public ushort wUnlockHeroLevel;
		public ushort wUnlockTowerLevel;
		public ushort wBossModeUnlockLevelID;
		public byte bIsMergeTowerTexture;
		public ushort wGemBlockedLevel;
		public byte bRefluxPlayerNotLoginDays;
		public byte bAntModeDailyAwardMoney;
		public ushort wProvingModeUnlockLevelID;
		public ushort wDiceOne;
		public ushort wDiceTwo;
		public ushort wDicethree;
		public ushort wDiceFour;
		public ushort wDiceFive;
		public ushort wDiceSix;
		public ushort wArmyTeamNum;
		public ushort wEnableTutorial;
		public ushort wLotteryOpenLevel;
		public ushort wHardLevelPveBegin;
		public ushort wExitBattleCost;
		public ushort wExitBattleCountDown;
		public ushort wBeginUiType;
		public ushort wAttackMonsterArmyRatio;
		public ushort wNoviceProtectTime;
		public ushort wNoviceProtectCastleLv;

		/// <summary>
		/// Allocates every array and nested object field, so none of them is null on a fresh
		/// instance, and sets each byte array to its fixed length. The scalar fields keep their
		/// default of zero.
		/// </summary>
		public 	ResGlobalConfig()
		{
			// The array holds two slots, and each one is filled in the loop below, so callers can
			// index 0 and 1 without a null check.
			astReconnectLimit = new ResReconnectLimit[2];
			for(int i=0; i<2; ++i)
			{
				astReconnectLimit[i] = new ResReconnectLimit();
			}
			stWebEntrence = new WebEntrenceConfig();
			szGuestModeToken = new byte[128];
			szCardToChipCount = new byte[6];
			szLoadingImageDownloadUrl = new byte[256];
			szPVPNewTipsStartDate = new byte[32];
			szPVPNewTipsEndDate = new byte[32];
			szQQVIPOpenServiceCode = new byte[32];
			szSuperQQVIPOpenServiceCode = new byte[32];
			szQQVIPUpdateToSQServiceCode = new byte[32];
			szQQVIPAid = new byte[64];
		}

		/// <summary>
		/// Returns TDR_NO_ERROR without touching any field, so calling it neither resets nor
		/// reallocates anything set up by the constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Checks the caller's buffer, wraps it in a TdrWriteBuf with size as the limit, and passes
		/// it to the overload that takes a TdrWriteBuf and cutVer. Only on success are buffer and
		/// usedSize written back; on any error both keep the values the caller passed in.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null buffer, an empty buffer, or a size larger than the buffer. For
			// example, a 100-byte buffer with size 120 returns TDR_ERR_INVALID_BUFFER_PARAMETER,
			// while size 80 goes on to packing.
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf io = new TdrWriteBuf(ref buffer, size); 

			// cutVer is handed through unchanged, so this method adds no version handling of its
			// own.
			TdrError.ErrorType iRet = pack(ref io, cutVer);
			if( iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer is reassigned from the writer's start pointer, and usedSize reports how
				// many bytes the writer filled, so callers should read the result through both ref
				// arguments.
				buffer = io.getBeginPtr();
				usedSize = io.getUsedSize();
			}
			return iRet; 
		}
	}
}
