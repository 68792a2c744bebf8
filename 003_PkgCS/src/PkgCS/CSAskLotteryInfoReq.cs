/*
 * Holds a single reserved byte and moves it between objects and byte buffers through the tsf4g TDR
 * library, so its packed form is exactly one byte. The byte[] entry points check the buffer, wrap
 * it in a TdrWriteBuf or TdrReadBuf, and delegate to the wrapper overloads. Those overloads clamp
 * cutVer to the supported range and then write or read bReserve. load differs from unpack only in
 * turning off the buffer's endian handling first. visualize prints the byte as hex, and
 * getSizeInfo always ends in an error code.
 */
namespace PkgCS {
    public class CSAskLotteryInfoReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// This is the only field. Nothing assigns it here, so it stays 0 until it is set or read
        /// from a buffer.
        /// </summary>
        public byte bReserve;
        public CSAskLotteryInfoReq()
        {
        }

        /// <summary>
        /// Both versions are 1, so every cutVer normalises to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;

        /// <summary>
        /// There is no state to prepare, so construct always succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null, empty or undersized buffer is refused without touching buffer or usedSize.
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
            tsf4g_tdr_csharp.TdrWriteBuf localWB = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref localWB, cutVer);

            // Only a successful pack replaces buffer with the wrapper's start array and reports
            // the bytes written, which is 1 for this type.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = localWB.getBeginPtr();
                usedSize = localWB.getUsedSize();
            }
            
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION; for example, 3
            // becomes 1, and the lower-bound check then passes.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The single byte is the whole payload; a write error is passed straight back.
            iRet = destBuf.writeUInt8(bReserve);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf localRB = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref localRB, cutVer);
            // usedSize is reported whether or not the read succeeded.
            usedSize = localRB.getUsedSize();
            
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {	
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The one byte read fills bReserve; on failure the library's error is returned
            // unchanged.
            iRet = srcBuf.readUInt8(ref bReserve);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			// The same buffer checks as unpack apply before the wrapper is built.
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			
			tsf4g_tdr_csharp.TdrReadBuf localRB = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref localRB, cutVer);

			usedSize = localRB.getUsedSize();
			
			return iRet;
	}

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Endian handling is turned off before any read; apart from that, load follows unpack step
        // for step.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        
        iRet = srcBuf.readUInt8(ref bReserve);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
    	tsf4g_tdr_csharp.TdrVisualBuf localWB = new tsf4g_tdr_csharp.TdrVisualBuf();
    	tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref localWB, indent, separator);
    	
    	buffer = localWB.getVisualBuf();
    	
    	return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      
      // The byte prints as two-digit hex; for example, 5 prints as 0x05.
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // The buffer is validated and the call delegated to the overload below.
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        tsf4g_tdr_csharp.TdrReadBuf localRB = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(localRB, ref sizeInfo);

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    }
}
