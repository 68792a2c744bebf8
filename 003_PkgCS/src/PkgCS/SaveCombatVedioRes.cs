/*
 * Holds a reply made of a zero-terminated byte string, szOpenid, and a one-byte bResult, and
 * converts it to and from a length-prefixed wire layout (pack/unpack), a fixed-width layout (load)
 * and a labelled text dump (visualize). Each byte-array wrapper checks the array and size, wraps
 * it in a TdrWriteBuf or TdrReadBuf and delegates to the inline overload. Every inline method
 * clamps cutVer before touching a field. Fields always go in the order szOpenid then bResult, so
 * pack output fed to unpack restores both.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    // def of tdr_metalibv1::SaveCombatVedioRes::SaveCombatVedioRes
    public class SaveCombatVedioRes:tsf4g_csharp_interface
{
    //////////////////////////////////////////
    // variable
    public byte[] szOpenid;
    /// <summary>
    /// Sent as one raw byte after the string; visualize prints it as two hex digits, so 5 appears
    /// as 0x05.
    /// </summary>
    public byte bResult;

    //////////////////////////////////////////
    // constructor
    public SaveCombatVedioRes()
    {
        // (64+2-1)/2*2 rounds 64 up to an even size: 65/2 is 32 in integer division, and 32*2
        // gives 64.
        szOpenid = new byte[(64+2-1)/2*2];
    }


    //////////////////////////////////////////
    // Versions
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    //////////////////////////////////////////
    // construct
    public TdrError.ErrorType construct()
    {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

         
        return iRet;
    }


    //////////////////////////////////////////
    // pack
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // size may be smaller than the array, which limits the writable area, but not larger; a
        // null or empty array is rejected before any buffer object is made.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // The caller's buffer reference and usedSize change only on success; after an error
            // both keep their earlier values.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }


    //////////////////////////////////////////
    // inline pack
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_SET_VERION_FAILED;
        }


        /* support read optional argument */
        int iSizeCtl33 = destBuf.getUsedSize();

        /* reserve the size(buf) used to pack TDR_NET_LEN_TYPE */
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // iSizeCtl33 is where the 4-byte length slot starts and iSizeCount32 is where the string
        // bytes start, so the two differ by the reserved 4 bytes.
        int iSizeCount32 = destBuf.getUsedSize();

        int szOpenidCount;
        szOpenidCount = TdrTypeUtil.cstrlen(szOpenid);
        // A length of 64 or more is refused because the zero byte written next must also fit in
        // the 64-byte field on the reading side.
        if (szOpenidCount >= 64)
        {
            return TdrError.ErrorType.TDR_ERR_CHECK_DEST_CHARACTER_ERROR;
        }
        iRet = destBuf.writeCString(szOpenid, szOpenidCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        /* write 0 to withSize */
        iRet = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The slot is back-filled with the byte count written after it, which is the string plus
        // the zero byte. For "abc" that is 4, and the whole message is 4 + 4 + 1 = 9 bytes.
        int iSizeCountUsed31 = destBuf.getUsedSize() - iSizeCount32;
        iRet = destBuf.writeUInt32((uint)(iSizeCountUsed31),iSizeCtl33);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = destBuf.writeUInt8(bResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }


    //////////////////////////////////////////
    // unpack
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
        // usedSize is set even when unpack fails, so it shows how far reading got.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }


    //////////////////////////////////////////
    // inline unpack
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_SET_VERION_FAILED;
        }


        /* support read optional argument */
        uint iCtl29 = 0;
        iRet = srcBuf.readUInt32(ref iCtl29);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // All length checks run before readCString, so a prefix that exceeds the remaining input,
        // exceeds the szOpenid array, or is zero is rejected without reading the string.
        if ((int)iCtl29 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_LEFTBUF_NOT_ENOUGH_FOR_POINTERSIZE_TO_READ;
        }
        if ((int)iCtl29 > szOpenid.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CHECK_DEST_CHARACTER_ERROR;
        }
        if (iCtl29 < 1)
        {
            return TdrError.ErrorType.TDR_ERR_CHECK_STRING_PARAM_CROSSING_BORDER;
        }
        iRet = srcBuf.readCString(ref szOpenid,(int)iCtl29);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        /* check the C-String's tail char */
        if (0 != szOpenid[iCtl29 - 1]) {
	        return TdrError.ErrorType.TDR_ERR_TDR_STRING_TAIL_CHAR_NOT_ZERO;
        }

        int szOpenidCount;
        szOpenidCount = TdrTypeUtil.cstrlen(szOpenid) + 1;
        if (szOpenidCount != iCtl29) {
            return TdrError.ErrorType.TDR_ERR_TDR_STRING_TAIL_CHAR_NOT_ZERO;
        }


        iRet = srcBuf.readUInt8(ref bResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }


    //////////////////////////////////////////
    // load
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
       if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }


    //////////////////////////////////////////
    // load
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // load reads a different layout from unpack: there is no length prefix, the string is a
        // fixed 64-byte block followed by bResult, disableEndian is applied to the buffer first,
        // and no terminator check is made.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_SET_VERION_FAILED;
        }


        int szOpenidCount;
        szOpenidCount = 64;
        iRet = srcBuf.readCString(ref szOpenid, szOpenidCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt8(ref bResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }


    //////////////////////////////////////////
    // visualize
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent , separator);
        // The text is handed back even when a print step failed, so it may be partial.
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[bResult]", "0x{0:x2}", bResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }


    //////////////////////////////////////////
    // size-related functions
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ( buffer.GetLength(0)== 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Returns TDR_ERR_ERROR_TYPE without reading the buffer, so neither overload ever changes
        // sizeInfo.
        return TdrError.ErrorType.TDR_ERR_ERROR_TYPE ;
    }
    }
}
