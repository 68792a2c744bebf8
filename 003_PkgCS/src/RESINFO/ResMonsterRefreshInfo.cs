/*
 * Holds one monster refresh entry of seven fixed-width fields and moves it between objects, TDR
 * byte buffers and labelled text. The byte-array overloads of pack, unpack and load check the
 * caller's buffer, wrap it and delegate to the buffer overloads. Those overloads write or read the
 * seven fields in one fixed order and stop at the first failing call. load differs from unpack
 * only in calling disableEndian on the read buffer before any read. The size-info calls never
 * produce a size.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class ResMonsterRefreshInfo : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public ushort wMonsterID;
    /// <summary>
    /// Signed, so it can hold the -1 default that construct assigns; it goes on the wire as a
    /// 4-byte int32.
    /// </summary>
    public int iStartDelay;
    public int iGroupDelay;
    public ushort wEachDelay;
    /// <summary>
    /// The only one-byte field; unsigned, so it ranges from 0 to 255.
    /// </summary>
    public byte bMonsterCnt;
    public ushort wPathIndex;
    public ushort wEliteMonsterRatio;


    /// <summary>
    /// Resets the defaults: both delays to -1 and every other field to 0. This class has no
    /// constructor, so a new instance reads 0 for the delays, not -1, until construct runs.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        wMonsterID = 0;
        iStartDelay = -1;
        iGroupDelay = -1;
        wEachDelay = 0;
        bMonsterCnt = 0;
        wPathIndex = 0;
        wEliteMonsterRatio = 0;
        return ret;
    }

    /// <summary>
    /// Fails early on a null or empty buffer, or when size exceeds the buffer's length. buffer and
    /// usedSize change only when packing succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr(); usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }


    /// <summary>
    /// Returns the first non-success code from a write and stops there, so destBuf may hold a
    /// partly written record.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or any value above CURRVERSION, is treated as the current version; with
        // both constants at 1, every call lands on version 1.
        if 	((0 == cutVer)||(CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }

        // Fields go out back to back in declaration order. By their type widths that is
        // 2+4+4+2+1+2+2 = 17 bytes, and unpack and load read the same sequence.
        ret = destBuf.writeUInt16(wMonsterID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt32(iStartDelay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt32(iGroupDelay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeUInt16(wEachDelay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeUInt8(bMonsterCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeUInt16(wPathIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeUInt16(wEliteMonsterRatio);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // Reaching here means every write returned TDR_NO_ERROR.
        return ret;
    }

    /// <summary>
    /// usedSize is set even when unpacking fails, so a caller can see how much was consumed before
    /// the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if 	((0 == cutVer)||(CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }

        // Each value is read straight into this object, so an error partway through leaves earlier
        // fields updated and later ones unchanged.
        ret = srcBuf.readUInt16(ref wMonsterID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iStartDelay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iGroupDelay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt16(ref wEachDelay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref bMonsterCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt16(ref wPathIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt16(ref wEliteMonsterRatio);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }


    public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Same field order and widths as unpack; the only difference is the disableEndian call on
    /// srcBuf before any read.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if 	((0 == cutVer)||(CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }

        ret = srcBuf.readUInt16(ref wMonsterID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iStartDelay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref iGroupDelay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt16(ref wEachDelay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref bMonsterCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt16(ref wPathIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt16(ref wEliteMonsterRatio);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }

    /// <summary>
    /// The text is copied into buffer even when a field fails to print, so it may be partial.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf ();

        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonsterID]", "{0:d}", wMonsterID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartDelay]", "{0:d}", iStartDelay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGroupDelay]", "{0:d}", iGroupDelay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEachDelay]", "{0:d}", wEachDelay);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // Only bMonsterCnt prints in two-digit hex, so a count of 12 shows as 0x0c. The other
        // fields print in decimal, so a default iStartDelay shows as -1.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMonsterCnt]", "0x{0:x2}", bMonsterCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPathIndex]", "{0:d}", wPathIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEliteMonsterRatio]", "{0:d}", wEliteMonsterRatio);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }


    /// <summary>
    /// Only the length checks can fail here. Past them, the inner overload answers
    /// TDR_ERR_SIZEINFO_NOT_SUPPORTED_BY_HOSTTYPE and sizeInfo is never written.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(Byte[]  buffer, int size, ref uint sizeInfo)
    {
        if ( (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_SIZEINFO_NOT_SUPPORTED_BY_HOSTTYPE;
    }
}
}
