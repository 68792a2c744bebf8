/*
 * Holds a request with a 32-byte name field and a 16-bit icon index, and converts it to and from
 * bytes via the TDR buffers. pack writes the name as a four-byte length, then the name bytes and a
 * terminating zero, then the icon index. The length is patched in after the string is written.
 * unpack reverses this and checks that the length, the terminator and the actual string length all
 * agree. load reads a different layout: a fixed 32-byte name with no length prefix, then the icon
 * index. The byte-array wrappers only validate the array and delegate.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class CSGangCreateReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// Zero-terminated name bytes; the constructor allocates 32, the limit that both pack and
		/// unpack enforce.
		/// </summary>
		public byte[] szName;     /*帮派名字*/ 
		public ushort wIconIndex;     /*帮派Icon*/ 
		public CSGangCreateReq()
		{
			szName = new byte[32];
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack( ref dstBuf,cutVer);
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = dstBuf.getBeginPtr();
				usedSize = dstBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				 cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Remembers where the length prefix starts and reserves four bytes for it, since the
			// string length is only known once the string has been written.
			int iBeforePackSize = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iDataLen = destBuf.getUsedSize();
			// The name's length up to its first zero byte. At most 31 is allowed, so the text plus
			// its terminator fits the 32-byte field.
			int _len = TdrTypeUtil.cstrlen(szName);
			if (_len >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szName,_len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The length counts the text and the added zero. For example, a name of abc writes 3
			// bytes plus 1, so 4 is stored at iBeforePackSize and the whole message takes 4 + 4 +
			// 2 = 10 bytes.
			int iDataLenTmp = destBuf.getUsedSize() - iDataLen;
			iRet = destBuf.writeUInt32((uint)iDataLenTmp, iBeforePackSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16(this.wIconIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				 cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			UInt32 iPackLen = 0;
			iRet = srcBuf.readUInt32(ref iPackLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Three bounds on the prefix before any name byte is read: it must fit in the
			// remaining input, fit in szName's 32 bytes, and be at least 1 to hold the terminator.
			if((int)iPackLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if((int)iPackLen > szName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(iPackLen < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szName,(int)iPackLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The last byte read must be the terminator, and the first zero must be that same
			// byte. A length of 4 with bytes a,b,c,0 passes (3 + 1 = 4). A length of 4 with
			// a,0,c,0 gives 1 + 1 = 2 and fails with TDR_ERR_STR_LEN_CONFLICT.
			if(0 != szName[iPackLen-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			{
			Int32 iRealLen = TdrTypeUtil.cstrlen(szName);
			iRealLen= iRealLen+1;
			if (iPackLen != iRealLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			}
			iRet = srcBuf.readUInt16(ref this.wIconIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				 cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Reads exactly 32 bytes into szName regardless of where the text ends, with none of
			// unpack's prefix or terminator checks. This layout is therefore always 32 + 2 = 34
			// bytes.
			int iPackLen = 32;
			iRet = srcBuf.readCString(ref szName,iPackLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref this.wIconIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf vsBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref vsBuf, indent, separator);
			buffer = vsBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The name goes through printString rather than printVariable, and the icon index is
			// printed in decimal after it.
			iRet = TdrBufUtil.printString( ref destBuf,  indent,  separator, "[szName]", szName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator, "[wIconIndex]", "{0:d}", wIconIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo, so callers
		/// cannot learn the message length this way.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		public static readonly uint CURRVERSION = 1u;
		public static readonly uint BASEVERSION = 1u;
	}
}
