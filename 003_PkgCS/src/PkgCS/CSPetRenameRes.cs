/*
 * Holds a result code and a pet id, both 32-bit integers, and converts them to and from bytes or a
 * text dump. Each byte-array method checks the array and size, wraps the array in a TDR buffer and
 * hands off to an overload that works on that buffer. pack and unpack write and read iResult, then
 * iPetID, with nothing else written between them. load reads the same two fields after disabling
 * endian conversion on the read buffer. Every step returns the first TdrError that is not
 * TDR_NO_ERROR.
 */
namespace PkgCS
{
public class CSPetRenameRes : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public int iResult;
    public int iPetID;
    public CSPetRenameRes()
    {
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// <summary>
    /// Rejects a null or empty array and a size beyond its length. On success, buffer becomes the
    /// write buffer's start and usedSize the bytes written. On failure, both ref arguments stay as
    /// they were.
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
        // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION. With both constants at 1,
        // cutVer 0 or 3 both become 1, and the BASEVERSION check cannot fail.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH_FOR_BASE_LIB;
        }
        // Write order is iResult, then iPetID. unpack and load read in this same order, so
        // changing one side alone swaps the two values.
        iRet = destBuf.writeInt32(iResult);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt32(iPetID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// usedSize is assigned after unpacking whether or not it succeeded, so a failed read still
    /// reports how many bytes were consumed.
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
        // Values are read straight into the fields. If reading iPetID fails, iResult has already
        // been overwritten with the new value.
        iRet = srcBuf.readInt32(ref  iResult);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref  iPetID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Same argument checks as unpack, and usedSize is likewise set regardless of the result.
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
            // Endian conversion is disabled on the read buffer before the first read, unlike
            // unpack.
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
        iRet = srcBuf.readInt32(ref  iPetID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

			return iRet;
		}


	  
	/// <summary>
	/// Fills a fresh text buffer and returns its contents. buffer is assigned even on failure and
	/// can then hold only the fields printed so far.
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
        // Prints each field under a bracketed label in decimal, stopping at the first failing
        // print.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iResult]","{0:d}",iResult);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPetID]","{0:d}",iPetID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Checks the array and size, then defers to the buffer overload. A valid array therefore
    /// yields TDR_ERR_LIB_GET_NOT_REFER_SIZE, and sizeInfo is untouched.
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
