/*
 * Converts a lottery status record of five scalar fields to and from byte buffers through the
 * tsf4g_tdr_csharp buffer types, and renders it as text. Each byte[] entry point checks the array
 * and wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf. It then hands off to the overload
 * that takes that buffer. Those overloads process the fields in one fixed order and return the
 * first code that is not TDR_NO_ERROR. CSLotteryRes embeds one instance and calls its buffer
 * overloads directly, continuing in the same buffer after its own award items.
 */
namespace PkgCS {
    public class CSLotteryInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// bLotteryType and bMoneyType are single bytes on the wire, and visualize prints them in
        /// hex; dwResID is unsigned, while iRemainTimes and iNextFreeTime are signed 32-bit values.
        /// </summary>
        public byte bLotteryType;
        public byte bMoneyType;
        public uint dwResID;
        public int iRemainTimes;
        public int iNextFreeTime;
        public CSLotteryInfo()
        {
        }

        /// <summary>
        /// These two values bound the cutVer accepted by pack, unpack and load. Because both are 1,
        /// every cutVer ends up as 1 after normalization: for example, 0 becomes 1, and 7 is above
        /// CURRVERSION so it also becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;

        /// <summary>
        /// There is nothing to set up. It returns TDR_NO_ERROR and leaves every field as it is.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array's length; a size of zero
        /// or below is not rejected here. Only a successful pack reassigns buffer from getBeginPtr
        /// and sets usedSize from the write buffer. On any error, both ref arguments keep the
        /// values the caller passed in.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
            tsf4g_tdr_csharp.TdrWriteBuf localWB = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref localWB, cutVer);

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
            
            // Treats cutVer 0, or any value above CURRVERSION, as CURRVERSION, so the caller gets
            // the current layout without naming its number.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The order of these writes is the wire layout: bLotteryType, bMoneyType, dwResID,
            // iRemainTimes, iNextFreeTime. unpack and load read in exactly this order, so changing
            // one side without the others shifts every later field.
            iRet = destBuf.writeUInt8(bLotteryType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(bMoneyType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwResID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iRemainTimes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iNextFreeTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// usedSize is assigned whether or not unpack succeeds. After a failure it holds whatever
        /// the read buffer reports at the point reading stopped, and fields read before the failure
        /// keep their new values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf localRB = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref localRB, cutVer);
            usedSize = localRB.getUsedSize();
            
            return iRet;
        }

        /// <summary>
        /// Mirrors pack, with the same cutVer handling and field order. A failing read returns at
        /// once, and the fields after it keep their earlier values.
        /// </summary>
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

            iRet = srcBuf.readUInt8(ref bLotteryType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref bMoneyType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwResID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iRemainTimes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iNextFreeTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Applies the same array checks and usedSize handling as the byte[] unpack, but routes
        /// through load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			
			tsf4g_tdr_csharp.TdrReadBuf localRB = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref localRB, cutVer);

			usedSize = localRB.getUsedSize();
			
			return iRet;
	}

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // This call on srcBuf is the only step that sets load apart from unpack. The version
        // handling and field order that follow are identical.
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
        
        
        iRet = srcBuf.readUInt8(ref bLotteryType);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt8(ref bMoneyType);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readUInt32(ref dwResID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iRemainTimes);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iNextFreeTime);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }

    /// <summary>
    /// buffer receives the visual text even when the buffer overload fails, so it may hold only the
    /// fields printed before the error.
    /// </summary>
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
      
      // The byte fields use "0x{0:x2}", so bLotteryType 5 prints as 0x05 and 255 as 0xff. The
      // three 32-bit fields below use "{0:d}" and print in decimal.
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLotteryType]", "0x{0:x2}", bLotteryType);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMoneyType]", "0x{0:x2}", bMoneyType);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResID]", "{0:d}", dwResID);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRemainTimes]", "{0:d}", iRemainTimes);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextFreeTime]", "{0:d}", iNextFreeTime);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      return iRet;
    }

    /// <summary>
    /// Checks only that the array is non-empty and that size fits, then delegates. The inner
    /// overload ignores its input, so the result is either TDR_ERR_INVALID_BUFFER_PARAMETER or
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        tsf4g_tdr_csharp.TdrReadBuf localRB = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(localRB, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and sizeInfo is left
    /// unchanged.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    }
}
