/*
 * Serializes a gang summary made of an id, a short name held in a 32-byte zero-terminated byte
 * array, and an icon index. pack and unpack use a length-prefixed form: the id, a 4-byte length,
 * the name bytes with their terminating zero, then the 2-byte index. load instead reads the name
 * as a fixed 32-byte field with no prefix, so the two forms are not interchangeable. The
 * byte-array overloads validate the array and forward to the buffer overloads, which clamp cutVer
 * to the single supported version. visualize prints the three fields in wire order, and
 * getSizeInfo always reports that no size information is defined.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
public class MapGangBaseData : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public UInt32 dwGangID;
    /// <summary>
    /// The constructor sizes this at 32 bytes; pack needs a zero inside it, and unpack checks
    /// incoming lengths against its length.
    /// </summary>
    public byte[] szGangShortName;
    public UInt16 wGangIconIndex;

    public MapGangBaseData() 
    {
        szGangShortName = new byte[32];
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        //input parameter validity check
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        // buffer and usedSize change only when pack succeeds.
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

        // 0 or a cutVer above CURRVERSION becomes 1; with BASEVERSION also 1, the following check
        // cannot fail with these constants.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        //struct pack
        
        iRet = destBuf.writeUInt32(dwGangID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // The position of the 4-byte length is remembered and the space reserved, because the
        // length is known only after the name is written and is patched in afterwards.
        int szGangShortNamePackLenPos = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int szGangShortNamePackLenInitPos = destBuf.getUsedSize();
        // A name with 32 or more bytes before its first zero is rejected, since the terminator
        // must also fit within the 32-byte array.
        int nRealMemCount = TdrTypeUtil.cstrlen(szGangShortName);
        if (nRealMemCount >= 32)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szGangShortName, nRealMemCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The terminator is written separately because writeCString was given only nRealMemCount
        // bytes, which excludes it.
        iRet = destBuf.writeUInt8(0);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The patched length counts the name plus its terminator: for "ABC" it is 3 + 1 = 4,
        // giving a record of 4 + 4 + 4 + 2 = 14 bytes.
        int szGangShortNamePackLen = destBuf.getUsedSize() - szGangShortNamePackLenInitPos;
        iRet = destBuf.writeUInt32((UInt32)szGangShortNamePackLen, szGangShortNamePackLenPos);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeUInt16(wGangIconIndex);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        //input parameter validity check
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is reported even when unpack fails.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;   

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        iRet = srcBuf.readUInt32(ref dwGangID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The length read from the wire must fit in the remaining input, fit in the 32-byte array,
        // and be at least 1 for the terminator; each check returns its own error before any name
        // bytes are read.
        UInt32 szGangShortNamePackLen = 0;
        iRet = srcBuf.readUInt32(ref szGangShortNamePackLen);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        else if((int)szGangShortNamePackLen > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        else if((int)szGangShortNamePackLen > szGangShortName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        else if(1 > szGangShortNamePackLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szGangShortName, (int)szGangShortNamePackLen);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        else if(0 != szGangShortName[szGangShortNamePackLen-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // The last byte read must be zero, and no earlier zero may appear: 'A','B','C',0 with
        // length 4 passes because cstrlen gives 3 + 1 = 4, while 'A',0,'C',0 gives 1 + 1 = 2 and
        // fails with TDR_ERR_STR_LEN_CONFLICT.
        int iRealMemCount = TdrTypeUtil.cstrlen(szGangShortName) + 1;
        if(szGangShortNamePackLen != iRealMemCount)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        
        iRet = srcBuf.readUInt16(ref wGangIconIndex);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        //input parameter validity check
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
        TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // unpack makes no such call; here it acts on the caller's buffer, which is passed by ref,
        // before any field is read.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;   

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        //struct load
        
        iRet = srcBuf.readUInt32(ref dwGangID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The name is read with a fixed count of 32 and no length prefix, and none of unpack's
        // terminator or length checks are applied.
        int szGangShortNameCount = 32;
        iRet = srcBuf.readCString(ref szGangShortName, szGangShortNameCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt16(ref wGangIconIndex);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
    {
        TdrVisualBuf dstBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref dstBuf, indent, separator);
        buffer = dstBuf.getVisualBuf();
        return iRet;
    }


    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
    {
        // Fields print in wire order; both integers use the "{0:d}" decimal format, and the name
        // is passed as its byte array.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;   

        //struct visualize
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGangID]", "{0:d}", dwGangID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangShortName]", szGangShortName);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGangIconIndex]", "{0:d}", wGangIconIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        //input parameter validity check
        if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
 
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);  
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // sizeInfo is never written; the byte-array overload reaches this point only for a
        // non-empty array whose length covers size.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}
