/*
 * Holds the openid of the player to look up, as a fixed 64-byte zero-terminated buffer, and
 * converts it to and from TDR byte formats. pack writes a 4-byte length prefix, then the string
 * bytes, then a closing zero. unpack reads that same layout back and checks the terminator, while
 * load reads a plain 64-byte block with no prefix. Each byte-array overload wraps the array in a
 * TdrWriteBuf or TdrReadBuf and calls the buffer overload, which does the work and reports the
 * outcome as a TdrError code.
 */
using System.Xml.XPath;
using System;

using tsf4g_tdr_csharp;


// Additional Info:
// VERSION : 1

namespace PkgCS{
    public class CSGetOtherPlayerInfoReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the 64-byte openid array; unpack uses this array's length as its limit, and
        /// the literal 64 in pack and load has to stay equal to it.
        /// </summary>
        public CSGetOtherPlayerInfoReq()
        {
            szOpenid = new byte[64];
        }
        /// <summary>
        /// These two constants bound the cutVer argument of pack, unpack and load; with both at 1,
        /// every cutVer value ends up as 1 after normalization.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;


        // member
        public byte[] szOpenid;                                       // 要查看的玩家openid                



        /// <summary>
        /// Nothing needs setting up beyond the constructor, so this always returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before anything is
        /// written; usedSize and the returned buffer are only set when packing succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize , uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0)  == 0 
                    || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf( ref buffer,size );
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack ( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0, or one above CURRVERSION, means the current version, so 0, 1 and 7
            // all become 1 here.
            if( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if( BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
            }

            // Records where the 4-byte length slot starts, reserves that slot, then records where
            // the string begins, so the slot can be filled in once the string's byte count is
            // known.
            int iBegin = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iBeginUsedSize = destBuf.getUsedSize();                  // mfieldpos
            int iLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid);              // mfield[CStringM]
            // The string must leave room for its zero inside 64 bytes, so at most 63 bytes pass
            // this check.
            if (!(iLen < 64))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
            }

            iRet = destBuf.writeCString(szOpenid,iLen);            // mfield[CStringM]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Only iLen bytes were copied without the terminator, so the zero is written here on
            // its own.
            iRet = destBuf.writeUInt8((byte)0);                                      // macro tailling
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } 

            // For "abc", iLen is 3 and 4 bytes follow the slot, so 4 is written back at iBegin and
            // the field takes 8 bytes in all.
            int iPackLen = destBuf.getUsedSize() - iBeginUsedSize;        // mfield size
            iRet = destBuf.writeUInt32((UInt32)iPackLen,iBegin);                  // mfield withsize
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize whether or not the read succeeds, so on failure it shows
        /// how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize , uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0)  == 0 || 
                    size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer,size );
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack ( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if( BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
            }
            // The prefix gives the string's byte count including its zero; it must fit in the
            // remaining input, fit in the 64-byte array and be at least 1 before anything is
            // copied.
            UInt32 iOutWsrNum = 0;
            iRet = srcBuf.readUInt32(ref iOutWsrNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((int)iOutWsrNum > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_DATA;
            }
            if ((int)iOutWsrNum > szOpenid.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
            }
            if (1 > iOutWsrNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BAD_ZERO_TERMINATED_STRING;
            }
            iRet = srcBuf.readCString(ref szOpenid, (int)iOutWsrNum);         // mfield [CStringM]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Rejects a last byte that is not zero, then rejects an earlier zero: with a prefix of
            // 4, "abc\0" passes because cstrlen is 3, but "a\0c\0" fails because 1+1 is not 4.
            if (0 != szOpenid[iOutWsrNum-1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_BAD_ZERO_TERMINATED;
            }
            if (iOutWsrNum != tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid)+1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_BAD_ZERO_TERMINATED;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize , uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0)  == 0 || 
                    size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer,size );
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        /// <summary>
        /// Reads the fixed-width form: exactly 64 bytes for the openid with no length prefix, after
        /// disableEndian is called on the buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load ( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if( BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
            }

            int loadNum = 64;
            iRet = srcBuf.readCString(ref szOpenid,loadNum);                       // mfield[CStringM]
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Prints the openid into a fresh visual buffer and returns its text, even when printing
        /// failed.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize ( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,int indent, char separator )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString( ref destBuf,indent,separator,"[szOpenid]",szOpenid);                // visual string
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size,ref uint sizeInfo )
        {
            if (buffer.GetLength(0)  == 0 || 
                    size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer,size );
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

            return iRet;
        }
        /// <summary>
        /// No size info is kept for this type, so this always returns TDR_ERR_NO_USED_SIZEINFO and
        /// leaves sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo ( tsf4g_tdr_csharp.TdrReadBuf srcBuf,ref uint sizeInfo )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_USED_SIZEINFO;
        }
    }
}
