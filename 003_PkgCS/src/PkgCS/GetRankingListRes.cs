/*
 * Serializes a ranking-list response of up to 100 PlayerData entries, using the same wire layout
 * and call flow as the DotaPVPRankingNode response: a one-byte list type, a one-byte invalid flag,
 * a four-byte count, then the entries. pack and unpack walk only the first dwPlayerCnt entries and
 * reject counts over 100, load reads all 100 slots, and visualize prints the header followed by
 * each counted entry. The 100 PlayerData objects are created once in the constructor and reused,
 * so construct, unpack and load overwrite them in place.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;
	
	public class GetRankingListRes : tsf4g_csharp_interface
	{
		public byte bListType;
		public byte bIsInvalid;
		public uint dwPlayerCnt;
		/// <summary>
		/// Always 100 slots long; dwPlayerCnt says how many of them are meaningful on the pack and
		/// unpack paths.
		/// </summary>
		public PlayerData[] astPlayerData;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public GetRankingListRes()
		{
			// Creating all 100 entries up front lets the serialization methods call into any slot
			// without a null check.
			astPlayerData = new PlayerData[100];
			for (int i = 0; i < 100; ++i)
			{
				astPlayerData[i] = new PlayerData();
			}
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Here the default list type is 0, where the DotaPVPRankingNode response uses 2.
			bListType = 0;
			bIsInvalid = 0;
			dwPlayerCnt = 0;
			for (int i = 0; i < 100; ++i )
			{
				ret = astPlayerData[i].construct();
				if( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return ret;
		}
		/// <summary>
		/// The array and size checks run before any buffer is built; buffer and usedSize change
		/// only when pack succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if ( (buffer == null) || (0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0) ))
			{
				return TdrError.ErrorType.TDR_ERR_SARRY_ILLEGAL_DYNAMIC_ARRAY_SIZE;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Clamps cutVer to 1: 0 and any value above 1 both become CURRVERSION, and since
			// BASEVERSION is also 1 the next check never returns.
			if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
			if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_DATA_BUFF_VERSION_MISMATCH_STRUCT_VERSION;
			ret = destBuf.writeUInt8(bListType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = destBuf.writeUInt8(bIsInvalid);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = destBuf.writeUInt32(dwPlayerCnt);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			// The three header fields are already in destBuf when an over-large count is caught
			// here.
			if (100 < dwPlayerCnt)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_SARRY_REFER_COUNT_OVERFLOW;
			}
			// With a count of 5, only slots 0 to 4 are written, each with the clamped cutVer.
			for (int i=0; i<(int)dwPlayerCnt; ++i)
			{
				ret = astPlayerData[i].pack(ref destBuf, cutVer);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}
			return ret;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if ( (buffer == null) || (0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0) ))
			{
				return TdrError.ErrorType.TDR_ERR_SARRY_ILLEGAL_DYNAMIC_ARRAY_SIZE;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Set even when unpack fails, so the caller sees the buffer's used size at the point
			// reading stopped.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
			if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_DATA_BUFF_VERSION_MISMATCH_STRUCT_VERSION;
			ret = srcBuf.readUInt8(ref bListType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bIsInvalid);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = srcBuf.readUInt32(ref dwPlayerCnt);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			// Rejecting counts over 100 before the loop keeps the indices inside the array.
			if (100 < dwPlayerCnt)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_SARRY_REFER_COUNT_OVERFLOW;
			}
			// Slots from dwPlayerCnt to 99 are left untouched, so they can still hold data from an
			// earlier unpack.
			for (int i=0; i<(int)dwPlayerCnt; ++i)
			{
				ret = astPlayerData[i].unpack(ref srcBuf, cutVer);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}
			return ret;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (buffer == null) || (0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0) ))
			{
				return TdrError.ErrorType.TDR_ERR_SARRY_ILLEGAL_DYNAMIC_ARRAY_SIZE;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian handling on the read buffer is switched off before the header is read.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
			if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_DATA_BUFF_VERSION_MISMATCH_STRUCT_VERSION;
			ret = srcBuf.readUInt8(ref bListType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bIsInvalid);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = srcBuf.readUInt32(ref dwPlayerCnt);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			// Reads every one of the 100 entries, whatever the count says, and does no overflow
			// check on dwPlayerCnt.
			for (int i=0; i<100; ++i)
			{
				ret = astPlayerData[i].load(ref srcBuf, cutVer);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
			}
			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			ret = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return ret;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bListType]", "0x{0:x2}",  bListType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsInvalid]", "0x{0:x2}",  bIsInvalid);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPlayerCnt]", "{0:d}",  dwPlayerCnt);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			// The header lines are printed before this check, so they stay in destBuf when the
			// overflow error is returned.
			if (100 < dwPlayerCnt)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_SARRY_REFER_COUNT_OVERFLOW;
			}
			for (int i=0; i < dwPlayerCnt; ++i)
			{
				if(null == astPlayerData[i])
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPlayerData]", i, true);
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				{
					return ret;
				}
				// A negative indent is passed through unchanged; a non-negative one is increased
				// by one for the nested entry.
				if (0 > indent)
				{
					ret = astPlayerData[i].visualize( ref destBuf, indent, separator);
				}
				else
				{
					ret = astPlayerData[i].visualize( ref destBuf, indent + 1, separator);
				}
				if( TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return ret;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( (0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0) ))
			{
				return TdrError.ErrorType.TDR_ERR_SARRY_ILLEGAL_DYNAMIC_ARRAY_SIZE;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_USER;
		}
	}
}
