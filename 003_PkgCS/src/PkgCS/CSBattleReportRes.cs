/*
 * Holds one battle result message and converts it between field values and bytes through the TDR
 * buffer types. The four-argument pack, unpack and load methods check the caller's array, wrap it
 * in a write or read buffer and hand off to their two-argument overloads. Those overloads walk the
 * fields in one fixed order, and that order is the wire layout. Each overload first clamps cutVer
 * and then includes a field only when its VERSION_ constant is at most cutVer, so a lower cutVer
 * gives a layout that leaves out newer fields. Nested award, endless and hide-stage objects are
 * encoded by their own methods on the same buffer, and visualize renders the same fields as
 * indented text.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	/// <summary>
	/// Implements tsf4g_csharp_interface. Every public method reports failure through a
	/// TdrError.ErrorType result, and callers must check it for TDR_NO_ERROR before trusting the
	/// fields or the buffer.
	/// </summary>
	public class CSBattleReportRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// The eight int32 fields from iRank to iMoney are written first, in declaration order, for
		/// every cutVer, so each packed message starts with these 32 bytes.
		/// </summary>
		public int iRank;
		public int iResult;
		public int iCntBD;
		public int iAddExp;
		public int iAddCardExp;
		public int iScore;
		public int iBestScore;
		public int iMoney;
		/// <summary>
		/// Signed byte written with writeInt8 straight after iMoney. Unlike the count fields
		/// further down, no range check applies to it.
		/// </summary>
		public sbyte chFreeDropAwardIndex;
		/// <summary>
		/// Always holds 3 entries and all 3 are encoded with no count field, so the wire carries
		/// exactly three awards here whatever their content.
		/// </summary>
		public BattleDropAward[] astFreeDropAwardList;
		/// <summary>
		/// Number of leading entries of astEndlessDropAward that pack, unpack and visualize
		/// process. They reject values below 0 or above 32, the array's length. Example: 2 means
		/// slots 0 and 1 are encoded and slots 2 to 31 are ignored.
		/// </summary>
		public int iEndlessDropNum;
		public BattleDropAward[] astEndlessDropAward;
		/// <summary>
		/// Encoded at every version. stHideStageData below is encoded only from version 7.
		/// </summary>
		public EndLessData stEndLessData;
		public HideStageData stHideStageData;
		public int iHideStageAddDiamond;
		public int iHideStageALLDiamond;
		public uint dwClearAllRewardMoney;
		public uint dwClearAllRewardExp;
		/// <summary>
		/// Fixed 5 values with no count, present from version 14. When cutVer is below 14, unpack
		/// and load have no else branch for it, so the previous contents stay.
		/// </summary>
		public uint[] QuestExp;
		public uint dwClearAllExp;
		public uint dwPassExp;
		/// <summary>
		/// Fixed 5 values with no count, present from version 21. Like QuestExp, they are neither
		/// read nor zeroed at lower versions.
		/// </summary>
		public uint[] QuestAwardType;
		/// <summary>
		/// Signed count for astDropAwardList, valid range 0 to 3. Because it is an sbyte, a wire
		/// byte of 0xFF reads back as -1 and is rejected as a negative count.
		/// </summary>
		public sbyte chDropAwardCount;
		public BattleDropAward[] astDropAwardList;
		/// <summary>
		/// Unsigned count for astLevelDropAward. Only the upper bound 10 is checked, because a byte
		/// cannot be negative.
		/// </summary>
		public byte bLevelDropAwardCnt;
		public BattleDropAward[] astLevelDropAward;
		/// <summary>
		/// Unsigned count for astQuestAward. Only the upper bound 5 is checked.
		/// </summary>
		public byte bQuestAwardCnt;
		public AwardItem[] astQuestAward;
		/// <summary>
		/// The eleven uint32 fields from here through dwHeroAdditionScore are on the wire from
		/// version 166 onward. bStar follows from version 173.
		/// </summary>
		public uint dwKillMonsterScore;
		public uint dwLuoBoBloodScore;
		public uint dwClearAllScore;
		public uint dwCrystalConsumeScore;
		public uint dwTimeConsumeScore;
		public uint dwLuoBoMoveScore;
		public uint dwLuoAccPlaceMonsterScore;
		public uint dwFortScore;
		public uint dwAvgAbilityAdditionScore;
		public uint dwStarAdditionScore;
		public uint dwHeroAdditionScore;
		public byte bStar;

		/// <summary>
		/// Allocates every array at its maximum length and fills each slot with a fresh object. The
		/// encode and decode loops can then index any slot up to their count limit without null
		/// checks. The lengths 3, 32, 3, 10 and 5 are the same limits the count checks enforce.
		/// Scalar fields keep the C# default of zero.
		/// </summary>
		public CSBattleReportRes()
		{
			astFreeDropAwardList = new BattleDropAward[3];
		for(int i = 0; i < 3; i++)
			{
				astFreeDropAwardList[i] = new BattleDropAward();
			}
			astEndlessDropAward = new BattleDropAward[32];
		for(int i = 0; i < 32; i++)
			{
				astEndlessDropAward[i] = new BattleDropAward();
			}
			// The nested structs are created once here. Every later decode writes into these same
			// objects rather than replacing them.
			stEndLessData = new EndLessData();
stHideStageData = new HideStageData();
			// Plain uint arrays need no per-slot allocation; their elements start at 0.
			QuestExp = new uint[5];
			QuestAwardType = new uint[5];
			astDropAwardList = new BattleDropAward[3];
		for(int i = 0; i < 3; i++)
			{
				astDropAwardList[i] = new BattleDropAward();
			}
			astLevelDropAward = new BattleDropAward[10];
		for(int i = 0; i < 10; i++)
			{
				astLevelDropAward[i] = new BattleDropAward();
			}
			astQuestAward = new AwardItem[5];
		for(int i = 0; i < 5; i++)
			{
				astQuestAward[i] = new AwardItem();
			}
		}

		/// <summary>
		/// Returns TDR_NO_ERROR and changes no field, so calling it does not reset this instance. A
		/// fresh object from the constructor is the way to get zeroed values.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before any write, then
		/// encodes into at most the first size bytes through the buffer overload below.
		/// </summary>
		public TdrError.ErrorType pack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf hptonBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref hptonBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				// Reached only on success. On an error result, buffer and the caller's usedSize
				// keep their previous values, so check ret before using them.
				buffer = hptonBuf.getBeginPtr();
				usedSize = hptonBuf.getUsedSize();
			}

			return ret;

		}

		/// <summary>
		/// Writes fields in a fixed order that unpack reads back in the same order. Inserting,
		/// moving or retyping a field in only one of these methods shifts every later field. The
		/// first failing write or nested pack returns at once, leaving destBuf with whatever was
		/// written before it.
		/// </summary>
		public TdrError.ErrorType pack(
			ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
			uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the current version, and anything above CURRVERSION is clamped
			// to it. Example: cutVer 0 or 500 becomes 204 and every field is written. cutVer 50
			// writes the fields whose version is at most 50, up to astDropAwardList at 36, and
			// skips the level-drop, quest-award and score fields at 57, 63, 166 and 173.
			if (cutVer == 0 || CURRVERSION < cutVer){
				cutVer = CURRVERSION;
			}

			// Rejects versions older than BASEVERSION with TDR_ERR_CUTVER_TOO_SMALL before
			// anything is written.
			if (BASEVERSION > cutVer){
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

				// Write order starts here and must match the read order in unpack and load, field
				// for field.
				ret = destBuf.writeInt32(iRank);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = destBuf.writeInt32(iResult);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = destBuf.writeInt32(iCntBD);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = destBuf.writeInt32(iAddExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = destBuf.writeInt32(iAddCardExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = destBuf.writeInt32(iScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = destBuf.writeInt32(iBestScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = destBuf.writeInt32(iMoney);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = destBuf.writeInt8(chFreeDropAwardIndex);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			// All three free-drop slots are written unconditionally, so a reader expects exactly
			// three nested records at this point.
			for (int i = 0; i < 3; i++)
			{
				ret = astFreeDropAwardList[i].pack(ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
				// The count goes on the wire ahead of its entries so the reader knows how many
				// records follow. The range check comes after the write.
				ret = destBuf.writeInt32(iEndlessDropNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				// A negative count is refused with TDR_ERR_MINUS_REFER_VALUE and one above 32 with
				// TDR_ERR_REFER_SURPASS_COUNT, because the loop below indexes the 32-slot array
				// directly.
				if (0 > this.iEndlessDropNum){
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}

				if (32 < this.iEndlessDropNum){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			// Only the first iEndlessDropNum entries are written. With 0, stEndLessData follows
			// the count directly.
			for (int i = 0; i < iEndlessDropNum; i++)
			{
				ret = astEndlessDropAward[i].pack(ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
				ret = stEndLessData.pack(ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			// From here on, each block is emitted only when its VERSION_ constant is at most
			// cutVer. A reader using a different cutVer sees a different set of fields in the same
			// bytes, so both sides must agree on it.
			if(VERSION_stHideStageData <= cutVer)
			{
				ret = stHideStageData.pack(ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_iHideStageAddDiamond <= cutVer)
			{
				ret = destBuf.writeInt32(iHideStageAddDiamond);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_iHideStageALLDiamond <= cutVer)
			{
				ret = destBuf.writeInt32(iHideStageALLDiamond);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_dwClearAllRewardMoney <= cutVer)
			{
				ret = destBuf.writeUInt32(dwClearAllRewardMoney);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_dwClearAllRewardExp <= cutVer)
			{
				ret = destBuf.writeUInt32(dwClearAllRewardExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// All five QuestExp values are written with no count, 20 bytes in total, from version
			// 14.
			if(VERSION_QuestExp <= cutVer)
			{
			for (int i = 0; i < 5; i++)
			{
				ret = destBuf.writeUInt32(QuestExp[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			if(VERSION_dwClearAllExp <= cutVer)
			{
				ret = destBuf.writeUInt32(dwClearAllExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_dwPassExp <= cutVer)
			{
				ret = destBuf.writeUInt32(dwPassExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_QuestAwardType <= cutVer)
			{
			for (int i = 0; i < 5; i++)
			{
				ret = destBuf.writeUInt32(QuestAwardType[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			// The count and its list share version 36, so for any cutVer both are present or both
			// are absent.
			if(VERSION_chDropAwardCount <= cutVer)
			{
				ret = destBuf.writeInt8(chDropAwardCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_astDropAwardList <= cutVer)
			{
				// The sbyte is cast to int for comparison. Valid counts are 0 to 3, matching the
				// array length.
				if (0 > (int) this.chDropAwardCount){
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}

				if (3 < (int) this.chDropAwardCount){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			for (int i = 0; i < chDropAwardCount; i++)
			{
				ret = astDropAwardList[i].pack(ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			if(VERSION_bLevelDropAwardCnt <= cutVer)
			{
				// Written with writeUInt8. Its list shares version 57 with it.
				ret = destBuf.writeUInt8(bLevelDropAwardCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_astLevelDropAward <= cutVer)
			{
				// Counts 11 to 255 return TDR_ERR_REFER_SURPASS_COUNT; no lower bound is needed
				// for a byte.
				if (10 < (int) this.bLevelDropAwardCnt){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			for (int i = 0; i < bLevelDropAwardCnt; i++)
			{
				ret = astLevelDropAward[i].pack(ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			if(VERSION_bQuestAwardCnt <= cutVer)
			{
				ret = destBuf.writeUInt8(bQuestAwardCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_astQuestAward <= cutVer)
			{
				// Same upper-bound rule for the 5-slot quest award array: counts 6 to 255 are
				// refused.
				if (5 < (int) this.bQuestAwardCnt){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			for (int i = 0; i < bQuestAwardCnt; i++)
			{
				ret = astQuestAward[i].pack(ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			// Each score from version 166 on is a plain uint32 with no range check.
			if(VERSION_dwKillMonsterScore <= cutVer)
			{
				ret = destBuf.writeUInt32(dwKillMonsterScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_dwLuoBoBloodScore <= cutVer)
			{
				ret = destBuf.writeUInt32(dwLuoBoBloodScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_dwClearAllScore <= cutVer)
			{
				ret = destBuf.writeUInt32(dwClearAllScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_dwCrystalConsumeScore <= cutVer)
			{
				ret = destBuf.writeUInt32(dwCrystalConsumeScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_dwTimeConsumeScore <= cutVer)
			{
				ret = destBuf.writeUInt32(dwTimeConsumeScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_dwLuoBoMoveScore <= cutVer)
			{
				ret = destBuf.writeUInt32(dwLuoBoMoveScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_dwLuoAccPlaceMonsterScore <= cutVer)
			{
				ret = destBuf.writeUInt32(dwLuoAccPlaceMonsterScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_dwFortScore <= cutVer)
			{
				ret = destBuf.writeUInt32(dwFortScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_dwAvgAbilityAdditionScore <= cutVer)
			{
				ret = destBuf.writeUInt32(dwAvgAbilityAdditionScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_dwStarAdditionScore <= cutVer)
			{
				ret = destBuf.writeUInt32(dwStarAdditionScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_dwHeroAdditionScore <= cutVer)
			{
				ret = destBuf.writeUInt32(dwHeroAdditionScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// bStar, from version 173, is the last field. At CURRVERSION 204, every block above is
			// included.
			if(VERSION_bStar <= cutVer)
			{
				ret = destBuf.writeUInt8(bStar);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			// ret is TDR_NO_ERROR here, since every failure returned earlier.
			return ret;

		}

		/// <summary>
		/// Validates the array like pack, then decodes from its first size bytes. Unlike pack,
		/// usedSize is taken from the read buffer even when ret is an error, so check ret before
		/// treating usedSize as a message length.
		/// </summary>
		public TdrError.ErrorType unpack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf nptohBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref nptohBuf, cutVer);
			usedSize = nptohBuf.getUsedSize();

			return ret;

		}

		/// <summary>
		/// Reads fields in the order pack writes them, under the same cutVer rules. Most fields
		/// absent at cutVer are set to 0 or passed to construct instead of being read.
		/// </summary>
		public TdrError.ErrorType unpack(
			ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer){
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer){
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

				// Reads overwrite fields in place. After a failure partway through, the instance
				// holds a mix of newly read and earlier values.
				ret = srcBuf.readInt32(ref iRank);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt32(ref iResult);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt32(ref iCntBD);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt32(ref iAddExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt32(ref iAddCardExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt32(ref iScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt32(ref iBestScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt32(ref iMoney);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt8(ref chFreeDropAwardIndex);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			for (int i = 0; i < 3; i++)
			{
				// Each nested unpack reads from the same srcBuf and advances it, so the nested
				// record's layout must also match its pack exactly.
				ret = astFreeDropAwardList[i].unpack(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
				ret = srcBuf.readInt32(ref iEndlessDropNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				// Counts are checked right after they are read and before any entry is decoded. A
				// corrupt count therefore cannot drive the loop past the 32 preallocated slots.
				if (((int) 0 > this.iEndlessDropNum)){
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}

				if (32 < this.iEndlessDropNum){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			for (int i = 0; i < iEndlessDropNum; i++)
			{
				ret = astEndlessDropAward[i].unpack(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
				ret = stEndLessData.unpack(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			// When cutVer is below 7, the hide-stage block is not on the wire, and construct is
			// called on the existing object in its place.
			if(VERSION_stHideStageData <= cutVer)
			{
				ret = stHideStageData.unpack(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				ret = stHideStageData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// Absent scalars are set to 0, so a reused instance does not carry over a value from
			// an earlier decode.
			if(VERSION_iHideStageAddDiamond <= cutVer)
			{
				ret = srcBuf.readInt32(ref iHideStageAddDiamond);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				iHideStageAddDiamond = 0;
			}
			if(VERSION_iHideStageALLDiamond <= cutVer)
			{
				ret = srcBuf.readInt32(ref iHideStageALLDiamond);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				iHideStageALLDiamond = 0;
			}
			if(VERSION_dwClearAllRewardMoney <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwClearAllRewardMoney);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwClearAllRewardMoney = 0;
			}
			if(VERSION_dwClearAllRewardExp <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwClearAllRewardExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwClearAllRewardExp = 0;
			}
			// No else branch here: when cutVer is below 14, the five QuestExp values are neither
			// read nor zeroed.
			if(VERSION_QuestExp <= cutVer)
			{
			for (int i = 0; i < 5; i++)
			{
				ret = srcBuf.readUInt32(ref QuestExp[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			if(VERSION_dwClearAllExp <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwClearAllExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwClearAllExp = 0;
			}
			if(VERSION_dwPassExp <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwPassExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwPassExp = 0;
			}
			// Likewise for QuestAwardType when cutVer is below 21.
			if(VERSION_QuestAwardType <= cutVer)
			{
			for (int i = 0; i < 5; i++)
			{
				ret = srcBuf.readUInt32(ref QuestAwardType[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			if(VERSION_chDropAwardCount <= cutVer)
			{
				// Read as signed, so a byte above 127 arrives as a negative count and is rejected
				// just below.
				ret = srcBuf.readInt8(ref chDropAwardCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				chDropAwardCount = 0;
			}
			if(VERSION_astDropAwardList <= cutVer)
			{
				if (((int) 0 > chDropAwardCount)){
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}

				if (3 < (int) this.chDropAwardCount){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			for (int i = 0; i < chDropAwardCount; i++)
			{
				ret = astDropAwardList[i].unpack(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			else
			{
				if (((int) 0 > chDropAwardCount)){
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}

				if (3 < (int) this.chDropAwardCount){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			for (int i = 0; i < chDropAwardCount; i++)
			{
				ret = astDropAwardList[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			if(VERSION_bLevelDropAwardCnt <= cutVer)
			{
				ret = srcBuf.readUInt8(ref bLevelDropAwardCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				bLevelDropAwardCnt = 0;
			}
			if(VERSION_astLevelDropAward <= cutVer)
			{
				if (10 < (int) this.bLevelDropAwardCnt){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			for (int i = 0; i < bLevelDropAwardCnt; i++)
			{
				ret = astLevelDropAward[i].unpack(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			else
			{
				if (10 < (int) this.bLevelDropAwardCnt){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			for (int i = 0; i < bLevelDropAwardCnt; i++)
			{
				ret = astLevelDropAward[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			if(VERSION_bQuestAwardCnt <= cutVer)
			{
				ret = srcBuf.readUInt8(ref bQuestAwardCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				bQuestAwardCnt = 0;
			}
			if(VERSION_astQuestAward <= cutVer)
			{
				if (5 < (int) this.bQuestAwardCnt){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			for (int i = 0; i < bQuestAwardCnt; i++)
			{
				ret = astQuestAward[i].unpack(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			else
			{
				if (5 < (int) this.bQuestAwardCnt){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			for (int i = 0; i < bQuestAwardCnt; i++)
			{
				ret = astQuestAward[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			// The score fields and bStar mirror pack one to one: each is either read or zeroed.
			if(VERSION_dwKillMonsterScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwKillMonsterScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwKillMonsterScore = 0;
			}
			if(VERSION_dwLuoBoBloodScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwLuoBoBloodScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwLuoBoBloodScore = 0;
			}
			if(VERSION_dwClearAllScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwClearAllScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwClearAllScore = 0;
			}
			if(VERSION_dwCrystalConsumeScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwCrystalConsumeScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwCrystalConsumeScore = 0;
			}
			if(VERSION_dwTimeConsumeScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwTimeConsumeScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwTimeConsumeScore = 0;
			}
			if(VERSION_dwLuoBoMoveScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwLuoBoMoveScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwLuoBoMoveScore = 0;
			}
			if(VERSION_dwLuoAccPlaceMonsterScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwLuoAccPlaceMonsterScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwLuoAccPlaceMonsterScore = 0;
			}
			if(VERSION_dwFortScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwFortScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwFortScore = 0;
			}
			if(VERSION_dwAvgAbilityAdditionScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwAvgAbilityAdditionScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwAvgAbilityAdditionScore = 0;
			}
			if(VERSION_dwStarAdditionScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwStarAdditionScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwStarAdditionScore = 0;
			}
			if(VERSION_dwHeroAdditionScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwHeroAdditionScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwHeroAdditionScore = 0;
			}
			if(VERSION_bStar <= cutVer)
			{
				ret = srcBuf.readUInt8(ref bStar);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				bStar = 0;
			}

			return ret;

		}

		/// <summary>
		/// Same array checks as the buffer form of unpack, and usedSize is again set regardless of
		/// ret, but decoding goes through load.
		/// </summary>
		public TdrError.ErrorType load(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf nptohBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref nptohBuf, cutVer);
			usedSize = nptohBuf.getUsedSize();

			return ret;

		}

		/// <summary>
		/// Decodes a layout where every array takes its full capacity. It always reads 32 endless
		/// entries, 3 drop entries, 10 level-drop entries and 5 quest awards, whatever the count
		/// fields say, and nested objects use their own load. Counts are read as plain values and
		/// not range-checked, since no loop here depends on them. Example: with iEndlessDropNum 2,
		/// pack emits 2 endless records while load reads 32, so the two layouts differ whenever a
		/// count is below capacity.
		/// </summary>
		public TdrError.ErrorType load(
			ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer)
		{
		    // Turns off endian handling on srcBuf before the first read. Nothing in this method
		    // turns it back on, so the setting stays on the buffer the caller passed in.
		    srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer){
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer){
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

				ret = srcBuf.readInt32(ref iRank);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt32(ref iResult);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt32(ref iCntBD);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt32(ref iAddExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt32(ref iAddCardExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt32(ref iScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt32(ref iBestScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt32(ref iMoney);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				ret = srcBuf.readInt8(ref chFreeDropAwardIndex);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			for (int i = 0; i < 3; i++)
			{
				ret = astFreeDropAwardList[i].load(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
				ret = srcBuf.readInt32(ref iEndlessDropNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			// All 32 slots are read even when iEndlessDropNum is smaller.
			for (int i = 0; i < 32; i++)
			{
				ret = astEndlessDropAward[i].load(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
				ret = stEndLessData.load(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			if(VERSION_stHideStageData <= cutVer)
			{
				ret = stHideStageData.load(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				ret = stHideStageData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			if(VERSION_iHideStageAddDiamond <= cutVer)
			{
				ret = srcBuf.readInt32(ref iHideStageAddDiamond);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				iHideStageAddDiamond = 0;
			}
			if(VERSION_iHideStageALLDiamond <= cutVer)
			{
				ret = srcBuf.readInt32(ref iHideStageALLDiamond);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				iHideStageALLDiamond = 0;
			}
			if(VERSION_dwClearAllRewardMoney <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwClearAllRewardMoney);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwClearAllRewardMoney = 0;
			}
			if(VERSION_dwClearAllRewardExp <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwClearAllRewardExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwClearAllRewardExp = 0;
			}
			if(VERSION_QuestExp <= cutVer)
			{
			for (int i = 0; i < 5; i++)
			{
				ret = srcBuf.readUInt32(ref QuestExp[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			if(VERSION_dwClearAllExp <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwClearAllExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwClearAllExp = 0;
			}
			if(VERSION_dwPassExp <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwPassExp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwPassExp = 0;
			}
			if(VERSION_QuestAwardType <= cutVer)
			{
			for (int i = 0; i < 5; i++)
			{
				ret = srcBuf.readUInt32(ref QuestAwardType[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			if(VERSION_chDropAwardCount <= cutVer)
			{
				ret = srcBuf.readInt8(ref chDropAwardCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				chDropAwardCount = 0;
			}
			// With the list present, all three slots are loaded regardless of chDropAwardCount.
			// Below version 36, all three go through construct.
			if(VERSION_astDropAwardList <= cutVer)
			{
			for (int i = 0; i < 3; i++)
			{
				ret = astDropAwardList[i].load(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			else
			{
			for (int i = 0; i < 3; i++)
			{
				ret = astDropAwardList[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			if(VERSION_bLevelDropAwardCnt <= cutVer)
			{
				ret = srcBuf.readUInt8(ref bLevelDropAwardCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				bLevelDropAwardCnt = 0;
			}
			if(VERSION_astLevelDropAward <= cutVer)
			{
			// All ten level-drop slots are loaded or constructed, not only the first
			// bLevelDropAwardCnt.
			for (int i = 0; i < 10; i++)
			{
				ret = astLevelDropAward[i].load(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			else
			{
			for (int i = 0; i < 10; i++)
			{
				ret = astLevelDropAward[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			if(VERSION_bQuestAwardCnt <= cutVer)
			{
				ret = srcBuf.readUInt8(ref bQuestAwardCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				bQuestAwardCnt = 0;
			}
			if(VERSION_astQuestAward <= cutVer)
			{
			// All five quest-award slots are loaded or constructed, whatever bQuestAwardCnt holds.
			for (int i = 0; i < 5; i++)
			{
				ret = astQuestAward[i].load(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			else
			{
			for (int i = 0; i < 5; i++)
			{
				ret = astQuestAward[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			}
			if(VERSION_dwKillMonsterScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwKillMonsterScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwKillMonsterScore = 0;
			}
			if(VERSION_dwLuoBoBloodScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwLuoBoBloodScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwLuoBoBloodScore = 0;
			}
			if(VERSION_dwClearAllScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwClearAllScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwClearAllScore = 0;
			}
			if(VERSION_dwCrystalConsumeScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwCrystalConsumeScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwCrystalConsumeScore = 0;
			}
			if(VERSION_dwTimeConsumeScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwTimeConsumeScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwTimeConsumeScore = 0;
			}
			if(VERSION_dwLuoBoMoveScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwLuoBoMoveScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwLuoBoMoveScore = 0;
			}
			if(VERSION_dwLuoAccPlaceMonsterScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwLuoAccPlaceMonsterScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwLuoAccPlaceMonsterScore = 0;
			}
			if(VERSION_dwFortScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwFortScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwFortScore = 0;
			}
			if(VERSION_dwAvgAbilityAdditionScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwAvgAbilityAdditionScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwAvgAbilityAdditionScore = 0;
			}
			if(VERSION_dwStarAdditionScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwStarAdditionScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwStarAdditionScore = 0;
			}
			if(VERSION_dwHeroAdditionScore <= cutVer)
			{
				ret = srcBuf.readUInt32(ref dwHeroAdditionScore);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				dwHeroAdditionScore = 0;
			}
			if(VERSION_bStar <= cutVer)
			{
				ret = srcBuf.readUInt8(ref bStar);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			else
			{
				bStar = 0;
			}

			return ret;

		}

		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and assigns it to buffer even when ret reports
		/// an error. In that case the text holds only what was printed before the failure.
		/// </summary>
		public TdrError.ErrorType visualize(
			ref string buffer,
			int indent,
			char separator)
		{
			TdrVisualBuf hhBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref hhBuf, indent, separator);
			buffer = hhBuf.getVisualBuf();

			return ret;

		}

		/// <summary>
		/// Prints every field regardless of version, in the same order as pack. Nested objects get
		/// a header line and then print at indent plus one. A negative indent is passed down as is
		/// rather than incremented. The first failing print returns its error at once.
		/// </summary>
		public TdrError.ErrorType visualize(
			ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
			int indent,
			char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRank]", "{0:d}",
							  this.iRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}",
							  this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCntBD]", "{0:d}",
							  this.iCntBD);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddExp]", "{0:d}",
							  this.iAddExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddCardExp]", "{0:d}",
							  this.iAddCardExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScore]", "{0:d}",
							  this.iScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBestScore]", "{0:d}",
							  this.iBestScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoney]", "{0:d}",
							  this.iMoney);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Byte-sized fields are formatted as two hex digits with a 0x prefix. The int and uint
			// fields are printed in decimal.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chFreeDropAwardIndex]", "0x{0:x2}",
							  this.chFreeDropAwardIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// All three free-drop slots are shown, skipping any that have been set to null.
			for (int i = 0; i < 3; i++)
			{
				if (this.astFreeDropAwardList[i] != null)
				{
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFreeDropAwardList]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}

					if (0 > indent){
						ret = this.astFreeDropAwardList[i].visualize(ref destBuf, indent, separator);
					}
					else{
						ret = this.astFreeDropAwardList[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
			    }
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndlessDropNum]", "{0:d}",
							  this.iEndlessDropNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

				// The same count checks as pack apply, so visualize fails with the same errors for
				// an out-of-range count, after printing the count itself.
				if (((int) 0 > this.iEndlessDropNum)){
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}

				if (32 < this.iEndlessDropNum){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			for (int i = 0; i < iEndlessDropNum; i++)
			{
				if (this.astEndlessDropAward[i] != null)
				{
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astEndlessDropAward]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}

					if (0 > indent){
						ret = this.astEndlessDropAward[i].visualize(ref destBuf, indent, separator);
					}
					else{
						ret = this.astEndlessDropAward[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
			    }
			}
			// Struct fields print a name-only header through printVariable, then their own lines
			// one level deeper.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEndLessData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

					if (0 > indent){
						ret = this.stEndLessData.visualize(ref destBuf, indent, separator);
					}
					else{
						ret = this.stEndLessData.visualize(ref destBuf, indent + 1, separator);
					}

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHideStageData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

					if (0 > indent){
						ret = this.stHideStageData.visualize(ref destBuf, indent, separator);
					}
					else{
						ret = this.stHideStageData.visualize(ref destBuf, indent + 1, separator);
					}

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHideStageAddDiamond]", "{0:d}",
							  this.iHideStageAddDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHideStageALLDiamond]", "{0:d}",
							  this.iHideStageALLDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwClearAllRewardMoney]", "{0:d}",
							  this.dwClearAllRewardMoney);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwClearAllRewardExp]", "{0:d}",
							  this.dwClearAllRewardExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Arrays of plain numbers print a header carrying their length 5, then each value
			// preceded by a space.
			ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[QuestExp]", 5);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			for (int i = 0; i < 5; i++)
			{
				ret = destBuf.sprintf(" {0:d}", this.QuestExp[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			// The separator is written here explicitly, because the values were appended with
			// sprintf formats that add none.
			ret = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwClearAllExp]", "{0:d}",
							  this.dwClearAllExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPassExp]", "{0:d}",
							  this.dwPassExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[QuestAwardType]", 5);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			for (int i = 0; i < 5; i++)
			{
				ret = destBuf.sprintf(" {0:d}", this.QuestAwardType[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			ret = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chDropAwardCount]", "0x{0:x2}",
							  this.chDropAwardCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

				// Same 0 to 3 range rule as pack before any drop entry is printed.
				if (((int) 0 > this.chDropAwardCount)){
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}

				if (3 < (int) this.chDropAwardCount){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			for (int i = 0; i < chDropAwardCount; i++)
			{
				if (this.astDropAwardList[i] != null)
				{
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDropAwardList]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}

					if (0 > indent){
						ret = this.astDropAwardList[i].visualize(ref destBuf, indent, separator);
					}
					else{
						ret = this.astDropAwardList[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
			    }
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevelDropAwardCnt]", "0x{0:x2}",
							  this.bLevelDropAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

				// Same upper bound of 10 as pack; only entries below the count are printed.
				if (10 < (int) this.bLevelDropAwardCnt){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			for (int i = 0; i < bLevelDropAwardCnt; i++)
			{
				if (this.astLevelDropAward[i] != null)
				{
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLevelDropAward]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}

					if (0 > indent){
						ret = this.astLevelDropAward[i].visualize(ref destBuf, indent, separator);
					}
					else{
						ret = this.astLevelDropAward[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
			    }
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bQuestAwardCnt]", "0x{0:x2}",
							  this.bQuestAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

				// Same upper bound of 5 as pack for the quest awards.
				if (5 < (int) this.bQuestAwardCnt){
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

			for (int i = 0; i < bQuestAwardCnt; i++)
			{
				if (this.astQuestAward[i] != null)
				{
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astQuestAward]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}

					if (0 > indent){
						ret = this.astQuestAward[i].visualize(ref destBuf, indent, separator);
					}
					else{
						ret = this.astQuestAward[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
			    }
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwKillMonsterScore]", "{0:d}",
							  this.dwKillMonsterScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLuoBoBloodScore]", "{0:d}",
							  this.dwLuoBoBloodScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwClearAllScore]", "{0:d}",
							  this.dwClearAllScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCrystalConsumeScore]", "{0:d}",
							  this.dwCrystalConsumeScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTimeConsumeScore]", "{0:d}",
							  this.dwTimeConsumeScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLuoBoMoveScore]", "{0:d}",
							  this.dwLuoBoMoveScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLuoAccPlaceMonsterScore]", "{0:d}",
							  this.dwLuoAccPlaceMonsterScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFortScore]", "{0:d}",
							  this.dwFortScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAvgAbilityAdditionScore]", "{0:d}",
							  this.dwAvgAbilityAdditionScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStarAdditionScore]", "{0:d}",
							  this.dwStarAdditionScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHeroAdditionScore]", "{0:d}",
							  this.dwHeroAdditionScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStar]", "0x{0:x2}",
							  this.bStar);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;

		}

		/// <summary>
		/// Checks the array length against size, wraps the array in a read buffer and returns the
		/// inner result unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(
			byte[] buffer,
			int size,
			ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf ntohpBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(ntohpBuf, ref sizeInfo);

			return ret;

		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(
			tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			ref uint sizeInfo)
		{
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

		/// <summary>
		/// BASEVERSION is the oldest cutVer accepted and CURRVERSION the newest. A cutVer of 0 or
		/// above 204 is treated as 204.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 204;
		/// <summary>
		/// Each VERSION_ constant is the lowest cutVer at which its field is on the wire; fields
		/// without one are present at every version. Changing a constant moves the point at which
		/// its field appears, so pack and every reader of those layouts must agree on it.
		/// </summary>
		public static readonly uint VERSION_stHideStageData = 7;
		public static readonly uint VERSION_iHideStageAddDiamond = 7;
		public static readonly uint VERSION_iHideStageALLDiamond = 7;
		/// <summary>
		/// These two have a lower version than the hide-stage fields declared before them, so wire
		/// order does not follow version order. Example: cutVer 5 includes both reward fields but
		/// not stHideStageData.
		/// </summary>
		public static readonly uint VERSION_dwClearAllRewardMoney = 2;
		public static readonly uint VERSION_dwClearAllRewardExp = 2;
		public static readonly uint VERSION_QuestExp = 14;
		public static readonly uint VERSION_dwClearAllExp = 14;
		public static readonly uint VERSION_dwPassExp = 14;
		public static readonly uint VERSION_QuestAwardType = 21;
		/// <summary>
		/// Each count shares its list's version, so a list is never on the wire without its count.
		/// </summary>
		public static readonly uint VERSION_chDropAwardCount = 36;
		public static readonly uint VERSION_astDropAwardList = 36;
		public static readonly uint VERSION_bLevelDropAwardCnt = 57;
		public static readonly uint VERSION_astLevelDropAward = 57;
		public static readonly uint VERSION_bQuestAwardCnt = 63;
		public static readonly uint VERSION_astQuestAward = 63;
		public static readonly uint VERSION_dwKillMonsterScore = 166;
		public static readonly uint VERSION_dwLuoBoBloodScore = 166;
		public static readonly uint VERSION_dwClearAllScore = 166;
		public static readonly uint VERSION_dwCrystalConsumeScore = 166;
		public static readonly uint VERSION_dwTimeConsumeScore = 166;
		public static readonly uint VERSION_dwLuoBoMoveScore = 166;
		public static readonly uint VERSION_dwLuoAccPlaceMonsterScore = 166;
		public static readonly uint VERSION_dwFortScore = 166;
		public static readonly uint VERSION_dwAvgAbilityAdditionScore = 166;
		public static readonly uint VERSION_dwStarAdditionScore = 166;
		public static readonly uint VERSION_dwHeroAdditionScore = 166;
		/// <summary>
		/// The highest VERSION_ value, still below CURRVERSION, so the default cutVer includes
		/// every field.
		/// </summary>
		public static readonly uint VERSION_bStar = 173;
	}
}
