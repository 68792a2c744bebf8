/*
 * Converts a record holding one zero-terminated byte string, of up to 63 characters in a 64-byte
 * array, to and from TDR buffers. pack writes a 4-byte length and then the characters plus a
 * terminating zero, and unpack reads and checks that layout. load instead reads a fixed 64-byte
 * field. The byte-array overloads wrap the array and forward to the buffer overloads, and
 * visualize prints the string as text.
 */
using System;
using LitJson;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSRTPvpTowerSelectChangeNtf : tsf4g_csharp_interface
	{
        public byte[] szOpenid;

		public CSRTPvpTowerSelectChangeNtf()
		{
			szOpenid = new byte[64];
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( ( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType errCode = pack(ref destBuf, cutVer);

			if( errCode == TdrError.ErrorType.TDR_NO_ERROR )
			{
                buffer = (byte[])destBuf.getBeginPtr();
                usedSize = (int)destBuf.getUsedSize();
			}

			return errCode;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;

	 		// A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION, so 0 and 7 both
	 		// become 1.
	 		if(cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// StartOldusedsize marks where the 4-byte length slot begins. BegUsedSize_, taken
			// after reserve, marks where the string starts, so the slot is filled later at
			// StartOldusedsize.
			int StartOldusedsize = (int)destBuf.getUsedSize();

			errCode = destBuf.reserve(4);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			int BegUsedSize_ = (int)destBuf.getUsedSize();

			int UsedSize1_ = TdrTypeUtil.cstrlen(szOpenid);
		    // At most 63 characters are accepted, so the terminator written next still fits in the
		    // 64-byte field that unpack checks against.
		    if(UsedSize1_ >= 64)
		    {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }

			errCode = destBuf.writeCString(szOpenid, UsedSize1_);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}
			errCode = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}
			// The length counts characters plus the terminator. For an 8-character string, the
			// position has moved 9 bytes past BegUsedSize_, so 9 is stored at StartOldusedsize.
			uint UsedSize2_ = (uint)destBuf.getUsedSize() - (uint)BegUsedSize_;
			errCode = destBuf.writeUInt32(UsedSize2_, StartOldusedsize); 
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			return errCode;

		}
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( ( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType errCode = unpack(ref srcBuf, cutVer);

			// usedSize is updated even on failure, telling how far reading got.
			usedSize = (int)srcBuf.getUsedSize();

			return errCode;

		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;

	 		if(cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			uint byUsedSizeSzOpenid = 0;
			errCode = srcBuf.readUInt32(ref byUsedSizeSzOpenid);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}
			// A prefix is rejected if it exceeds the bytes left, exceeds the 64-byte array, or is
			// 0, checked in that order before any copy.
			if((int)byUsedSizeSzOpenid > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}				
			if((int)byUsedSizeSzOpenid > szOpenid.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(1 > byUsedSizeSzOpenid)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			errCode = srcBuf.readCString(ref szOpenid, (int)byUsedSizeSzOpenid);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}
			// The copied block must end in zero and contain no earlier zero. With prefix 5 and
			// bytes "ab\0\0\0", cstrlen gives 2 and 2 + 1 != 5, so a length conflict is returned.
			if(0 != szOpenid[byUsedSizeSzOpenid - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int cstrLen = TdrTypeUtil.cstrlen(szOpenid);
			if(byUsedSizeSzOpenid != cstrLen + 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			return errCode;
		}
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			if ( ( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType errCode = load(ref srcBuf, cutVer);

			usedSize = (int)srcBuf.getUsedSize();

			return errCode;

		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Calls disableEndian, then reads a fixed 64-byte field with no length prefix and no
			// terminator check, a layout that pack does not produce.
			srcBuf.disableEndian();

			TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;

	 		if(cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			int cstrLen = 64;
			errCode = srcBuf.readCString(ref szOpenid, cstrLen);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			return errCode;
		}
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType errCode = visualize(ref destBuf, indent, separator);

            // buffer receives the text even when printing fails.
            buffer = destBuf.getVisualBuf();

            return errCode;
        }

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;

	        errCode = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
	        if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
	        {
	            return errCode;
	        }

			return errCode;
		}

		/// <summary>
		/// Forwards to the overload below, which returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every
		/// case without setting sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ) )
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
