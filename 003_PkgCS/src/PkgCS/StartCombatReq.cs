/*
 * Carries szOpenid, a fixed 64-byte buffer holding a zero-terminated string, and converts it
 * between host form and TDR streams. pack reserves a 4-byte length slot, writes the string bytes
 * and a terminating zero, then fills the slot with the count of bytes after it. unpack reads that
 * count, checks it against the unread bytes and the 64-byte buffer, and verifies the terminator.
 * load reads the storage form, which has no length prefix, with endian handling disabled. The
 * byte[] overloads validate and delegate; visualize prints the string and getSizeInfo always
 * reports no size information.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class StartCombatReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// The 64 bytes start at zero, an empty string, which packs as a length of 1: just the
        /// terminator.
        /// </summary>
        public StartCombatReq()
        {
            szOpenid = new byte[64];
        }

        public TdrError.ErrorType construct()
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// host结构体数据转成tdrbus网络字节流
       /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint	cutVer ) 
        {
            // Fails on a null or empty array or a size larger than the array, before a write
            // buffer is built.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf hsb = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType  iRet = pack(ref hsb, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // On success usedSize covers the 4-byte length slot plus the string and its
                // terminator.
                buffer = hsb.getBeginPtr();
                usedSize = hsb.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// host结构体数据转成tdrbus网络字节流
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // 0 or a value above CURRVERSION becomes CURRVERSION, and a value then below
            // BASEVERSION is rejected; with both at 1 every cutVer ends as 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /*取预留buffer指针*/
            Int32 headPos = destBuf.getUsedSize();

            /*预留当前pak大小记录的buffer*/
            iRet = destBuf.reserve(4); //#define MACRO_SIZENODE_LEN     4
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // headPos marks where the 4-byte length slot was reserved and curPos where the payload
            // starts; the slot is filled last, once the payload size is known.
            Int32 curPos = destBuf.getUsedSize();

            int szSize  = TdrTypeUtil.cstrlen(szOpenid);

            // At most 63 string bytes are allowed so that the string plus its terminating zero
            // fits the 64 bytes unpack accepts: 63 + 1 = 64.
            if (!( szSize < 64 ))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szOpenid, szSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Appends the terminating zero, since writeCString is given only szSize bytes; unpack
            // rejects a payload whose last byte is not zero.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Example: for "abc", szSize is 3 and the payload is 3 bytes plus the zero, so 4 is
            // stored in the slot and pack uses 8 bytes in all.
            int  nPackInfoSize = destBuf.getUsedSize() - curPos;

            // Overwrites the reserved slot at headPos instead of appending to the stream.
            iRet = destBuf.writeUInt32((uint)nPackInfoSize, headPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }



        /// <summary>
        /// tdrbus网络字节流转成host结构体数据
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Set even when unpack fails, so it shows where reading stopped.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// tdrbus网络字节流转成host结构体数据
        /// </summary>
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

            UInt32 Info = 0;/*信息流大小*/
            // Info is the payload length written by pack: the string bytes plus the terminating
            // zero.
            iRet = srcBuf.readUInt32(ref Info);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The next three checks require the declared length to fit the unread bytes, to fit
            // the 64-byte szOpenid, and to be at least 1 so that Info - 1 is a valid index.
            if ((int)Info > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ( (int)Info > szOpenid.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (Info < 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szOpenid, (int)Info);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last copied byte must be the terminating zero that pack appends.
            if (0 != szOpenid[Info - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        
            // The first zero must be that terminator: with Info 4, 'a','b','c',0 gives 3 + 1 = 4
            // and passes, while 'a',0,'c',0 gives 1 + 1 = 2 and fails.
            int szLen = TdrTypeUtil.cstrlen(szOpenid) + 1;

            if (Info != szLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
           
            return iRet;
        }

        /// <summary>
        /// 存储格式流转成host结构体数据
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType errCode = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return errCode;
        }

        /// <summary>
        /// 存储格式流转成host结构体数据
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is disabled on the caller's reader, which keeps that setting since
            // srcBuf is passed by ref.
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

            // The storage form has no length prefix: the read is given the full capacity of 64 as
            // its count, unlike unpack, which uses the stored length, and no terminator checks
            // follow.
            int  curMaxNum = 64;
            iRet = srcBuf.readCString(ref szOpenid, curMaxNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// 结构体数据可视化
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)  
        {
            TdrVisualBuf destBuf  = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // buffer receives the visual text even when an error is returned.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        
        /// <summary>
        /// 结构体数据可视化
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // szOpenid is printed as a string through printString, not in the hex format used for
            // single-byte fields.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// 读取pack后的tdrbus网络字节流的长度信息
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // A valid array only reaches the overload below, which always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never written.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// 读取pack后的tdrbus网络字节流的长度信息
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Every call reports that size information is not set; the length pack writes is read
            // only by unpack.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Both version bounds are 1, so each cutVer is clamped to 1 and passes the BASEVERSION
        /// check.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public byte[] szOpenid;
    }

}
