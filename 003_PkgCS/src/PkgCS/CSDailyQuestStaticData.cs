/*
 * Serializes one quest record of fixed integer fields, a five-entry Para array, two parallel item
 * arrays and a null-terminated description, to and from TDR buffers. The byte-array overloads of
 * pack, unpack and load check the array and wrap it in a TdrWriteBuf or TdrReadBuf, then call the
 * buffer overloads, which do the field-by-field work. pack and unpack share one layout: only the
 * first iItemArrCnt item entries are written, and the description carries a 4-byte length prefix.
 * load reads a different layout with all five item slots and a fixed 256-byte description.
 * visualize prints the same fields as text.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
/// <summary>
/// Every field is a public mutable member, so callers fill them directly before pack and read them
/// directly after unpack or load; one instance is reused as the target of each read.
/// </summary>
public class CSDailyQuestStaticData : tsf4g_csharp_interface
{
    /// <summary>
    /// Each array is allocated at its full capacity so the pack, unpack and load loops can index it
    /// without null checks; the sizes here must match the literal 5 and 256 used throughout the
    /// serializers.
    /// </summary>
    public CSDailyQuestStaticData()
    {
        Para = new int[5];
        ItemId = new int[5];
        ItemCnt = new int[5];
        szDescription = new byte[256];
    }

    /// <summary>
    /// Does no initialization and always reports success; the constructor has already allocated the
    /// arrays.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size larger than the
    /// array. Only on success are buffer and usedSize updated; on failure usedSize keeps its
    /// previous value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = pack(ref destBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // The array is taken back from the write buffer so the caller sees the buffer's own
            // begin pointer after packing.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// Writes fields in declaration order, stopping at the first failed write and returning its
    /// error code, so a failure can leave a partially written buffer.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or anything above CURRVERSION is treated as CURRVERSION; for example 7
        // becomes 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        // With both version constants at 1, a cutVer of 0 has already been raised to 1, so this
        // branch only returns an error if BASEVERSION is raised above 1.
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        //iID
        ret = destBuf.writeInt32(iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iType
        ret = destBuf.writeInt32(iType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iMaxTryTimes
        ret = destBuf.writeInt32(iMaxTryTimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iChangePrice
        ret = destBuf.writeInt32(iChangePrice);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iMaxFiniType
        ret = destBuf.writeInt32(iMaxFiniType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iMoney
        ret = destBuf.writeInt32(iMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iHeart
        ret = destBuf.writeInt32(iHeart);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iDiamond
        ret = destBuf.writeInt32(iDiamond);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iLevel
        ret = destBuf.writeInt32(iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // Para is always written in full, five entries, whatever iItemArrCnt says.
        for (int i = 0; i < 5; i++)
        {
            ret = destBuf.writeInt32(Para[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }


        //iItemArrCnt
        ret = destBuf.writeInt32(iItemArrCnt);
        // iItemArrCnt is written before its range check, so a value outside 0..5 causes a return
        // after the count is already in the buffer.
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        //check refer item

        if (0 > iItemArrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        else if (5 < iItemArrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        // Only the first iItemArrCnt entries go out; with a count of 2, ItemId[2..4] are never
        // written. The same bound governs the ItemCnt loop that follows.
        for (int i = 0; i < iItemArrCnt; i++)
        {
            //ItemId
            ret = destBuf.writeInt32(ItemId[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }


        //check refer item

        if (0 > iItemArrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        else if (5 < iItemArrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        for (int i = 0; i < iItemArrCnt; i++)
        {
            //ItemCnt
            ret = destBuf.writeInt32(ItemCnt[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }


        //szDescription length info 4Byte
        int szDescriptionsizePos = destBuf.getUsedSize();
        // Four bytes are reserved for the description length so it can be patched in once the
        // string has been written and its size is known.
        ret = destBuf.reserve(sizeof(UInt32));
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        int szDescriptionBegPos = destBuf.getUsedSize();
        int iCStrLen = 0;

        // cstrlen counts bytes up to the first zero. A result of 256 means no terminator was found
        // in the array, and the string is then refused.
        iCStrLen = TdrTypeUtil.cstrlen(szDescription);
        if (iCStrLen >= 256)
        {
             return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        // Writes only the iCStrLen content bytes; the terminator is written separately below.
        ret = destBuf.writeCString(szDescription, iCStrLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // The patched length counts the content plus the terminator: for "abc" it is 3 + 1 = 4.
        // With two items and that string, the whole record is 15 ints (60 bytes) plus 16 item
        // bytes, 4 length bytes and 4 string bytes, 84 bytes in total.
        int szDescriptionpkgLen = destBuf.getUsedSize() - szDescriptionBegPos;
        ret = destBuf.writeUInt32((uint)szDescriptionpkgLen, szDescriptionsizePos);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }



        return ret;
    }

    /// <summary>
    /// Unlike pack, usedSize is set even when unpacking fails, so it shows how far reading got
    /// before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Mirrors pack field for field, reading straight into this object's members. A failure can
    /// leave earlier fields already overwritten.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        //iID
        ret = srcBuf.readInt32(ref iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iType
        ret = srcBuf.readInt32(ref iType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iMaxTryTimes
        ret = srcBuf.readInt32(ref iMaxTryTimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iChangePrice
        ret = srcBuf.readInt32(ref iChangePrice);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iMaxFiniType
        ret = srcBuf.readInt32(ref iMaxFiniType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iMoney
        ret = srcBuf.readInt32(ref iMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iHeart
        ret = srcBuf.readInt32(ref iHeart);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iDiamond
        ret = srcBuf.readInt32(ref iDiamond);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iLevel
        ret = srcBuf.readInt32(ref iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // Each readInt32 fills its Para slot in place through a ref to the array element.
        for (int i = 0; i < 5; i++)
        {
            ret = srcBuf.readInt32(ref Para[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }


        //iItemArrCnt
        ret = srcBuf.readInt32(ref iItemArrCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        //check refer item

        if (0 > iItemArrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        else if (5 < iItemArrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        // After the range check on the count, only that many entries are read; slots beyond the
        // count keep whatever values they held before.
        for (int i = 0; i < iItemArrCnt; i++)
        {
            //ItemId
            ret = srcBuf.readInt32(ref ItemId[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }


        //check refer item

        if (0 > iItemArrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        else if (5 < iItemArrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        for (int i = 0; i < iItemArrCnt; i++)
        {
            //ItemCnt
            ret = srcBuf.readInt32(ref ItemCnt[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }


        UInt32 szDescriptionnPkgLen = 0;
        // The 4-byte prefix written by pack gives the description length including its terminator.
        ret = srcBuf.readUInt32(ref szDescriptionnPkgLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The length is checked against the bytes left in the buffer, against the 256-byte array
        // and against a minimum of 1, in that order, so an empty prefix of 0 is rejected before
        // any string bytes are read.
        if (szDescriptionnPkgLen > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        else if (szDescriptionnPkgLen > szDescription.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        else if (1 > szDescriptionnPkgLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        // Exactly the prefixed number of bytes is copied into the start of szDescription; bytes
        // after them keep their earlier contents.
        ret = srcBuf.readCString(ref szDescription, (int)szDescriptionnPkgLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The last byte read must be the terminator, and the first zero must fall exactly there: a
        // prefix of 4 with bytes "a\0c\0" passes the first test, but cstrlen + 1 = 2 differs from
        // 4, so it fails.
        if (0 != szDescription[szDescriptionnPkgLen - 1])
        {
           return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        else
        {
            int iNoTermLen = TdrTypeUtil.cstrlen(szDescription) + 1;
            if (szDescriptionnPkgLen != iNoTermLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        }




        return ret;
    }

    /// <summary>
    /// Uses the same buffer checks as unpack and sets usedSize even on failure.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads a fixed layout that differs from pack's: every item slot and a full 256-byte
    /// description, with no length prefix and no string checks.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // The read buffer is switched with disableEndian before any field is read, and this call
        // is repeated on each load.
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        //iID
        ret = srcBuf.readInt32(ref iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iType
        ret = srcBuf.readInt32(ref iType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iMaxTryTimes
        ret = srcBuf.readInt32(ref iMaxTryTimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iChangePrice
        ret = srcBuf.readInt32(ref iChangePrice);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iMaxFiniType
        ret = srcBuf.readInt32(ref iMaxFiniType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iMoney
        ret = srcBuf.readInt32(ref iMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iHeart
        ret = srcBuf.readInt32(ref iHeart);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iDiamond
        ret = srcBuf.readInt32(ref iDiamond);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iLevel
        ret = srcBuf.readInt32(ref iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        for (int i = 0; i < 5; i++)
        {
            ret = srcBuf.readInt32(ref Para[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }


        //iItemArrCnt
        ret = srcBuf.readInt32(ref iItemArrCnt);
        // iItemArrCnt is read but not range-checked here; both item loops below always read all
        // five entries, so this layout always holds 40 bytes of items.
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        //refer item

        for (int i = 0; i < 5; i++)
        {
            //ItemId
            ret = srcBuf.readInt32(ref ItemId[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }


        //refer item

        for (int i = 0; i < 5; i++)
        {
            //ItemCnt
            ret = srcBuf.readInt32(ref ItemCnt[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }


        // A fixed 256 bytes are requested for the description, the full capacity of szDescription.
        int iszDescriptionDataLen = 256;
        ret = srcBuf.readCString(ref szDescription, iszDescriptionDataLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// buffer receives the text built so far even when an earlier field failed to print.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Emits one labelled line per field using printVariable, printArray and printString; each step
    /// returns its error code on failure.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        //iID
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iType
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iMaxTryTimes
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxTryTimes]", "{0:d}", iMaxTryTimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iChangePrice
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChangePrice]", "{0:d}", iChangePrice);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iMaxFiniType
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxFiniType]", "{0:d}", iMaxFiniType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iMoney
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoney]", "{0:d}", iMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iHeart
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeart]", "{0:d}", iHeart);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iDiamond
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiamond]", "{0:d}", iDiamond);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //iLevel
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        // Para is printed with all five values after its printArray header; the separator is
        // appended once after the last value.
        ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[Para]", (5));
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        for (int i = 0; i < 5; i++)
        {
            ret = destBuf.sprintf(" {0:d}", Para[i]);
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


        //iItemArrCnt
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemArrCnt]", "{0:d}", iItemArrCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        //check refer item
        if (0 > iItemArrCnt)
        {
            // The count is checked before printing because the fields can be set directly; a value
            // outside 0..5 stops output after the [iItemArrCnt] line.
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        else if (5 < iItemArrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        // Only the first iItemArrCnt entries are printed, matching what pack would write.
        ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ItemId]", (iItemArrCnt));
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        for (int i = 0; i < iItemArrCnt; i++)
        {
            ret = destBuf.sprintf(" {0:d}", ItemId[i]);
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


        //check refer item
        if (0 > iItemArrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        else if (5 < iItemArrCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ItemCnt]", (iItemArrCnt));
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        for (int i = 0; i < iItemArrCnt; i++)
        {
            ret = destBuf.sprintf(" {0:d}", ItemCnt[i]);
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


        // printString is handed the whole 256-byte array.
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", szDescription);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }

    /// <summary>
    /// Checks the buffer the same way the other wrappers do; a valid buffer then reaches the inner
    /// overload.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo or reading the
    /// buffer.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf  srcBuf, ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    public int iID;

    public int iType;

    public int iMaxTryTimes;

    public int iChangePrice;

    public int iMaxFiniType;

    public int iMoney;

    public int iHeart;

    public int iDiamond;

    public int iLevel;

    /// <summary>
    /// Always five entries, written and read in full by every serializer.
    /// </summary>
    public int[] Para;

    /// <summary>
    /// Number of valid entries in ItemId and ItemCnt; pack, unpack and visualize require it to be
    /// between 0 and 5.
    /// </summary>
    public int iItemArrCnt;

    /// <summary>
    /// Parallel to ItemCnt, and the same index refers to one entry in both arrays.
    /// </summary>
    public int[] ItemId;

    public int[] ItemCnt;

    /// <summary>
    /// Null-terminated bytes in a 256-byte array, so at most 255 content bytes can be packed.
    /// </summary>
    public byte[] szDescription;

    /// <summary>
    /// Both serializers clamp cutVer to CURRVERSION and reject anything below BASEVERSION.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
};
}
