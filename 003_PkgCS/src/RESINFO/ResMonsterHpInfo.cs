/*
 * Holds one monster HP record (two fight-strength bounds, a count and up to 20 HpModulus values)
 * and converts it to and from TDR byte buffers and readable text. Each byte-array entry point
 * checks the caller's buffer, wraps it in a TdrWriteBuf or TdrReadBuf and hands off to the buffer
 * overload that does the field-by-field work. pack and unpack use a count-prefixed layout that
 * holds only wValidCount array entries. load instead reads all 20 slots, after switching off
 * endian handling on the read buffer. Every step returns the first non-success code it meets, so a
 * failed read can leave some fields updated and others not.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class ResMonsterHpInfo : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public uint dwFightstrengthMin;
    public uint dwFightstrengthMax;
    public ushort wValidCount;
    /// <summary>
    /// A fixed array of 20 slots; pack and unpack move only the first wValidCount entries, and
    /// pack, unpack and visualize reject counts above 20.
    /// </summary>
    public uint[] HpModulus;

    public ResMonsterHpInfo ()
    {
        // Allocated here rather than in construct, so each instance has all 20 slots before unpack
        // or load writes into them by index.
        HpModulus = new uint[20];
    }


    /// <summary>
    /// Leaves every field as it is; the array already exists from the constructor.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// Rejects a null or empty buffer, or a size larger than the array, before writing anything.
    /// buffer and usedSize are replaced only on success, so a failed pack leaves usedSize as the
    /// caller passed it.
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


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or any value above CURRVERSION, means the current version; with both
        // constants at 1, every call serializes version 1.
        if 	((0 == cutVer)||(CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }

        // Wire order is min, max, count, then the entries, and unpack reads in the same order.
        // Example: a wValidCount of 3 gives 4+4+2+3*4 = 22 bytes.
        ret = destBuf.writeUInt32(dwFightstrengthMin);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeUInt32(dwFightstrengthMax);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeUInt16(wValidCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // Checked before HpModulus is indexed, because its 20 slots end at index 19.
        if (20 < wValidCount)
            {
                return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_DIMENSION_OF_ARRAY;
            }

        for (int i = 0; i < wValidCount; i++)
        {
            ret = destBuf.writeUInt32(HpModulus[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        return ret;
    }

    /// <summary>
    /// Unlike pack, this sets usedSize even when unpacking fails, from whatever srcBuf reports.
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

        ret = srcBuf.readUInt32(ref dwFightstrengthMin);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt32(ref dwFightstrengthMax);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt16(ref wValidCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // A count above 20 read from the buffer stops here, before readUInt32 would index past the
        // array.
        if (20 < wValidCount)
            {
                return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_DIMENSION_OF_ARRAY;
            }

        for (int i = 0; i < wValidCount; i++)
        {
            ret = srcBuf.readUInt32(ref HpModulus[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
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
    /// Reads the fixed-size layout: all 20 HpModulus slots whatever wValidCount holds, after
    /// disableEndian on srcBuf. For the same 3-entry record this consumes 4+4+2+20*4 = 90 bytes
    /// against unpack's 22, so the two layouts cannot stand in for each other.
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

        ret = srcBuf.readUInt32(ref dwFightstrengthMin);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt32(ref dwFightstrengthMax);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt16(ref wValidCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        for (int i = 0; i < 20; i++)
        {
            ret = srcBuf.readUInt32(ref HpModulus[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        return ret;
    }

    /// <summary>
    /// Builds the text in a fresh TdrVisualBuf and copies it out even on error, so buffer may hold
    /// partial output.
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

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFightstrengthMin]", "{0:d}", dwFightstrengthMin);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFightstrengthMax]", "{0:d}", dwFightstrengthMax);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wValidCount]", "{0:d}", wValidCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        if (20 < wValidCount)
            {
                return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_DIMENSION_OF_ARRAY;
            }

        // Prints the array label with the count, then each entry after a single space; one
        // separator closes the line.
        ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[HpModulus]", wValidCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        for (int i = 0; i < wValidCount; i++)
        {
            ret = destBuf.sprintf(" {0:d}", HpModulus[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        ret = destBuf.sprintf("{0}", separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }


    /// <summary>
    /// Never yields a size: the inner overload always answers not-supported, so sizeInfo is never
    /// written.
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
