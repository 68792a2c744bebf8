/*
 * Serializes an item id and a list of up to 10 player strings, each held in a 64-byte
 * zero-terminated buffer. pack writes dwItemId, then the bPlayerCnt byte, then for each player a
 * 4-byte length followed by the string bytes and a terminating zero. unpack reads that format back
 * and checks every length and terminator before accepting it. load instead reads all 10 players as
 * fixed 64-byte fields, so the two read paths expect different layouts. The byte[] overloads wrap
 * the array in a TDR buffer and delegate, and visualize prints the fields as text.
 */
using System.Runtime.InteropServices;
using tsf4g_tdr_csharp;
namespace PkgCS
{
[StructLayout(LayoutKind.Sequential)]
public class GangDungeonDropApply : tsf4g_csharp_interface	
{
	/// <summary>
	/// Preallocates 10 player buffers of 64 bytes each; reads copy into these arrays, so their
	/// length is the per-string limit that unpack enforces.
	/// </summary>
	public GangDungeonDropApply()
	{
		aszPlayers = new byte[10][];
		for( int i = 0; i < 10; ++i )
		{
			aszPlayers[i] = new byte[64];
		}
	}
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
	
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType ret = pack(ref destBuf,cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are updated only when packing succeeded.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
	
		return ret;
	}


	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_NOT_COMPATIBLE;
		}
	
		{
			iRet = destBuf.writeUInt32(dwItemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	
		{
			iRet = destBuf.writeUInt8(bPlayerCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	
		{
			// At most 10 players fit aszPlayers; the count byte is already written when this check
			// fails.
			if (10 < (bPlayerCnt))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_SIZE_EXCEED_MAX_LIMIT;
			}
		}
	
		{
			int expr = 0;
			for (; expr < bPlayerCnt; ++expr)
			{
				int pos = 0;
				int len = 0, lenTmp = 0;
				lenTmp = 0;
	
				
				{
					// Reserves 4 bytes for the length prefix and remembers their offset, since the
					// length is only known after the string is written.
					pos = destBuf.getUsedSize();
					iRet = destBuf.reserve(sizeof(uint));
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
	
				len = destBuf.getUsedSize();
	
				
				{
					int strLen = TdrTypeUtil.cstrlen(aszPlayers[expr]);
					// Lengths of 64 or more are refused, so the longest string sent is 63 bytes
					// plus its terminator.
					if (strLen >= (64))
					{
						return TdrError.ErrorType.TDR_ERR_STRING_CANNOT_FIND_ENDING_ZERO;
					}
					iRet = destBuf.writeCString(aszPlayers[expr],strLen);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
					iRet = destBuf.writeUInt8((byte)0);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
	
				// The prefix counts the string bytes plus the zero, so abc is written as length 4
				// followed by 4 bytes.
				lenTmp = destBuf.getUsedSize() - len;
				iRet = destBuf.writeUInt32((uint)lenTmp, pos);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
		}
	

		return iRet;
	}


	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
	
		// usedSize is updated even when unpacking fails.
		usedSize = srcBuf.getUsedSize();
	
		return ret;
	}


	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_NOT_COMPATIBLE;
		}
	
		{
			iRet = srcBuf.readUInt32(ref dwItemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	
		{
			iRet = srcBuf.readUInt8(ref bPlayerCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	
		{
			if (10 < (bPlayerCnt))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_SIZE_EXCEED_MAX_LIMIT;
			}
		}
	
		{
			int expr = 0;
			for (; expr < bPlayerCnt; ++expr)
			{
				uint len = 0;
				int lenTmp = 0;
				len = 0;
	
				
				{
					iRet = srcBuf.readUInt32(ref len);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
					// The declared length must fit in the unread bytes and in the 64-byte player
					// buffer, and must be at least 1 to hold a terminator.
					if ((int)len > (srcBuf.getLeftSize()))
					{
						return TdrError.ErrorType.TDR_ERR_SRCBUF_LEN_NOT_ENOUGH;
					}
	
					if ((int)len > (aszPlayers[expr].GetLength(0)))
					{
						return TdrError.ErrorType.TDR_ERR_STRING_NOT_ENOUGH_ROOM_FOR_STORE;
					}
	
					if (1 > len)
					{
						return TdrError.ErrorType.TDR_ERR_STRING_NO_NULL_TERMINATED;
					}
					iRet = srcBuf.readCString(ref aszPlayers[expr], (int)len);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
	
					if (0 != aszPlayers[expr][(int)len - 1])
					{
						return TdrError.ErrorType.TDR_ERR_SRCDATA_STRING_NOT_ENDING_WITH_ZERO;
					}
					lenTmp = TdrTypeUtil.cstrlen(aszPlayers[expr]) + 1;
	
					// cstrlen plus one must equal len, which rejects an embedded zero: a length of
					// 4 with bytes a, 0, c, 0 gives 1 + 1 = 2 and fails, while a, b, c, 0 gives 4
					// and passes.
					if (len != lenTmp)
					{
						return TdrError.ErrorType.TDR_ERR_SRCDATA_STRING_NOT_ENDING_WITH_ZERO;
					}
				}
			}
		}
	

		return iRet;
	}


	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType ret = load(ref srcBuf,cutVer);
	
		usedSize = srcBuf.getUsedSize();
	
		return ret;
	}


	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		// Endian handling is disabled before reading, unlike unpack.
		srcBuf.disableEndian();
	
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_NOT_COMPATIBLE;
		}
	

		{
			iRet = srcBuf.readUInt32(ref dwItemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	

		{
			iRet = srcBuf.readUInt8(ref bPlayerCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	

		{
			
	
			int expr = 0;
			// Reads all 10 players as fixed 64-byte fields with no length prefix, whatever
			// bPlayerCnt says, and without range-checking bPlayerCnt.
			for (; expr < 10; ++expr)
			{
				int expr_len = 0;
				expr_len = 64;
				
				{
					iRet = srcBuf.readCString(ref aszPlayers[expr], expr_len);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}
		}
	
		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}


	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		{
			// dwItemId prints in decimal and bPlayerCnt in two-digit hex, so a count of 3 shows as
			// 0x03.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemId]", "{0:d}",dwItemId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	
		{
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPlayerCnt]", "0x{0:x2}",bPlayerCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	

		{
			
			// This check comes before indexing, so only filled slots, at most 10, are printed.
			if (10 < (bPlayerCnt))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_SIZE_EXCEED_MAX_LIMIT;
			}
	
			int expr = 0;
			for (; expr < bPlayerCnt; ++expr)
			{
				
				{
					iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[aszPlayers]", expr, aszPlayers[expr]);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}
		}
	
		return iRet;
	}
	
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > (buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
		return ret;
	}


	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns the not-supported error; the byte[] overload only validates its arguments
		// and delegates.
		return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_GET_HOSTSIZEINFO;
	}



	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public uint dwItemId;
	public byte bPlayerCnt;
	public byte[][] aszPlayers = null;

};
}   //end of namespace.
