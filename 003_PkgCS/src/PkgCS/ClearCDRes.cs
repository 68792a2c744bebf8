/*
 * Handles a one-byte result record, bResult, moving it between host form and TDR streams. pack
 * writes the byte to a network buffer, unpack reads it from one, and load reads the storage form
 * with the reader's endian handling disabled. The byte[] overloads check the array and hand off to
 * the buffer overloads, which first fit cutVer into the BASEVERSION to CURRVERSION range.
 * visualize prints the byte in hex, and getSizeInfo always reports that no size information is
 * set.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    /// <summary>
    /// 请求清除CD结果
    /// </summary>
    public class ClearCDRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// A new instance holds bResult 0 until the caller assigns it.
        /// </summary>
        public ClearCDRes()
        {
            bResult = 0;
        }

        /// <summary>
        /// Reports success without changing any field; all defaults come from the constructor.
        /// </summary>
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
            // Refuses a null or empty array and a size greater than the array length; only then is
            // a write buffer built over it.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf hsb = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType  iRet = pack(ref hsb, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // On success buffer is reassigned from the write buffer and usedSize gets the
                // bytes written; a failed pack leaves both as passed in.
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

            // 0 or a value above CURRVERSION is replaced by CURRVERSION; anything then below
            // BASEVERSION returns TDR_ERR_CUTVER_TOO_SMALL. With both at 1, cutVer 0 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // bResult goes out as a single unsigned byte and is the entire network payload.
            iRet = destBuf.writeUInt8((bResult));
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
            // Assigned even after a failed unpack, so the caller sees how far the reader advanced.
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


            iRet = srcBuf.readUInt8(ref bResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
            // Disables endian handling on the reader passed by ref, so the caller's reader keeps
            // that setting after this call.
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


            // The stored form is the same one byte that unpack reads.
            iRet = srcBuf.readUInt8(ref bResult);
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
            // buffer gets the visual text regardless of the returned error code.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        
        /// <summary>
        /// 结构体数据可视化
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Renders bResult as a two-digit lowercase hex value, for example 10 as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "0x{0:x2}", (bResult) );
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
            // If the array passes, the overload below always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
            // and sizeInfo stays unchanged.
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
            // No size field precedes this record, so every call reports that size information is
            // not set.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Version bounds used to clamp and check cutVer; both are 1, so every call is handled as
        /// version 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public byte bResult;
    }

}
