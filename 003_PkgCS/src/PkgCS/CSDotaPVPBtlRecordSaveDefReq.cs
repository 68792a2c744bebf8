/*
 * Serializes a request whose only field is the 32-bit dwBtlTime, through the TDR buffer library.
 * Each byte-array overload validates the array, wraps it (or a fresh TdrVisualBuf) and calls the
 * matching buffer overload. That overload clamps cutVer to the version range and then writes,
 * reads or prints the one field. load differs from unpack only in calling disableEndian on the
 * read buffer before reading. getSizeInfo reports that no size information is available.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSDotaPVPBtlRecordSaveDefReq:tsf4g_csharp_interface
    {
        /// <summary>
        /// The only field of the message, packed and unpacked with the library's unsigned 32-bit
        /// writer and reader.
        /// </summary>
        public uint dwBtlTime;
        public CSDotaPVPBtlRecordSaveDefReq()
        {
        }
        /// <summary>
        /// Returns TDR_NO_ERROR without touching dwBtlTime.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Fails on a null or empty array, or a size beyond its length; buffer and usedSize change
        /// only after a successful pack.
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
            // With CURRVERSION and BASEVERSION both 1, any cutVer such as 0, 1 or 7 clamps to 1
            // and then passes the BASEVERSION check.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_CUTOFF_VERSIOIN;
            }
            iRet = destBuf.writeUInt32(dwBtlTime); 
            if(0!=iRet)
            {
               return iRet;
            }
             
            return iRet ;
        }
        /// <summary>
        /// usedSize is copied from the read buffer even when unpacking fails, so the caller sees
        /// how many bytes were consumed.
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
            // Only one field is read, so the first read error is returned directly and a
            // successful read ends the method.
            iRet = srcBuf.readUInt32( ref dwBtlTime); 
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
              // Switches the read buffer with disableEndian before reading, which is the only
              // difference from unpack; the buffer is left in that mode.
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
            
            
            iRet = srcBuf.readUInt32( ref dwBtlTime); 
            if(0!=iRet)
            {
               return iRet;
            }
              
               
            return iRet;
        }
        /// <summary>
        /// The rendered text is copied out of the visual buffer even when visualize returned an
        /// error.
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
            
            // Printed in decimal under the bracketed label [dwBtlTime], using the caller's indent
            // and separator.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBtlTime]", "{0:d}", dwBtlTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        /// <summary>
        /// Checks the array length against size before building a read buffer, although the buffer
        /// overload returns without reading from it.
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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller passed
        /// it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
		  
		    /// <summary>
		    /// Both versions are 1, so the clamping in pack, unpack and load turns every cutVer
		    /// into 1.
		    /// </summary>
		    public static readonly uint BASEVERSION = 1;
            public static readonly uint CURRVERSION = 1;
    }
}
