/*
 * Moves one 32-bit identifier, iID, between this object and TDR byte buffers, and formats it as
 * text. Each byte[] overload checks the array and size, wraps it in a TdrWriteBuf or TdrReadBuf,
 * and calls the matching buffer overload. That overload normalizes cutVer and then writes or reads
 * iID, passing any nonzero code back to the caller.
 */
using PkgCS;
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSKingUseRes : tsf4g_csharp_interface 
{
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = (TdrError.ErrorType)0;

        return iRet;
    }
    
    /// <summary>
    /// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or a size past its
    /// end. The ref arguments buffer and usedSize are updated only after a successful pack.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = (TdrError.ErrorType)0;

        // A cutVer of 0, or for example 3, is reduced to CURRVERSION 1; with BASEVERSION also 1,
        // the next check never fails for these constants.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // A write error from the buffer is returned unchanged; otherwise the method returns 0.
        iRet = destBuf.writeInt32(this.iID);
        if (0 != iRet)
        {
            return iRet;
        }



        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer , size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        // Set whether or not unpack succeeded, so a failed read still reports the bytes consumed.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = (TdrError.ErrorType)0;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // iID receives the value directly; no range or sign check is applied to it.
        iRet = srcBuf.readInt32(ref this.iID);
        if (0 != iRet)
        {
            return iRet;
        }



        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer , size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Applied before the version check, so the reader stays switched even if load fails right
        // after.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = (TdrError.ErrorType)0;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Reads the same single Int32 as unpack; the only difference is the reader switch above.
        iRet = srcBuf.readInt32(ref this.iID);
        if (0 != iRet)
        {
            return iRet;
        }



        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = (TdrError.ErrorType)0;

        // Emits one labelled decimal line at the given indent, with no nested records.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
        if (0 != iRet)
        {
            return iRet;
        }



        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // Past these length checks, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO, since the
        // forwarded overload returns it without reading srcBuf.
        if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// The only field this class serializes or prints.
    /// </summary>
    public int iID;

}
}
