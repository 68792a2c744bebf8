/*
 * Serializes a request made of one unsigned byte and two zero-terminated strings held in fixed
 * 256-byte arrays. pack writes the byte, then writes each string in three steps: it reserves a
 * 4-byte length slot, writes the string bytes plus a trailing zero, and backfills the slot. unpack
 * reverses this and checks each length against the remaining input, the target array, a minimum of
 * one, and the terminator position before accepting it. load reads the same fields without length
 * prefixes, taking a fixed 256 bytes per string after disabling endian handling. The byte-array
 * overloads validate and wrap the array, then defer to the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSGetAccountInfoReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both strings get 256-byte arrays up front. pack measures these arrays, unpack and load
        /// fill them in place, and unpack checks incoming lengths against their size.
        /// </summary>
        public CSGetAccountInfoReq()
        {
            szUid = new byte[256] ;
            szSession = new byte[256] ;
        }

        public TdrError.ErrorType construct ()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null array, an empty array, or a size beyond the array's length is refused before
            // a writer is made.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size) ;

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer) ;
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Only a successful pack updates buffer and usedSize.
                buffer = destBuf.getBeginPtr() ;
                usedSize = destBuf.getUsedSize() ;
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or anything above CURRVERSION, is treated as the current version.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASE_VERSION;
            }

            iRet = destBuf.writeUInt8 ( bSDKType );
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {

                return iRet;
            }


            // Remembers where the 4-byte length slot starts, so it can be filled once the string
            // length is known.
            int usedByteSzPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);	// buffLen
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            int usedByteSizeBegin = destBuf.getUsedSize();
		
		    // szUid
            int szUid_Meta_Cstr_val_len_len = TdrTypeUtil.cstrlen(szUid);
            // A string of 256 or more bytes cannot fit with its terminator in a 256-byte field;
            // 255 is the longest accepted, which gives a length field of 256.
            if (szUid_Meta_Cstr_val_len_len >= 256)
            {
                return TdrError.ErrorType.TDR_ERR_BUFF_LEN_NOT_ENOUGH;
            }

            iRet = destBuf.writeCString(szUid, szUid_Meta_Cstr_val_len_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Writes the terminating zero explicitly, since writeCString is given only the
            // measured length.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet ;
            }
            

            // The length covers the string plus its terminator. For szUid "abc", cstrlen is 3,
            // four bytes are written, and 4 is stored at usedByteSzPos.
            int iReservedLen = destBuf.getUsedSize() - usedByteSizeBegin ;

            iRet = destBuf.writeUInt32((uint)iReservedLen, usedByteSzPos) ;
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            

            // Repeats the reserve, write and backfill sequence for szSession, laid out directly
            // after szUid.
            usedByteSzPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);	// buffLen
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            int usedByteSizeBegin_1 = destBuf.getUsedSize();
		
		    // szSession
            int szSession_Meta_Cstr_val_len_len = TdrTypeUtil.cstrlen(szSession);
            if (szSession_Meta_Cstr_val_len_len >= 256)
            {
                return TdrError.ErrorType.TDR_ERR_BUFF_LEN_NOT_ENOUGH;
            }

            iRet = destBuf.writeCString(szSession, szSession_Meta_Cstr_val_len_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet ;
            }
            

            int iReservedLen_1 = destBuf.getUsedSize() - usedByteSizeBegin_1 ;

            iRet = destBuf.writeUInt32((uint)iReservedLen_1, usedByteSzPos) ;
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

            iRet = srcBuf.readUInt8(ref bSDKType) ;
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {

                return iRet;
            }

            // Each string is preceded by its 4-byte length, which is read here before any string
            // bytes.
            uint iReservedLen = 0;
            iRet = srcBuf.readUInt32(ref iReservedLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
		    // The declared length must fit in the bytes still unread and in the 256-byte target
		    // array. It must also be at least 1, so the terminator index used below is valid.
		    if( (int)iReservedLen > srcBuf.getLeftSize() )
		    {
				return TdrError.ErrorType.TDR_ERR_LEN_NOT_ENOUGH;
            }

            if( (int)iReservedLen > szUid.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_BUFF_LEN_NOT_ENOUGH;
            }

            if (1 > iReservedLen)
		    {
				return TdrError.ErrorType.TDR_ERR_STRING_TOO_SMALL;
		    }
            iRet = srcBuf.readCString(ref szUid, (int)iReservedLen);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
		
		    // The last byte read must be the terminator; for example, length 4 with bytes "abc"
		    // followed by 0 passes.
		    if( 0 != szUid[(int)iReservedLen - 1])
		    {
                return TdrError.ErrorType.TDR_ERR_RESERVED_NOT_ZERO;
		    }
		
		    // Rejects a zero earlier in the string: bytes "a", 0, "c", 0 with length 4 give a
		    // cstrlen of 1, and 2 differs from 4.
		    if( iReservedLen != TdrTypeUtil.cstrlen(szUid) + 1)
		    {
                return TdrError.ErrorType.TDR_ERR_RESERVED_NOT_ZERO;
		    }

            // szSession goes through the same length, bounds and terminator checks as szUid.
            uint iReservedLen_3 = 0;
            iRet = srcBuf.readUInt32(ref iReservedLen_3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
		    if( (int)iReservedLen_3 > srcBuf.getLeftSize() )
		    {
				return TdrError.ErrorType.TDR_ERR_LEN_NOT_ENOUGH;
            }

            if( (int)iReservedLen_3 > szSession.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_BUFF_LEN_NOT_ENOUGH;
            }

            if (1 > iReservedLen_3)
		    {
				return TdrError.ErrorType.TDR_ERR_STRING_TOO_SMALL;
		    }
            iRet = srcBuf.readCString(ref szSession, (int)iReservedLen_3);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
		
		    if( 0 != szSession[(int)iReservedLen_3 - 1])
		    {
                return TdrError.ErrorType.TDR_ERR_RESERVED_NOT_ZERO;
		    }
		
		    if( iReservedLen_3 != TdrTypeUtil.cstrlen(szSession) + 1)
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
            // Turns off endian handling on the reader before any field is read.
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

            iRet = srcBuf.readUInt8(ref bSDKType) ;
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {

                return iRet;
            }

			// load expects no length prefix. It reads a fixed 256 bytes into each string, so its
			// input layout differs from what pack writes.
			int iSize = 256;
			
			iRet = srcBuf.readCString(ref szUid, iSize);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet ;
			}
            int iSize_1 = 256;
			
			iRet = srcBuf.readCString(ref szSession, iSize_1);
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
              
                // bSDKType prints as two hex digits, so 10 shows as 0x0a; the two strings follow
                // in field order.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSDKType]", "0x{0:x2}", new Object[]{bSDKType});   
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return iRet;
                }

                iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUid]", szUid);
                  
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return iRet;
                }

                iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSession]", szSession);
                  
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

        /// <summary>
        /// Always returns the unsupported error; no size is read from srcBuf.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            return TdrError.ErrorType.TDR_ERR_META_UNSUPPORT_GETSIZEINFO;
        }

        /// <summary>
        /// Both layout versions are 1, so after clamping every cutVer becomes 1 and the
        /// base-version check cannot fail as set.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Fields in wire order: bSDKType first, then szUid and szSession as zero-terminated byte
        /// strings.
        /// </summary>
        public byte bSDKType;
        public byte[] szUid;
        public byte[] szSession;
    }
}
