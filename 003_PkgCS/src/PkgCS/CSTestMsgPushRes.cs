/*
 * Converts a record with one signed 32-bit field, iNumb, to and from the tdr buffer classes. pack
 * emits those four bytes with no header or length. unpack reads them back, and load does the same
 * after switching off the read buffer's endian handling. visualize prints the field as labelled
 * text. The byte-array overloads validate the array and size, wrap them in a buffer object and
 * delegate to the buffer overloads, then copy back the start pointer or bytes used.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS {
public class CSTestMsgPushRes : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = (uint)1;
    public static readonly uint CURRVERSION = (uint)1;
    /// <summary>
    /// The sole field; its four bytes are all that pack writes and all that unpack or load reads.
    /// </summary>
    public Int32 iNumb;
    public CSTestMsgPushRes()
    {
    }
    //construct
    public TdrError.ErrorType construct()
    {
        // Touches no field and always returns success, so iNumb keeps whatever it held.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    //pack
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Refuses a null or empty array, or a size larger than the array; buffer and usedSize
        // change only after a successful pack.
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
    /// cutVer is normalised below so that any input, including 0, ends up as version 1 before the
    /// single write.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
        
        // Writes iNumb as four bytes; for example, packing into an empty buffer leaves usedSize at
        // 4.
        iRet = destBuf.writeInt32((Int32)this.iNumb);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    //unpack
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // usedSize is copied from the read buffer whether unpacking succeeded or not, so on
        // failure it tells how many bytes were consumed.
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
    /// Reads the single Int32 in the order pack wrote it and overwrites iNumb in place.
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

        iRet = srcBuf.readInt32(ref this.iNumb);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        


        return iRet;
    }

    //load
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Same checks as unpack; usedSize is reported after both success and failure.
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
    /// Reads iNumb exactly as unpack does, but first switches off endian handling on srcBuf.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // This runs before the version check and acts on the caller's buffer, so the setting
        // persists even if the method then returns an error.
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

        iRet = srcBuf.readInt32(ref this.iNumb);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    /// <summary>
    /// Prints into a new text buffer through the overload below and returns its text in buffer
    /// regardless of the print result.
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
        // One labelled line, "[iNumb]", formatted with "{0:d}".
        iRet= TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNumb]", "{0:d}", this.iNumb);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;

    }
    
   /// <summary>
   /// Yields either its own parameter error or TDR_ERR_NOT_SUPPORT_GET_SIZE_INFO from the inner
   /// overload; sizeInfo is never set.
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
