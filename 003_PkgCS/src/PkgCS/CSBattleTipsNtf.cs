/*
 * Serializes a battle tips message made of an integer id and two NUL-terminated byte strings,
 * along three paths. pack writes each string behind a 4-byte length that is filled in after the
 * bytes are written. unpack reads that layout back and checks each length and terminator. load
 * reads the integer and then each string as a fixed 512-byte field with no prefix. The byte-array
 * overloads wrap the caller's array in a TDR buffer and hand off to the buffer overloads, which
 * read or write the instance fields directly.
 */
using tsf4g_tdr_csharp;


namespace PkgCS
{
public class CSBattleTipsNtf : tsf4g_csharp_interface
{
    /// <summary>
    /// Both strings start as zeroed 512-byte arrays. unpack measures its size limit against these
    /// arrays' lengths, while pack and load use the constant 512, so assigning an array of another
    /// length makes the paths disagree.
    /// </summary>
    public CSBattleTipsNtf()
    {
        szTitle = new byte[512];        szContent = new byte[512];    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        return _ret;
    }

    /// <summary>
    /// A null or empty array, or a size beyond the array's length, is rejected before any buffer is
    /// made. buffer and usedSize are written back only when packing succeeds, so after a failure
    /// the caller's values are left as they were.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType ret = this.pack(ref srcBuf, cutVer);
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = srcBuf.getBeginPtr();
            usedSize = srcBuf.getUsedSize();
        }

