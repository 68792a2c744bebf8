/*
 * Serializes a single two-byte wCount under version 2 of the record, through the
 * tsf4g_csharp_interface methods. The byte[] overloads of pack, unpack and load validate the
 * caller's array, wrap it in a TdrWriteBuf or TdrReadBuf, and call the buffer overloads. Those
 * overloads normalize cutVer, reject versions below BASEVERSION, and then move wCount. visualize
 * writes wCount as a decimal line, and getSizeInfo is not supported. The compiler warning for
 * missing XML comments is turned off for this file and restored at its end.
 */
#pragma warning disable 1591
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public  class TaskEvent_OpenRegion : tsf4g_csharp_interface 
    {
        public TaskEvent_OpenRegion ()
        {
        }
        /// <summary>
        /// Both versions are 2, so any cutVer that ends up as 1 is rejected instead of packed.
        /// </summary>
        public static readonly uint BASEVERSION = 2;
        public static readonly uint CURRVERSION = 2;
        public ushort wCount; /* 详细类型$ 资源数量 */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Null, empty or too-short arrays return TDR_ERR_USER_BUFF_NOT_ENOUGH here, not a
            // parameter error, and leave buffer and usedSize unchanged.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);

            // Only a successful pack replaces buffer with the write buffer's start and sets
            // usedSize.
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

            // A cutVer of 0 or 9 becomes 2 and packs. A cutVer of 1 stays 1, fails the BASEVERSION
            // test below, and returns TDR_ERR_LESS_THEN_BASE_VERSION with nothing written.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            }
        	// wCount is the whole payload, so a successful pack adds exactly two bytes.
        	iRet = destBuf.writeUInt16(wCount);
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

            // usedSize is updated whether or not unpack succeeded, including after a version
            // rejection.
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

            // This follows the same version rule as pack, so data is read only when cutVer is 0 or
            // at least 2.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            }
        	iRet = srcBuf.readUInt16(ref wCount);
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
            // Apart from calling disableEndian on srcBuf, load matches unpack step for step.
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
            iRet = srcBuf.readUInt16(ref wCount);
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
            // wCount is passed directly rather than in an object array and prints in decimal, so
            // 300 shows as 300.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCount]", "{0:d}", wCount);
            if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
          	return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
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
            // Always returns TDR_ERR_USER_NO_PERMISSION and leaves sizeInfo unchanged; the byte[]
            // overload above reaches it only after its length check.
            return TdrError.ErrorType.TDR_ERR_USER_NO_PERMISSION;
        }
    }
}
#pragma warning restore 1591
