/*
 * Represents a card level-up request with three fields, bCardType, ullUniqID and wLevel, and
 * converts it to and from a TDR byte stream. The byte-array wrappers validate the array and size,
 * wrap it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and forward to the buffer overloads. Those
 * overloads clamp cutVer into the version range, then process the fields in one fixed order of 1
 * byte, 8 bytes and 2 bytes, stopping at the first error. load repeats unpack after disabling
 * endian handling on the buffer, and visualize prints the same fields as text.
 */
namespace PkgCS
{
    /// <summary>
    /// 卡牌升级请求
    /// </summary>
    public class CSCardLvUpReq : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// Both bounds are 1, so any cutVer clamps to 1 here; for example, 0 or 4 becomes 1.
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
        
        /// <summary>
        /// Fields start at zero; no array or nested object needs allocating.
        /// </summary>
        public CSCardLvUpReq()
        {
        }
        
        /// <summary>
        /// Nothing to initialise, so it reports success without touching the fields.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null, empty or undersized array is rejected before a write buffer is created. size
            // may be smaller than the array, which limits how much pack may use.
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref hostBuf, cutVer);
            // buffer and usedSize change only on success, so after a failed pack the caller's
            // usedSize is unchanged.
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
            // 0 means the newest layout, and a version newer than CURRVERSION is capped to it.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            // The version is rejected before any field is written, returning
            // TDR_ERR_LESS_THAN_VERSION_BEGIN.
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_BEGIN;
            }
            // The field order here defines the wire layout: bCardType, ullUniqID, wLevel, making
            // 11 bytes for a full pack. unpack and load must read in the same order.
            ret = destBuf.writeUInt8(this.bCardType);
            if((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            // If this write fails, bCardType is already in destBuf, and the error is returned
            // without writing wLevel.
            ret = destBuf.writeUInt64(this.ullUniqID);
            if((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            // wLevel is the last field, so a successful return here means all 11 bytes are in
            // destBuf.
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
            // usedSize is set even when unpack fails.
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
            // Fields are overwritten as they are read, so a failure at ullUniqID leaves a new
            // bCardType alongside the old ullUniqID and wLevel.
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
            // This is called before the version check, so the buffer's endian setting is switched
            // off even when the version is then rejected.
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
            // Same reads and order as unpack.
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
            // Builds the text in a fresh TdrVisualBuf and hands it back through buffer whatever
            // the result code.
            tsf4g_tdr_csharp.TdrVisualBuf hostBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // bCardType prints as two hex digits and the ID and level in decimal, so type 3, ID
            // 1001 and level 12 print as 0x03, 1001 and 12.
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
            // Returns TDR_ERR_INVALID_PARAMETER for an empty array or a size past its end, then
            // passes the wrapped buffer on.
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
            // Ignores srcBuf and always returns TDR_ERR_CANNOT_GET_SERSIZEINFO, leaving sizeInfo
            // as the caller set it.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CANNOT_GET_SERSIZEINFO;
        }
    }
}
