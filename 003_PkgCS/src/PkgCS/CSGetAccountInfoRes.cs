/*
 * Serializes a response carrying an unsigned 16-bit result code and one zero-terminated string
 * held in a fixed 64-byte array. pack writes the code, reserves a 4-byte length slot, writes the
 * string bytes plus a trailing zero, then backfills the slot with that byte count. unpack reads
 * the code and the length, and accepts the string only if the length fits the remaining input and
 * the array, is at least 1, and matches the terminator position. load instead reads a fixed 64
 * bytes for the string after disabling endian handling. Byte-array overloads check and wrap the
 * caller's array before deferring to the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSGetAccountInfoRes : tsf4g_csharp_interface
    {
        public CSGetAccountInfoRes()
        {
            // The 64-byte array bounds both the longest string pack accepts and the largest length
            // unpack allows.
            szOpenid = new byte[64] ;
        }

        public TdrError.ErrorType construct ()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null array, an empty array, or a size larger than the array is refused.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size) ;

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer) ;
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize change only when pack succeeded.
                buffer = destBuf.getBeginPtr() ;
                usedSize = destBuf.getUsedSize() ;
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or a version above CURRVERSION, falls back to CURRVERSION.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASE_VERSION;
            }

            // wResult goes first as two bytes, so the length slot starts at offset 2 of this
            // message.
            iRet = destBuf.writeUInt16 ( wResult );
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {

                return iRet;
            }


            // Position of the reserved length slot, filled in once the string has been written.
            int usedByteSzPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);	// buffLen
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            int usedByteSizeBegin = destBuf.getUsedSize();
		
		    // szOpenid
            int szOpenid_Meta_Cstr_val_len_len = TdrTypeUtil.cstrlen(szOpenid);
            // At most 63 string bytes are allowed, so the string and its zero fit the 64-byte
            // field.
            if (szOpenid_Meta_Cstr_val_len_len >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_BUFF_LEN_NOT_ENOUGH;
            }

            iRet = destBuf.writeCString(szOpenid, szOpenid_Meta_Cstr_val_len_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet ;
            }
            

            // Counts the bytes written since the slot, string plus terminator. A 10-byte openid
            // stores 11, and the whole message is then 2 + 4 + 11 = 17 bytes.
            int iReservedLen = destBuf.getUsedSize() - usedByteSizeBegin ;

            iRet = destBuf.writeUInt32((uint)iReservedLen, usedByteSzPos) ;
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null== buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer) ;
            // usedSize reflects the reader position even if unpack returned an error.
            usedSize = srcBuf.getUsedSize() ;

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASE_VERSION;
            }

            iRet = srcBuf.readUInt16(ref wResult) ;
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {

                return iRet;
            }

            uint iReservedLen = 0;
            iRet = srcBuf.readUInt32(ref iReservedLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
		    // The declared length must fit in the unread input and in the 64-byte array, and be at
		    // least 1, so the index iReservedLen - 1 below is in range.
		    if( (int)iReservedLen > srcBuf.getLeftSize() )
		    {
				return TdrError.ErrorType.TDR_ERR_LEN_NOT_ENOUGH;
            }

            if( (int)iReservedLen > szOpenid.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_BUFF_LEN_NOT_ENOUGH;
            }

            if (1 > iReservedLen)
		    {
				return TdrError.ErrorType.TDR_ERR_STRING_TOO_SMALL;
		    }
            iRet = srcBuf.readCString(ref szOpenid, (int)iReservedLen);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
		
		    // The final byte read must be zero.
		    if( 0 != szOpenid[(int)iReservedLen - 1])
		    {
                return TdrError.ErrorType.TDR_ERR_RESERVED_NOT_ZERO;
		    }
		
		    // The first zero must be that final byte: a length of 5 holding "ab", 0, "d", 0 gives
		    // a cstrlen of 2, and 3 does not equal 5.
		    if( iReservedLen != TdrTypeUtil.cstrlen(szOpenid) + 1)
		    {
                return TdrError.ErrorType.TDR_ERR_RESERVED_NOT_ZERO;
		    }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null== buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer) ;
            usedSize = srcBuf.getUsedSize() ;

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is turned off on the reader before the fields are read.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASE_VERSION;
            }

            iRet = srcBuf.readUInt16(ref wResult) ;
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {

                return iRet;
            }

			// No length prefix is read here; a fixed 64 bytes go straight into szOpenid.
			int iSize = 64;
			
			iRet = srcBuf.readCString(ref szOpenid, iSize);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet ;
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
              
                // wResult prints as a plain decimal number rather than in hex.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wResult]", "{0:d}", new Object[]{wResult});   
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return iRet;
                }

                iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
                  
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return iRet;
                }

	
	        return iRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo) ;

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            // Always returns the unsupported error; srcBuf is not read.
            return TdrError.ErrorType.TDR_ERR_META_UNSUPPORT_GETSIZEINFO;
        }

        /// <summary>
        /// Both versions are 1, so any cutVer clamps to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public ushort wResult;
        public byte[] szOpenid;
    }
}
