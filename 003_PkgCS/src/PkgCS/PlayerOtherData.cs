/*
 * Carries seven scalar fields and serializes them to and from TDR buffers in declaration order.
 * The fields are a UInt32, three byte counters and three more UInt32 values. The byte-array
 * overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and
 * hand off to the buffer overloads. load differs from unpack only in calling disableEndian on the
 * buffer first. There are no arrays or counts, so no bound checks apply.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class PlayerOtherData : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint dwCD;
		public byte bCombatCnt;
		public byte bBuyCnt;
		public byte bClearCnt;
		public uint dwHistoryRanking;
		public uint dwDailyRanking;
		public uint dwLastOpenTime;
		/// <summary>
		/// Nothing is assigned here, so every field starts at the C# default of zero.
		/// </summary>
		public PlayerOtherData()
		{
		}
		/// <summary>
		/// Touches no field and returns no error, so calling it after a load keeps the loaded
		/// values rather than resetting them.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// Returns -19 for a null or empty array, or for a size beyond its length. On success,
		/// buffer takes what getBeginPtr returns and usedSize holds the write buffer's used size;
		/// on failure both are left alone.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return (TdrError.ErrorType)(-19);
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			if( ret == TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, falls back to CURRVERSION; since both
			// constants are 1, every call proceeds as version 1.
			if (cutVer == 0 || cutVer > CURRVERSION )
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION )
			{
				return (TdrError.ErrorType)(-9);
			}
			// This write order is the layout: dwCD, bCombatCnt, bBuyCnt, bClearCnt,
			// dwHistoryRanking, dwDailyRanking, dwLastOpenTime. unpack and load read in the same
			// order, so reordering here means changing all three.
			ret = destBuf.writeUInt32( dwCD);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeUInt8( bCombatCnt);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeUInt8( bBuyCnt);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeUInt8( bClearCnt);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeUInt32( dwHistoryRanking);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeUInt32( dwDailyRanking);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeUInt32( dwLastOpenTime);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			return ret;
		}
		/// <summary>
		/// usedSize is assigned whether or not unpack succeeded, giving the read position where it
		/// stopped.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return (TdrError.ErrorType)(-19);
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || cutVer > CURRVERSION )
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION )
			{
				return (TdrError.ErrorType)(-9);
			}
			// A failed read returns at once, so fields already read hold new values while later
			// fields keep their previous ones.
			ret = srcBuf.readUInt32( ref dwCD);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readUInt8( ref bCombatCnt);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readUInt8( ref bBuyCnt);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readUInt8( ref bClearCnt);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwHistoryRanking);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwDailyRanking);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readUInt32( ref dwLastOpenTime);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			return ret;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return (TdrError.ErrorType)(-19);
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads the same field sequence as unpack, but first calls disableEndian on srcBuf, which
		/// affects the caller's buffer for any reads after this one.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || cutVer > CURRVERSION )
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION )
			{
				return (TdrError.ErrorType)(-9);
			}
			ret = srcBuf.readUInt32( ref dwCD);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt8( ref bCombatCnt);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt8( ref bBuyCnt);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt8( ref bClearCnt);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32( ref dwHistoryRanking);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32( ref dwDailyRanking);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = srcBuf.readUInt32( ref dwLastOpenTime);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		/// <summary>
		/// Byte counters print as two-digit hex, so 12 becomes 0x0c, and UInt32 fields print in
		/// decimal. The first failing print stops output and leaves the earlier lines in destBuf.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCD]","{0:d}",  dwCD );
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCombatCnt]","0x{0:x2}",  bCombatCnt );
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuyCnt]","0x{0:x2}",  bBuyCnt );
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bClearCnt]","0x{0:x2}",  bClearCnt );
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHistoryRanking]","{0:d}",  dwHistoryRanking );
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDailyRanking]","{0:d}",  dwDailyRanking );
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastOpenTime]","{0:d}",  dwLastOpenTime );
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Checks only emptiness and size, not null, before wrapping the array; the result is
		/// whatever the reader overload returns.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return (TdrError.ErrorType)(-19);
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
		/// <summary>
		/// Returns -25 without reading srcBuf or setting sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return (TdrError.ErrorType)(-25);
		}

	}
}
