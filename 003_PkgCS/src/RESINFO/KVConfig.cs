/*
 * Holds one pair, a 16-bit wKey and a 32-bit dwValue, and converts it to and from the TDR binary
 * form and a text dump. Each byte-array overload checks the array, wraps it in a read or write
 * buffer and calls the matching buffer overload, which clamps cutVer and then handles wKey before
 * dwValue. pack, unpack and load share this order, and load first disables endian conversion on
 * the read buffer. Its error codes differ from EquipmentFightingData, HireConfig and LevelupAward:
 * bad arrays give TDR_ERR_INVALID_PARAM, a low version gives
 * TDR_ERR_VERSION_LESS_THAN_BASE_VERSION, and getSizeInfo gives TDR_ERR_CAN_NOT_SUPPORT_GRAMMER.
 */
using System;
using tsf4g_tdr_csharp;


namespace RESINFO
 {
public class KVConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// Every method handles wKey before dwValue, so this pair forms the field order of a packed
    /// row.
    /// </summary>
    public ushort wKey;
    public uint dwValue;
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
 
     
    public  KVConfig()
    {
    }
     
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
        // A null or empty array, or a size beyond the array's length, returns
        // TDR_ERR_INVALID_PARAM before any buffer is built.
        if ((null == buffer) || buffer.GetLength(0) ==0 || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        
        TdrWriteBuf destBuf =new TdrWriteBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // buffer and usedSize are updated only when the write succeeded.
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
            // Reached for 0 or any value above CURRVERSION; for example, 9 becomes 1.
            cutVer = CURRVERSION;
        }
        // With both constants at 1, cutVer is always 1 by this point, so this return can only
        // happen if the constants change.
        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
        }
        
        // wKey is written as 16 bits and dwValue as 32 bits, and the first failed write ends the
        // method with that write's error.
        iRet = destBuf.writeUInt16(wKey);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeUInt32(dwValue);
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
        // Set even when unpack failed, so it reflects whatever the read buffer reports as used.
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
        
        // Reads into the fields directly, so a failure on dwValue leaves the new wKey in place
        // beside the old dwValue.
        iRet = srcBuf.readUInt16(ref this.wKey);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt32(ref this.dwValue);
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
        // Called before the version check, so the caller's srcBuf has endian conversion disabled
        // even if the method returns the version error.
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
        
        iRet = srcBuf.readUInt16(ref this.wKey);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt32(ref this.dwValue);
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

        // Prints wKey and then dwValue as decimal numbers at the same indent, stopping at the
        // first print that fails.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
            "[wKey]", "{0:d}", wKey);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
            "[dwValue]", "{0:d}", dwValue);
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
        // Checks only the length and size, then calls the overload below, so the result is either
        // TDR_ERR_INVALID_PARAM or that overload's fixed code.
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
        // Returns this code for every input and never assigns sizeInfo.
        return TdrError.ErrorType.TDR_ERR_CAN_NOT_SUPPORT_GRAMMER;
    }

}
}
