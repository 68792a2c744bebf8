/*
 * Holds a single 32-bit result code and converts it to and from bytes or a text dump. The
 * byte-array methods validate the array and size, wrap it in a TDR read or write buffer and hand
 * off to an overload that works on that buffer. pack and unpack write and read iResult alone. load
 * reads the same value after disabling endian conversion on the buffer. Each method returns the
 * first TdrError that is not TDR_NO_ERROR.
 */
namespace PkgCS
{
public class CSPetSynthesisRes : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public int iResult;
    public CSPetSynthesisRes()
    {
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// <summary>
    /// Rejects a null or empty array and a size larger than the array. buffer and usedSize are
    /// updated only when packing succeeds.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType   pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)         {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_INPUT_PARAM_FOR_LIBRARY;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
     }

    public tsf4g_tdr_csharp.TdrError.ErrorType   pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // Version clamp: 0 or anything above CURRVERSION becomes CURRVERSION. With both constants
        // at 1, any cutVer ends up as 1, so the BASEVERSION check cannot reject.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH_FOR_BASE_LIB;
        }
        // iResult is the whole payload, so the packed bytes are just this one integer.
        iRet = destBuf.writeInt32(iResult);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// usedSize is assigned even when unpacking fails, reporting how far the read buffer advanced.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType   unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)        
    {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_INPUT_PARAM_FOR_LIBRARY;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType   unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH_FOR_BASE_LIB;
        }
        // The value goes straight into iResult. The same single read is repeated in load below.
        iRet = srcBuf.readInt32(ref  iResult);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Same checks as unpack. usedSize is set regardless of the result.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType   load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)        
    {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_INPUT_PARAM_FOR_LIBRARY;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType   load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)		
		{
            // Endian conversion is disabled on the read buffer before iResult is read, which is
            // the only difference from unpack.
            srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH_FOR_BASE_LIB;
			}
        iRet = srcBuf.readInt32(ref  iResult);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

			return iRet;
		}


	  
	/// <summary>
	/// Fills a fresh text buffer and hands back its text, assigning buffer even if printing fails.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType   visualize(ref string buffer, int indent,char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

	public tsf4g_tdr_csharp.TdrError.ErrorType   visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent,char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // Prints iResult in decimal under the label [iResult].
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iResult]","{0:d}",iResult);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Checks the array and size, then defers to the buffer overload, so a valid array still gets
    /// TDR_ERR_LIB_GET_NOT_REFER_SIZE and sizeInfo stays unchanged.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType   getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
	    {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_INPUT_PARAM_FOR_LIBRARY;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);
            return iRet;
	    }

	 /// <summary>
	 /// Returns TDR_ERR_LIB_GET_NOT_REFER_SIZE without reading srcBuf or assigning sizeInfo.
	 /// </summary>
	 public tsf4g_tdr_csharp.TdrError.ErrorType   getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LIB_GET_NOT_REFER_SIZE;
		}
}
}
