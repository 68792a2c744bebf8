/*
 * Serializes a request whose only content is the single byte bReserve, through the TDR buffer
 * library. Each byte-array overload checks the array and size, wraps it (or a fresh TdrVisualBuf)
 * and calls the buffer overload. That overload clamps cutVer to the version range and writes,
 * reads or prints the byte. load is unpack preceded by a disableEndian call, and getSizeInfo
 * always reports that no size information is set.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSDotaPVPBtlRecordWatchReq:tsf4g_csharp_interface
    {
        /// <summary>
        /// The only field, handled as one unsigned byte by pack, unpack and load.
        /// </summary>
        public byte bReserve;
        public CSDotaPVPBtlRecordWatchReq()
        {
        }
        /// <summary>
        /// Returns TDR_NO_ERROR; bReserve keeps its default of 0.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// A null or empty array, or a size larger than the array, is rejected before any write;
        /// buffer and usedSize are updated only on success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Both version constants are 1, so cutVer 0, 1 or 9 all become 1 here and the
            // BASEVERSION check that follows passes.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_CUTOFF_VERSIOIN;
            }
            // Writes the single byte; any error from the write buffer is passed straight back.
            iRet = destBuf.writeUInt8(bReserve); 
            if(0!=iRet)
            {
               return iRet;
            }
             
            return iRet ;
        }
        /// <summary>
        /// usedSize is set from the read buffer even on failure, so it shows how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_CUTOFF_VERSIOIN;
            }
            // Reads the one byte into bReserve; with no other fields the method ends here.
            iRet = srcBuf.readUInt8( ref bReserve); 
            if(0!=iRet)
            {
               return iRet;
            }
             
            return iRet ;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
        {
              // The read buffer is put into disableEndian mode before reading, which is the only
              // difference from unpack, and it is not restored afterwards.
              srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_CUTOFF_VERSIOIN;
            }
            
            
            iRet = srcBuf.readUInt8( ref bReserve); 
            if(0!=iRet)
            {
               return iRet;
            }
              
               
            return iRet;
        }
        /// <summary>
        /// Copies the rendered text into buffer whether or not visualize succeeded.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf ,indent,separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // Printed as two hex digits under [bReserve], so a value of 10 appears as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        /// <summary>
        /// Validates length and size like the other wrappers before calling the buffer overload,
        /// which does not read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            if ( 0 == buffer.GetLength(0) ||  size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
		  
		    /// <summary>
		    /// With both constants at 1, version clamping reduces every cutVer to 1.
		    /// </summary>
		    public static readonly uint BASEVERSION = 1;
            public static readonly uint CURRVERSION = 1;
    }
}