        return ret;
    }


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above CURRVERSION means the current version. With both constants at 1,
        // every input ends up as 1 (0 becomes 1, 5 becomes 1), so the BASEVERSION check below
        // cannot fail unless the constants change.
        if (0 == cutVer || cutVer > CURRVERSION )
        {
            cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASEVER;
        }


        do { _ret = destBuf.writeInt32((int)iTipsId);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);
        int lengthPos_szTitle;
        int lengthPrefixSize_szTitle;
        // The prefix position is remembered and 4 bytes are reserved for it, so startPos marks
        // where the string bytes begin and the size written later leaves out the prefix itself.
        lengthPos_szTitle  = destBuf.getUsedSize();
        lengthPrefixSize_szTitle = 4;
        do { _ret = destBuf.reserve(lengthPrefixSize_szTitle);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);
        int startPos_szTitle = destBuf.getUsedSize();

            int cstrLen_szTitle = 0;

            cstrLen_szTitle = TdrTypeUtil.cstrlen(this.szTitle);
            {
                // At most 511 characters are accepted because one more byte is written for the
                // NUL, which keeps the packed field within the 512 bytes that unpack allows.
                if (cstrLen_szTitle >= 512)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_VALUE_OUTOF_MAXSIZE;
                }

                do { _ret = destBuf.writeCString(this.szTitle, cstrLen_szTitle);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

            }

            do { _ret = destBuf.writeUInt8((byte)0); if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);
            { 
                // The reserved prefix is filled in with the written size, terminator included. For
                // a title of "Hi", cstrlen is 2; two bytes plus the NUL give a prefix value of 3.
                int sizeInfo = destBuf.getUsedSize() - startPos_szTitle;
                do { _ret = destBuf.writeUInt32((uint)sizeInfo, lengthPos_szTitle);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

        }
        int lengthPos_szContent;
        int lengthPrefixSize_szContent;
        lengthPos_szContent  = destBuf.getUsedSize();
        lengthPrefixSize_szContent = 4;
        do { _ret = destBuf.reserve(lengthPrefixSize_szContent);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);
        int startPos_szContent = destBuf.getUsedSize();

            int cstrLen_szContent = 0;

            // szContent follows the title with the same 4-byte prefix, 511-character limit and
            // trailing NUL.
            cstrLen_szContent = TdrTypeUtil.cstrlen(this.szContent);
            {
                if (cstrLen_szContent >= 512)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_VALUE_OUTOF_MAXSIZE;
                }

                do { _ret = destBuf.writeCString(this.szContent, cstrLen_szContent);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

            }

            do { _ret = destBuf.writeUInt8((byte)0); if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);
            { 
                int sizeInfo = destBuf.getUsedSize() - startPos_szContent;
                do { _ret = destBuf.writeUInt32((uint)sizeInfo, lengthPos_szContent);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

            }
        return _ret;


    }

    /// <summary>
    /// usedSize is set even when unpacking fails, so it shows how far reading got before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || cutVer > CURRVERSION )
        {
            cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASEVER;
        }


        do { _ret = srcBuf.readInt32(ref iTipsId);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);
        uint countInfo_szTitle = 0;
        do { _ret = srcBuf.readUInt32(ref countInfo_szTitle);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);
        // Before anything is copied into szTitle, the prefix is checked three ways: against the
        // bytes left in the buffer, against the array's capacity, and against a minimum of 1 byte
        // for the terminator.
        if (countInfo_szTitle > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_LACK_BUF;
        }
        if (countInfo_szTitle > this.szTitle.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_VALUE_OUTOF_MAXSIZE;
        }
        if ( 1 >  countInfo_szTitle)
        {
            return TdrError.ErrorType.TDR_ERR_NO_NUL_BYTE_AT_STR_END;
        }

            int cstrLen_szTitle = 0;

            do { _ret = srcBuf.readCString(ref szTitle, (int)countInfo_szTitle); if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);
            // The last byte must be NUL, and cstrlen plus one must equal the count, so a NUL
            // earlier inside the field is also rejected. With prefix 3 and bytes "Hi\0", cstrlen
            // is 2 and 2 + 1 matches.
            if (0 != szTitle[countInfo_szTitle- 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMIN_NUL;
            }

            cstrLen_szTitle = TdrTypeUtil.cstrlen(szTitle) + 1;
            if (countInfo_szTitle != cstrLen_szTitle)
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMIN_NUL;
            }

        // The content string is read and validated by the same rules as the title.
        uint countInfo_szContent = 0;
        do { _ret = srcBuf.readUInt32(ref countInfo_szContent);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);
        if (countInfo_szContent > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_LACK_BUF;
        }
        if (countInfo_szContent > this.szContent.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_VALUE_OUTOF_MAXSIZE;
        }
        if ( 1 >  countInfo_szContent)
        {
            return TdrError.ErrorType.TDR_ERR_NO_NUL_BYTE_AT_STR_END;
        }

            int cstrLen_szContent = 0;

            do { _ret = srcBuf.readCString(ref szContent, (int)countInfo_szContent); if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);
            if (0 != szContent[countInfo_szContent- 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMIN_NUL;
            }

            cstrLen_szContent = TdrTypeUtil.cstrlen(szContent) + 1;
            if (countInfo_szContent != cstrLen_szContent)
            {
                return TdrError.ErrorType.TDR_ERR_STR_NO_TERMIN_NUL;
            }

        return _ret;


    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
    }


    /// <summary>
    /// load reads a different layout from unpack: after the integer, each string is taken as a
    /// fixed 512-byte field with no length prefix. disableEndian is called on the buffer before
    /// anything is read.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || cutVer > CURRVERSION )
        {
            cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASEVER;
        }


        do { _ret = srcBuf.readInt32(ref iTipsId);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);
        {
            int bufLen_szTitle = 512;


            do { _ret = srcBuf.readCString(ref szTitle, bufLen_szTitle);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

        }
        {
            int bufLen_szContent = 512;


            do { _ret = srcBuf.readCString(ref szContent, bufLen_szContent);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

        }
        return _ret;

    }

    /// <summary>
    /// The string is assigned even when printing fails, so the caller receives whatever was printed
    /// before the error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret;
    }


    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        // Fields are printed in declaration order, and printing stops at the first one that fails.
        do { _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTipsId]", "{0:d}", this.iTipsId);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);
        do { _ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", this.szTitle);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);
        do { _ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szContent]", this.szContent);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);


        return _ret;
    }


    /// <summary>
    /// The size query always ends in the overload below, which returns TDR_ERR_NO_SUPPORT_METALIB
    /// and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

        return ret;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_NO_SUPPORT_METALIB;
    }


    /// <summary>
    /// Both versions are 1, so no field depends on the version and every cutVer packs and reads the
    /// same fields.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public int iTipsId ; 
    public byte[] szTitle ; 
    public byte[] szContent ; }
}
