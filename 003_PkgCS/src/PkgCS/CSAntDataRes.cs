/*
 * Holds one record of ant-mode progress: level, period and history scores, up to 32 battle cards,
 * a daily-award count and reset time, and a nested hero-state block. The record is moved through
 * the tsf4g TDR buffer types in four ways. pack writes it to a TdrWriteBuf, unpack reads it back,
 * load reads a fixed-layout image with endian conversion disabled, and visualize prints it as
 * labelled text. Each path normalises cutVer the same way and drops or defaults the fields added
 * in versions 227 and 228, so a caller can read or write older layouts. Every step returns a
 * TdrError code and stops at the first failure.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
/// <summary>
/// Fields are public and are serialised in their declaration order: the scalar prefix, then the
/// card IDs, then the card types, then the award count, the reset time and the hero state.
/// </summary>
public class CSAntDataRes : tsf4g_csharp_interface
	{
		public ushort wLevel;
		public ushort wCurPeriodStartBatch;
		public uint dwCurPeriodStartScore;
		public ushort wCurPeriodStartLuoBo;
		public ushort wHistoryBatch;
		public uint dwHistoryScore;
		public uint dwHistoryTime;
		public uint dwCurPeriodScore;
		public uint dwCurPeriodTime;
		public ushort wCurPeriodBatch;
		public uint dwWeekAwardID;
		public byte bBtlCardCnt;
		/// <summary>
		/// The supported cutVer range is 1 to 228; 0 or anything above 228 is treated as 228 by
		/// pack, unpack and load.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 228;
		/// <summary>
		/// Both card arrays hold 32 entries, which is the bound checked against bBtlCardCnt before
		/// any indexed access in pack, unpack and visualize.
		/// </summary>
		public ushort[] BtlCardID = new ushort[32];
		public byte[] szBtlCardType = new byte[32];
		public byte bAntDailyAwardCnt;
		/// <summary>
		/// pack only writes a field when cutVer is at least its VERSION_ constant; unpack and load
		/// default it below that version.
		/// </summary>
		public static readonly uint VERSION_ullDailyAwardResetTime = 227;
		public ulong ullDailyAwardResetTime;
		public static readonly uint VERSION_stCurPeriodHeroState = 228;
		public HeroStateArray stCurPeriodHeroState = new HeroStateArray();
		/// <summary>
		/// Returns TDR_NO_ERROR and leaves every field as it is; unpack and load call it only on
		/// the nested hero state.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		/// <summary>
		/// Wraps the caller's array in a TdrWriteBuf limited to size bytes and delegates to the
		/// stream overload.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// The array must be non-null and non-empty, and size must not exceed its length;
			// otherwise nothing is written.
			if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INSUFFICIENT_SPACE;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are updated only on success, so after an error usedSize
				// keeps the caller's value.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes each field in declaration order and returns the first non-success code from the
		/// buffer. Bytes already written before that failure stay in destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Normalises the version: for example cutVer 0 or 500 becomes 228, while 227 stays 227
			// and so omits the hero state.
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASE_VERSION;
			}


			// The scalar prefix up to and including bBtlCardCnt is 35 bytes: five 2-byte fields,
			// six 4-byte fields and one 1-byte count.
			iRet = destBuf.writeUInt16(wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16(wCurPeriodStartBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwCurPeriodStartScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16(wCurPeriodStartLuoBo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16(wHistoryBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwHistoryScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwHistoryTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwCurPeriodScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwCurPeriodTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16(wCurPeriodBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwWeekAwardID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(bBtlCardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count byte has already been written when this bound is checked, so a count above
			// 32 fails with one extra byte in the buffer.
			if (bBtlCardCnt > 32)
			{
				return TdrError.ErrorType.TDR_ERR_CNT_SIZE_EXCEED_MAX_GIVEN;
			}
			// Only the first bBtlCardCnt IDs are written; array slots past the count are not
			// serialised.
			for (int i1=0; i1 < bBtlCardCnt; ++i1)
			{
				iRet = destBuf.writeUInt16(BtlCardID[i1]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			if (bBtlCardCnt > 32)
			{
				return TdrError.ErrorType.TDR_ERR_CNT_SIZE_EXCEED_MAX_GIVEN;
			}
			// All card types follow all card IDs rather than being interleaved. With a count of 3
			// and cutVer 226 the record is 35 + 6 + 3 + 1 = 45 bytes.
			for (int i1=0; i1 < bBtlCardCnt; ++i1)
			{
				iRet = destBuf.writeUInt8(szBtlCardType[i1]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = destBuf.writeUInt8(bAntDailyAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// From version 227 the 8-byte reset time follows the award count, so the count-3
			// example grows to 53 bytes before the hero state.
			if (cutVer >= VERSION_ullDailyAwardResetTime)
			{
				iRet = destBuf.writeUInt64(ullDailyAwardResetTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			// The nested block receives the same cutVer so it can apply its own version gating.
			if (cutVer >= VERSION_stCurPeriodHeroState)
			{
				iRet = stCurPeriodHeroState.pack(ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Wraps the array in a TdrReadBuf of size bytes. usedSize is set even when unpacking
		/// fails, giving the number of bytes consumed up to the failure.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INSUFFICIENT_SPACE;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		/// <summary>
		/// Reads fields in exactly the order and widths pack writes them; changing one side without
		/// the other shifts every later field.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASE_VERSION;
			}
		
			iRet = srcBuf.readUInt16(ref wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wCurPeriodStartBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwCurPeriodStartScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wCurPeriodStartLuoBo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wHistoryBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwHistoryScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwHistoryTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwCurPeriodScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwCurPeriodTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wCurPeriodBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwWeekAwardID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bBtlCardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Rejecting a count above 32 keeps the loops inside the 32-entry arrays; slots past
			// the count keep whatever values they held before.
			if (bBtlCardCnt > 32)
			{
				return TdrError.ErrorType.TDR_ERR_CNT_SIZE_EXCEED_MAX_GIVEN;
			}
			for (int i1=0; i1 < bBtlCardCnt; ++i1)
			{
				iRet = srcBuf.readUInt16(ref BtlCardID[i1]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			if (bBtlCardCnt > 32)
			{
				return TdrError.ErrorType.TDR_ERR_CNT_SIZE_EXCEED_MAX_GIVEN;
			}
			for (int i1=0; i1 < bBtlCardCnt; ++i1)
			{
				iRet = srcBuf.readUInt8(ref szBtlCardType[i1]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt8(ref bAntDailyAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (cutVer >= VERSION_ullDailyAwardResetTime)
			{
				iRet = srcBuf.readUInt64(ref ullDailyAwardResetTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				// Zeroed so a reused object does not keep a reset time from an earlier, newer
				// record.
				ullDailyAwardResetTime = 0;
			}

			if (cutVer >= VERSION_stCurPeriodHeroState)
			{
				iRet = stCurPeriodHeroState.unpack(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				// For versions before 228 there is no hero-state data in the stream, so the nested
				// block is handled by construct instead of being read.
				iRet = stCurPeriodHeroState.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Same buffer checks and usedSize reporting as the unpack wrapper, but dispatches to the
		/// fixed-layout load path.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INSUFFICIENT_SPACE;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		/// <summary>
		/// Differs from unpack in two ways: byte-order conversion is switched off, and both card
		/// arrays are read in full.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// This must happen before the first read so that every field, including nested ones,
			// is taken without conversion.
			srcBuf.disableEndian(); //load not use endian

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASE_VERSION;
			}
		
			iRet = srcBuf.readUInt16(ref wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wCurPeriodStartBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwCurPeriodStartScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wCurPeriodStartLuoBo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wHistoryBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwHistoryScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwHistoryTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwCurPeriodScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwCurPeriodTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wCurPeriodBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwWeekAwardID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bBtlCardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// Reads all 32 slots whatever bBtlCardCnt holds, so the layout is fixed size: 32
			// two-byte IDs, then 32 one-byte types.
			for (int i1=0; i1 < 32; ++i1)
			{
				iRet = srcBuf.readUInt16(ref BtlCardID[i1]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			for (int i1=0; i1 < 32; ++i1)
			{
				iRet = srcBuf.readUInt8(ref szBtlCardType[i1]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt8(ref bAntDailyAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (cutVer >= VERSION_ullDailyAwardResetTime)
			{
				iRet = srcBuf.readUInt64(ref ullDailyAwardResetTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				ullDailyAwardResetTime = 0;
			}

			if (cutVer >= VERSION_stCurPeriodHeroState)
			{
				// The nested block uses its own load so it also reads a fixed layout.
				iRet = stCurPeriodHeroState.load(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				iRet = stCurPeriodHeroState.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Renders into a fresh TdrVisualBuf and copies the text out even when an error stops
		/// rendering part-way.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints each field as a labelled line using indent and separator. One-byte counts appear
		/// as two-digit hex, and other numbers appear in decimal.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wLevel]", "{0:d}", wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wCurPeriodStartBatch]", "{0:d}", wCurPeriodStartBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwCurPeriodStartScore]", "{0:d}", dwCurPeriodStartScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wCurPeriodStartLuoBo]", "{0:d}", wCurPeriodStartLuoBo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wHistoryBatch]", "{0:d}", wHistoryBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwHistoryScore]", "{0:d}", dwHistoryScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwHistoryTime]", "{0:d}", dwHistoryTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwCurPeriodScore]", "{0:d}", dwCurPeriodScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwCurPeriodTime]", "{0:d}", dwCurPeriodTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wCurPeriodBatch]", "{0:d}", wCurPeriodBatch);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwWeekAwardID]", "{0:d}", dwWeekAwardID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// For example, a count of 10 prints as 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bBtlCardCnt]", "0x{0:x2}", bBtlCardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Checked again here because visualize can be called on an object whose count was
			// never validated by unpack.
			if (bBtlCardCnt > 32)
			{
				return TdrError.ErrorType.TDR_ERR_CNT_SIZE_EXCEED_MAX_GIVEN;
			}
			// printArray writes the label and element count, then the loop appends each ID and the
			// separator ends the line.
			iRet = TdrBufUtil.printArray(ref destBuf,indent,separator,"[BtlCardID]",(long)bBtlCardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			for (int i1=0; i1 < bBtlCardCnt; ++i1)
			{
				iRet = destBuf.sprintf( " {0:d}", BtlCardID[i1]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf( "{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (bBtlCardCnt > 32)
			{
				return TdrError.ErrorType.TDR_ERR_CNT_SIZE_EXCEED_MAX_GIVEN;
			}
			// The card types are printed as two-digit hex values after the same header format,
			// limited to bBtlCardCnt entries.
			iRet = TdrBufUtil.printArray(ref destBuf,indent,separator,"[szBtlCardType]",(long)bBtlCardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			for (int i1=0; i1 < bBtlCardCnt; ++i1)
			{
				iRet = destBuf.sprintf( "0x{0:x2}", szBtlCardType[i1]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf( "{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bAntDailyAwardCnt]", "0x{0:x2}", bAntDailyAwardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The reset time is printed even for records read at a version below 227, where it
			// holds 0.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullDailyAwardResetTime]", "{0:d}", ullDailyAwardResetTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Writes only the header line for the nested block; its own fields follow from its
			// visualize call.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCurPeriodHeroState]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed through unchanged; otherwise the nested fields are
			// indented one level deeper.
			if (indent < 0)
			{
				iRet = stCurPeriodHeroState.visualize(ref destBuf,indent,separator);
			}
			else
			{
				iRet = stCurPeriodHeroState.visualize(ref destBuf,indent + 1,separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		/// <summary>
		/// Wraps the array in a TdrReadBuf and returns whatever the stream overload returns.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INSUFFICIENT_SPACE;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		
			return iRet;
		}
		/// <summary>
		/// Returns TDR_ERR_LACK_OF_BUF without reading srcBuf or changing sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_LACK_OF_BUF;
		}
}
}
