/*
 * Converts a 32-byte, zero-terminated search string to and from TDR byte formats. pack and unpack
 * use a length-prefixed layout: a 4-byte length, then the string bytes and one zero terminator,
 * where the length counts the terminator. load reads a fixed 32-byte field with no prefix. The
 * byte[] overloads check the buffer, wrap it and call the buffer-based overloads, and visualize
 * prints the bytes as a string.
 */
using System;

namespace PkgCS
{
    public class CSGangSearchReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// pack and unpack require the string and its zero terminator to fit in these 32 bytes.
        /// </summary>
        public byte[]  szSearchString;  /*搜索关键字 32*/

        public CSGangSearchReq()
        {
            szSearchString = new byte[32];
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))))
            {
                // A null or empty buffer, or a size larger than the array, is refused before any
                // write buffer is made.
                const tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return iRet;
            }
            tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf( ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret  = pack(ref  srcBuf, cutVer);
            // buffer and usedSize are updated only when packing succeeds.
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
             buffer = srcBuf.getBeginPtr();
             usedSize = srcBuf.getUsedSize();
             }
            return  ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION (1); the layout below does
            // not vary with version.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The position of the 4-byte length is saved and its space reserved first, because the
            // length is known only after the string is written and is then filled in at this
            // position.
            int nFieldPackLenPos  = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            int nFieldPackLenBegin = destBuf.getUsedSize();
            // The length is counted up to the first zero byte; a 31-byte string plus its
            // terminator fills the 32-byte field, so 32 or more is rejected.
            int iTmpSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szSearchString);
            
            if(iTmpSize >= 32)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            // For "abc" this writes 3 bytes and the line below adds the terminator, making the
            // back-filled length 4 and the whole field 8 bytes.
            iRet = destBuf.writeCString(szSearchString, iTmpSize);
            if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            // The stored length is the number of bytes written since the reserved slot, which
            // includes the terminator.
            UInt32 nFieldPackLenEnd = (UInt32)(destBuf.getUsedSize() - nFieldPackLenBegin);
            iRet = destBuf.writeUInt32(nFieldPackLenEnd, nFieldPackLenPos);
            if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                const tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return iRet;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret  = unpack(ref  srcBuf, cutVer); 
            // usedSize is set even when unpacking fails, showing how far reading got.
            usedSize = srcBuf.getUsedSize();
            return  ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            UInt32 nFieldPackLen = 0;
            iRet = srcBuf.readUInt32(ref nFieldPackLen);
            if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            // The length must fit both in the unread part of the buffer and in the 32-byte array
            // before any string bytes are read.
            if((int)nFieldPackLen > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)nFieldPackLen > szSearchString.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            // A length of zero is refused because the field must hold at least its terminator, and
            // the check on the last byte below reads index nFieldPackLen - 1.
            if((1) > nFieldPackLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads exactly nFieldPackLen bytes, the terminator included, into the start of
            // szSearchString.
            iRet = srcBuf.readCString(ref szSearchString, (int)nFieldPackLen);
            if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            // The last byte read must be the zero terminator.
            if(0 != szSearchString[nFieldPackLen - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The terminator must also be the first zero: a length of 4 carrying "ab\0\0" gives
            // cstrlen 2 plus 1, which is 3, not 4, so it is rejected.
            int nPackStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szSearchString) + 1;
            if(nFieldPackLen != nPackStrLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                const tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return iRet;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret  = load(ref  srcBuf, cutVer); 
            usedSize = srcBuf.getUsedSize();
            return  ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // The endian setting is changed on the caller's buffer object before reading, and it
            // is not restored here.
            srcBuf.disableEndian();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // load reads the whole 32-byte field with no length prefix and no terminator checks,
            // so its input layout differs from what pack writes.
            int nFieldLen = 32;
            iRet = srcBuf.readCString(ref szSearchString, nFieldLen);
            if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret  = visualize(ref  destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return  ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString( ref destBuf, indent, separator,
                                                      "[szSearchString]", szSearchString);
            if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            return iRet;
        }

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
	
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf; sizeInfo is not
            // written.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
