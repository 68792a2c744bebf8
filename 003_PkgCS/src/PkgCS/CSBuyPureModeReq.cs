/*
 * A request message carrying one 16-bit area ID, serialized through the TDR library. pack writes
 * the field; unpack and load read it back; visualize prints it as text. Each byte-array overload
 * checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to the matching buffer
 * overload. The buffer overloads settle the version first. A cutVer of zero or above CURRVERSION
 * becomes CURRVERSION, and anything below BASEVERSION is refused before a byte is touched.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSBuyPureModeReq : tsf4g_csharp_interface
{
    public ushort wAreaID;

    public CSBuyPureModeReq()
	{
	}

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Null or empty arrays are rejected, as is a size larger than the array. A size of zero
        // with a non-empty array passes this check.
        if ((buffer == null) || (buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // buffer and usedSize change only on success. After an error, usedSize keeps whatever
            // the caller passed in.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {   
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // With both versions at 154, cutVer 0 or 200 becomes 154 and is accepted. cutVer 100 stays
        // 100 and fails the BASEVERSION test below.
        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_MISSMATCH;
        }

        // wAreaID
        iRet = destBuf.writeUInt16(wAreaID);
        // The field is written with no version condition, since only one version exists.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        

        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is set whatever iRet is. After a failed read it reports how far the buffer was
        // consumed.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_MISSMATCH;
        }

        // wAreaID
        iRet = srcBuf.readUInt16(ref wAreaID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {	
        if ((buffer == null) || (buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {	
        // This call is the only difference from unpack. The rest of the read and the version rules
        // are identical.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_MISSMATCH;
        }

        // wAreaID
        iRet = srcBuf.readUInt16(ref wAreaID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        // buffer is assigned even when printing fails, so it may hold partial text.
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // wAreaID
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAreaID]", "{0:d}", wAreaID);
        // The value is printed as a decimal under the label "[wAreaID]".
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ((buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        // The delegate below never succeeds, so a valid buffer still yields the not-supported
        // error here.
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {	
        // sizeInfo is left untouched, and srcBuf is not read.
        return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_FUNCTION_TYPE_ERR;
    }

    /// <summary>
    /// Both constants are 154, which makes 154 the only version pack, unpack and load will accept
    /// after clamping.
    /// </summary>
    static public readonly uint BASEVERSION = (uint)(154);
    static public readonly uint CURRVERSION = (uint)(154);
}
}
