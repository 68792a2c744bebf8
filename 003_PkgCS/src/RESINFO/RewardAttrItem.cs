/*
 * Holds one reward entry of three numeric fields and moves it between the object and the TDR byte
 * buffers. Each byte-array entry point (pack, unpack, load, getSizeInfo) checks the array, wraps
 * it in a TdrWriteBuf or TdrReadBuf, and passes it to the overload of the same name. That overload
 * clamps cutVer and then writes or reads wRewardType, wReawardEquipmentId and dwRewardCount in
 * that fixed order. unpack and load read the same sequence, but load first calls disableEndian on
 * the read buffer. visualize renders the fields as text through TdrBufUtil, and every multi-step
 * method stops at the first non-success code.
 */
using System;
using tsf4g_tdr_csharp;


namespace RESINFO
 {
/// <summary>
/// A packed record is 8 bytes: two unsigned 16-bit fields, then one unsigned 32-bit field, with no
/// length prefix.
/// </summary>
public class RewardAttrItem : tsf4g_csharp_interface
{
    public ushort wRewardType;
    public ushort wReawardEquipmentId;
    public uint dwRewardCount;
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the accepted cutVer, and both are 1 here, so any clamped
    /// cutVer equals 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
 
     
    public  RewardAttrItem()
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
        // Rejects a null array, a zero-length array, or a size larger than the array. For example,
        // a 6-byte array with size 8 returns TDR_ERR_INVALID_PARAM before anything is written.
        if ((null == buffer) || buffer.GetLength(0) ==0 || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        
        TdrWriteBuf destBuf =new TdrWriteBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // buffer and usedSize are updated only on success; after a failed write, usedSize
            // keeps the caller's value.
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
            // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, so cutVer 0 and cutVer
            // 7 both pack as version 1.
            cutVer = CURRVERSION;
        }
        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
        }
        
        // Fields go out in declaration order. Changing this order or a field's width changes the
        // byte layout that unpack and load expect.
        iRet = destBuf.writeUInt16(wRewardType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeUInt16(wReawardEquipmentId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeUInt32(dwRewardCount);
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
        // usedSize is set even when unpack fails, so after a failure it shows where reading
        // stopped.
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
        
        // Reads mirror pack's order. A short buffer makes the failing read return its error, and
        // the later fields keep their old values.
        iRet = srcBuf.readUInt16(ref this.wRewardType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt16(ref this.wReawardEquipmentId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt32(ref this.dwRewardCount);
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
        // disableEndian is called on the caller's buffer before the version check, so it has taken
        // effect even if load returns early.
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
        
        iRet = srcBuf.readUInt16(ref this.wRewardType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt16(ref this.wReawardEquipmentId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt32(ref this.dwRewardCount);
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
        // The text gathered so far is handed back even when iRet reports a failure.
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(
           ref TdrVisualBuf destBuf,
           int indent,
           Char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Each field prints under its bracketed name with the {0:d} format. A failing print ends
        // the walk, and the remaining fields are not printed.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
            "[wRewardType]", "{0:d}", wRewardType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
            "[wReawardEquipmentId]", "{0:d}", wReawardEquipmentId);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
            "[dwRewardCount]", "{0:d}", dwRewardCount);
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
        // An empty array or a too-large size returns TDR_ERR_INVALID_PARAM here; otherwise the
        // result is whatever the inner getSizeInfo returns.
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    
    public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
    {
        // sizeInfo is left untouched, and every call returns TDR_ERR_CAN_NOT_SUPPORT_GRAMMER
        // whatever the buffer holds.
        return TdrError.ErrorType.TDR_ERR_CAN_NOT_SUPPORT_GRAMMER;
    }

}
}
