/*
 * Serializes a response made of a signed 32-bit result code followed by a nested market record,
 * and renders both as text. Every operation handles iResult first. It then passes the same TDR
 * buffer and the clamped version to the nested record's matching method, so the record's bytes
 * follow the four result bytes directly. Byte-array entry points check the array and wrap it. load
 * differs from unpack in switching off byte-order handling before the result code and the nested
 * record are read, and the size-info path never reads the buffer.
 */
namespace PkgCS {
public class CSMarketRefreshRes: tsf4g_csharp_interface
{
    public   int iResult;
    /// <summary>
    /// Created in the constructor so that pack, unpack, load and visualize can call into it
    /// directly; unpack and load fill this existing instance.
    /// </summary>
    public   CSMarketOneInfo stMarketOneInfo;

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    //construct
    public CSMarketRefreshRes()
    {
        stMarketOneInfo = new CSMarketOneInfo();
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
        // Returns TDR_ERR_USER_BUFFER_NOT_ENOUGH for a null or empty array, or for a size larger
        // than the array, before any write buffer is built.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
        }
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf (ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
        if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            // After a failure, including one inside the nested record, buffer and usedSize are
            // left unchanged.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or above 1 becomes 1, and the clamped value, not the caller's, is what the
        // nested record's pack receives.
        if (0==cutVer || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
        if (BASEVERSION > cutVer)
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERINFO_FAILED;
        
        iRet = destBuf.writeInt32(this.iResult);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The nested record writes right after iResult in the same buffer, and any error from it
        // is returned as is, with the four result bytes already written.
        iRet = stMarketOneInfo.pack(ref destBuf, cutVer);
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
        // usedSize covers the result code plus whatever the nested record consumed, and it is set
        // even when either read fails.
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

        iRet = srcBuf.readInt32(ref this.iResult);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Reads must follow pack's order, result code first; otherwise the nested record would be
        // parsed starting from the result's four bytes.
        iRet = this.stMarketOneInfo.unpack(ref srcBuf, cutVer);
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
        // Byte-order handling is switched off here, before the result code is read; the nested
        // record's load then reads from this same buffer.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if (0==cutVer || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
        if (BASEVERSION > cutVer)
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERINFO_FAILED;

        iRet = srcBuf.readInt32(ref this.iResult);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = this.stMarketOneInfo.load(ref srcBuf, cutVer);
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

        // Prints iResult in decimal under [iResult], then a header line for the nested record
        // before the record's own fields.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMarketOneInfo]", true);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Nested fields are printed one indent level deeper, so indent 2 gives the record indent
        // 3; a negative indent is passed on unchanged.
        if (0 > indent)
        {
            iRet = this.stMarketOneInfo.visualize(ref destBuf, indent, separator);
        }else
        {
            iRet = this.stMarketOneInfo.visualize(ref destBuf, indent + 1, separator);
        }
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
        // Returns TDR_ERR_PARAMETER_INVALID and leaves sizeInfo untouched.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARAMETER_INVALID;
    }
}
}
