/*
 * Serializes a single 32-bit activity ID to and from TDR buffers, and renders it as text. The
 * byte[] overloads of pack, unpack and load validate the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and forward to the buffer overloads. Those overloads clamp the version and move
 * iActivityID as one Int32, returning the first nonzero error code.
 */
using PkgCS;
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSKingUseReq : tsf4g_csharp_interface 
{
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = (TdrError.ErrorType)0;

        return iRet;
    }
    
    /// <summary>
    /// A null or empty array, or a size beyond its length, fails with
    /// TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize change only when packing succeeds.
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

        // A version of 0, or one above CURRVERSION, means the current version. Both constants are
        // 1, so every call proceeds with cutVer 1 and the too-small branch is not reached.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The whole payload is this one Int32; nothing else is written after it.
        iRet = destBuf.writeInt32(this.iActivityID);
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
        // usedSize is assigned even when unpack fails, so callers can see how much was consumed.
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

        iRet = srcBuf.readInt32(ref this.iActivityID);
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
        // srcBuf is switched before the version check, so it stays altered even when load returns
        // an error.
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

        // Apart from that switch, load reads the same single field in the same way as unpack.
        iRet = srcBuf.readInt32(ref this.iActivityID);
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

        // Prints one labelled decimal value; indent and separator go straight to TdrBufUtil, since
        // there are no nested records to indent further.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActivityID]", "{0:d}", this.iActivityID);
        if (0 != iRet)
        {
            return iRet;
        }



        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whenever the length checks pass, because the overload
    /// it forwards to ignores its arguments.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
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
    /// The sole serialized field; pack, unpack, load and visualize read or write nothing else.
    /// </summary>
    public int iActivityID;

}
}
