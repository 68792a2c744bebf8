/*
 * Converts a record of two fields, wType and iValue, to and from byte buffers using the tsf4g TDR
 * buffer classes, and renders it as text. Each byte-array entry point checks the array and size,
 * wraps them in a TdrWriteBuf or TdrReadBuf, and passes that to an overload of the same name. That
 * overload normalizes cutVer and then writes or reads wType before iValue, so reads and writes
 * must keep the same field order. load follows the same steps as unpack but first calls
 * disableEndian on the source buffer.
 */
namespace RESINFO
{
    
    
    public class BuffConfig : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// Lowest accepted cutVer; after normalization, a cutVer below this is rejected with
        /// TDR_ERR_CUTVER_SMALLER_THAN_VERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        /// <summary>
        /// Upper bound for cutVer: a requested version of 0 or above this value is replaced by it.
        /// </summary>
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Serialized first, as an unsigned 16-bit value.
        /// </summary>
        public ushort wType;
        
        /// <summary>
        /// Serialized second, as a signed 32-bit value.
        /// </summary>
        public int iValue;
        
        public BuffConfig()
        {
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // Leaves both fields as they are and only reports success.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, fails with
            // TDR_ERR_INVALID_PARAMETER before anything is written.
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                // Only on success are the buffer reference and usedSize handed back; on failure
                // the caller's usedSize keeps its earlier value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Example: cutVer 0 or cutVer 5 both become CURRVERSION (1); cutVer 1 is kept.
            if ((((cutVer == 0) 
                        || (CURRVERSION < cutVer))))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_SMALLER_THAN_VERSION;
            }
            // The first failing write, for example when the buffer is too small, is returned at
            // once, and later fields are not written.
            iRet = destBuf.writeUInt16(this.wType);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iValue);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is set even when unpacking fails, so it shows how far reading
            // got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((((cutVer == 0) 
                        || (CURRVERSION < cutVer))))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_SMALLER_THAN_VERSION;
            }
            // Fields are read in the same order pack writes them; reading them in another order
            // would assign bytes to the wrong field.
            iRet = srcBuf.readUInt16(ref this.wType);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iValue);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            // Like unpack, this reports the bytes consumed whether or not loading succeeded.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // The endian setting is changed before any read, so both fields below are read with
            // it; this is the only difference from unpack.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((((cutVer == 0) 
                        || (CURRVERSION < cutVer))))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_SMALLER_THAN_VERSION;
            }
            iRet = srcBuf.readUInt16(ref this.wType);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iValue);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // The text built so far is returned even if a field failed to print.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed with a bracketed label and a "{0:d}" format, using the
            // caller's indent and separator; printing stops at the first error.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wType]", "{0:d}", this.wType);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iValue]", "{0:d}", this.iValue);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Rejects an empty array or a size larger than the array, as the other byte-array
            // entry points do.
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size information is available for this record, so this overload returns the same
            // error code on every call.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CANT_GET_BINARY_SIZEINFO;
        }
    }
}
