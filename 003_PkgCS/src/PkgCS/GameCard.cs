namespace PkgCS
{
    
    
    /// <summary>
    /// 卡牌强化应答
    /// </summary>
    public class CSCardStrengthRes : tsf4g_csharp_interface
    {
        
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
        
        public CSCardStrengthRes()
        {
        }
        
        /// <summary>
        /// There is nothing to initialise. Fields keep their C# defaults of zero, and the result is
        /// always TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        
        /// <summary>
        /// Wraps the caller's array in a write buffer limited to the first size bytes. A null or
        /// empty array, or a size larger than the array, is rejected before anything is written. A
        /// size of zero or below passes this check and is left to the write buffer.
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
                // buffer and usedSize change only on success. After a failed pack the caller's
                // array reference and usedSize keep their previous values.
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one newer than this message knows, is clamped to CURRVERSION. With
            // both versions at 1, any cutVer ends up as 1, so the BASEVERSION check below cannot
            // fail until one of them changes.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            // The version check runs before any field is written, so a rejected cutVer leaves the
            // buffer untouched.
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_BEGIN;
            }
            // Field order here is the wire layout and must match unpack and load: 8-byte
            // ullUniqID, then 4-byte iResult, 12 bytes in all. Reordering or inserting a field
            // breaks every peer reading this message.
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
            // usedSize is set even when unpacking fails, so it then counts only the bytes consumed
            // before the failing read.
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
            // Reads run in pack order. If a read fails partway, the fields already read hold new
            // values and the rest keep whatever the object held before.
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
            // Unlike unpack, load turns off endian handling on the read buffer before reading. The
            // same bytes may decode differently through load and unpack, so each must be paired
            // with data written in the matching form.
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
        /// The string is replaced with whatever text was built, even when a print step failed. A
        /// failed dump can therefore return partial output.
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
            // Each field is printed as one "[name]" entry with the given indent and separator. The
            // first failing print stops the dump.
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
        /// Only the length of the array is checked here, not whether it is null.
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
            // Size information is not supported for this message. The result is always
            // TDR_ERR_CANNOT_GET_SERSIZEINFO, and sizeInfo is left unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CANNOT_GET_SERSIZEINFO;
        }
    }
    
    /// <summary>
    /// 卡牌升级请求
    /// </summary>
    public class CSCardLvUpReq : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// BASEVERSION is the oldest layout this message can produce or read, and CURRVERSION is
        /// the newest. Both are 1, so there is only one layout so far.
        /// </summary>
        public static readonly uint BASEVERSION = ((uint)(1));
        
        public static readonly uint CURRVERSION = ((uint)(1));
        
        /// <summary>
        /// 卡牌类型
        /// </summary>
        public byte bCardType;
        
        /// <summary>
        /// 卡牌唯一ID
        /// </summary>
        public ulong ullUniqID;
        
        /// <summary>
        /// 卡牌等级
        /// </summary>
        public ushort wLevel;
        
        public CSCardLvUpReq()
        {
        }
        
        /// <summary>
        /// Does no work and always returns TDR_NO_ERROR. Fields stay at zero until set or read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same argument rules as the other pack wrappers: a null or empty array, or a size
            // beyond its length, gives TDR_ERR_INVALID_PARAMETER.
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
                // The array and usedSize are written back only when every field was packed.
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION means "use the current layout".
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_BEGIN;
            }
            // Wire layout is 1-byte bCardType, 8-byte ullUniqID, then 2-byte wLevel, 11 bytes in
            // all. unpack and load read in exactly this order.
            ret = destBuf.writeUInt8(this.bCardType);
            if((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = destBuf.writeUInt64(this.ullUniqID);
            if((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = destBuf.writeUInt16(this.wLevel);
            if((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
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
            // Set on failure too, reflecting how far reading got.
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
            // A failed read leaves the earlier fields updated and the later ones as they were.
            ret = srcBuf.readUInt8(ref this.bCardType);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = srcBuf.readUInt64(ref this.ullUniqID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wLevel);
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
            // Endian handling is turned off only on the load path, not in unpack.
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
            ret = srcBuf.readUInt8(ref this.bCardType);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = srcBuf.readUInt64(ref this.ullUniqID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = srcBuf.readUInt16(ref this.wLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf hostBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            // buffer receives the text built so far, even if a later field failed to print.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // bCardType is shown as two hex digits, so a value of 10 prints as 0x0a. The other
            // fields print in decimal.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCardType]", "0x{0:x2}", this.bCardType);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUniqID]", "{0:d}", this.ullUniqID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", this.wLevel);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            return ret;
        }
        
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
        
        /// <summary>
        /// Always reports that size information cannot be obtained, and never writes sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CANNOT_GET_SERSIZEINFO;
        }
    }
    
    /// <summary>
    /// 卡牌升级应答
    /// </summary>
    public class CSCardLvUpRes : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// Both versions are 1, so every accepted cutVer resolves to the single current layout.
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
        /// A no-op kept for the shared interface. It always succeeds and leaves the fields as they
        /// are.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before packing.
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
                // Only on success are the caller's array and used size replaced.
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Any cutVer of 0 or greater than CURRVERSION is treated as CURRVERSION.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_BEGIN;
            }
            // Same 12-byte layout as the strengthen reply: 8-byte ullUniqID, then 4-byte iResult.
            // Keep pack, unpack and load in this order.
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
            // Reports the bytes consumed even when decoding stopped on an error.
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
            // On a failed read, ullUniqID may already be overwritten while iResult keeps its old
            // value.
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
            // load skips endian conversion on the read buffer, which unpack does not. Use it only
            // for data laid out that way.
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
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf hostBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref hostBuf, indent, separator);
            // Output is assigned regardless of the result, so it may be incomplete on error.
            buffer = hostBuf.getVisualBuf();
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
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
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(hostBuf, ref sizeInfo);
            return ret;
        }
        
        /// <summary>
        /// Unsupported for this message. The result is always TDR_ERR_CANNOT_GET_SERSIZEINFO and
        /// sizeInfo is unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CANNOT_GET_SERSIZEINFO;
        }
    }
}
