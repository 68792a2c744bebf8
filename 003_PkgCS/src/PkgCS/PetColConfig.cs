/*
 * Holds one pet column entry, made of an index, a cost type and a cost count, and moves it between
 * TDR buffers and readable text. The byte[] overloads validate the array against size, wrap it in
 * a read or write buffer and delegate to the buffer overloads. Those normalize the version, then
 * handle wPetIndex, bCostType and wCostCount in that fixed order, returning the first error
 * reported. CSPetColConfigNtf calls the buffer overloads of pack, unpack, load and visualize for
 * each of its entries, so this field order is part of that message's layout.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class PetColConfig : tsf4g_csharp_interface
{
    public readonly static UInt32 BASEVERSION = 1;
    public readonly static UInt32 CURRVERSION = 1;

    /// <summary>
    /// Written and read as a 16-bit unsigned value and printed in decimal.
    /// </summary>
    public UInt16 wPetIndex;
    /// <summary>
    /// Written and read as one byte and printed as two hex digits, so 2 appears as 0x02.
    /// </summary>
    public byte bCostType;
    /// <summary>
    /// Written and read after bCostType as a 16-bit unsigned value and printed in decimal.
    /// </summary>
    public UInt16 wCostCount;
    
    /// <summary>
    /// Leaves all three fields at zero; CSPetColConfigNtf creates five of these in its constructor.
    /// </summary>
    public PetColConfig()
    {
    }
    
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
        return ret;
    }
    
    /// <summary>
    /// On success the packed bytes are taken back from destBuf into buffer and usedSize gets the
    /// bytes written; on failure neither is touched.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,  UInt32 cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);   
        
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr() ;
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }
    
    public TdrError.ErrorType pack(ref TdrWriteBuf  destBuf, UInt32 cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        UInt32 version = cutVer;
        // A cutVer of 0 or above CURRVERSION falls back to CURRVERSION. With both constants at 1,
        // every call proceeds with version 1 and the BASEVERSION check below does not trip.
        if (0 == version || CURRVERSION < version)
        {
            version = CURRVERSION;
        }

        //压包时必须大于最低版本
        if (BASEVERSION > version)
        {
            return  TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
        }

        
    
        // Field order here must match unpack and load exactly, because only the values are written
        // with nothing to mark which field is which; reordering these writes would shift every
        // later value.
        ret = destBuf.writeUInt16(wPetIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeUInt8(bCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeUInt16(wCostCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
                        
        return ret;
    }
    
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,  UInt32 cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);        
              
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        
        // usedSize is filled in even when a read fails partway.
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    
    public TdrError.ErrorType unpack(ref TdrReadBuf  srcBuf, UInt32 cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        UInt32 version = cutVer;
        if (0 == version || CURRVERSION < version)
        {
            version = CURRVERSION;
        }

        //解包时必须大于最低版本
        if (BASEVERSION > version)
        {
            return  TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
        }

        
    
        // Each read overwrites the field directly, so a failure on bCostType leaves wPetIndex
        // already replaced.
        ret = srcBuf.readUInt16(ref wPetIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref bCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt16(ref wCostCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
                        
        return ret;
    }
    
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,  UInt32 cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);        
              
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    
    /// <summary>
    /// Reads the same three fields as unpack, after calling disableEndian on srcBuf.
    /// CSPetColConfigNtf.load passes the same buffer to every entry, so this call repeats once per
    /// entry.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf  srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
    
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        UInt32 version = cutVer;
        if (0 == version || CURRVERSION < version)
        {
            version = CURRVERSION;
        }

        //load时必须大于指定的最低版本
        if (BASEVERSION > version)
        {
            return  TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
        }

        
    
        ret = srcBuf.readUInt16(ref wPetIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref bCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt16(ref wCostCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
                        
        return ret;
    }
    
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();        
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    
    public TdrError.ErrorType visualize(ref TdrVisualBuf  destBuf, int indent, char separator)
    {

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // Each field is printed at the indent the caller gives; CSPetColConfigNtf already adds one
        // level for nested entries.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPetIndex]", "{0:d}", wPetIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCostType]", "0x{0:x2}", bCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCostCount]", "{0:d}", wCostCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }

    /// <summary>
    /// Rejects an empty array or a size beyond its length, otherwise delegates. The delegate
    /// returns TDR_ERR_WRONG_VARCHAR_TYPE in every case, leaving sizeInfo as passed in.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
         if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
             return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
         }			
         
         TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
         
         TdrError.ErrorType iRet =  getSizeInfo(srcBuf, ref sizeInfo);
     
         return iRet;
    }   
    
    /// <summary>
    /// Does not read srcBuf and never sets sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_WRONG_VARCHAR_TYPE;
    }
    
}
}
