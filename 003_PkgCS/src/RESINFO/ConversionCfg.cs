/*
 * Serializes a record of six numeric fields and three 32-byte NUL-terminated strings to and from
 * TDR buffers, and prints it as text. pack writes the fields in declaration order, putting a
 * 4-byte length before each string. unpack reads that same layout back and checks each string's
 * size and terminator. load reads a different, fixed layout with endian conversion switched off,
 * taking each string as a whole 32-byte block. Each byte-array overload checks its arguments,
 * wraps the array in a read or write buffer and hands off to the buffer overload. visualize prints
 * every field, and getSizeInfo always reports that size info is not allowed.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class ConversionCfg : tsf4g_csharp_interface
{
    /// <summary>
    /// pack, unpack, load and visualize all handle the fields in this declaration order. Reordering
    /// or inserting a field changes the byte format.
    /// </summary>
    public int iID;
    public ushort wCostType;
    public int iCostNum;
    public ushort wConvertType;
    public int iConvertNum;
    public int iCityBuildLevelLimit;
    /// <summary>
    /// Each string field is a byte array that the constructor sizes to 32. pack accepts at most 31
    /// content bytes so the terminator fits. unpack rejects a length prefix larger than the array.
    /// </summary>
    public byte[] szName;
    public byte[] szIcon;
    public byte[] szColor;

    /// <summary>
    /// Both version bounds are 1, so the clamping in pack, unpack and load turns every cutVer into
    /// 1. A cutVer of 0 or 5 becomes CURRVERSION, and the BASEVERSION check then passes.
    /// </summary>
    public static readonly uint BASEVERSION = 1U;
    public static readonly uint CURRVERSION = 1U;

    /// <summary>
    /// Allocates the three string arrays at their fixed capacity of 32. unpack compares length
    /// prefixes against these capacities, and load reads exactly 32 bytes into each.
    /// </summary>
    public ConversionCfg() 
    {
        szName = new byte[32];
        szIcon = new byte[32];
        szColor = new byte[32];
    }


    /// <summary>
    /// Returns TDR_NO_ERROR and leaves every field as it is.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }


    /// <summary>
    /// Checks that the array is non-empty and that size does not exceed its length. It then packs
    /// into a write buffer limited to size bytes. buffer and usedSize change only when packing
    /// succeeds; on any error both are left as passed in.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // buffer is set to the array the write buffer reports as its start. Callers should use
            // the returned reference, and usedSize gives the number of bytes written.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Clamps the requested version. For example, cutVer 0 or 3 becomes 1, and 1 stays 1.
        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_NOT_IMPLEMENT_YET;
        }

        // The six numeric fields take 4+2+4+2+4+4 = 20 bytes before the first string's length
        // prefix. Any failed write returns at once, leaving the earlier bytes in the buffer.
        iRet = destBuf.writeInt32(this.iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


        iRet = destBuf.writeUInt16(this.wCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


        iRet = destBuf.writeInt32(this.iCostNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


        iRet = destBuf.writeUInt16(this.wConvertType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


        iRet = destBuf.writeInt32(this.iConvertNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


        iRet = destBuf.writeInt32(this.iCityBuildLevelLimit);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


        // The string's byte count is not known until it has been written, so 4 bytes are reserved
        // for the prefix and their position is saved. Once the string and its terminator are
        // written, the count is backfilled into that slot.
        int iRestoreSizePos0 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }

        int iRestoreValidPos0 = destBuf.getUsedSize();

            int iStrLen0 = TdrTypeUtil.cstrlen(this.szName);
            // A string of 32 or more bytes before its first zero is rejected. The content plus its
            // terminator must fit the 32-byte capacity that unpack checks against.
            if (!(iStrLen0 < 32))
            {
                return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_LEN_GE_MAX_VALUE;
            }

            iRet = destBuf.writeCString(this.szName, iStrLen0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (TdrError.ErrorType)iRet;
            }


            // writeCString writes only the counted content bytes, so the zero terminator is
            // written here. It is counted in the length prefix.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (TdrError.ErrorType)iRet;
            }

        // The prefix counts content plus terminator. For example, szName "abc" writes 3 bytes plus
        // 0, so iValidSize0 is 4 and the field takes 8 bytes in all.
        int iValidSize0 = destBuf.getUsedSize() - iRestoreValidPos0;
        // Writes the count into the slot reserved earlier, at the saved position rather than at
        // the current end.
        iRet = destBuf.writeUInt32((uint)iValidSize0, iRestoreSizePos0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }



        // szIcon uses the same reserve, write and backfill sequence as szName.
        int iRestoreSizePos1 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }

        int iRestoreValidPos1 = destBuf.getUsedSize();

            int iStrLen1 = TdrTypeUtil.cstrlen(this.szIcon);
            if (!(iStrLen1 < 32))
            {
                return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_LEN_GE_MAX_VALUE;
            }

            iRet = destBuf.writeCString(this.szIcon, iStrLen1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (TdrError.ErrorType)iRet;
            }


            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (TdrError.ErrorType)iRet;
            }

        int iValidSize1 = destBuf.getUsedSize() - iRestoreValidPos1;
        iRet = destBuf.writeUInt32((uint)iValidSize1, iRestoreSizePos1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }




        // szColor uses the same sequence, so it is the last item in the packed record.
        int iRestoreSizePos2 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }

        int iRestoreValidPos2 = destBuf.getUsedSize();

            int iStrLen2 = TdrTypeUtil.cstrlen(this.szColor);
            if (!(iStrLen2 < 32))
            {
                return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_LEN_GE_MAX_VALUE;
            }

            iRet = destBuf.writeCString(this.szColor, iStrLen2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (TdrError.ErrorType)iRet;
            }


            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (TdrError.ErrorType)iRet;
            }

        int iValidSize2 = destBuf.getUsedSize() - iRestoreValidPos2;
        iRet = destBuf.writeUInt32((uint)iValidSize2, iRestoreSizePos2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }



        // Reaching this point means every write succeeded, so this returns TDR_NO_ERROR.
        return iRet;


    }

    /// <summary>
    /// usedSize is set whether or not unpacking succeeds. On failure it shows how many bytes were
    /// consumed before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads the layout pack writes, straight into this object's fields. A failure partway leaves
    /// the earlier fields overwritten and later ones unchanged.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_NOT_IMPLEMENT_YET;
            }

                iRet = srcBuf.readInt32(ref this.iID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (TdrError.ErrorType)iRet;
                }


                iRet = srcBuf.readUInt16(ref this.wCostType);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (TdrError.ErrorType)iRet;
                }


                iRet = srcBuf.readInt32(ref this.iCostNum);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (TdrError.ErrorType)iRet;
                }


                iRet = srcBuf.readUInt16(ref this.wConvertType);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (TdrError.ErrorType)iRet;
                }


                iRet = srcBuf.readInt32(ref this.iConvertNum);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (TdrError.ErrorType)iRet;
                }


                iRet = srcBuf.readInt32(ref this.iCityBuildLevelLimit);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (TdrError.ErrorType)iRet;
                }

                // The string's length prefix is checked in order against the bytes left in the
                // buffer, the 32-byte capacity of szName, and a minimum of 1 for the terminator.
                // Only then are any bytes read into szName.
                uint iSize0 = 0;

                iRet = srcBuf.readUInt32(ref iSize0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (TdrError.ErrorType)iRet;
                }

                if (iSize0 > (uint)srcBuf.getLeftSize())
                {
                    return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_RECORD_SIZE_IS_TOO_BIG_TO_USE;
                }

                if (iSize0 > szName.GetLength(0))
                {
                    return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_LEN_GE_MAX_VALUE;
                }

                if (1 > iSize0)
                {
                    return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_RECORD_SIZE_IS_TOO_SMALL;
                }

                // Reads exactly iSize0 bytes, terminator included, into the start of szName.
                iRet = srcBuf.readCString(ref this.szName, (int)iSize0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (TdrError.ErrorType)iRet;
                }

                // The last byte the prefix counts must be the terminator.
                if (0 != szName[iSize0-1])
                {
                    return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_NOT_ZERO_TERMINATED;
                }

                // The prefix must equal the C-string length plus 1, which rules out an earlier
                // zero. For example, size 4 with bytes a,0,b,0 gives cstrlen 1, so 2 is not equal
                // to 4 and the record is rejected.
                int iStrLen0 = TdrTypeUtil.cstrlen(this.szName)+1;

                if (iSize0 != (long)iStrLen0)
                {
                    return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_NOT_ZERO_TERMINATED;
                }

            // szIcon gets the same prefix checks, read and terminator checks as szName.
            uint iSize1 = 0;

            iRet = srcBuf.readUInt32(ref iSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (TdrError.ErrorType)iRet;
            }

            if (iSize1 > (uint)srcBuf.getLeftSize())
            {
                return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_RECORD_SIZE_IS_TOO_BIG_TO_USE;
            }

            if (iSize1 > szIcon.GetLength(0))
            {
                return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_LEN_GE_MAX_VALUE;
            }

            if (1 > iSize1)
            {
                return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_RECORD_SIZE_IS_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szIcon, (int)iSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (TdrError.ErrorType)iRet;
            }

            if (0 != szIcon[iSize1-1])
            {
                return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_NOT_ZERO_TERMINATED;
            }

            int iStrLen1 = TdrTypeUtil.cstrlen(this.szIcon)+1;

            if (iSize1 != (long)iStrLen1)
            {
                return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_NOT_ZERO_TERMINATED;
            }

            // szColor is checked the same way. It is the last field, and reaching the end returns
            // TDR_NO_ERROR.
            uint iSize2 = 0;

            iRet = srcBuf.readUInt32(ref iSize2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (TdrError.ErrorType)iRet;
            }

            if (iSize2 > (uint)srcBuf.getLeftSize())
            {
                return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_RECORD_SIZE_IS_TOO_BIG_TO_USE;
            }

            if (iSize2 > szColor.GetLength(0))
            {
                return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_LEN_GE_MAX_VALUE;
            }

            if (1 > iSize2)
            {
                return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_RECORD_SIZE_IS_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szColor, (int)iSize2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (TdrError.ErrorType)iRet;
            }

            if (0 != szColor[iSize2-1])
            {
                return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_NOT_ZERO_TERMINATED;
            }

            int iStrLen2 = TdrTypeUtil.cstrlen(this.szColor)+1;

            if (iSize2 != (long)iStrLen2)
            {
                return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STRING_NOT_ZERO_TERMINATED;
            }




        return iRet;


    }

    /// <summary>
    /// Has the same argument checks as unpack, and reports consumed bytes through usedSize even on
    /// failure.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads a fixed-size layout: the same 20 numeric bytes, then three raw 32-byte string blocks,
    /// 116 bytes in all. There are no length prefixes, unlike unpack.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Endian conversion is switched off on srcBuf before reading, so values are taken as
        // stored rather than byte-swapped as unpack may do.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_NOT_IMPLEMENT_YET;
        }


        iRet = srcBuf.readInt32(ref this.iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


        iRet = srcBuf.readUInt16(ref this.wCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


        iRet = srcBuf.readInt32(ref this.iCostNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


        iRet = srcBuf.readUInt16(ref this.wConvertType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


        iRet = srcBuf.readInt32(ref this.iConvertNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


        iRet = srcBuf.readInt32(ref this.iCityBuildLevelLimit);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


        // Each string is read as a full 32-byte block into its array. Nothing checks the
        // terminator or the string length here.
        int iSize0 = 32;

        iRet = srcBuf.readCString(ref this.szName, (int)iSize0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }



        int iSize1 = 32;

        iRet = srcBuf.readCString(ref this.szIcon, (int)iSize1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }



        int iSize2 = 32;

        iRet = srcBuf.readCString(ref this.szColor, (int)iSize2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }



        return iRet;


    }

    /// <summary>
    /// buffer receives the text built so far even when a print step fails.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Prints one entry per field in declaration order. Numbers use the {0:d} format and the byte
    /// arrays go through printString. The first print error stops the output and is returned.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCostType]", "{0:d}", this.wCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostNum]", "{0:d}", this.iCostNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wConvertType]", "{0:d}", this.wConvertType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConvertNum]", "{0:d}", this.iConvertNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCityBuildLevelLimit]", "{0:d}", this.iCityBuildLevelLimit);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", this.szIcon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szColor]", this.szColor);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


        return iRet;
    }


    /// <summary>
    /// Checks the length and size against the array, then delegates. The result is always
    /// TDR_ERR_SIZEINFO_NOT_ALLOWED unless the argument check fails first.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_SIZEINFO_NOT_ALLOWED without reading srcBuf or setting sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_SIZEINFO_NOT_ALLOWED;
    }

}
}
