/*
 * Serializes a result code, a one-byte count and up to three nested tower entries, each encoded by
 * CSCardShowTowerInfo. pack and unpack handle the int result, the count and then only as many
 * entries as the count says, so the record grows with the count. load instead reads the result,
 * the count and then all three entries whatever the count, matching a fixed-size layout. visualize
 * prints the two scalars and the first count entries, nesting each entry one indent level deeper.
 * The byte[] overloads wrap the caller's buffer and hand off to the buffer overloads.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSCardShowQueryRes : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;// 基本版本号
    public static readonly uint CURRVERSION = 1;// 当前版本号

    public int iResult;
    public byte bShowCount;
    public CSCardShowTowerInfo[] astShowTower;
    public CSCardShowQueryRes()
    {
        // All three entries are created up front, so pack, unpack and load can call into any index
        // below 3 without a null check. unpack and load refill these same objects rather than
        // creating new ones.
        astShowTower = new CSCardShowTowerInfo[3];
        for (int i = 0; i < 3; ++i)
        {
            astShowTower[i] = new CSCardShowTowerInfo();
        }
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public new TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_SEQUENCE_PARAM;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // The caller's buffer and usedSize change only on success; an error leaves both as
            // they were.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // With BASEVERSION and CURRVERSION both 1, cutVer is always 1 after this step, and that
        // value is passed on to each entry's pack.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        /* 超过该版本之后，结构就变长了。 该结构之间就不兼容了。 */
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_MATCH_VERSION;
        }
        {
            iRet = destBuf.writeInt32(this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(this.bShowCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is checked only after it has been written. A count above 3 therefore fails
            // with destBuf already holding the result and count bytes, and the byte[] overload
            // reports the error without updating the caller's buffer or usedSize.
            if (this.bShowCount > 3)
            {
                return TdrError.ErrorType.TDR_ERR_LARGER_THAN_ARRAY_MAX_NUM;
            }
            // Only the first bShowCount entries are encoded. With a count of 2, entries 0 and 1
            // are packed and entry 2 is left out of the output entirely.
            for (int i = 0; i < this.bShowCount; ++i)
            {
                iRet = astShowTower[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }

        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_SEQUENCE_PARAM;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        // usedSize records how far reading got, even after a failure.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        /* 超过该版本之后，结构就变长了。 该结构之间就不兼容了。 */
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_MATCH_VERSION;
        }
        {
            iRet = srcBuf.readInt32(ref this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bShowCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count comes from the input, so it is checked before serving as a loop bound over
            // the three-element array. Any value from 4 to 255 stops decoding with an error.
            if (this.bShowCount > 3)
            {
                return TdrError.ErrorType.TDR_ERR_LARGER_THAN_ARRAY_MAX_NUM;
            }
            for (int i = 0; i < this.bShowCount; ++i)
            {
                // Entries at or above the count are not touched here, so they keep whatever values
                // they already held in this object.
                iRet = astShowTower[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_SEQUENCE_PARAM;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // The reader's endian handling is turned off before any field is read, and that same
        // reader is passed on to each entry's load.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        /* 超过该版本之后，结构就变长了。 该结构之间就不兼容了。 */
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_MATCH_VERSION;
        }

        /* required类型， 一定是有给定大小 */
        {
            iRet = srcBuf.readInt32(ref this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bShowCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        /* required类型， 一定是有给定大小 */
        {
            // 数组astShowTower
            for (int i = 0; i < 3; ++i)
            {
                // All three entries are loaded even when bShowCount is smaller, because this
                // layout always holds three entries. Here the count is read but not used to limit
                // the loop.
                iRet = astShowTower[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            } // 数组astShowTower
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        // The collected text is returned even when printing stopped early on an error.
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Prints iResult in decimal and bShowCount as two hex digits, so a count of 2 shows as 0x02.
    /// Each of the first count entries follows under an indexed [astShowTower] header.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // 字段iResult
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 字段bShowCount
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bShowCount]", "0x{0:x2}", bShowCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The same bound as in pack and unpack guards the loop, so printing stops with an error
        // when the count exceeds 3.
        if (this.bShowCount > 3)
        {
            return TdrError.ErrorType.TDR_ERR_LARGER_THAN_ARRAY_MAX_NUM;
        }
        for (int i = 0; i < this.bShowCount; ++i)
        {
            // The array is a public field that can be reassigned, so a null slot is skipped rather
            // than printed.
            if (null == this.astShowTower[i])
            {
                continue;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astShowTower]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative indent is passed to the entry unchanged. Otherwise each entry is printed
            // one level deeper than its header; for example, indent 1 gives entries at indent 2.
            if (indent < 0)
            {
                iRet = this.astShowTower[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.astShowTower[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_SEQUENCE_PARAM;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public new TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Returns TDR_ERR_NO_REAL_SIZEINFO without touching srcBuf or sizeInfo, so callers cannot
        // get a record size from either overload.
        return TdrError.ErrorType.TDR_ERR_NO_REAL_SIZEINFO;
    }

} // end of class CSCardShowQueryRes

} // end of namespace PkgCS
