#pragma warning disable 1591
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public  class ResData : tsf4g_csharp_interface 
    {
        public ResData ()
        {
        }
        /// <summary>
        /// Both version constants are 1, so after normalization every cutVer is 1 and passes the
        /// BASEVERSION check.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Coded as one unsigned byte, first on the wire.
        /// </summary>
        public byte bResType; /* 详细类型$ 资源类型 */
        /// <summary>
        /// Four-byte unsigned value that directly follows bResType; pack, unpack and load all keep
        /// this order.
        /// </summary>
        public uint dwResNum; /* 详细类型$ 资源数量 */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Every byte-array entry point here reports a null or empty array, or a size larger
            // than the array, as TDR_ERR_USER_BUFF_NOT_ENOUGH.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);

            // buffer and usedSize are written back only when packing succeeded; otherwise the
            // caller's values stay as they were.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 means the current version, and anything newer is cut down to it: cutVer 3
            // becomes 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            }
        	// If this write fails, the method returns at once and dwResNum is never written.
        	iRet = destBuf.writeUInt8(bResType);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
        		return iRet;
        	}
        	iRet = destBuf.writeUInt32(dwResNum);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
        		return iRet;
        	}
        	return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            // usedSize is set whether or not unpack succeeded, so a partial read still reports how
            // far the buffer advanced.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            }
        	iRet = srcBuf.readUInt8(ref bResType);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
        		return iRet;
        	}
        	iRet = srcBuf.readUInt32(ref dwResNum);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
        		return iRet;
        	}
        	return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // The disableEndian call on the read buffer is what separates load from unpack; field
            // order and checks are otherwise the same.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            }
            iRet = srcBuf.readUInt8(ref bResType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwResNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // bResType prints as two hex digits, so 10 shows as 0x0a, while dwResNum below prints
            // in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResType]", "0x{0:x2}", bResType);
            if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResNum]", "{0:d}", dwResNum);
            if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
          	return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // This overload checks only length and size before building a read buffer; the answer
            // comes from the buffer overload.
            if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
            
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This type keeps no size information, so the call returns TDR_ERR_USER_NO_PERMISSION
            // and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_USER_NO_PERMISSION;
        }
    }
}
#pragma warning restore 1591
