/*
 * Reads and writes a record of four ushort values, wID, wInnerLevel, wPosx and wPosy, through TDR
 * buffers in that fixed order. The byte[] overloads of pack, unpack and load check the array, wrap
 * it in a TDR write or read buffer and hand it to the buffer overloads. Those overloads clamp the
 * requested version, then move each field in turn and stop at the first error. load follows
 * unpack's layout but first switches off endian conversion on the read buffer. visualize renders
 * the same four fields as labelled text, and getSizeInfo reports the operation as unsupported.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// 配置相关结构体
    /// </summary>
    public class DotaPVPMapTowerData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Declaration order is free, but the order of the calls in pack, unpack, load and
        /// visualize is the layout, and all four methods must keep the same sequence.
        /// </summary>
        public ushort wID;
        
        public ushort wInnerLevel;
        
        public ushort wPosx;
        
        public ushort wPosy;
        
        /// <summary>
        /// With BASEVERSION and CURRVERSION both 1, any cutVer becomes 1 after clamping, so all
        /// four fields are present at every version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        public DotaPVPMapTowerData()
        {
        }
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// A null or empty array, or a size larger than the array, returns TDR_ERR_PARAM_ERR before
        /// anything is written. buffer and usedSize are replaced only on success and are left as
        /// passed in when packing fails.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_ERR;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The clamp runs before the BASEVERSION test, so 0 means "current version". For
            // example, cutVer 0 or 5 becomes 1, and cutVer 1 stays 1.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }
            // If a write fails, for example because the buffer is full, its error is returned at
            // once, and the fields written before it remain in destBuf.
            iRet = destBuf.writeUInt16(this.wID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(this.wInnerLevel);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(this.wPosx);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(this.wPosy);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Unlike pack, this sets usedSize from the read buffer whether unpacking succeeds or not.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_ERR;
            }
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Values are read straight into this object's fields. If one read fails, the fields read
        /// before it keep their new values and the later ones keep their old values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }
            iRet = srcBuf.readUInt16(ref this.wID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref this.wInnerLevel);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref this.wPosx);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref this.wPosy);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_ERR;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// DotaPVPMatchNode.load calls this overload for each of its nested records, so the read
        /// order here must match unpack's order.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // 禁用网络字节序转换
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }
            iRet = srcBuf.readUInt16(ref this.wID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref this.wInnerLevel);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref this.wPosx);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref this.wPosy);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// The text is built in a new visual buffer and copied into buffer even when a field fails,
        /// so buffer may hold only part of the output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed as its bracketed name and its decimal value, laid out with the
            // given indent and separator.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", this.wID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wInnerLevel]", "{0:d}", this.wInnerLevel);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPosx]", "{0:d}", this.wPosx);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPosy]", "{0:d}", this.wPosy);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Even when the length checks pass, the buffer overload returns TDR_ERR_NOT_SUPPORT_ERR,
        /// so sizeInfo is never set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_ERR;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_ERR;
        }
    }
}
