/*
 * Holds one gang configuration record as public fields and converts it between those fields and
 * byte buffers with the tsf4g TDR library. pack writes the fields in declaration order into a
 * TdrWriteBuf, and gives each string a 4-byte length prefix that is filled in after the string is
 * written. unpack reads that same layout back and checks every length and terminator. load reads a
 * different, fixed-width layout in which each string fills its whole array width and all four
 * GatherTime slots are present. visualize renders the fields as labelled text, and each byte[] or
 * string overload only wraps its buffer-object counterpart. Every method stops at the first
 * non-success code and returns it, so a failed call can leave the output or the fields partly
 * written.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class ResGangConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Lowest schema version this type accepts. pack, unpack and load return
		/// TDR_ERR_NOT_COMPATIBLEVERSION_FOR_THIS_TYPE when the clamped cutVer falls below it.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Highest schema version. pack, unpack and load treat a cutVer of 0, or any cutVer above
		/// this value, as this value.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Each uint and float field from here to dwReplaceGangLeaderMail is written and read as
		/// one 4-byte value, in exactly this order. Reordering them changes the layout of pack,
		/// unpack and load together.
		/// </summary>
		public uint dwOpenClanLevel;
		public uint dwQuitPunishPeriod;
		public uint dwMaxKickCountPerDay;
		public uint dwKickProtectionPeriod;
		public uint dwCreateCostDiamond;
		public uint dwRenameCostDiamond;
		public uint dwFreeChangeAbbreviationChance;
		public uint dwChangeAbbreviationCostDiamond;
		public uint dwReplaceGangLeaderCostDiamond;
		public uint dwReplaceGangLeaderPeriod;
		public uint dwInitialMemberCountLimit;
		public uint dwInitialSeniorMemberCountLimit;
		public uint dwFreeWorshipGainHeart;
		public uint dwNormalWorshipCostMoney;
		public uint dwNormalWorshipGainHeart;
		public uint dwSuperWorshipCostDiamond;
		public uint dwSuperWorshipGainHeart;
		public uint dwWorshippedRewardMoney;
		public uint dwSendMercenaryMinDuration;
		public uint dwSendMercenaryIncomingRadix;
		public float fSendRatio;
		public uint dwHireMercenaryIncomingRadix;
		public float fMercenaryRatio;
		public uint dwAutoJoinGangMail;
		public uint dwAgreeJoinGangMail;
		public uint dwQuitGangActiveMail;
		public uint dwQuitGangPassiveMail;
		public uint dwPromoteToGangLeaderMail;
		public uint dwReplaceGangLeaderMail;
		/// <summary>
		/// Fixed 128-byte NUL-terminated string buffer. pack accepts at most 127 characters before
		/// the terminator, unpack accepts a length prefix of at most 128 including the NUL, and
		/// load always reads all 128 bytes.
		/// </summary>
		public byte[] szInitialGangAbbrea = new byte[(int)128];
		public uint dwDonateCostTime;
		public uint dwDonateTimeLimit;
		public float fDonateResetTimeCostDiamondRatio;
		public uint dwDonateUnlockMediumTechLevel;
		public uint dwDonateUnlockHighTechLevel;
		/// <summary>
		/// This and the next five time strings are 64-byte NUL-terminated buffers. Under pack and
		/// unpack each holds at most 63 characters, and load reads each as a full 64-byte block.
		/// </summary>
		public byte[] szDailyDonateValueRefreshTime = new byte[(int)64];
		public byte[] szWeeklyDonateValueRefreshTime = new byte[(int)64];
		public byte[] szDungeonCloseBeginTime = new byte[(int)64];
		public byte[] szDungeonCloseEndTime = new byte[(int)64];
		public byte[] szDungeonTrophyAllocateBeginTime = new byte[(int)64];
		public byte[] szDungeonTrophyAllocateEndTime = new byte[(int)64];
		public uint dwDungeonTrophyAllocateInterval;
		public float fGangMapCorrect;
		public float fGangMapScaleMut;
		/// <summary>
		/// Number of valid entries at the front of GatherTime. pack, unpack and visualize reject
		/// any value above 4, the array length, with TDR_ERR_ARRAY_OVERFLOW.
		/// </summary>
		public byte bGatherTimeCnt;
		/// <summary>
		/// pack, unpack and visualize handle only the first bGatherTimeCnt slots, while load reads
		/// all 4 slots whatever the count.
		/// </summary>
		public uint[] GatherTime = new uint[(int)4];



		/// <summary>
		/// Returns success without touching any field, so it does not reset an instance. The string
		/// arrays and GatherTime are allocated by the field initializers, not here.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// Packs into a caller-supplied array, of which only the first size bytes may be used.
		/// usedSize is set only when packing succeeds, so after a failure the caller's usedSize
		/// keeps its previous value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, and a size larger than the array, before any
			// TdrWriteBuf is created.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				// buffer is reassigned to the write buffer's begin array, and usedSize to the
				// number of bytes written. Callers should take the result from these ref arguments
				// after the call.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();

			}
			return ret;
		}
		/// <summary>
		/// Writes the fields in declaration order: fixed 4-byte numbers; then each string as a
		/// 4-byte length, its bytes and a NUL; then the count byte and that many GatherTime values.
		/// Example: with abbreviation "abc", a GatherTime count of 2 and all six time strings
		/// empty, the output is 116 + 8 + 20 + 6*5 + 12 + 1 + 8 = 195 bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Version clamp: 0, or anything above CURRVERSION, becomes CURRVERSION. With both
			// constants at 1, every input ends as 1, so the check below can fire only once
			// BASEVERSION is raised above the clamped value.
			if ( cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				ret = TdrError.ErrorType.TDR_ERR_NOT_COMPATIBLEVERSION_FOR_THIS_TYPE;
				return ret;
			}
			// From here each write is checked and its error code returned at once. A failed write
			// therefore leaves the earlier fields already in destBuf.
			ret = destBuf.writeUInt32 (dwOpenClanLevel);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwQuitPunishPeriod);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwMaxKickCountPerDay);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwKickProtectionPeriod);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwCreateCostDiamond);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwRenameCostDiamond);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwFreeChangeAbbreviationChance);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwChangeAbbreviationCostDiamond);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwReplaceGangLeaderCostDiamond);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwReplaceGangLeaderPeriod);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwInitialMemberCountLimit);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwInitialSeniorMemberCountLimit);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwFreeWorshipGainHeart);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwNormalWorshipCostMoney);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwNormalWorshipGainHeart);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwSuperWorshipCostDiamond);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwSuperWorshipGainHeart);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwWorshippedRewardMoney);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwSendMercenaryMinDuration);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwSendMercenaryIncomingRadix);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// Floats share the stream with the uints as 4-byte values. Their position between the
			// two radix values must match unpack and load exactly.
			ret = destBuf.writeFloat (fSendRatio);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwHireMercenaryIncomingRadix);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeFloat (fMercenaryRatio);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwAutoJoinGangMail);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwAgreeJoinGangMail);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwQuitGangActiveMail);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwQuitGangPassiveMail);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwPromoteToGangLeaderMail);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwReplaceGangLeaderMail);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// Length-prefixed string pattern, repeated for every string below: note where the
			// prefix goes, reserve 4 bytes for it, write the characters and a NUL, then go back
			// and store the byte count.
			int stuffBegin=0,stuffSize=0;
			stuffBegin  = destBuf.getUsedSize();
 			// Reserving first lets the length be written after the string, once its real size is
 			// known. The later writeUInt32 call with a position argument targets these 4 bytes.
 			ret = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// stuffEnd marks the first byte of the string itself. The later subtraction therefore
			// counts only the string bytes and the terminator, never the 4-byte prefix.
			int stuffEnd = destBuf.getUsedSize();
			int szInitialGangAbbreaLen = TdrTypeUtil.cstrlen (szInitialGangAbbrea);

			// A measured length of 128 or more leaves no room for the terminator inside the
			// 128-byte field, so packing stops with TDR_ERR_STR_LEN_TOO_BIG before any character
			// is written.
			if (128 <= szInitialGangAbbreaLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
  
			// Only the counted characters are written here. The terminator comes from the separate
			// writeUInt8 below.
			ret = destBuf.writeCString (szInitialGangAbbrea, szInitialGangAbbreaLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// Appends the NUL that unpack requires as the last byte of each string.
			ret = destBuf.writeUInt8 ((byte)(0x00));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// Example: "abc" gives 3 characters plus the NUL, so stuffSize is 4 and the prefix
			// reads 4. An empty string still gives 1.
			stuffSize = destBuf.getUsedSize()- stuffEnd;
			// Stores the length in the 4 bytes reserved at stuffBegin.
			ret = destBuf.writeUInt32((uint)stuffSize, stuffBegin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwDonateCostTime);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwDonateTimeLimit);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeFloat (fDonateResetTimeCostDiamondRatio);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwDonateUnlockMediumTechLevel);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt32 (dwDonateUnlockHighTechLevel);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// Same length-prefix pattern as the abbreviation, but with a 64-byte limit. A string
			// measuring 64 or more is refused, and a 63-character string packs as a prefix of 64
			// followed by 64 bytes.
			stuffBegin  = destBuf.getUsedSize();
 			ret = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			stuffEnd = destBuf.getUsedSize();
			int szDailyDonateValueRefreshTimeLen = TdrTypeUtil.cstrlen (szDailyDonateValueRefreshTime);

			if (64 <= szDailyDonateValueRefreshTimeLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
  
			ret = destBuf.writeCString (szDailyDonateValueRefreshTime, szDailyDonateValueRefreshTimeLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt8 ((byte)(0x00));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			stuffSize = destBuf.getUsedSize()- stuffEnd;
			ret = destBuf.writeUInt32((uint)stuffSize, stuffBegin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// Weekly refresh string, packed with the same reserve, write, terminate and store
			// steps and the same 63-character ceiling.
			stuffBegin  = destBuf.getUsedSize();
 			ret = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			stuffEnd = destBuf.getUsedSize();
			int szWeeklyDonateValueRefreshTimeLen = TdrTypeUtil.cstrlen (szWeeklyDonateValueRefreshTime);

			if (64 <= szWeeklyDonateValueRefreshTimeLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
  
			ret = destBuf.writeCString (szWeeklyDonateValueRefreshTime, szWeeklyDonateValueRefreshTimeLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt8 ((byte)(0x00));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			stuffSize = destBuf.getUsedSize()- stuffEnd;
			ret = destBuf.writeUInt32((uint)stuffSize, stuffBegin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// Dungeon close begin string. Its prefix counts the characters plus the NUL, as for
			// the strings above.
			stuffBegin  = destBuf.getUsedSize();
 			ret = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			stuffEnd = destBuf.getUsedSize();
			int szDungeonCloseBeginTimeLen = TdrTypeUtil.cstrlen (szDungeonCloseBeginTime);

			if (64 <= szDungeonCloseBeginTimeLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
  
			ret = destBuf.writeCString (szDungeonCloseBeginTime, szDungeonCloseBeginTimeLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt8 ((byte)(0x00));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			stuffSize = destBuf.getUsedSize()- stuffEnd;
			ret = destBuf.writeUInt32((uint)stuffSize, stuffBegin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// Dungeon close end string, same 64-byte rule. An empty value still costs 5 bytes: the
			// 4-byte prefix holding 1, and the NUL.
			stuffBegin  = destBuf.getUsedSize();
 			ret = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			stuffEnd = destBuf.getUsedSize();
			int szDungeonCloseEndTimeLen = TdrTypeUtil.cstrlen (szDungeonCloseEndTime);

			if (64 <= szDungeonCloseEndTimeLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
  
			ret = destBuf.writeCString (szDungeonCloseEndTime, szDungeonCloseEndTimeLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt8 ((byte)(0x00));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			stuffSize = destBuf.getUsedSize()- stuffEnd;
			ret = destBuf.writeUInt32((uint)stuffSize, stuffBegin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// Trophy allocation begin string, packed in the same reserve-then-store form.
			stuffBegin  = destBuf.getUsedSize();
 			ret = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			stuffEnd = destBuf.getUsedSize();
			int szDungeonTrophyAllocateBeginTimeLen = TdrTypeUtil.cstrlen (szDungeonTrophyAllocateBeginTime);

			if (64 <= szDungeonTrophyAllocateBeginTimeLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
  
			ret = destBuf.writeCString (szDungeonTrophyAllocateBeginTime, szDungeonTrophyAllocateBeginTimeLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt8 ((byte)(0x00));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			stuffSize = destBuf.getUsedSize()- stuffEnd;
			ret = destBuf.writeUInt32((uint)stuffSize, stuffBegin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// Last length-prefixed string. After it the stream goes back to fixed-width values.
			stuffBegin  = destBuf.getUsedSize();
 			ret = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			stuffEnd = destBuf.getUsedSize();
			int szDungeonTrophyAllocateEndTimeLen = TdrTypeUtil.cstrlen (szDungeonTrophyAllocateEndTime);

			if (64 <= szDungeonTrophyAllocateEndTimeLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
  
			ret = destBuf.writeCString (szDungeonTrophyAllocateEndTime, szDungeonTrophyAllocateEndTimeLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeUInt8 ((byte)(0x00));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			stuffSize = destBuf.getUsedSize()- stuffEnd;
			ret = destBuf.writeUInt32((uint)stuffSize, stuffBegin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// The three fixed-width values after the last string. unpack and load read them in
			// this same order.
			ret = destBuf.writeUInt32 (dwDungeonTrophyAllocateInterval);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeFloat (fGangMapCorrect);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = destBuf.writeFloat (fGangMapScaleMut);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}

			// The count goes out as a single byte before the array, so a reader learns how many
			// 4-byte GatherTime values follow.
			ret = destBuf.writeUInt8 (bGatherTimeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}            
			// A count above 4 would index past GatherTime, so packing stops with
			// TDR_ERR_ARRAY_OVERFLOW. A count of 0 writes no array values at all.
			if (4 < bGatherTimeCnt) {
				return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
			}      
			// Only the first bGatherTimeCnt entries are written. For example, a count of 2 adds 8
			// bytes and ignores GatherTime[2] and GatherTime[3].
			for (int i0 = 0; i0 < bGatherTimeCnt; i0++)
			{

				ret = destBuf.writeUInt32 (GatherTime[i0]); 
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
			} // for (int i0 = 0; i0 < bGatherTimeCnt; i0++)
  
			// Reached only when every write succeeded, so ret here is TDR_NO_ERROR.
			return ret;
		}
		/// <summary>
		/// Wraps the byte array in a TdrReadBuf limited to size bytes and unpacks from it. Unlike
		/// pack, it sets usedSize even on failure, to the bytes consumed before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads the layout pack writes, field by field, into this instance. Fields before a
		/// failing read already hold new values, while later ones keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Same clamp as pack: a cutVer of 0 or above CURRVERSION is read as CURRVERSION.
			if ( cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				ret = TdrError.ErrorType.TDR_ERR_NOT_COMPATIBLEVERSION_FOR_THIS_TYPE;
				return ret;
			}
			// Each 4-byte read goes straight into its field by ref, in pack's order.
			ret = srcBuf.readUInt32( ref dwOpenClanLevel);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwQuitPunishPeriod);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwMaxKickCountPerDay);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwKickProtectionPeriod);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwCreateCostDiamond);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwRenameCostDiamond);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwFreeChangeAbbreviationChance);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwChangeAbbreviationCostDiamond);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwReplaceGangLeaderCostDiamond);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwReplaceGangLeaderPeriod);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwInitialMemberCountLimit);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwInitialSeniorMemberCountLimit);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwFreeWorshipGainHeart);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwNormalWorshipCostMoney);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwNormalWorshipGainHeart);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwSuperWorshipCostDiamond);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwSuperWorshipGainHeart);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwWorshippedRewardMoney);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwSendMercenaryMinDuration);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwSendMercenaryIncomingRadix);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readFloat( ref fSendRatio);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwHireMercenaryIncomingRadix);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readFloat( ref fMercenaryRatio);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwAutoJoinGangMail);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwAgreeJoinGangMail);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwQuitGangActiveMail);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwQuitGangPassiveMail);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwPromoteToGangLeaderMail);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwReplaceGangLeaderMail);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			{
				// Each string sits in its own scoped block so it can declare its own stuffSize.
				// The prefix is the byte count including the NUL, as pack writes it.
				uint stuffSize  =0;
				ret = srcBuf.readUInt32( ref stuffSize);  
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
				// A prefix larger than the bytes left in srcBuf means a cut-off or malformed
				// stream. It gives TDR_ERR_NET_INSUFFICIENT_BUF before anything is copied.
				if (stuffSize > srcBuf.getLeftSize()) {
					return TdrError.ErrorType.TDR_ERR_NET_INSUFFICIENT_BUF;
				}
				// A prefix above the 128-byte array would overrun the field. 128 itself is allowed
				// because it includes the terminator.
				if (stuffSize > szInitialGangAbbrea.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				// Zero is refused because even an empty string carries its NUL, and the stuffSize
				// - 1 index below needs at least 1.
				if (1 > stuffSize) {
					return TdrError.ErrorType.TDR_ERR_NET_LESS_THAN_MINNUM;
				}
				// Copies stuffSize bytes, terminator included, into the existing field array.
				ret = srcBuf.readCString ( ref szInitialGangAbbrea, (int)stuffSize);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
				// nul for str must be last
				if (0 != szInitialGangAbbrea[stuffSize - 1]) {
					return TdrError.ErrorType.TDR_ERR_LEN_PATTERN_NOT_MATCH;
				}
				// The first NUL must be the last byte. For "abc" the prefix 4 matches cstrlen 3
				// plus 1. Bytes a, b, 0, c, 0 with prefix 5 give cstrlen 2, and 3 differs from 5,
				// so an embedded NUL is rejected.
				if ( stuffSize != (TdrTypeUtil.cstrlen (szInitialGangAbbrea)+1))
				{
					return TdrError.ErrorType.TDR_ERR_LEN_PATTERN_NOT_MATCH;
				}
			}
			// The five donation values sit between the abbreviation and the first time string, as
			// in pack.
			ret = srcBuf.readUInt32( ref dwDonateCostTime);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwDonateTimeLimit);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readFloat( ref fDonateResetTimeCostDiamondRatio);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwDonateUnlockMediumTechLevel);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwDonateUnlockHighTechLevel);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			{
				// Daily refresh string: same checks, with the 64-byte array as the upper bound for
				// the prefix, so at most 63 characters plus the NUL.
				uint stuffSize  =0;
				ret = srcBuf.readUInt32( ref stuffSize);  
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
				if (stuffSize > srcBuf.getLeftSize()) {
					return TdrError.ErrorType.TDR_ERR_NET_INSUFFICIENT_BUF;
				}
				if (stuffSize > szDailyDonateValueRefreshTime.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				if (1 > stuffSize) {
					return TdrError.ErrorType.TDR_ERR_NET_LESS_THAN_MINNUM;
				}
				ret = srcBuf.readCString ( ref szDailyDonateValueRefreshTime, (int)stuffSize);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
				// nul for str must be last
				if (0 != szDailyDonateValueRefreshTime[stuffSize - 1]) {
					return TdrError.ErrorType.TDR_ERR_LEN_PATTERN_NOT_MATCH;
				}
				if ( stuffSize != (TdrTypeUtil.cstrlen (szDailyDonateValueRefreshTime)+1))
				{
					return TdrError.ErrorType.TDR_ERR_LEN_PATTERN_NOT_MATCH;
				}
			}
			{
				// Weekly refresh string, checked the same way: the prefix must fit both the
				// remaining input and 64 bytes, be at least 1, and end on the string's only NUL.
				uint stuffSize  =0;
				ret = srcBuf.readUInt32( ref stuffSize);  
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
				if (stuffSize > srcBuf.getLeftSize()) {
					return TdrError.ErrorType.TDR_ERR_NET_INSUFFICIENT_BUF;
				}
				if (stuffSize > szWeeklyDonateValueRefreshTime.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				if (1 > stuffSize) {
					return TdrError.ErrorType.TDR_ERR_NET_LESS_THAN_MINNUM;
				}
				ret = srcBuf.readCString ( ref szWeeklyDonateValueRefreshTime, (int)stuffSize);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
				// nul for str must be last
				if (0 != szWeeklyDonateValueRefreshTime[stuffSize - 1]) {
					return TdrError.ErrorType.TDR_ERR_LEN_PATTERN_NOT_MATCH;
				}
				if ( stuffSize != (TdrTypeUtil.cstrlen (szWeeklyDonateValueRefreshTime)+1))
				{
					return TdrError.ErrorType.TDR_ERR_LEN_PATTERN_NOT_MATCH;
				}
			}
			{
				// Dungeon close begin string. A prefix of 65 fails the capacity check even when
				// enough input remains.
				uint stuffSize  =0;
				ret = srcBuf.readUInt32( ref stuffSize);  
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
				if (stuffSize > srcBuf.getLeftSize()) {
					return TdrError.ErrorType.TDR_ERR_NET_INSUFFICIENT_BUF;
				}
				if (stuffSize > szDungeonCloseBeginTime.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				if (1 > stuffSize) {
					return TdrError.ErrorType.TDR_ERR_NET_LESS_THAN_MINNUM;
				}
				ret = srcBuf.readCString ( ref szDungeonCloseBeginTime, (int)stuffSize);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
				// nul for str must be last
				if (0 != szDungeonCloseBeginTime[stuffSize - 1]) {
					return TdrError.ErrorType.TDR_ERR_LEN_PATTERN_NOT_MATCH;
				}
				if ( stuffSize != (TdrTypeUtil.cstrlen (szDungeonCloseBeginTime)+1))
				{
					return TdrError.ErrorType.TDR_ERR_LEN_PATTERN_NOT_MATCH;
				}
			}
			{
				// Dungeon close end string, with the same checks in the same order.
				uint stuffSize  =0;
				ret = srcBuf.readUInt32( ref stuffSize);  
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
				if (stuffSize > srcBuf.getLeftSize()) {
					return TdrError.ErrorType.TDR_ERR_NET_INSUFFICIENT_BUF;
				}
				if (stuffSize > szDungeonCloseEndTime.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				if (1 > stuffSize) {
					return TdrError.ErrorType.TDR_ERR_NET_LESS_THAN_MINNUM;
				}
				ret = srcBuf.readCString ( ref szDungeonCloseEndTime, (int)stuffSize);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
				// nul for str must be last
				if (0 != szDungeonCloseEndTime[stuffSize - 1]) {
					return TdrError.ErrorType.TDR_ERR_LEN_PATTERN_NOT_MATCH;
				}
				if ( stuffSize != (TdrTypeUtil.cstrlen (szDungeonCloseEndTime)+1))
				{
					return TdrError.ErrorType.TDR_ERR_LEN_PATTERN_NOT_MATCH;
				}
			}
			{
				// Trophy allocation begin string. The remaining-input check comes before the
				// capacity check, so a large prefix on a short stream reports insufficient buffer.
				uint stuffSize  =0;
				ret = srcBuf.readUInt32( ref stuffSize);  
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
				if (stuffSize > srcBuf.getLeftSize()) {
					return TdrError.ErrorType.TDR_ERR_NET_INSUFFICIENT_BUF;
				}
				if (stuffSize > szDungeonTrophyAllocateBeginTime.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				if (1 > stuffSize) {
					return TdrError.ErrorType.TDR_ERR_NET_LESS_THAN_MINNUM;
				}
				ret = srcBuf.readCString ( ref szDungeonTrophyAllocateBeginTime, (int)stuffSize);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
				// nul for str must be last
				if (0 != szDungeonTrophyAllocateBeginTime[stuffSize - 1]) {
					return TdrError.ErrorType.TDR_ERR_LEN_PATTERN_NOT_MATCH;
				}
				if ( stuffSize != (TdrTypeUtil.cstrlen (szDungeonTrophyAllocateBeginTime)+1))
				{
					return TdrError.ErrorType.TDR_ERR_LEN_PATTERN_NOT_MATCH;
				}
			}
			{
				// Last prefixed string. After this block, reading goes back to fixed 4-byte
				// values.
				uint stuffSize  =0;
				ret = srcBuf.readUInt32( ref stuffSize);  
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
				if (stuffSize > srcBuf.getLeftSize()) {
					return TdrError.ErrorType.TDR_ERR_NET_INSUFFICIENT_BUF;
				}
				if (stuffSize > szDungeonTrophyAllocateEndTime.GetLength(0)) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				if (1 > stuffSize) {
					return TdrError.ErrorType.TDR_ERR_NET_LESS_THAN_MINNUM;
				}
				ret = srcBuf.readCString ( ref szDungeonTrophyAllocateEndTime, (int)stuffSize);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
				// nul for str must be last
				if (0 != szDungeonTrophyAllocateEndTime[stuffSize - 1]) {
					return TdrError.ErrorType.TDR_ERR_LEN_PATTERN_NOT_MATCH;
				}
				if ( stuffSize != (TdrTypeUtil.cstrlen (szDungeonTrophyAllocateEndTime)+1))
				{
					return TdrError.ErrorType.TDR_ERR_LEN_PATTERN_NOT_MATCH;
				}
			}
			// Interval and the two map floats, in pack's order.
			ret = srcBuf.readUInt32( ref dwDungeonTrophyAllocateInterval);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readFloat( ref fGangMapCorrect);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readFloat( ref fGangMapScaleMut);  
  
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
  
			// Reads the count byte first, because it decides how many GatherTime values follow.
			ret = srcBuf.readUInt8( ref bGatherTimeCnt);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}            
			// A count above 4 is refused before the loop, so the reads cannot run past the 4-slot
			// array.
			if (4 < bGatherTimeCnt) {
				return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
			}      
			// Reads exactly bGatherTimeCnt values. This method does not clear the slots at and
			// after the count, so they keep whatever they held.
			for (int i0 = 0; i0 < bGatherTimeCnt; i0++)
			{
				ret = srcBuf.readUInt32( ref GatherTime[i0]);  
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
			} // for (int i0 = 0; i0 < bGatherTimeCnt; i0++)
  
			return ret;
		}
		/// <summary>
		/// Same wrapper shape as unpack, but for load's fixed-width layout. usedSize is set even
		/// when loading fails.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads a fixed layout with no length prefixes: 116 bytes of 4-byte values, the 128-byte
		/// abbreviation, 20 bytes of donation values, six 64-byte time strings, 12 more bytes, the
		/// count byte and four 4-byte GatherTime slots. That is 677 bytes in all when each string
		/// read takes its full width.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Turns off srcBuf's endian handling before the first read, so every value below is
			// read in that mode. Nothing in this method turns it back on.
			srcBuf.disableEndian();
			
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Same version clamp as pack and unpack.
			if ( cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				ret = TdrError.ErrorType.TDR_ERR_NOT_COMPATIBLEVERSION_FOR_THIS_TYPE;
				return ret;
			}
			// Numeric fields are read in the same order as pack and unpack use.
			ret = srcBuf.readUInt32( ref dwOpenClanLevel);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwQuitPunishPeriod);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwMaxKickCountPerDay);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwKickProtectionPeriod);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwCreateCostDiamond);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwRenameCostDiamond);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwFreeChangeAbbreviationChance);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwChangeAbbreviationCostDiamond);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwReplaceGangLeaderCostDiamond);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwReplaceGangLeaderPeriod);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwInitialMemberCountLimit);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwInitialSeniorMemberCountLimit);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwFreeWorshipGainHeart);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwNormalWorshipCostMoney);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwNormalWorshipGainHeart);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwSuperWorshipCostDiamond);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwSuperWorshipGainHeart);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwWorshippedRewardMoney);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwSendMercenaryMinDuration);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwSendMercenaryIncomingRadix);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readFloat( ref fSendRatio);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwHireMercenaryIncomingRadix);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readFloat( ref fMercenaryRatio);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwAutoJoinGangMail);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwAgreeJoinGangMail);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwQuitGangActiveMail);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwQuitGangPassiveMail);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwPromoteToGangLeaderMail);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwReplaceGangLeaderMail);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// Unlike unpack, there is no length prefix here. A full 128 bytes are read into the
			// field, and neither the terminator position nor the length is checked.
			uint szInitialGangAbbreaSize = 128;

			ret = srcBuf.readCString ( ref szInitialGangAbbrea, (int)szInitialGangAbbreaSize);
 			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwDonateCostTime);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwDonateTimeLimit);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readFloat( ref fDonateResetTimeCostDiamondRatio);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwDonateUnlockMediumTechLevel);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwDonateUnlockHighTechLevel);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// Each time string is read as a fixed 64-byte block, the same way as the abbreviation.
			uint szDailyDonateValueRefreshTimeSize = 64;

			ret = srcBuf.readCString ( ref szDailyDonateValueRefreshTime, (int)szDailyDonateValueRefreshTimeSize);
 			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			uint szWeeklyDonateValueRefreshTimeSize = 64;

			ret = srcBuf.readCString ( ref szWeeklyDonateValueRefreshTime, (int)szWeeklyDonateValueRefreshTimeSize);
 			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			uint szDungeonCloseBeginTimeSize = 64;

			ret = srcBuf.readCString ( ref szDungeonCloseBeginTime, (int)szDungeonCloseBeginTimeSize);
 			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			uint szDungeonCloseEndTimeSize = 64;

			ret = srcBuf.readCString ( ref szDungeonCloseEndTime, (int)szDungeonCloseEndTimeSize);
 			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			uint szDungeonTrophyAllocateBeginTimeSize = 64;

			ret = srcBuf.readCString ( ref szDungeonTrophyAllocateBeginTime, (int)szDungeonTrophyAllocateBeginTimeSize);
 			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			uint szDungeonTrophyAllocateEndTimeSize = 64;

			// Last fixed-width string. The six 64-byte reads together consume 384 bytes.
			ret = srcBuf.readCString ( ref szDungeonTrophyAllocateEndTime, (int)szDungeonTrophyAllocateEndTimeSize);
 			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwDungeonTrophyAllocateInterval);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readFloat( ref fGangMapCorrect);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			ret = srcBuf.readFloat( ref fGangMapScaleMut);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}
			// The count is stored as read, and load does not compare it with 4.
			ret = srcBuf.readUInt8( ref bGatherTimeCnt);  
 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret){
				return ret;
			}            
			// All 4 slots are read whatever bGatherTimeCnt holds. A count of 1 still consumes 16
			// bytes here and fills every slot from the input.
			for (int i0 = 0; i0 < 4; i0++)
			{
				ret = srcBuf.readUInt32( ref GatherTime[i0]);  
				if (TdrError.ErrorType.TDR_NO_ERROR != ret){
					return ret;
				}
			}
			// Reached only after every read succeeded.
			return ret;
		}
		/// <summary>
		/// Builds a fresh TdrVisualBuf, renders into it and returns its text through buffer. buffer
		/// is assigned even when rendering stops early, so it may hold only the fields printed
		/// before the error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);

			buffer = destBuf.getVisualBuf();
			return ret;
		}
		/// <summary>
		/// Prints each field as a bracketed label and a value through TdrBufUtil, in declaration
		/// order, passing indent and separator to every call.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Unsigned fields use the "{0:d}" decimal format.
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwOpenClanLevel]", "{0:d}", dwOpenClanLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwQuitPunishPeriod]", "{0:d}", dwQuitPunishPeriod);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwMaxKickCountPerDay]", "{0:d}", dwMaxKickCountPerDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwKickProtectionPeriod]", "{0:d}", dwKickProtectionPeriod);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwCreateCostDiamond]", "{0:d}", dwCreateCostDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwRenameCostDiamond]", "{0:d}", dwRenameCostDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwFreeChangeAbbreviationChance]", "{0:d}", dwFreeChangeAbbreviationChance);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwChangeAbbreviationCostDiamond]", "{0:d}", dwChangeAbbreviationCostDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwReplaceGangLeaderCostDiamond]", "{0:d}", dwReplaceGangLeaderCostDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwReplaceGangLeaderPeriod]", "{0:d}", dwReplaceGangLeaderPeriod);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwInitialMemberCountLimit]", "{0:d}", dwInitialMemberCountLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwInitialSeniorMemberCountLimit]", "{0:d}", dwInitialSeniorMemberCountLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwFreeWorshipGainHeart]", "{0:d}", dwFreeWorshipGainHeart);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwNormalWorshipCostMoney]", "{0:d}", dwNormalWorshipCostMoney);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwNormalWorshipGainHeart]", "{0:d}", dwNormalWorshipGainHeart);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwSuperWorshipCostDiamond]", "{0:d}", dwSuperWorshipCostDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwSuperWorshipGainHeart]", "{0:d}", dwSuperWorshipGainHeart);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwWorshippedRewardMoney]", "{0:d}", dwWorshippedRewardMoney);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwSendMercenaryMinDuration]", "{0:d}", dwSendMercenaryMinDuration);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwSendMercenaryIncomingRadix]", "{0:d}", dwSendMercenaryIncomingRadix);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Floats use the "{0:g}" general format, so for example 1.5 prints as 1.5 rather than
			// with fixed decimals.
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fSendRatio]", "{0:g}", fSendRatio);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwHireMercenaryIncomingRadix]", "{0:d}", dwHireMercenaryIncomingRadix);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fMercenaryRatio]", "{0:g}", fMercenaryRatio);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwAutoJoinGangMail]", "{0:d}", dwAutoJoinGangMail);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwAgreeJoinGangMail]", "{0:d}", dwAgreeJoinGangMail);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwQuitGangActiveMail]", "{0:d}", dwQuitGangActiveMail);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwQuitGangPassiveMail]", "{0:d}", dwQuitGangPassiveMail);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwPromoteToGangLeaderMail]", "{0:d}", dwPromoteToGangLeaderMail);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwReplaceGangLeaderMail]", "{0:d}", dwReplaceGangLeaderMail);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Byte-array strings go through printString rather than printVariable.
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szInitialGangAbbrea]",szInitialGangAbbrea);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwDonateCostTime]", "{0:d}", dwDonateCostTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwDonateTimeLimit]", "{0:d}", dwDonateTimeLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fDonateResetTimeCostDiamondRatio]", "{0:g}", fDonateResetTimeCostDiamondRatio);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwDonateUnlockMediumTechLevel]", "{0:d}", dwDonateUnlockMediumTechLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwDonateUnlockHighTechLevel]", "{0:d}", dwDonateUnlockHighTechLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szDailyDonateValueRefreshTime]",szDailyDonateValueRefreshTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szWeeklyDonateValueRefreshTime]",szWeeklyDonateValueRefreshTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szDungeonCloseBeginTime]",szDungeonCloseBeginTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szDungeonCloseEndTime]",szDungeonCloseEndTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szDungeonTrophyAllocateBeginTime]",szDungeonTrophyAllocateBeginTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szDungeonTrophyAllocateEndTime]",szDungeonTrophyAllocateEndTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwDungeonTrophyAllocateInterval]", "{0:d}", dwDungeonTrophyAllocateInterval);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fGangMapCorrect]", "{0:g}", fGangMapCorrect);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fGangMapScaleMut]", "{0:g}", fGangMapScaleMut);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The count byte prints in hex with two digits, so a count of 3 appears as 0x03.
			ret=TdrBufUtil.printVariable(ref destBuf,indent,separator, "[bGatherTimeCnt]", "0x{0:x2}", bGatherTimeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Same 4-slot limit as pack and unpack. The count has already been printed when this
			// check fails.
			if (4 < bGatherTimeCnt) {
				return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
			}      
			// printArray is given the label and the count. The values are then appended one by one
			// below.
			ret = TdrBufUtil.printArray(ref destBuf,indent,separator,"[GatherTime]", bGatherTimeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			};
			// Each value is appended as a space and a decimal number, so the values 10 and 20 give
			// " 10 20".
			for (int i = 0; i < bGatherTimeCnt; i++)
			{
				ret = destBuf.sprintf(" {0:d}",GatherTime[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}  // end array GatherTime
			// Ends the array output with the separator character.
			ret = destBuf.sprintf("{0}",separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Wraps the array in a TdrReadBuf and defers to the overload below. With valid arguments
		/// the result is always TDR_ERR_DONOT_HAVE_USERDEFINED_SIZEINFO, and sizeInfo is left
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer,  int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This type defines no size-info field, so the method returns this code without
			// reading srcBuf and never assigns sizeInfo.
			return TdrError.ErrorType.TDR_ERR_DONOT_HAVE_USERDEFINED_SIZEINFO;
		}
	}
}
