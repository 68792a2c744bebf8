/*
 * Serializes a request made of a 64-byte C string szOpenid, two PvpFightLogBaseInfo records and
 * one PvpFightLogInfo record. The nested records are handled by their own pack, unpack, load,
 * visualize and construct methods, which receive the same clamped cut version. For pack and
 * unpack, szOpenid is length-prefixed: pack reserves a 4-byte slot, writes the string bytes and a
 * zero byte, then back-fills the slot with that byte count; unpack reads the count and checks it
 * against the remaining input, the array size and the terminator. load calls disableEndian and
 * reads szOpenid as a fixed 64-byte field with no prefix, so its format differs from unpack's.
 * Each method returns at the first error code that is not TDR_NO_ERROR.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    // def of tdr_metalibv1::SaveCombatVedioReq::SaveCombatVedioReq
    public class SaveCombatVedioReq:tsf4g_csharp_interface
{
    //////////////////////////////////////////
    // variable
    public byte[] szOpenid;
    /// <summary>
    /// Always two elements, allocated in the constructor. pack, unpack, load and construct loop
    /// over indices 0 and 1 without checking the array's length or for null entries.
    /// </summary>
    public PvpFightLogBaseInfo[] astVedioBase;
    /// <summary>
    /// Comes after both astVedioBase entries on the wire, in every format.
    /// </summary>
    public PvpFightLogInfo stVedioOther;

    //////////////////////////////////////////
    // constructor
    public SaveCombatVedioReq()
    {
        // The expression rounds 64 up to an even count: (64+2-1)/2 is 32, and 32*2 is 64 bytes.
        szOpenid = new byte[(64+2-1)/2*2];
        // Both elements are created here, because construct, pack, unpack and load call into them
        // directly.
        astVedioBase = new PvpFightLogBaseInfo[2];
        for (int i=0; i<2; i++ )
        {
          astVedioBase[i] = new PvpFightLogBaseInfo();
        }
        stVedioOther = new PvpFightLogInfo();
    }


    //////////////////////////////////////////
    // Versions
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// The cut version is clamped into the range 1 to 44 and then handed to the nested records. For
    /// example, 0 or 50 becomes 44, while 10 stays 10 and reaches them as 10.
    /// </summary>
    public static readonly uint CURRVERSION = 44;


    //////////////////////////////////////////
    // construct
    public TdrError.ErrorType construct()
    {
         // Only the nested records are constructed, in index order and then stVedioOther; szOpenid
         // is not touched.
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

         for( int i=0; i<2; i++ )
         {
             iRet = astVedioBase[i].construct();
             if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
             {
                 return iRet;
             }
         }
         
        iRet = stVedioOther.construct();
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }


    //////////////////////////////////////////
    // pack
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Same array checks as RewardItem, but the error returned here is
        // TDR_ERR_INVALID_PARAMETER.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize are updated only on success.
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

        // Maps 0 and any version above 44 to CURRVERSION.
        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_SET_VERION_FAILED;
        }


        /* support read optional argument */
        int iSizeCtl31 = destBuf.getUsedSize();

        /* reserve the size(buf) used to pack TDR_NET_LEN_TYPE */
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // iSizeCtl31 is where the reserved 4-byte length slot begins; iSizeCount30 is where the
        // string bytes begin, just after that slot.
        int iSizeCount30 = destBuf.getUsedSize();

        int szOpenidCount;
        // cstrlen counts the bytes before the first zero. A count of 64 or more means the string
        // does not end within its 64-byte array, so it is rejected before anything is written.
        szOpenidCount = TdrTypeUtil.cstrlen(szOpenid);
        if (szOpenidCount >= 64)
        {
            return TdrError.ErrorType.TDR_ERR_CHECK_DEST_CHARACTER_ERROR;
        }
        // Writes szOpenidCount bytes; the zero byte that unpack requires is written separately by
        // the next step.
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

        // The count covers the string and its zero byte. For "abc" this is 3 + 1 = 4, which is
        // back-filled into the slot at iSizeCtl31; unpack requires exactly cstrlen + 1.
        int iSizeCountUsed29 = destBuf.getUsedSize() - iSizeCount30;
        iRet = destBuf.writeUInt32((uint)(iSizeCountUsed29),iSizeCtl31);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // The nested records follow the string directly, element 0, element 1, then stVedioOther.
        // unpack and load read in this same order.
        for( int i=0; i<2; i++ )
        {
            iRet = astVedioBase[i].pack(ref destBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        
        iRet = stVedioOther.pack(ref destBuf, cutVer);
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
        // usedSize is set even on failure, showing how far reading got.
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
        uint iCtl28 = 0;
        // This is the length that pack back-filled, counting the zero byte.
        iRet = srcBuf.readUInt32(ref iCtl28);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The count must fit in the remaining input and in szOpenid's 64 bytes, and must be at
        // least 1 so that iCtl28 - 1 below is a valid index; a count of 0 is rejected.
        if ((int)iCtl28 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_LEFTBUF_NOT_ENOUGH_FOR_POINTERSIZE_TO_READ;
        }
        if ((int)iCtl28 > szOpenid.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_CHECK_DEST_CHARACTER_ERROR;
        }
        if (iCtl28 < 1)
        {
            return TdrError.ErrorType.TDR_ERR_CHECK_STRING_PARAM_CROSSING_BORDER;
        }
        iRet = srcBuf.readCString(ref szOpenid,(int)iCtl28);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        /* check the C-String's tail char */
        if (0 != szOpenid[iCtl28 - 1]) {
	        // Returned when the last counted byte is not zero.
	        return TdrError.ErrorType.TDR_ERR_TDR_STRING_TAIL_CHAR_NOT_ZERO;
        }

        // Rejects a zero byte inside the counted bytes. For example, count 4 with bytes a, 0, c, 0
        // gives cstrlen 1 + 1 = 2, not 4.
        int szOpenidCount;
        szOpenidCount = TdrTypeUtil.cstrlen(szOpenid) + 1;
        if (szOpenidCount != iCtl28) {
            return TdrError.ErrorType.TDR_ERR_TDR_STRING_TAIL_CHAR_NOT_ZERO;
        }

        for( int i=0; i<2; i++ )
        {
            iRet = astVedioBase[i].unpack(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        
        iRet = stVedioOther.unpack(ref srcBuf, cutVer);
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
        // load reads no length prefix and does not use the byte-order handling that unpack has.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_SET_VERION_FAILED;
        }


        int szOpenidCount;
        // Always reads 64 bytes, the full array, whatever the string's length.
        szOpenidCount = 64;
        iRet = srcBuf.readCString(ref szOpenid, szOpenidCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        for( int i=0; i<2; i++ )
        {
            iRet = astVedioBase[i].load(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        
        iRet = stVedioOther.load(ref srcBuf, cutVer);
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


        int iVarAstVedioBaseCnt=0;

        while(iVarAstVedioBaseCnt < 2)
        {
            // Null entries are skipped and produce no output.
            if (null == astVedioBase[iVarAstVedioBaseCnt])
            {
                iVarAstVedioBaseCnt++;
                continue;
            }
            // Prints a header for the element with its index before its fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[astVedioBase]", iVarAstVedioBaseCnt,true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A negative indent is passed on unchanged; otherwise it grows by one for the nested
            // level, so indent 2 prints the element's fields at 3.
            if (0 > indent) {
                iRet = astVedioBase[iVarAstVedioBaseCnt].visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = astVedioBase[iVarAstVedioBaseCnt].visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iVarAstVedioBaseCnt++;
        }

        // Prints a header line for stVedioOther before its fields, which are indented the same way
        // as the array elements.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent,separator, "[stVedioOther]",true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (0 > indent) {
            iRet = stVedioOther.visualize(ref destBuf, indent,separator);
        }
        else {
            iRet = stVedioOther.visualize(ref destBuf, indent  + 1,separator);
        }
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
        // Always returns TDR_ERR_ERROR_TYPE and never writes sizeInfo.
        return TdrError.ErrorType.TDR_ERR_ERROR_TYPE ;
    }
    }
}
