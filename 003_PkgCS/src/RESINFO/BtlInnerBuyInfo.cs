/*
 * Serializes a record made of a type byte and three uint values, dwMaxNum, dwBaseCost and
 * dwIncCost, to and from TDR buffers. Callers holding a raw array use the byte[] overloads, which
 * reject bad arguments, wrap the array and delegate to the TdrWriteBuf or TdrReadBuf overloads.
 * Those clamp cutVer to the single version 1 and move the fields strictly in declaration order,
 * stopping at the first error. load reads the same layout as unpack after calling disableEndian on
 * the buffer, and visualize prints each field by name. The class holds no state besides the four
 * public fields, which each read overwrites in place.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class BtlInnerBuyInfo: tsf4g_csharp_interface
{
    /// <summary>
    /// cutVer is clamped into the range BASEVERSION to CURRVERSION; since both are 1, only version
    /// 1 exists.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public byte bType;
    public uint dwMaxNum;
    public uint dwBaseCost;
    public uint dwIncCost;

    /// <summary>
    /// There are no arrays or nested records to create, so this just reports TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType   construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType   pack(ref byte[] buffer,int size,ref int usedSize,
                                        uint cutVer)
    {
        // A null or empty array, or a size greater than its length, fails with
        // TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return	TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet	= pack(ref destBuf, cutVer);
        
        // The caller sees the packed array and the byte count only on success; a failed pack
        // leaves both as they were passed.
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }

    public TdrError.ErrorType   pack(ref TdrWriteBuf destBuf,uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // A cutVer of 0 stands for the current version; for example, a cutVer of 0 or 7 both
        // become 1.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        // The write order bType, dwMaxNum, dwBaseCost, dwIncCost is the wire layout, and unpack
        // and load both depend on it.
        iRet = destBuf.writeUInt8(bType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeUInt32(dwMaxNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeUInt32(dwBaseCost);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeUInt32(dwIncCost);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,
                                          uint cutVer)
    {

        
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return	TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf ,cutVer);
        
        // usedSize is taken from srcBuf whether or not unpack succeeded.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
 
    public TdrError.ErrorType   unpack(ref TdrReadBuf srcBuf,uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        // Each read overwrites its field in place, so a failure midway leaves the earlier fields
        // with new values and the later ones with old values.
        iRet = srcBuf.readUInt8(ref bType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt32(ref dwMaxNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt32(ref dwBaseCost);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt32(ref dwIncCost);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }

    public TdrError.ErrorType   load(ref byte[] buffer,int size,ref int usedSize,
                                            uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return	TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
   
    public TdrError.ErrorType   load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // This runs before the version check and before any read; the reads below then mirror
        // unpack field for field.
        srcBuf.disableEndian();
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
                cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        iRet = srcBuf.readUInt8(ref bType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
        iRet = srcBuf.readUInt32(ref dwMaxNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
        iRet = srcBuf.readUInt32(ref dwBaseCost);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
        iRet = srcBuf.readUInt32(ref dwIncCost);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
 
        return iRet;
    }

    public TdrError.ErrorType   visualize(ref string buffer, int indent, char separator)
    {
        // A fresh visual buffer is used for each call, and its text is returned even after a
        // failed print.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
    
        TdrError.ErrorType iRet     = TdrError.ErrorType.TDR_NO_ERROR;
        // bType prints in hex with two digits, so 3 shows as 0x03, while the maximum and the two
        // costs print in decimal; the first failed print ends the output early.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                        "[bType]", "0x{0:x2}", bType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
                                        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                        "[dwMaxNum]", "{0:d}", dwMaxNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
                                        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                        "[dwBaseCost]", "{0:d}", dwBaseCost);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
                                        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                        "[dwIncCost]", "{0:d}", dwIncCost);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
        }
                                 
        return iRet;
    }
    // GetSizeInfo  
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
    {
        // The array form checks only emptiness and size, then wraps the array for the TdrReadBuf
        // form.
        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return	TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf ,ref sizeInfo);
        
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
    {
        // The record has no size field, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
        // leaves sizeInfo unchanged.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
    }
}
}
