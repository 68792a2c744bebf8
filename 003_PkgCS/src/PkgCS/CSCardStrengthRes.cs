/*
 * Moves a two-field reply, ullUniqID and iResult, between object fields, a byte buffer, and
 * readable text using the tsf4g_tdr_csharp buffer types. Byte-array entry points validate the
 * array and size, build a TdrWriteBuf or TdrReadBuf named hostBuf, and call the buffer overload.
 * That overload clamps cutVer, then writes or reads ullUniqID followed by iResult, returning at
 * the first non-success code. load differs from unpack only by calling disableEndian on the reader
 * before reading. getSizeInfo yields TDR_ERR_CANNOT_GET_SERSIZEINFO instead of a size.
 */
namespace PkgCS
{
    
    
    /// <summary>
    /// 卡牌强化应答
    /// </summary>
    public class CSCardStrengthRes : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// Used with CURRVERSION to clamp cutVer. Since both are 1, every cutVer ends as 1, and the
        /// BASEVERSION check returns TDR_ERR_LESS_THAN_VERSION_BEGIN only once BASEVERSION is
        /// raised.
        /// </summary>
        public static readonly uint BASEVERSION = ((uint)(1));
        
        public static readonly uint CURRVERSION = ((uint)(1));
        
        /// <summary>
        /// 卡牌唯一ID
        /// </summary>
        public ulong ullUniqID;
        
        /// <summary>
        /// 强化结果，见错误码定义文件
        /// </summary>
        public int iResult;
        
        /// <summary>
        /// The constructor and construct both leave ullUniqID and iResult at their C# default of 0.
        /// </summary>
        public CSCardStrengthRes()
        {
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Null, zero length, or a size larger than the array length returns
            // TDR_ERR_INVALID_PARAMETER, and no writer is created.
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            // The writer receives the array by reference together with the caller's size, and all
            // field writes go through it.
            tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref hostBuf, cutVer);
            // Only a successful pack replaces the caller's buffer reference with getBeginPtr and
            // reports usedSize. On failure, both keep their prior values.
            if ((ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Example: cutVer 0 becomes 1, cutVer 4 becomes 1, and cutVer 1 is unchanged.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                // This file's version error code is TDR_ERR_LESS_THAN_VERSION_BEGIN, while the
                // other message classes return differently named codes for the same check.
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_BEGIN;
            }
            // ullUniqID is written before iResult, with C# widths of 8 and 4 bytes. unpack and
            // load read in this same order, so changing it in one place alone breaks decoding.
            ret = destBuf.writeUInt64(this.ullUniqID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            // If writing iResult fails, ullUniqID has already been written into the buffer. The
            // caller still receives the error, and through the array overload no usedSize.
            ret = destBuf.writeInt32(this.iResult);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref hostBuf, cutVer);
            // usedSize is set even after a failed read, showing how far the reader advanced.
            usedSize = hostBuf.getUsedSize();
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_BEGIN;
            }
            // If reading ullUniqID succeeds but reading iResult fails, the object holds the new ID
            // alongside its previous iResult.
            ret = srcBuf.readUInt64(ref this.ullUniqID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iResult);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Apart from this call, load reads the same two fields in the same order with the same
            // early returns as unpack.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_BEGIN;
            }
            ret = srcBuf.readUInt64(ref this.ullUniqID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iResult);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// buffer receives getVisualBuf's text whether or not ret reports success. After a failure,
        /// it holds whatever was printed before the failing entry.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf hostBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Both fields print in decimal with "{0:d}", as separate labeled entries using the
            // given indent and separator.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUniqID]", "{0:d}", this.ullUniqID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // An empty array or a size beyond the array length returns TDR_ERR_INVALID_PARAMETER
            // before the reader is built.
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(hostBuf, ref sizeInfo);
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns this fixed code without reading srcBuf. Callers never get a size from either
            // getSizeInfo overload.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CANNOT_GET_SERSIZEINFO;
        }
    }
}
