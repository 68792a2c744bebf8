/*
 * Serializes a request that carries one unsigned 32-bit market identifier to and from TDR byte
 * buffers, and renders it as text. Each byte-array entry point checks the array, wraps it in a TDR
 * read or write buffer and hands off to the buffer-level overload. That overload clamps the
 * requested version and then moves the single field. unpack and load read the same four bytes, but
 * load first switches off the read buffer's byte-order handling. The size-info path never reads
 * the buffer.
 */
namespace PkgCS {
public class CSMarketRefreshReq: tsf4g_csharp_interface
{
    /// <summary>
    /// The only serialized field; pack, unpack and load each move it as exactly one UInt32, so its
    /// encoded size is four bytes.
    /// </summary>
    public   uint dwMarketID;

    /// <summary>
    /// Oldest and newest layout versions; every cutVer argument is clamped against this range, so
    /// with both at 1 each call works on version 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    //construct
    public CSMarketRefreshReq()
    {
        
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    //use specified versionIndicator
    //default is current version
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Returns TDR_ERR_USER_BUFFER_NOT_ENOUGH for a null or empty array, or for a size claiming
        // more bytes than the array holds, before any write buffer is built.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
        }
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf (ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
        if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            // buffer and usedSize are updated only on success, so after any error the caller's
            // array and count stay as they were.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or one above CURRVERSION means the current version, so 0 and 5 both become
        // 1; anything still below BASEVERSION fails before a byte is written.
        if (0==cutVer || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
        if (BASEVERSION > cutVer)
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERINFO_FAILED;
        
        iRet = destBuf.writeUInt32(this.dwMarketID);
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
        // usedSize is taken from the read buffer even when unpack returned an error.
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

        iRet = srcBuf.readUInt32(ref this.dwMarketID);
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
        // Unlike unpack, load switches off endian handling on the passed-in buffer before reading,
        // and this method does not switch it back on.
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

        return iRet;
    }


    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf(); 
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref visualBuf, indent, separator);

        // A fresh visual buffer is used for each call, and its text is copied out even when
        // visualize returns an error.
        buffer = visualBuf.getVisualBuf();

        return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // Prints the field under the label [dwMarketID] using the decimal format {0:d}.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMarketID]", "{0:d}", this.dwMarketID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    public  tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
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
        // Returns TDR_ERR_PARAMETER_INVALID without reading srcBuf or setting sizeInfo, so the
        // byte-array overload can only return that code or the buffer error.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARAMETER_INVALID;
    }
}
}
