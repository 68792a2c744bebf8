/*
 * Converts a response record to and from the tdr buffer classes; the record holds a signed result
 * code, a 64-bit id and a zero-terminated byte string of at most 2047 bytes. pack writes the two
 * integers and a reserved four-byte length, then the string and its terminator, and finally fills
 * in the length. unpack reads the same layout and checks the length against the unread input, the
 * 2048-byte array and the terminator. load reads the integers the same way but takes the string as
 * a fixed 2048-byte read, after switching off the buffer's endian handling. visualize renders each
 * field as labelled text, and each step returns the first failing code.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS {
public class CSGetTokenUrlRes : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = (uint)1;
    public static readonly uint CURRVERSION = (uint)1;
    public Int32 iResult;
    public UInt64 ullActId;
    /// <summary>
    /// Fixed 2048-byte storage allocated by the constructor; unpack rejects any encoded length
    /// larger than this array, and pack finds the string's end at its first zero byte.
    /// </summary>
    public byte[] szTokenUrl;
    public CSGetTokenUrlRes()
    {
        szTokenUrl = new byte[2048];
    }
    //construct
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    //pack
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty buffer, or a size beyond its length; on success the buffer
        // reference is replaced by the write buffer's start and usedSize gets the bytes written,
        // and on failure usedSize is left untouched.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_LIB_INVALID_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }
    /// <summary>
    /// Wire layout is Int32 iResult, UInt64 ullActId, UInt32 string length, the string bytes and
    /// one zero byte; for "abc" the length field holds 4 and the record takes 4 + 8 + 4 + 4 = 20
    /// bytes.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        //套用默认版本号
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            // After this step cutVer is 1 whatever was passed, so 0, 1 and 5 all pack as version
            // 1.
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }
        
        iRet = destBuf.writeInt32((Int32)this.iResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeUInt64((UInt64)this.ullActId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Keeps the position of the length field and skips four bytes for it, since the string's
        // byte count is known only after it has been written.
        int iSizePos = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(UInt32));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int iBodyPos = destBuf.getUsedSize();
        
        {
            int iCount = TdrTypeUtil.cstrlen(szTokenUrl);
            // A count of 2048 is refused because the terminator written below needs one more byte,
            // so the longest string accepted is 2047 bytes.
            if (iCount >= 2048)
            {
                return TdrError.ErrorType.TDR_ERR_STRING_LENGTH_GREATER_THAN_MAX_DEFINED;
            }
            
            iRet = destBuf.writeCString(szTokenUrl, iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The terminator is written explicitly and counted in the length, which lets the
            // reader require that the last byte is zero.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        
        int iUsedSize = destBuf.getUsedSize() - iBodyPos;
        // Fills the reserved slot with the body size, which is iCount + 1.
        iRet = destBuf.writeUInt32((UInt32)iUsedSize,iSizePos);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    //unpack
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Same argument check as pack, but usedSize is set from the read buffer whether or not
        // decoding succeeded, so it shows how far reading got.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_LIB_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Reads fields in the order pack wrote them and overwrites this object's fields in place, so a
    /// failure partway leaves the earlier fields already replaced.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        //套用默认版本号
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }

        iRet = srcBuf.readInt32(ref this.iResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt64(ref this.ullActId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // The length prefix is checked in order: it must fit in the unread input, fit in
        // szTokenUrl, and be at least 1 so that there is room for the terminator.
        UInt32 szTokenUrlSize = 0;
        iRet = srcBuf.readUInt32(ref szTokenUrlSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        else if (szTokenUrlSize > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SMALL_BUF_TO_UNPACK;
        }
        else if (szTokenUrlSize > this.szTokenUrl.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STRING_LENGTH_GREATER_THAN_MAX_DEFINED;
        }
        else if (1 > szTokenUrlSize)
        {
            return TdrError.ErrorType.TDR_ERR_STRING_LENGTH_LESS_THAN_MIN_DEFINED;
        }
        iRet = srcBuf.readCString(ref this.szTokenUrl, (int)szTokenUrlSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        else if (0 != this.szTokenUrl[szTokenUrlSize - 1])
        {
            return TdrError.ErrorType.TDR_ERR_STRING_NOT_NULL_TERMINAL;
        }
        
        {
            // The last byte read must be zero, and the string may hold no earlier zero; for length
            // 4 with bytes "ab\0\0", cstrlen gives 2, and 2 + 1 = 3 differs from 4, so the record
            // is refused.
            int iCount = TdrTypeUtil.cstrlen(this.szTokenUrl) + 1;
            if (szTokenUrlSize != iCount)
            {
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_NULL_TERMINAL;
            }
        }
        


        return iRet;
    }

    //load
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Same argument check as unpack; usedSize reports the bytes consumed even when loading
        // fails.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_LIB_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// This differs from unpack in three ways: endian handling on the caller's srcBuf is turned off
    /// first, there is no length prefix, and the string is read as a fixed 2048-byte field with no
    /// terminator checks.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        //套用默认版本号
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }

        iRet = srcBuf.readInt32(ref this.iResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt64(ref this.ullActId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        int szTokenUrlSize = 2048;
        iRet = srcBuf.readCString(ref this.szTokenUrl, szTokenUrlSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    /// <summary>
    /// Builds a fresh text buffer and fills it through the overload below; its text is returned in
    /// buffer even when a field failed to print.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
   public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Fields print in declaration order, each labelled with its bracketed name, and the 64-bit
        // id uses the same "{0:d}" format as the result code.
        iRet= TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet= TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullActId]", "{0:d}", this.ullActId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // printString receives the whole 2048-byte array, not a counted length.
        iRet= TdrBufUtil.printString(ref destBuf, indent, separator, "[szTokenUrl]", szTokenUrl);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;

    }
    
   /// <summary>
   /// The outer overload returns either its own parameter error or the inner result; the inner one
   /// always returns TDR_ERR_NOT_SUPPORT_GET_SIZE_INFO without reading srcBuf or writing sizeInfo.
   /// </summary>
   public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_LIB_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_GET_SIZE_INFO;

    }

};

}
