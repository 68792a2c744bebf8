/*
 * Holds one record of activity-window, ranking and mail settings and converts it between object
 * fields and three byte forms. The versioned wire form is written by pack and read by unpack:
 * integers are written as they are, and each string is a 4-byte length followed by its text and a
 * zero terminator. The flat form is read by load: each string takes its full fixed array width and
 * has no length prefix. construct fills in defaults, and visualize renders the fields as labelled
 * text. Every step returns a TdrError code and stops at the first failure, so fields read or
 * written before that point keep their new values.
 */
using System.Text;
using tsf4g_tdr_csharp;
using RESINFO;


namespace RESINFO
{
	/// <summary>
	/// Every byte[] field is a zero-terminated C string in a fixed-size array. The wire readers and
	/// writers keep each string's length below that size so the terminator always fits.
	/// </summary>
	public class ResDotaPvpInfo : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version numbers are 1, so every cutVer passed to pack, unpack or load is clamped to
		/// 1, and the BASEVERSION rejection cannot fire with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// This is the first field in every layout: pack, unpack, load and visualize all handle
		/// dwID before anything else.
		/// </summary>
		public uint dwID;
		/// <summary>
		/// The declared sizes (64 here and for the other time strings and the title, 258 for the
		/// content) include the terminator. This leaves room for 63 or 257 characters.
		/// </summary>
		public byte[] szValidBeginTime;		   /* 记录活动时间段 the size is:64 */
		public byte[] szValidEndTime;		   /* 记录活动时间段 the size is:64 */
		public byte[] szValidRewardTime;		   /* 记录活动时间段 the size is:64 */
		public uint dwAwardCoefficient;		   /* 记录活动奖励系数 */
		public uint dwMaxShowRankerNum;		   /* 最多显示上榜玩家数 */
		public uint dwMaxReadRankerDataNum;		   /* 预加载上榜玩家数 */
		public byte bDailyBtlMaxNum;		   /* 最多挑战maxnum次 */
		public byte[] szValidUpdateTime;		   /* 榜单更新时间 the size is:64 */
		public uint dwBtlInterval;		   /* 两次挑战的最小时间间隔 */
		public byte[] szMailTitle;		   /* 邮件标题 the size is:64 */
		public byte[] szMailContent;		   /* 邮件内容 the size is:258 */
		/// <summary>
		/// Arrays created by new are zero-filled, so every string starts empty until construct or a
		/// reader fills it. The lengths set here are the capacities that pack, unpack and load
		/// check against.
		/// </summary>
		public ResDotaPvpInfo()
		{
			szValidBeginTime = new byte[64];
			szValidEndTime = new byte[64];
			szValidRewardTime = new byte[64];
			szValidUpdateTime = new byte[64];
			szMailTitle = new byte[64];
			szMailContent = new byte[258];
		}

