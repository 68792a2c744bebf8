/*
 * Serializes a notification holding up to five pet column entries, each a PetColConfig, to and
 * from TDR buffers, and renders it as text. Each byte[] overload checks the array against size,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to the buffer overload. A TdrVisualBuf
 * does the same for visualize. The buffer overloads write or read the one-byte bCount, then ask
 * each PetColConfig entry to handle itself in turn, stopping at the first error code. The
 * constructor fills the entry array, and pack, unpack and visualize touch only the first bCount
 * slots.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSPetColConfigNtf : tsf4g_csharp_interface
{
    /// <summary>
    /// Both constants are 1. BASEVERSION is the floor the version checks compare against, and
    /// CURRVERSION is the value a zero or too-high cutVer falls back to.
    /// </summary>
    public readonly static UInt32 BASEVERSION = 1;
    public readonly static UInt32 CURRVERSION = 1;

    /// <summary>
    /// Number of meaningful entries in astPetColumnArry. pack, unpack and visualize reject any
    /// value above 5, the array's fixed length.
    /// </summary>
    public byte bCount;
    public PetColConfig[] astPetColumnArry;
    
    public CSPetColConfigNtf()
    {
        // All five slots are allocated up front so unpack and load can read into
        // astPetColumnArry[i] without creating entries; the 5 here must match the limit checks
        // below.
        astPetColumnArry = new PetColConfig[5];
        for (int i = 0; i < 5; i++)
        {
            astPetColumnArry[i] = new PetColConfig();
        }
    }
    
    /// <summary>
    /// Does no work and always reports success; fields keep what the constructor set.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
        return ret;
    }
    
    /// <summary>
    /// buffer and usedSize are updated only when packing succeeds; on an error the caller's
    /// usedSize keeps its old value.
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
        // Normalizes the requested version: 0 or anything above CURRVERSION becomes CURRVERSION,
        // so cutVer 0 or 7 yields 1, while cutVer 1 passes through.
        if (0 == version || CURRVERSION < version)
        {
            version = CURRVERSION;
        }

        //压包时必须大于最低版本
        if (BASEVERSION > version)
        {
            return  TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
        }

        
    
        // The count byte is written before it is range-checked, so a bCount of 6 leaves that byte
        // in destBuf before TDR_ERR_OVER_MAX_NUM is returned.
        ret = destBuf.writeUInt8(bCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //TDR_ERR_OVER_MAX_NUM
        if (5 < bCount)
        {
            return TdrError.ErrorType.TDR_ERR_OVER_MAX_NUM;
        }
        // Only the first bCount entries are serialized: bCount 3 packs slots 0 to 2 and ignores 3
        // and 4. A failing entry stops the loop and its error is returned.
        for (int i1 = 0;i1 < bCount; ++i1)
        {
            ret = astPetColumnArry[i1].pack( ref destBuf, version);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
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
        
        // usedSize is set even when unpacking fails, so the caller can see how far reading got.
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

        
    
        // bCount is overwritten from the stream before the limit check, so after
        // TDR_ERR_OVER_MAX_NUM the object holds the rejected count.
        ret = srcBuf.readUInt8(ref bCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //TDR_ERR_OVER_MAX_NUM
        if (5 < bCount)
        {
            return TdrError.ErrorType.TDR_ERR_OVER_MAX_NUM;
        }
        for (int i1 = 0;i1 < bCount; ++i1)
        {
            ret = astPetColumnArry[i1].unpack( ref srcBuf, version);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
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
    /// Unlike unpack, load calls disableEndian on the buffer before reading and has no bCount limit
    /// check.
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

        
    
        ret = srcBuf.readUInt8(ref bCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // load reads all five entries whatever bCount says, so the source must hold five entries
        // after the count byte.
        for (int i1 = 0;i1 < 5; ++i1)
        {
            ret = astPetColumnArry[i1].load( ref srcBuf, version);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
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
        int i;
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // bCount is printed as two hex digits, so 3 appears as 0x03.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "0x{0:x2}", bCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        //TDR_ERR_OVER_MAX_NUM
        if (5 < bCount)
        {
            return TdrError.ErrorType.TDR_ERR_OVER_MAX_NUM;
        }


        for( i = 0 ;i <  bCount ; i++ )
        {
            // Null slots are skipped without output; the constructor fills every slot, so this
            // only matters if a caller has replaced one with null.
            if( null == astPetColumnArry[i])
            {
                continue;
            }

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astPetColumnArry]",i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

		    // A negative indent is passed to each entry unchanged. A non-negative one is increased
		    // by one, so entry fields print one level deeper than the [astPetColumnArry] line.
		    if (0 > indent)
		    {
                ret = astPetColumnArry[i].visualize( ref destBuf, indent, separator);
            }
		    else
		    {
                ret = astPetColumnArry[i].visualize( ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

        }

        return ret;
    }

    /// <summary>
    /// Checks length and size, then delegates. The TdrReadBuf overload returns
    /// TDR_ERR_WRONG_VARCHAR_TYPE unconditionally, so this never reports success and sizeInfo is
    /// never written.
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
    /// Reads nothing from srcBuf and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_WRONG_VARCHAR_TYPE;
    }
    
}
}
