/*
 * Serializes a record of a 32-bit dwID and three 64-byte zero-terminated strings to and from the
 * TDR binary format. pack writes dwID, then each string as a 4-byte length prefix followed by its
 * bytes and a terminator. unpack reads that same layout and checks each prefix and terminator
 * against the 64-byte arrays. load reads a different layout: after calling disableEndian, it reads
 * three fixed 64-byte blocks with no prefixes. The byte-array overloads validate the caller's
 * array, wrap it in a TDR buffer and forward to the buffer overloads, and visualize renders the
 * fields as text.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class ResDotaPvpRobitName : tsf4g_csharp_interface
{
    public uint dwID;
    /// <summary>
    /// Each string lives in a 64-byte array allocated by the constructor. pack accepts up to 63
    /// content bytes plus the terminator, and unpack and load fill these arrays in place. unpack
    /// checks incoming lengths against the array length, so replacing an array changes the limit it
    /// enforces.
    /// </summary>
    public byte[] szString1;
    public byte[] szString2;
    public byte[] szString3;


    /// <summary>
    /// Both versions are 1, so the cutVer normalization in pack, unpack and load turns every value
    /// into 1 and the cut-off error is not reached.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    /// <summary>
    /// The arrays must exist before unpack compares incoming lengths with GetLength(0) and before
    /// load copies bytes into them.
    /// </summary>
    public ResDotaPvpRobitName()
    {
        szString1 = new byte[64];
        szString2 = new byte[64];
        szString3 = new byte[64];
    }

    /// <summary>
    /// Has no setup to do and always reports TDR_NO_ERROR, leaving the field values as they are.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, with
    /// TDR_ERR_INVALID_PARAMETER. buffer and usedSize are updated only when packing succeeds; on
    /// any error both keep their old values.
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
        // A cutVer of 0 or above CURRVERSION is treated as CURRVERSION, so 0 and 7 both become 1.
        // A value below BASEVERSION would end packing with TDR_ERR_CUT_OFF_WITH_VERSION.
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

        {
            // Reserves 4 bytes for the length prefix and remembers their position. The length is
            // only known after the string is written, and it is then patched in at lenPosition0.
            int lenPosition0 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            { // for szString1
                int blockSize0 = destBuf.getUsedSize();
                // A count above 63 is rejected, so the written block (count plus terminator) never
                // exceeds the 64 bytes that unpack accepts.
                int iCnt = TdrTypeUtil.cstrlen(szString1);
                if (64-1 < iCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_LEN_IS_OUT_OF_RANGE;
                }

                iRet = destBuf.writeCString(szString1, iCnt);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // The terminator is written separately because writeCString is given only iCnt
                // bytes, and unpack requires the last byte of each block to be 0.
                iRet = destBuf.writeUInt8(0);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // The block length includes the terminator. For abc, iCnt is 3 and 4 bytes are
                // written, so 4 is stored in the reserved prefix and the wire holds the prefix 4
                // followed by a, b, c, 0.
                int blockLen0 = destBuf.getUsedSize() - blockSize0;

                iRet = destBuf.writeUInt32((uint)blockLen0, lenPosition0);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }
        {
            // szString2 and szString3 repeat the same reserve, write, terminate and patch
            // sequence, each with its own prefix position.
            int lenPosition1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            { // for szString2
                int blockSize1 = destBuf.getUsedSize();
                int iCnt = TdrTypeUtil.cstrlen(szString2);
                if (64-1 < iCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_LEN_IS_OUT_OF_RANGE;
                }

                iRet = destBuf.writeCString(szString2, iCnt);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iRet = destBuf.writeUInt8(0);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                int blockLen1 = destBuf.getUsedSize() - blockSize1;

                iRet = destBuf.writeUInt32((uint)blockLen1, lenPosition1);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }
        {
            int lenPosition2 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            { // for szString3
                int blockSize2 = destBuf.getUsedSize();
                int iCnt = TdrTypeUtil.cstrlen(szString3);
                if (64-1 < iCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_LEN_IS_OUT_OF_RANGE;
                }

                iRet = destBuf.writeCString(szString3, iCnt);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iRet = destBuf.writeUInt8(0);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                int blockLen2 = destBuf.getUsedSize() - blockSize2;

                iRet = destBuf.writeUInt32((uint)blockLen2, lenPosition2);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        }


        return iRet;
    }

    /// <summary>
    /// Validates the array as pack does. usedSize is then set from the read buffer whether or not
    /// unpacking succeeds, so after a failure it shows how far reading got.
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
    /// Reads the fields in pack's order and stops at the first error. Fields read before the error
    /// keep their new values, and later ones are left unchanged.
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

        uint szString1_len = 0;
        iRet = srcBuf.readUInt32(ref szString1_len);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Before any string byte is read, the prefix is checked against the bytes left, against
        // the 64-byte array, and for being at least 1 to leave room for the terminator. A prefix
        // of 70 with enough bytes left fails the array check with TDR_ERR_LEN_IS_OUT_OF_RANGE.
        if ((int)szString1_len > srcBuf.getLeftSize()){
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if ((int)szString1_len > szString1.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_OUT_OF_RANGE;
        }

        if (1 > szString1_len)
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_LESS_THAN_LOWER_LIMIT;
        }

        /* 解包字段szString1 */
        iRet = srcBuf.readCString(ref szString1, (int)szString1_len);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The block must end in 0, and its length must equal cstrlen plus one. A prefix of 4
        // therefore needs a string whose cstrlen is 3; otherwise TDR_ERR_INVALID_CSTRING is
        // returned.
        if (0 != szString1[szString1_len -1])
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_CSTRING;
        }

        if (szString1_len != (TdrTypeUtil.cstrlen(szString1)+1))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_CSTRING;
        }
        // szString2 and szString3 are read with the same prefix, bounds and terminator checks as
        // szString1.
        uint szString2_len = 0;
        iRet = srcBuf.readUInt32(ref szString2_len);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if ((int)szString2_len > srcBuf.getLeftSize()){
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if ((int)szString2_len > szString2.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_OUT_OF_RANGE;
        }

        if (1 > szString2_len)
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_LESS_THAN_LOWER_LIMIT;
        }

        /* 解包字段szString2 */
        iRet = srcBuf.readCString(ref szString2, (int)szString2_len);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (0 != szString2[szString2_len -1])
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_CSTRING;
        }

        if (szString2_len != (TdrTypeUtil.cstrlen(szString2)+1))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_CSTRING;
        }
        uint szString3_len = 0;
        iRet = srcBuf.readUInt32(ref szString3_len);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if ((int)szString3_len > srcBuf.getLeftSize()){
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if ((int)szString3_len > szString3.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_OUT_OF_RANGE;
        }

        if (1 > szString3_len)
        {
            return TdrError.ErrorType.TDR_ERR_LEN_IS_LESS_THAN_LOWER_LIMIT;
        }

        /* 解包字段szString3 */
        iRet = srcBuf.readCString(ref szString3, (int)szString3_len);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (0 != szString3[szString3_len -1])
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_CSTRING;
        }

        if (szString3_len != (TdrTypeUtil.cstrlen(szString3)+1))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_CSTRING;
        }



        return iRet;
    }

    /// <summary>
    /// Uses the same parameter checks and usedSize handling as the unpack wrapper, but forwards to
    /// load, which expects the fixed-width layout rather than pack's output.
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
    /// Unlike unpack, this first calls disableEndian on the caller's buffer. It then reads each
    /// string as a fixed 64-byte block with no length prefix and no terminator check, taking 192
    /// string bytes after dwID when all reads succeed.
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

        {
              int lenInNetOrder = 64;
              iRet = srcBuf.readCString(ref szString1, lenInNetOrder);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        {
              int lenInNetOrder = 64;
              iRet = srcBuf.readCString(ref szString2, lenInNetOrder);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        {
              int lenInNetOrder = 64;
              iRet = srcBuf.readCString(ref szString3, lenInNetOrder);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// The string result is assigned even when rendering fails, in which case it holds whatever was
    /// printed before the error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;

    }

    /// <summary>
    /// Prints dwID in decimal and each string through printString, in field order, and stops at the
    /// first print that fails.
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

        /* 打印字段szString1 */
        iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szString1]",this.szString1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        /* 打印字段szString2 */
        iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szString2]",this.szString2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        /* 打印字段szString3 */
        iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szString3]",this.szString3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// Checks the size against the array and then forwards to the overload below. The result is
    /// therefore TDR_ERR_INVALID_PARAMETER or TDR_ERR_NOT_SUPPORTED_ERR, and sizeInfo is not set.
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

    /// <summary>
    /// Returns TDR_ERR_NOT_SUPPORTED_ERR for any input without reading srcBuf.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_ERR;
    }

    }

}
