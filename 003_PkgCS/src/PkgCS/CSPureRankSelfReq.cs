/*
 * Holds one 32-bit integer, iReserve, and moves it between this object and a byte buffer or a text
 * dump. The byte[] overloads of pack, unpack and load check the array, wrap it in a library write
 * or read buffer, and hand off to the buffer overloads. Those overloads first clamp cutVer into
 * the range BASEVERSION to CURRVERSION and then touch the field. pack writes iReserve, unpack and
 * load read it back, visualize prints it, and getSizeInfo returns an error code instead of a size.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
/**
* @brief  获取自己信息的Req结构
*
*/
public class CSPureRankSelfReq : tsf4g_csharp_interface
{
    /// <summary>
    /// This is the only payload field; pack and unpack move it as a 32-bit signed integer, so its
    /// whole int range survives a round trip.
    /// </summary>
    public int iReserve;

    /// <summary>
    /// Both version bounds are 1, so every accepted cutVer ends up as 1 and the layout has no
    /// version-gated parts.
    /// </summary>
    public static readonly uint BASEVERSION = 1u;
    public static readonly uint CURRVERSION = 1u;

    public CSPureRankSelfReq()
    {
    }

    /// <summary>
    /// Leaves iReserve as it is and always reports TDR_NO_ERROR.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array and a size larger than the array; in that case nothing is
        // written and usedSize keeps its value.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize are overwritten only after a successful pack, so a failed write
            // leaves the caller's values as they were.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above CURRVERSION means the newest layout; for example, 0 and 7 both
        // become 1 here.
        if ((((0 == cutVer)
                    || (CURRVERSION < cutVer))))    {
            cutVer = CURRVERSION;
        }

        if ((BASEVERSION > cutVer))
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeInt32(iReserve);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // Unlike pack, this sets usedSize even when the read failed, reporting how far the read
        // buffer got.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ((((0 == cutVer)
                    || (CURRVERSION < cutVer))))    {
            cutVer = CURRVERSION;
        }
        
        if ((BASEVERSION > cutVer))
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        iRet = srcBuf.readInt32(ref iReserve);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // This call before reading is the only step that sets load apart from unpack; the field
        // read is the same.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((((0 == cutVer)
                    || (CURRVERSION < cutVer))))    {
            cutVer = CURRVERSION;
        }

        if ((BASEVERSION > cutVer))
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref iReserve);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // Emits the field under the label [iReserve] as a decimal number, using the caller's
        // indent and separator.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
    {
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so callers
		// cannot get a size from this type.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
    }
    

}
}
