/*
 * Serializes a fixed-size record of dwID, dwVipLevel and bAddNum to and from the TDR binary
 * format. pack writes the three fields in declaration order: dwID and dwVipLevel as 32-bit values,
 * then bAddNum as one byte. Both unpack and load read that same order back into the fields; load
 * differs only by calling disableEndian on the read buffer first. The byte-array overloads
 * validate the array, wrap it and forward to the buffer overloads, and visualize renders the
 * fields as text.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class ResDotaPvpVIPAddBuyNum : tsf4g_csharp_interface
{
    public uint dwID;
    public uint dwVipLevel;
    public byte bAddNum;


    /// <summary>
    /// With both versions at 1, any cutVer normalizes to 1 and no field depends on the version.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    /// <summary>
    /// Has no setup to do, so it leaves the fields unchanged and returns TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    /// <summary>
    /// A null or empty array, or a size beyond its length, returns TDR_ERR_INVALID_PARAMETER.
    /// buffer and usedSize are updated only when packing succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;

    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or above 1 becomes 1 (for example, 3 becomes 1), so the BASEVERSION check
        // that follows passes.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUT_OFF_WITH_VERSION;
        }

        /* 打包字段dwID */
        iRet = destBuf.writeUInt32(this.dwID);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        /* 打包字段dwVipLevel */
        iRet = destBuf.writeUInt32(this.dwVipLevel);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        /* 打包字段bAddNum */
        iRet = destBuf.writeUInt8(this.bAddNum);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }




        return iRet;
    }

    /// <summary>
    /// usedSize is set even when unpacking fails, giving the number of bytes consumed before the
    /// error.
    /// </summary>
    public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();
        return iRet;

    }

    /// <summary>
    /// Reads in pack's order and returns at the first failure, so fields read before it keep their
    /// new values.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUT_OFF_WITH_VERSION;
        }

        /* 解包字段dwID */
        iRet = srcBuf.readUInt32(ref this.dwID);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        /* 解包字段dwVipLevel */
        iRet = srcBuf.readUInt32(ref this.dwVipLevel);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        /* 解包字段bAddNum */
        iRet = srcBuf.readUInt8(ref this.bAddNum);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }




        return iRet;
    }

    /// <summary>
    /// Uses the same parameter checks and usedSize handling as the unpack wrapper, forwarding to
    /// load instead.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

        usedSize = srcBuf.getUsedSize();
        return iRet;

    }

    /// <summary>
    /// The byte layout read here matches unpack's. The difference is the disableEndian call, which
    /// is made on the caller's buffer before any read.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUT_OFF_WITH_VERSION;
        }

        /* 解包字段dwID */
        iRet = srcBuf.readUInt32(ref this.dwID);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        /* 解包字段dwVipLevel */
        iRet = srcBuf.readUInt32(ref this.dwVipLevel);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        /* 解包字段bAddNum */
        iRet = srcBuf.readUInt8(ref this.bAddNum);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }




        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;

    }

    /// <summary>
    /// dwID and dwVipLevel print in decimal and bAddNum as two hex digits, so a bAddNum of 10
    /// appears as 0x0a. Printing stops at the first failing field.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        /* 打印字段dwID */
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwID]","{0:d}",this.dwID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        /* 打印字段dwVipLevel */
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwVipLevel]","{0:d}",this.dwVipLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        /* 打印字段bAddNum */
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bAddNum]","0x{0:x2}",this.bAddNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// Never yields size information: it returns TDR_ERR_INVALID_PARAMETER for a bad size or the
    /// overload's TDR_ERR_NOT_SUPPORTED_ERR, leaving sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo );

        return iRet;

    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_ERR;
    }

    }

}
