/*
 * Holds the reply to a card level-up request, a 64-bit card ID and an int result code, and
 * converts it to and from a TDR byte stream and a readable text dump. Each byte-array entry point
 * (pack, unpack, load, getSizeInfo) checks the array and size, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and hands off to the overload that takes that buffer, which does the field work.
 * Fields travel in a fixed order, ullUniqID then iResult, so unpack and load must read them in the
 * order pack writes them. The only state is the two public fields, which unpack and load overwrite
 * in place.
 */
namespace PkgCS
{
    /// <summary>
    /// 卡牌升级应答
    /// </summary>
    public class CSCardLvUpRes : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// Oldest and newest layout version. Both are 1, so after the cutVer clamping below the
        /// version check accepts every call and only one layout exists.
        /// </summary>
        public static readonly uint BASEVERSION = ((uint)(1));
        
        public static readonly uint CURRVERSION = ((uint)(1));
        
        /// <summary>
        /// 卡牌唯一ID
        /// </summary>
        public ulong ullUniqID;
        
        /// <summary>
        /// 升级结果，见错误码定义文件
        /// </summary>
        public int iResult;
        
        public CSCardLvUpRes()
        {
        }
        
        /// <summary>
        /// There is nothing to initialise, so this always reports TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        
        /// <summary>
        /// Rejects a null or empty array and a size larger than the array, e.g. a 10-byte array
        /// with size 16. On success, buffer is replaced by the write buffer's begin pointer and
        /// usedSize gets the bytes written: 12 for this message, 8 for ullUniqID plus 4 for
        /// iResult. On failure, neither is touched.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref hostBuf, cutVer);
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
            // A cutVer of 0 or above CURRVERSION means the current layout: 0 and 7 both become 1,
            // and 1 stays 1. The BASEVERSION check that follows therefore cannot fail while both
            // versions are 1.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_BEGIN;
            }
            // Each write returns at the first error code, so a failed field leaves the later
            // fields unwritten and the error reaches the caller unchanged.
            ret = destBuf.writeUInt64(this.ullUniqID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iResult);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Same validation as pack. usedSize is taken from the read buffer whether or not decoding
        /// succeeded, and fields decoded before a failure keep their new values.
        /// </summary>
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
            // Reads in the exact order pack writes, ullUniqID then iResult; swapping the two reads
            // would misinterpret the 12 bytes.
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
        
        /// <summary>
        /// Same as unpack except that disableEndian is called first, and it is called on the
        /// caller's own srcBuf rather than on a copy.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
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
        /// Builds a fresh TdrVisualBuf, prints into it, and assigns its text to buffer even when
        /// printing stopped on an error, so buffer may hold a partial dump.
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
            // Both fields print in decimal via {0:d}, labelled by their bracketed names, with
            // indent and separator passed straight through.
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
        
        /// <summary>
        /// Checks the length and wraps the array, but the inner overload ignores the buffer and
        /// always returns TDR_ERR_CANNOT_GET_SERSIZEINFO, leaving sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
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
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CANNOT_GET_SERSIZEINFO;
        }
    }
}
