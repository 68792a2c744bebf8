/*
 * Serializes two plain unsigned numbers, a 16-bit wSkillPoint and a 32-bit dwFreshTime, with no
 * length prefix and no nested types. pack writes them in that order and unpack reads them back in
 * the same order. load reads the same two fields with the reader's endian handling turned off.
 * visualize prints both in decimal. The byte[] overloads check the caller's buffer and hand off to
 * the TdrWriteBuf and TdrReadBuf overloads.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSCardSkillPointNtf : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;// 基本版本号
    public static readonly uint CURRVERSION = 1;// 当前版本号

    public ushort wSkillPoint;
    public uint dwFreshTime;
    /// <summary>
    /// Nothing is allocated here; both fields start at 0 until unpack or load fills them.
    /// </summary>
    public CSCardSkillPointNtf()
    {
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public new TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size larger than the array, is rejected before any writer is
        // built.
        if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_SEQUENCE_PARAM;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // On success the caller gets back the writer's buffer and the number of bytes it used.
            // On failure both stay as they were.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Both version constants are 1, so any cutVer, including 0 or a value like 5, is
        // normalised to 1, and the check below then passes for every input.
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
            // Field order here must match unpack and load: the 16-bit value first, then the 32-bit
            // value, with nothing between them.
            iRet = destBuf.writeUInt16(this.wSkillPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(this.dwFreshTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
        // usedSize is set even after a failed read, showing how far the reader got before the
        // error.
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
            // Reading stops at the first error, so wSkillPoint may already hold new data when an
            // error for dwFreshTime is returned.
            iRet = srcBuf.readUInt16(ref this.wSkillPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwFreshTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
        // Switching off endian handling on the reader is the only step that differs from unpack;
        // the version handling and the order of the two reads are the same.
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
            iRet = srcBuf.readUInt16(ref this.wSkillPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwFreshTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        // The text is returned to the caller even if a print step failed.
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // 字段wSkillPoint
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSkillPoint]", "{0:d}", wSkillPoint);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // 字段dwFreshTime
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFreshTime]", "{0:d}", dwFreshTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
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
        // Always returns TDR_ERR_NO_REAL_SIZEINFO and leaves sizeInfo as passed in, so neither
        // getSizeInfo overload yields a record size for this type.
        return TdrError.ErrorType.TDR_ERR_NO_REAL_SIZEINFO;
    }

} // end of class CSCardSkillPointNtf

} // end of namespace PkgCS
