/*
 * Serializes one member record holding a 64-byte, zero-terminated byte string. pack and unpack use
 * a length-prefixed form: a UInt32 count, then the string bytes and one zero byte. unpack checks
 * that count against the remaining buffer, the array size and the terminator position. load uses
 * another layout, reading a fixed 64 bytes with no prefix after switching off the read buffer's
 * byte-order handling. Byte-array entry points validate the array and delegate to the buffer-level
 * overloads.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSMemberInfo : tsf4g_csharp_interface
	{
		public CSMemberInfo()
		{
			// Fixed 64-byte storage; pack, unpack and load all bound their work by this size.
			szOpenId = new byte[64];
		}


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType pack(ref byte[] buffer, 
											int size,
											ref int usedSize,
											uint cutVer)
		{
			// A null or empty array, or a size larger than the array, gives
			// TDR_ERR_INVALID_BUFFER_PARAMETER here rather than the buffer-not-enough code used by
			// the market types.
			if (null == buffer || buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType retCode = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == retCode)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return retCode;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION becomes 1; a value still under BASEVERSION
			// returns TDR_ERR_CUTVER_TOO_SMALL.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			

			// Remembers where the length prefix goes, reserves four bytes for it, and notes where
			// the string starts so that the length can be filled in afterwards.
			int iPackLenSize = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			int iPackLen = destBuf.getUsedSize();
			int iStrLen;


			// A string of up to 63 bytes is accepted, which leaves room for the terminator within
			// 64; a length of 64 or more is rejected before any string byte is written.
			iStrLen = TdrTypeUtil.cstrlen(szOpenId);
			if (iStrLen >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szOpenId, iStrLen);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			// The terminator is written explicitly because only iStrLen bytes of szOpenId were
			// copied.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			


			// For example, "abc" gives iStrLen 3 and four bytes after the prefix, so 4 is written
			// into the reserved slot and the whole record takes 8 bytes.
			iPackLen = destBuf.getUsedSize() - iPackLen;


			iRet = destBuf.writeUInt32((uint)iPackLen, iPackLenSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, 
											int size,
											ref int usedSize,
											uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType retCode = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return retCode;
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

			uint byPackLen = 0;
			

			iRet = srcBuf.readUInt32(ref byPackLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The prefix must fit both the bytes left in the buffer and the 64-byte array, and it
			// must be at least 1 so that it can hold a terminator.
			if ( (int)byPackLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
	
			if ((int)byPackLen > szOpenId.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (1 > byPackLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			
			iRet = srcBuf.readCString(ref szOpenId, (int)byPackLen);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The last byte read must be zero and must be the first zero; prefix 4 with "abc\0"
			// passes, but "ab\0\0" fails because its C length plus one is 3.
			if (0 != szOpenId[byPackLen-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			int iCStrLen = TdrTypeUtil.cstrlen(szOpenId) + 1;
			if (byPackLen != iCStrLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			return iRet;

		}
		
		public TdrError.ErrorType load(ref byte[] buffer,
											int size,
											ref int usedSize,
											uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType retCode = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return retCode;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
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

			int iMemberSize;


			// load reads a fixed 64-byte field with no length prefix or terminator check, so it
			// expects a different layout from the one pack writes.
			iMemberSize = 64;
			iRet = srcBuf.readCString(ref szOpenId, iMemberSize);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			return iRet;

		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType retCode = this.visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return retCode;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
												int indent,
												char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenId]", szOpenId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType retCode = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return retCode;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		
		/// <summary>
		/// Holds the open id as raw bytes; only the bytes before the first zero are packed.
		/// </summary>
		public byte[] szOpenId;
	};
} // end of namespace PkgCS
