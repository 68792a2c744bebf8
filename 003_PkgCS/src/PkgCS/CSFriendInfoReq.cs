/*
 * Converts a friend-info request, made of an openid byte string and a server area id, to and from
 * TDR binary form. The byte-array overloads of pack, unpack and load wrap the array in a
 * TdrWriteBuf or TdrReadBuf and delegate to the buffer-object overloads. Each codec first clamps
 * cutVer and includes dwSvrAreaId only when cutVer reaches VERSION_dwSvrAreaId. pack writes a
 * length-prefixed, zero-terminated openid, unpack checks that prefix, and load reads a fixed
 * 64-byte openid after calling disableEndian.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class CSFriendInfoReq : tsf4g_csharp_interface
{
	public CSFriendInfoReq ()
	{
		// Fixed 64-byte capacity: pack rejects strings of 64 or more characters so the terminator
		// fits, and unpack rejects prefixes larger than this array.
		szOpenid = new byte[(int)64];
	}
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || (int)size > buffer.GetLength(0))
		{
			return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are updated only on success; after a failure usedSize keeps its
			// prior value.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// A cutVer of 0 or 100 becomes 68; a cutVer from 1 to 67 passes, but dwSvrAreaId is then
		// left out.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		int iCurrUsed = destBuf.getUsedSize();
		// Reserves a 4-byte placeholder at iCurrUsed for the length prefix, which is backfilled
		// once the string size is known.
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		int iSelfUsed = destBuf.getUsedSize();
		int lenszOpenid = TdrTypeUtil.cstrlen(szOpenid);

		// The length excludes the terminator, so 63 characters plus the zero byte fill all 64
		// bytes.
		if (lenszOpenid >= 64)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		} 
		
		iRet = destBuf.writeCString(szOpenid,  lenszOpenid);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = destBuf.writeUInt8((byte)0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		// Counts the string plus its terminator but not the prefix itself, so "abc" gives 4.
		int iSelfSize = destBuf.getUsedSize() - iSelfUsed;
		iRet = destBuf.writeUInt32((System.UInt32)iSelfSize, iCurrUsed);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		if (VERSION_dwSvrAreaId <= cutVer)
		{
		iRet = destBuf.writeUInt32(dwSvrAreaId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		}

		return iRet;
	}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || (int)size > buffer.GetLength(0))
		{
			return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpacking fails, reporting the bytes consumed before the
		// error.
		usedSize =  srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		uint iSelfSize = 0;
		iRet = srcBuf.readUInt32(ref iSelfSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		// The prefix is checked against both the remaining input and szOpenid's capacity before
		// any string bytes are read.
		if ((int)iSelfSize >  srcBuf.getLeftSize())
		{
			return  TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		} 


		if ((int)iSelfSize > szOpenid.GetLength(0))
		{
			return  TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		} 

		// A zero length is refused because the terminator alone needs one byte.
		if (1 > iSelfSize)
		{
			return  TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		} 

		iRet = srcBuf.readCString(ref szOpenid, (int)iSelfSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		// The last byte must be zero and no earlier zero may appear: a prefix of 4 over "ab\0\0"
		// gives cstrlen 2 + 1 = 3, not 4, so it conflicts.
		if (0 != szOpenid[(int)iSelfSize - 1])
		{
			return  TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		} 

		int lenszOpenid = TdrTypeUtil.cstrlen(szOpenid) + 1;
		if ((uint)lenszOpenid !=  iSelfSize)
		{
			return  TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		} 
		
		if (VERSION_dwSvrAreaId <= cutVer)
		{
		iRet = srcBuf.readUInt32(ref dwSvrAreaId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		}
		else
		{
			// With an older cutVer the field is reset to 0 rather than keeping a value from an
			// earlier unpack.
			dwSvrAreaId = 0;
		}


		return iRet;
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || (int)size > buffer.GetLength(0))
		{
			return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize =  srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

				// Unlike unpack, load has no length prefix and always reads the full 64-byte
				// field.
				int iSelfSize = 64;

		iRet = srcBuf.readCString(ref szOpenid,  iSelfSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		if (VERSION_dwSvrAreaId <= cutVer)
		{
		iRet = srcBuf.readUInt32(ref dwSvrAreaId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		}
		else
		{
			dwSvrAreaId = 0;
		}


		return iRet;
	}
	public TdrError.ErrorType visualize(ref string buffer,  int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf,  indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Fields are printed in the same order pack writes them, one labelled line each.
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSvrAreaId]", "{0:d}", dwSvrAreaId);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || (int)size > buffer.GetLength(0))
		{
			return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// No size info is defined for this type, so the array overload returns this error whenever
		// its buffer check passes.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	public byte[] szOpenid;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 68;
	public static readonly uint VERSION_dwSvrAreaId = 68;
	public uint dwSvrAreaId;
}
}
