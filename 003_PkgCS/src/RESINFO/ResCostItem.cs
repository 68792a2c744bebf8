/*
 * Packs one three-field record (bType, dwId, dwNum) into TDR byte buffers, reads it back, and
 * renders it as text. Each byte[] overload checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and passes it to the buffer overload. That overload clamps the requested version,
 * then moves the fields one by one in declaration order and stops at the first error code. pack,
 * unpack and load share one 9-byte layout: one byte followed by two 4-byte unsigned integers. load
 * differs from unpack only in turning off byte-order conversion on the reader before it reads.
 */
using System;
using tsf4g_tdr_csharp;


namespace RESINFO
 {
public class ResCostItem : tsf4g_csharp_interface
{
    /// <summary>
    /// Fields go on the wire in the order bType, dwId, dwNum, so moving one changes the byte layout
    /// that pack, unpack and load agree on.
    /// </summary>
    public byte bType;
    public uint dwId;
    public uint dwNum;
    /// <summary>
    /// These two values bound the cutVer accepted by pack, unpack and load; both are 1, so every
    /// call ends up using version 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
 
     
    public  ResCostItem()
    {
    }
     
    /// <summary>
    /// Does no work and reports success, so a reused instance keeps its old field values until
    /// unpack or load overwrites them.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
   
    public TdrError.ErrorType pack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
    {
        // Refuses a null or empty array, or a size larger than the array (for example size 16 on
        // an 8-byte array), before a writer is built; buffer and usedSize stay unchanged.
        if ((null == buffer) || buffer.GetLength(0) ==0 || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        
        TdrWriteBuf destBuf =new TdrWriteBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // buffer and usedSize are written back only on success, when usedSize is 9; a failed
            // pack leaves both ref arguments as the caller passed them.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }
    
    public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        /*验证该结构的版本是否高于最低版本要求*/
        if (cutVer == 0 || cutVer > CURRVERSION)
        {
            // A cutVer of 0, or any value above CURRVERSION, is taken as the current version, so 0
            // and 7 both become 1.
            cutVer = CURRVERSION;
        }
        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
        }
        
        // Each write returns at its first error, so a short buffer can leave earlier fields
        // already in destBuf; with 3 bytes left, for example, only bType gets written.
        iRet = destBuf.writeUInt8(bType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeUInt32(dwId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeUInt32(dwNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }
    
    public TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
    {
        if ( (null == buffer) || buffer.GetLength(0) == 0  || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        // usedSize is set even when reading fails, so it shows how many bytes were consumed before
        // the error.
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }

    public TdrError.ErrorType unpack(
        ref TdrReadBuf srcBuf,
        uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        /*验证该结构的版本是否高于最低版本要求*/
        if (cutVer == 0 || cutVer > CURRVERSION)
        {
            cutVer = CURRVERSION;
        }
        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
        }
        
        // Reads overwrite the fields in place; if reading fails on dwNum, the fields before it
        // already hold new values and dwNum keeps its old one.
        iRet = srcBuf.readUInt8(ref this.bType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt32(ref this.dwId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt32(ref this.dwNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }
    
    public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
    {
        if ((null == buffer) ||  (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        
        TdrReadBuf srcBuf =new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    
    public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // This runs before the version check and acts on the caller's reader, because srcBuf is
        // passed by ref, so conversion stays off after return.
        srcBuf.disableEndian();

        /*验证该结构的版本是否高于最低版本要求*/
        if (cutVer == 0 || cutVer > CURRVERSION)
        {
            cutVer = CURRVERSION;
        }
        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
        }
        
        iRet = srcBuf.readUInt8(ref this.bType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt32(ref this.dwId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt32(ref this.dwNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }
    
   public TdrError.ErrorType visualize(
            ref string buffer,
            int indent,
            Char separator)
    {
        // A fresh TdrVisualBuf is built per call, and its text goes into buffer even when a field
        // fails to print.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(
           ref TdrVisualBuf destBuf,
           int indent,
           Char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // bType prints as two hex digits (10 appears as 0x0a); dwId and dwNum print in decimal.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
            "[bType]", "0x{0:x2}", bType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
            "[dwId]", "{0:d}", dwId);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
            "[dwNum]", "{0:d}", dwNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        
        
        return iRet;
    }
       public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref uint sizeInfo)
    {
        if (( buffer.GetLength(0) == 0 ) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        
        TdrReadBuf srcBuf =new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    
    public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
    {
        // This record has no size-info field, so sizeInfo is never written and both overloads end
        // with this code once the byte[] checks pass.
        return TdrError.ErrorType.TDR_ERR_CAN_NOT_SUPPORT_GRAMMER;
    }
}
}
