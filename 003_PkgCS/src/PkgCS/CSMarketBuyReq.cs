/*
 * Carries three unsigned 32-bit fields and moves them through the TDR buffer types in a fixed
 * order (dwMarketID, dwBuyIndex, dwMarketVersion) with no length or tag, so the packed form is 12
 * bytes. The byte-array overloads of pack, unpack and load return TDR_ERR_USER_BUFFER_NOT_ENOUGH
 * for a null or empty array or a size past its end. Otherwise they wrap the array and call the
 * buffer overloads, which clamp the version and handle each field in turn, stopping at the first
 * error. visualize prints the three values in decimal, and getSizeInfo never reports a size.
 */
namespace PkgCS {
public class CSMarketBuyReq: tsf4g_csharp_interface
{
    public   uint dwMarketID;
    public   uint dwBuyIndex;
    /// <summary>
    /// Packed and read like the other two fields; nothing in this class compares it with
    /// CURRVERSION or cutVer.
    /// </summary>
    public   uint dwMarketVersion;

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    //construct
    public CSMarketBuyReq()
    {
        
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        // No fields need setting up, so construct always reports TDR_NO_ERROR.
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    //use specified versionIndicator
    //default is current version
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // This error also covers a null array and a size larger than the array, e.g. size 20 on a
        // 12-byte array, not only a short buffer.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
        }
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf (ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
        if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            // Only a successful pack hands back the writer's buffer and the used size, which is 12
            // bytes when writing starts at offset 0.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or above 1 falls back to CURRVERSION. With BASEVERSION also 1, the
        // TDR_ERR_SET_VERINFO_FAILED branch is not reached for any cutVer while the two constants
        // stay equal.
        if (0==cutVer || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
        if (BASEVERSION > cutVer)
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERINFO_FAILED;
        
        // Write order is the wire order and must stay in step with unpack and load. If writing
        // dwBuyIndex fails, pack returns at once with dwMarketID already in the buffer.
        iRet = destBuf.writeUInt32(this.dwMarketID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt32(this.dwBuyIndex);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt32(this.dwMarketVersion);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }
    
    //use specified versionIndicator
    //default is current version
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {   
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
        // Taken whether or not unpack succeeded, so after a failure it shows how many bytes were
        // consumed.
        usedSize = srcBuf.getUsedSize();

        return ret;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if (0==cutVer || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
        if (BASEVERSION > cutVer)
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERINFO_FAILED;

        // Fields are read in the order pack wrote them. An error on a later field returns with the
        // earlier fields already overwritten.
        iRet = srcBuf.readUInt32(ref this.dwMarketID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref this.dwBuyIndex);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref this.dwMarketVersion);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    //for non-net endian enviornment, such as a file system
    //same as construct + unpack
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Called on the caller's reader before the version check, and the change remains after the
        // method returns. Apart from this call, load reads exactly what unpack reads.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if (0==cutVer || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
        if (BASEVERSION > cutVer)
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERINFO_FAILED;

        iRet = srcBuf.readUInt32(ref this.dwMarketID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref this.dwBuyIndex);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref this.dwMarketVersion);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }


    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf(); 
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref visualBuf, indent, separator);

        buffer = visualBuf.getVisualBuf();

        return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // All three fields print as plain decimal with no hex prefix, so an ID of 1001 appears as
        // 1001.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMarketID]", "{0:d}", this.dwMarketID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuyIndex]", "{0:d}", this.dwBuyIndex);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMarketVersion]", "{0:d}", this.dwMarketVersion);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    public  tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // An empty array, or a size beyond its length, returns TDR_ERR_USER_BUFFER_NOT_ENOUGH.
        // Otherwise the reader overload's result is returned unchanged.
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

        return ret;
    }

    public  tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Returns TDR_ERR_PARAMETER_INVALID for every reader, without reading it or setting
        // sizeInfo.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARAMETER_INVALID;
    }
}
}