		/// <summary>
		/// Sets the default values: the begin, end, reward and update time strings as ASCII text,
		/// plus the numeric defaults 50, 100 and 5. The title and content arrays are not written
		/// here.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			dwID = 0;
			string tmp_szValidBeginTime = "2000,1,1,0,0,0";
			byte[] tmp_szValidBeginTime_Byte = System.Text.Encoding.ASCII.GetBytes(tmp_szValidBeginTime);
			// The text must fit with one byte left for the terminator. "2000,1,1,0,0,0" is 14
			// bytes and passes, since 14 > 63 is false. A string of 64 or more bytes would return
			// the overflow code, and any fields set before it would keep their new values.
			if (tmp_szValidBeginTime_Byte.GetLength(0) > szValidBeginTime.GetLength(0) - 1)
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			// Copies only the text bytes, so the terminator comes from bytes already zero in the
			// array.
			for (int i = 0; i < tmp_szValidBeginTime_Byte.GetLength(0); i++)
			{
				szValidBeginTime[i] = tmp_szValidBeginTime_Byte[i];
			}
			string tmp_szValidEndTime = "2030,1,1,0,0,0";
			byte[] tmp_szValidEndTime_Byte = System.Text.Encoding.ASCII.GetBytes(tmp_szValidEndTime);
			if (tmp_szValidEndTime_Byte.GetLength(0) > szValidEndTime.GetLength(0) - 1)
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			for (int i = 0; i < tmp_szValidEndTime_Byte.GetLength(0); i++)
			{
				szValidEndTime[i] = tmp_szValidEndTime_Byte[i];
			}
			string tmp_szValidRewardTime = "2030,1,1,0,0,0";
			byte[] tmp_szValidRewardTime_Byte = System.Text.Encoding.ASCII.GetBytes(tmp_szValidRewardTime);
			if (tmp_szValidRewardTime_Byte.GetLength(0) > szValidRewardTime.GetLength(0) - 1)
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			for (int i = 0; i < tmp_szValidRewardTime_Byte.GetLength(0); i++)
			{
				szValidRewardTime[i] = tmp_szValidRewardTime_Byte[i];
			}
			// These integer defaults are assigned between the reward-time and update-time strings.
			// If the update-time copy failed, these integers would already be set.
			dwAwardCoefficient = 0;
			dwMaxShowRankerNum = 50;
			dwMaxReadRankerDataNum = 100;
			bDailyBtlMaxNum = 5;
			// This value is copied as given, like the others, after the same capacity check.
			string tmp_szValidUpdateTime = "-1,-1,4,0,0";
			byte[] tmp_szValidUpdateTime_Byte = System.Text.Encoding.ASCII.GetBytes(tmp_szValidUpdateTime);
			if (tmp_szValidUpdateTime_Byte.GetLength(0) > szValidUpdateTime.GetLength(0) - 1)
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			for (int i = 0; i < tmp_szValidUpdateTime_Byte.GetLength(0); i++)
			{
				szValidUpdateTime[i] = tmp_szValidUpdateTime_Byte[i];
			}
			dwBtlInterval = 0;
			return iRet;
		}
		/// <summary>
		/// Wraps a caller byte array in a TdrWriteBuf limited to size bytes and packs into it.
		/// buffer and usedSize are updated only on success, so after a failure usedSize keeps the
		/// caller's old value. A null or empty array, or a size larger than the array, is rejected
		/// before anything is written.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
			}
			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The buffer is handed back through ref because the write buffer supplies its own
				// start array.
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}
			return iRet;
		}
		/// <summary>
		/// Writes the fields in declaration order. The order of writes here must match the order of
		/// reads in unpack, or every later field would be misread.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means "current", and anything newer is also lowered to current. After
			// this line cutVer is 1 and is not otherwise consulted.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNKOWN_VERSION;
			}
			// Integers are written directly with no tag or length.
			iRet = destBuf.writeUInt32(dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Remembers where the 4-byte length slot begins and reserves it. The real length is
			// known only after the string is written, and is then patched into this slot.
			int tagPackLenPos1 = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackValuePos1 = destBuf.getUsedSize();
			// cstrlen counts bytes up to the first zero. A count of 64 would mean no terminator
			// lies within the array, so the string is rejected instead of being written
			// unterminated.
			int tmp_szValidBeginTime_len = TdrTypeUtil.cstrlen(szValidBeginTime);
			if (tmp_szValidBeginTime_len >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			iRet = destBuf.writeCString(szValidBeginTime, tmp_szValidBeginTime_len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Writes the terminator explicitly, because writeCString is given only the text
			// length.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The patched length counts the text plus its terminator. For example,
			// "2000,1,1,0,0,0" gives 14 + 1 = 15, so the stream holds 15 as a uint, then 15 bytes.
			int tagPackLenRealLen1 = destBuf.getUsedSize() - tagPackValuePos1;
			iRet = destBuf.writeUInt32((uint)tagPackLenRealLen1, tagPackLenPos1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackLenPos2 = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackValuePos2 = destBuf.getUsedSize();
			int tmp_szValidEndTime_len = TdrTypeUtil.cstrlen(szValidEndTime);
			if (tmp_szValidEndTime_len >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			iRet = destBuf.writeCString(szValidEndTime, tmp_szValidEndTime_len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackLenRealLen2 = destBuf.getUsedSize() - tagPackValuePos2;
			iRet = destBuf.writeUInt32((uint)tagPackLenRealLen2, tagPackLenPos2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackLenPos3 = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackValuePos3 = destBuf.getUsedSize();
			int tmp_szValidRewardTime_len = TdrTypeUtil.cstrlen(szValidRewardTime);
			if (tmp_szValidRewardTime_len >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			iRet = destBuf.writeCString(szValidRewardTime, tmp_szValidRewardTime_len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackLenRealLen3 = destBuf.getUsedSize() - tagPackValuePos3;
			iRet = destBuf.writeUInt32((uint)tagPackLenRealLen3, tagPackLenPos3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// These three counters, and the byte after them, fall between the reward-time string
			// and the update-time string in every layout.
			iRet = destBuf.writeUInt32(dwAwardCoefficient);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwMaxShowRankerNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwMaxReadRankerDataNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Written as a single byte, which limits the count to 0..255.
			iRet = destBuf.writeUInt8(bDailyBtlMaxNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackLenPos4 = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackValuePos4 = destBuf.getUsedSize();
			int tmp_szValidUpdateTime_len = TdrTypeUtil.cstrlen(szValidUpdateTime);
			if (tmp_szValidUpdateTime_len >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			iRet = destBuf.writeCString(szValidUpdateTime, tmp_szValidUpdateTime_len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackLenRealLen4 = destBuf.getUsedSize() - tagPackValuePos4;
			iRet = destBuf.writeUInt32((uint)tagPackLenRealLen4, tagPackLenPos4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwBtlInterval);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackLenPos5 = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackValuePos5 = destBuf.getUsedSize();
			int tmp_szMailTitle_len = TdrTypeUtil.cstrlen(szMailTitle);
			if (tmp_szMailTitle_len >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			iRet = destBuf.writeCString(szMailTitle, tmp_szMailTitle_len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackLenRealLen5 = destBuf.getUsedSize() - tagPackValuePos5;
			iRet = destBuf.writeUInt32((uint)tagPackLenRealLen5, tagPackLenPos5);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackLenPos6 = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackValuePos6 = destBuf.getUsedSize();
			int tmp_szMailContent_len = TdrTypeUtil.cstrlen(szMailContent);
			// The content field uses the same pattern with a larger limit: up to 257 text bytes
			// plus the terminator.
			if (tmp_szMailContent_len >= 258)
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			iRet = destBuf.writeCString(szMailContent, tmp_szMailContent_len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int tagPackLenRealLen6 = destBuf.getUsedSize() - tagPackValuePos6;
			iRet = destBuf.writeUInt32((uint)tagPackLenRealLen6, tagPackLenPos6);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Reads from the first size bytes of buffer. Unlike pack's wrapper, usedSize is set even
		/// when unpacking fails, so it shows how far reading got before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
			}
			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
			// This runs whatever the result, so a caller must check the returned code before
			// trusting usedSize.
			usedSize = hostBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Reads fields in the same order that pack(ref TdrWriteBuf, uint) writes them. Each string
		/// is checked in four ways before and after reading: it must fit in the remaining input,
		/// fit in its array, be at least one byte, and have its only zero byte in the final
		/// position.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNKOWN_VERSION;
			}
			iRet = srcBuf.readUInt32(ref dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint tagPackLen1 = 0;
			iRet = srcBuf.readUInt32(ref tagPackLen1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Rejects a length prefix that claims more bytes than remain, before any string bytes
			// are consumed.
			if ((int)tagPackLen1 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// Rejects a length that could not fit in the 64-byte array. The maximum accepted
			// length is 64, meaning 63 text bytes plus the terminator.
			if ((int)tagPackLen1 > szValidBeginTime.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			// A length of 0 is refused: even an empty string takes one byte for its terminator.
			if (1 > tagPackLen1)
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_TOO_SHORT;
			}
			iRet = srcBuf.readCString(ref szValidBeginTime, (int)tagPackLen1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The last byte covered by the length must be the terminator. For "abc", the length is
			// 4 and byte 3 must be 0.
			if (0 != szValidBeginTime[tagPackLen1 - 1])
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_NOTEQUAL_STRLEN;
			}
			// Catches a zero byte earlier in the string. With length 15 but a zero at position 4,
			// cstrlen gives 4, so 4 + 1 = 5, which is not 15, and the record is rejected.
			int tmp_szValidBeginTime_len = TdrTypeUtil.cstrlen(szValidBeginTime) + 1;
			if (tagPackLen1 != tmp_szValidBeginTime_len)
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_NOTEQUAL_STRLEN;
			}
			uint tagPackLen2 = 0;
			iRet = srcBuf.readUInt32(ref tagPackLen2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)tagPackLen2 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)tagPackLen2 > szValidEndTime.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			if (1 > tagPackLen2)
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_TOO_SHORT;
			}
			iRet = srcBuf.readCString(ref szValidEndTime, (int)tagPackLen2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szValidEndTime[tagPackLen2 - 1])
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_NOTEQUAL_STRLEN;
			}
			int tmp_szValidEndTime_len = TdrTypeUtil.cstrlen(szValidEndTime) + 1;
			if (tagPackLen2 != tmp_szValidEndTime_len)
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_NOTEQUAL_STRLEN;
			}
			uint tagPackLen3 = 0;
			iRet = srcBuf.readUInt32(ref tagPackLen3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)tagPackLen3 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)tagPackLen3 > szValidRewardTime.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			if (1 > tagPackLen3)
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_TOO_SHORT;
			}
			iRet = srcBuf.readCString(ref szValidRewardTime, (int)tagPackLen3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szValidRewardTime[tagPackLen3 - 1])
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_NOTEQUAL_STRLEN;
			}
			int tmp_szValidRewardTime_len = TdrTypeUtil.cstrlen(szValidRewardTime) + 1;
			if (tagPackLen3 != tmp_szValidRewardTime_len)
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_NOTEQUAL_STRLEN;
			}
			// Fixed-width integers need no checks beyond the read itself, which fails if too few
			// bytes remain.
			iRet = srcBuf.readUInt32(ref dwAwardCoefficient);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwMaxShowRankerNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwMaxReadRankerDataNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bDailyBtlMaxNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint tagPackLen4 = 0;
			iRet = srcBuf.readUInt32(ref tagPackLen4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)tagPackLen4 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)tagPackLen4 > szValidUpdateTime.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			if (1 > tagPackLen4)
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_TOO_SHORT;
			}
			iRet = srcBuf.readCString(ref szValidUpdateTime, (int)tagPackLen4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szValidUpdateTime[tagPackLen4 - 1])
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_NOTEQUAL_STRLEN;
			}
			int tmp_szValidUpdateTime_len = TdrTypeUtil.cstrlen(szValidUpdateTime) + 1;
			if (tagPackLen4 != tmp_szValidUpdateTime_len)
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_NOTEQUAL_STRLEN;
			}
			iRet = srcBuf.readUInt32(ref dwBtlInterval);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint tagPackLen5 = 0;
			iRet = srcBuf.readUInt32(ref tagPackLen5);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)tagPackLen5 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)tagPackLen5 > szMailTitle.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			if (1 > tagPackLen5)
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_TOO_SHORT;
			}
			iRet = srcBuf.readCString(ref szMailTitle, (int)tagPackLen5);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szMailTitle[tagPackLen5 - 1])
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_NOTEQUAL_STRLEN;
			}
			int tmp_szMailTitle_len = TdrTypeUtil.cstrlen(szMailTitle) + 1;
			if (tagPackLen5 != tmp_szMailTitle_len)
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_NOTEQUAL_STRLEN;
			}
			uint tagPackLen6 = 0;
			iRet = srcBuf.readUInt32(ref tagPackLen6);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)tagPackLen6 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)tagPackLen6 > szMailContent.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
			}
			if (1 > tagPackLen6)
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_TOO_SHORT;
			}
			iRet = srcBuf.readCString(ref szMailContent, (int)tagPackLen6);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szMailContent[tagPackLen6 - 1])
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_NOTEQUAL_STRLEN;
			}
			int tmp_szMailContent_len = TdrTypeUtil.cstrlen(szMailContent) + 1;
			if (tagPackLen6 != tmp_szMailContent_len)
			{
				return TdrError.ErrorType.TDR_ERR_BIND_LEN_NOTEQUAL_STRLEN;
			}
			return iRet;
		}

		/// <summary>
		/// Same wrapper shape as unpack: the buffer is validated, the read is limited to size
		/// bytes, and usedSize is set even on failure.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
			}
			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
			usedSize = hostBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Reads the flat layout, which differs from the wire form. There are no length prefixes,
		/// and each string fills its whole array width. One record takes 4 + 3×64 + 3×4 + 1 + 64 +
		/// 4 + 64 + 258 = 599 bytes, so data packed by pack cannot be read here.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the caller's buffer before any read, so it governs every
			// field read in this method.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNKOWN_VERSION;
			}
			iRet = srcBuf.readUInt32(ref dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The width comes from the array size, not from a prefix. No terminator or
			// embedded-zero checks are made here, unlike in unpack.
			int tmplen = sizeof(byte) * 64;
			iRet = srcBuf.readCString(ref szValidBeginTime, tmplen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			tmplen = sizeof(byte) * 64;
			iRet = srcBuf.readCString(ref szValidEndTime, tmplen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			tmplen = sizeof(byte) * 64;
			iRet = srcBuf.readCString(ref szValidRewardTime, tmplen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwAwardCoefficient);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwMaxShowRankerNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwMaxReadRankerDataNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bDailyBtlMaxNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			tmplen = sizeof(byte) * 64;
			iRet = srcBuf.readCString(ref szValidUpdateTime, tmplen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwBtlInterval);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			tmplen = sizeof(byte) * 64;
			iRet = srcBuf.readCString(ref szMailTitle, tmplen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The content field is read at its full 258-byte width, which is larger than the 64
			// used for the other strings.
			tmplen = sizeof(byte) * 258;
			iRet = srcBuf.readCString(ref szMailContent, tmplen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Builds text into a new TdrVisualBuf and copies it out to buffer. That copy happens even
		/// after an error, so buffer then holds the fields printed up to the failing one.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf hostBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
			// This runs whether or not visualize succeeded.
			buffer = hostBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szValidBeginTime]", szValidBeginTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szValidEndTime]", szValidEndTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szValidRewardTime]", szValidRewardTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardCoefficient]", "{0:d}", dwAwardCoefficient);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxShowRankerNum]", "{0:d}", dwMaxShowRankerNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxReadRankerDataNum]", "{0:d}", dwMaxReadRankerDataNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// This field alone is shown as two-digit hex, so the default 5 appears as "0x05". The
			// other integers print in decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDailyBtlMaxNum]", "0x{0:x2}", bDailyBtlMaxNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szValidUpdateTime]", szValidUpdateTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBtlInterval]", "{0:d}", dwBtlInterval);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMailTitle]", szMailTitle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMailContent]", szMailContent);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Checks that the array is not empty and holds at least size bytes, wraps it in a
		/// TdrReadBuf, and passes the result of the inner overload straight through.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
			}
			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(hostBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Returns TDR_ERR_CALL_GETSIZEINFO_FAIL for every input without reading srcBuf, and leaves
		/// sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_CALL_GETSIZEINFO_FAIL;
		}
	}
}
