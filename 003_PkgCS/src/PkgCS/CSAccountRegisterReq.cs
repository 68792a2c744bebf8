/*
 * Converts a message of three fixed-capacity, zero-terminated byte strings to and from bytes using
 * the TDR runtime. pack writes each field as a 4-byte length prefix, then the string bytes, then a
 * zero byte, and unpack reads that layout back while checking each length against the remaining
 * input and the field's capacity. load reads a different layout instead: fixed blocks of 16, 16
 * and 8 bytes with endian conversion turned off. visualize renders the fields as labelled text,
 * and each byte-array overload wraps the matching buffer-object overload.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSAccountRegisterReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// Capacities include the terminator, so the longest text each field can carry is 15, 15
		/// and 7 bytes.
		/// </summary>
		public CSAccountRegisterReq()
		{
			szPhone = new byte[16];
			szPassword = new byte[16];
			szCode = new byte[8];
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A zero-length array, or a size larger than the array, is refused before any buffer
			// object is built.
			if(null == buffer || 0 == buffer.GetLength(0) ||  size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are assigned only on success; on any error both keep the
				// values the caller passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf. getUsedSize();
			}

			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 means the current version, and any value above CURRVERSION is lowered
			// to it, so 0 and 5 both become 1.
			if( 0 == cutVer || CURRVERSION < cutVer)
			{
 				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION  > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
            
			// The length slot's position is remembered and 4 bytes are reserved, so the length can
			// be written there after the string. For example, phone "12345" writes 5 bytes plus a
			// zero byte, and 6 is stored in the slot.
			int countPhonePos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int iPhoneBegin = destBuf.getUsedSize();
			
			int stringLenPhone =  TdrTypeUtil.cstrlen(szPhone);
			// cstrlen counts bytes up to the first zero, so a length of 16 means the array has no
			// terminator and there is no room to append one.
			if(stringLenPhone >= 16 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szPhone, stringLenPhone);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			uint iPhoneSize = (uint)destBuf.getUsedSize() - (uint)iPhoneBegin;
			// This overwrites the reserved slot at countPhonePos; the write position stays after
			// the string, so the next field's prefix follows directly.
			iRet = destBuf.writeUInt32(iPhoneSize, countPhonePos);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int countPasswordPos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int iPasswordBegin = destBuf.getUsedSize();
			
			int stringLenPassword =  TdrTypeUtil.cstrlen(szPassword);
			if(stringLenPassword >= 16 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szPassword, stringLenPassword);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			uint iPasswordSize = (uint)destBuf.getUsedSize() - (uint)iPasswordBegin;
			iRet = destBuf.writeUInt32(iPasswordSize, countPasswordPos);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int countCodePos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int iCodeBegin = destBuf.getUsedSize();
			
			int stringLenCode =  TdrTypeUtil.cstrlen(szCode);
			// The code field has a capacity of 8, so its limit is 7 text bytes rather than 15.
			if(stringLenCode >= 8 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szCode, stringLenCode);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			uint iCodeSize = (uint)destBuf.getUsedSize() - (uint)iCodeBegin;
			iRet = destBuf.writeUInt32(iCodeSize, countCodePos);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) ||  size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			
			// Unlike pack, usedSize is set even when unpacking fails, reporting how far the read
			// got.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
            
			uint szPhoneCountSize = 0;
			
			iRet = srcBuf.readUInt32(ref szPhoneCountSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The prefix is checked in order against the bytes left in the input, the field's
			// capacity, and a minimum of 1 for the terminator. All three checks run before
			// anything is copied into szPhone.
			if((int)szPhoneCountSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if((int)szPhoneCountSize > szPhone.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(1 > szPhoneCountSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szPhone, (int)szPhoneCountSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The last byte read must be zero, and the first zero must be that last byte. A prefix
			// of 6 with "12345" and a zero passes, but "12", a zero, then three more bytes gives
			// cstrlen 2 + 1 = 3, not 6, and fails.
			if(0 != szPhone[szPhoneCountSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			long iPhoneUsedSize = TdrTypeUtil.cstrlen(szPhone) + 1;
			if(szPhoneCountSize != iPhoneUsedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			uint szPasswordCountSize = 0;
			
			iRet = srcBuf.readUInt32(ref szPasswordCountSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if((int)szPasswordCountSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if((int)szPasswordCountSize > szPassword.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(1 > szPasswordCountSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szPassword, (int)szPasswordCountSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The same two checks as for the phone field: the string must end exactly at its
			// prefixed length.
			if(0 != szPassword[szPasswordCountSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			long iPasswordUsedSize = TdrTypeUtil.cstrlen(szPassword) + 1;
			if(szPasswordCountSize != iPasswordUsedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			uint szCodeCountSize = 0;
			
			iRet = srcBuf.readUInt32(ref szCodeCountSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if((int)szCodeCountSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if((int)szCodeCountSize > szCode.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(1 > szCodeCountSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szCode, (int)szCodeCountSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The same terminator and length checks, applied to the 8-byte code field.
			if(0 != szCode[szCodeCountSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			long iCodeUsedSize = TdrTypeUtil.cstrlen(szCode) + 1;
			if(szCodeCountSize != iCodeUsedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			return iRet;
		}
		
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) ||  size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			
			TdrError.ErrorType iRet = load (ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load applies no length prefixes and no terminator checks; it takes 16 + 16 + 8 = 40
			// bytes in fixed blocks.
			srcBuf.disableEndian();
            
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION  > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Each block width equals the field's array capacity, so every block fills its whole
			// array.
			int stringLenPhone = 16;
			iRet = srcBuf.readCString(ref  szPhone, stringLenPhone);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int stringLenPassword = 16;
			iRet = srcBuf.readCString(ref  szPassword, stringLenPassword);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int stringLenCode = 8;
			iRet = srcBuf.readCString(ref  szCode, stringLenCode);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet =  visualize(ref destBuf, indent, separator);
			// The text is assigned even when visualize returned an error, so the caller gets
			// whatever was rendered before the failure.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Fields are printed in declaration order, each with its bracketed label, and printing
			// stops at the first failing field.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPhone]", szPhone);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPassword]", szPassword);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCode]", szCode);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// After this argument check the call reaches getSizeInfo below, so a valid buffer
			// still ends in that method's error.
			if(0 == buffer.GetLength(0)  ||  size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
            
			// No bytes are read and sizeInfo is left unchanged; every call returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
        
		public byte[] szPhone;
		public byte[] szPassword;
		public byte[] szCode;
		/// <summary>
		/// With both versions set to 1, every cutVer is clamped to 1 and passes the BASEVERSION
		/// check in pack, unpack and load.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	}
	
}
