/*
 * Serializes one 64-byte, zero-terminated byte-string identifier with the TDR buffer library. The
 * byte-array overloads of pack, unpack and load check the buffer and then hand off to the
 * buffer-object overloads, which do the work. pack writes a 4-byte length placeholder, then the
 * string and a terminating zero, then fills in the length. unpack reads that length back and
 * checks it against the remaining input, the 64-byte field and the terminator position. load
 * instead reads a fixed 64 bytes with no length prefix, and visualize prints the field as text.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS{
	public class InvitePlayerID : tsf4g_csharp_interface
	{
		public InvitePlayerID()
		{
			// The field is always 64 bytes, so at most 63 content bytes fit, leaving room for the
			// terminator.
			szOpenId = new byte[64] ;
		}


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;



			return iRet;
		}

	    	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || (0 == buffer.GetLength(0)) ||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType result = pack(ref destBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR == result)
				{
					// buffer and usedSize change only on success; on any error usedSize keeps the
					// caller's value.
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				return result;
			}
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION. With both versions at 1,
			// every input ends up as 1, so the too-small check below cannot trigger.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			/*获取pkgLen引用， 赋值需要等到最后更新*/
			int iCurUsedSizeefc9b722 = destBuf.getUsedSize();
			// Reserves 4 bytes at the offset saved above. The length is written into them only
			// after the string is out, because its size is not known until then.
			iRet = destBuf.reserve(sizeof(UInt32));
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			/*记录pkgLen的起始值*/
			int sizeInfoPkgLenBeginPos18cf5da3 = destBuf.getUsedSize();
			int usedStrLen = TdrTypeUtil.cstrlen(szOpenId);
			// cstrlen counts the bytes before the first zero. 64 or more would leave no room in
			// the field for the terminator.
			if(usedStrLen >= 64 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szOpenId, usedStrLen );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			// The stored length covers the string plus its zero. For "abc" it is 4, and the whole
			// record takes 8 bytes including the header.
			UInt32 sizeInfoPkgLenValue18cf5da3 = (UInt32)(destBuf.getUsedSize() - sizeInfoPkgLenBeginPos18cf5da3);
			iRet = destBuf.writeUInt32(sizeInfoPkgLenValue18cf5da3, iCurUsedSizeefc9b722);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType result =  unpack(ref srcBuf, cutVer);
				// Unlike pack, usedSize is updated even when unpack fails, so it shows how far
				// reading got.
				usedSize = srcBuf.getUsedSize();
				return result;
			}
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
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			UInt32 pkgLen = 0;
			iRet = srcBuf.readUInt32(ref pkgLen);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			// The length must fit the unread input and the 64-byte field, and must be at least 1
			// for the terminator.
			if((int)pkgLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if((int)pkgLen > szOpenId.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(1 > pkgLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szOpenId, (int)pkgLen);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			if(0 != szOpenId[(int)pkgLen-1])//*最后一个字符必须是 0
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// No earlier zero is allowed either. With pkgLen 4 and bytes "ab\0\0", cstrlen gives
			// 2, 2+1 differs from 4, and the record is rejected.
			int strRealLen60aa8c76 = TdrTypeUtil.cstrlen(szOpenId)+1;
			if(pkgLen != strRealLen60aa8c76  )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			return iRet;
		}
		
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType result =  load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return result;
			}
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// load has no length header and always reads the full 64-byte field.
			int pkgLen = 64;
			iRet = srcBuf.readCString(ref szOpenId, pkgLen);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		}

        	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szOpenId]", szOpenId);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType result =  getSizeInfo(srcBuf, ref sizeInfo);
				return result;
			}
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size-info field is defined, so this always returns this error whatever the input.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public static readonly uint BASEVERSION=1u;
		public static readonly uint CURRVERSION=1u;

		public byte[] szOpenId; 
	};
    }
