/*
 * Serializes one rank entry: a player id string kept in a 64-byte zero-terminated buffer, and a
 * 64-bit hurt total. pack writes a 4-byte length, the id bytes and a terminating zero, then the
 * 8-byte ullHurt. unpack reads that layout back with the same length and terminator checks, while
 * load reads the id as a fixed 64-byte field followed by ullHurt. The byte[] overloads wrap the
 * array in a TDR buffer and delegate, and visualize prints both fields.
 */
using System.Runtime.InteropServices;
using tsf4g_tdr_csharp;
namespace PkgCS
{
[StructLayout(LayoutKind.Sequential)]
public class GangDungeonHurtRankPlayer : tsf4g_csharp_interface	
{
	public GangDungeonHurtRankPlayer()
	{
		// The 64-byte buffer is the storage that unpack and load copy into, and its length is the
		// limit unpack checks the prefix against.
		szPlayerId = new byte[64];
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
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
	
		return ret;
	}


	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, here 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_NOT_COMPATIBLE;
		}
	

		{
			int pos = 0;
			int len = 0, lenTmp = 0;
			lenTmp = 0;
	
			
			{
				// Reserves the 4-byte length slot and keeps its offset so it can be filled in once
				// the string's size is known.
				pos = destBuf.getUsedSize();
					iRet = destBuf.reserve(sizeof(uint));
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
	
			len = destBuf.getUsedSize();
	
			
			{
				int strLen = TdrTypeUtil.cstrlen(szPlayerId);
				// A length of 64 or more is refused, so at most 63 id bytes plus the terminator go
				// out.
				if (strLen >= (64))
				{
					return TdrError.ErrorType.TDR_ERR_STRING_CANNOT_FIND_ENDING_ZERO;
				}
				iRet = destBuf.writeCString(szPlayerId,strLen);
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
	
			// For an id of p1 the prefix is 3 and the whole record is 4 + 3 + 8 = 15 bytes.
			lenTmp = destBuf.getUsedSize() - len;
			iRet = destBuf.writeUInt32((uint)lenTmp, pos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	
	

		{
			iRet = destBuf.writeUInt64(ullHurt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
	
		// usedSize is set even when unpacking fails, showing how far the read got.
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
			uint len = 0;
			int lenTmp = 0;
			len = 0;
	
			
			{
				iRet = srcBuf.readUInt32(ref len);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// The prefix must fit in the unread bytes and in the 64-byte szPlayerId, and must
				// be at least 1; oversize data fails before anything is copied.
				if ((int)len > (srcBuf.getLeftSize()))
				{
					return TdrError.ErrorType.TDR_ERR_SRCBUF_LEN_NOT_ENOUGH;
				}
	
				if ((int)len > (szPlayerId.GetLength(0)))
				{
					return TdrError.ErrorType.TDR_ERR_STRING_NOT_ENOUGH_ROOM_FOR_STORE;
				}
	
				if (1 > len)
				{
					return TdrError.ErrorType.TDR_ERR_STRING_NO_NULL_TERMINATED;
				}
				iRet = srcBuf.readCString(ref szPlayerId, (int)len);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
	
				if (0 != szPlayerId[(int)len - 1])
				{
					return TdrError.ErrorType.TDR_ERR_SRCDATA_STRING_NOT_ENDING_WITH_ZERO;
				}
				lenTmp = TdrTypeUtil.cstrlen(szPlayerId) + 1;
	
				// A zero last byte is not enough: cstrlen plus one must equal len, so an id with a
				// zero before its end is rejected.
				if (len != lenTmp)
				{
					return TdrError.ErrorType.TDR_ERR_SRCDATA_STRING_NOT_ENDING_WITH_ZERO;
				}
			}
		}
	
	

		{
			// ullHurt follows the string, so it is read only after the id has passed all checks.
			iRet = srcBuf.readUInt64(ref ullHurt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
	
		// Endian handling is switched off before reading, which unpack does not do.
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
			int expr_len = 0;
			expr_len = 64;
			
			{
				// load takes the id as a fixed 64-byte field with no length prefix or terminator
				// check, then reads the 8-byte ullHurt.
				iRet = srcBuf.readCString(ref szPlayerId, expr_len);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
		}

		{
			iRet = srcBuf.readUInt64(ref ullHurt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
			// The id prints as a string and ullHurt in decimal.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPlayerId]", szPlayerId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	
		{
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullHurt]", "{0:d}",ullHurt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
		// Always returns the not-supported error; the byte[] overload validates its arguments and
		// then delegates.
		return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_GET_HOSTSIZEINFO;
	}



	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public byte[] szPlayerId = null;
	public ulong ullHurt;

};
}   //end of namespace.
