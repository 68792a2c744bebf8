/*
 * Packs and unpacks a role-list request made of a one-byte SDK type followed by a channel context,
 * using the TDR buffer classes. The byte-array overloads wrap the array in a read or write buffer
 * and hand off to the buffer overloads. Those handle bSDKType first, then pass its value, widened
 * to Int64, to the context, so the byte must come before the context on the wire. Load reads the
 * same layout with endian conversion turned off, and visualize prints both fields as text.
 */
using System;
using System.Net.Sockets;

using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSGetRoleListReq : tsf4g_csharp_interface
{
    /// <summary>
    /// Its value is passed as an Int64 to every stContext pack, unpack, load and visualize call.
    /// </summary>
    public byte bSDKType;
    public CSChannelContext stContext;
    public CSGetRoleListReq()
    {
        // The context is created here because every pack, unpack, load and visualize call uses it
        // with no null check.
        this.stContext = new CSChannelContext();
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size larger than the array, fails before any buffer is
        // built.
        if (null == buffer || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFF_BOUND;

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

        if (iRet == 0)
        {
            // The buffer and usedSize are updated only on success, so a failed pack leaves the
            // caller's values as they were.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION. With both versions at 1, a
        // cutVer of 0 or 7 becomes 1.
        if (cutVer == 0 || cutVer > CURRVERSION) cutVer = CURRVERSION;
        if (cutVer < BASEVERSION) return TdrError.ErrorType.TDR_ERR_PARAM_VERSION_MISMATCH;

        iRet = destBuf.writeUInt8(bSDKType);
        if (iRet != 0)
        {
            return iRet;
        }

        // bSDKType is written before this call, so the reader has the byte before it reads the
        // context.
        Int64 tmpbSDKType = (Int64)bSDKType;
        iRet = stContext.pack(tmpbSDKType, ref destBuf, cutVer);
        if (iRet != 0)
        {
            return iRet;
        }


        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFF_BOUND;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        // usedSize is set even when unpacking fails, so it shows how far reading got.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || cutVer > CURRVERSION) cutVer = CURRVERSION;
        if (cutVer < BASEVERSION) return TdrError.ErrorType.TDR_ERR_PARAM_VERSION_MISMATCH;
        iRet = srcBuf.readUInt8(ref bSDKType);
        if (iRet != 0)
        {
            return iRet;
        }

        Int64 tmpbSDKType = (Int64)bSDKType;
        iRet = stContext.unpack(tmpbSDKType, ref srcBuf, cutVer);
        if (iRet != 0)
        {
            return iRet;
        }


        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFF_BOUND;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Endian conversion is turned off before any field is read, so load reads the same fields
        // as unpack without converting byte order.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || cutVer > CURRVERSION) cutVer = CURRVERSION;
        if (cutVer < BASEVERSION) return TdrError.ErrorType.TDR_ERR_PARAM_VERSION_MISMATCH;
        iRet = srcBuf.readUInt8(ref bSDKType);
        if (iRet != 0)
        {
            return iRet;
        }

        Int64 tmpbSDKType = (Int64)bSDKType;
        iRet = stContext.load(tmpbSDKType, ref srcBuf, cutVer);
        if (iRet != 0)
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
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSDKType]", "0x{0:x2}", bSDKType);

        if (iRet != 0)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stContext]", true);
        if (iRet != 0)
        {
            return iRet;
        }

        Int64 tmpbSDKType = (Int64)bSDKType;
        // A negative indent is passed on unchanged. Otherwise the context prints one level deeper
        // than its label.
        if (0 > indent)
        {
            iRet = stContext.visualize(tmpbSDKType, ref destBuf, indent, separator);
        }
        else
        {
            iRet = stContext.visualize(tmpbSDKType, ref destBuf, indent + 1, separator);

        }
        if (iRet != 0)
        {
            return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        // As with the other byte-array overloads, a size larger than the array returns the
        // out-of-bound error.
        if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFF_BOUND;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // This always returns TDR_ERR_NO_FALG_TYPE, so sizeInfo is never set by either overload.
        return TdrError.ErrorType.TDR_ERR_NO_FALG_TYPE;
    }
    /// <summary>
    /// Both versions are 1, so 1 is the only version that passes the version checks.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
}
}
