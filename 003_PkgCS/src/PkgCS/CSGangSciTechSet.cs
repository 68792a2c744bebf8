/*
 * Serializes a pair of an index and a nested GangSciTechPiece for the TDR runtime. pack writes
 * wIndex as a 16-bit value, followed by whatever stInfo.pack emits, and unpack and load read the
 * same two parts back into this object's fields in the same order. Each byte[] overload checks its
 * arguments, wraps the array in a TDR buffer and delegates to the buffer overload, so each
 * operation keeps its field order in one place. visualize renders both fields as text with stInfo
 * nested one level deeper, and getSizeInfo reports that the type carries no size reference.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
//
// CSGangSciTechSet
// 
public class CSGangSciTechSet : tsf4g_csharp_interface
{
    // member
    public  ushort            wIndex;	///<下标
        
    /// <summary>
    /// Built by the constructor so that pack, unpack, load and visualize can call straight into it;
    /// its own methods decide how many bytes follow wIndex.
    /// </summary>
    public  GangSciTechPiece  stInfo;

    public CSGangSciTechSet()
    {
        stInfo = new GangSciTechPiece();
    }

    /// <summary>
    /// Both versions are 1, so after the clamp in each method any requested cutVer, whether 0, 1 or
    /// 5, becomes 1 and the BASEVERSION check does not reject it.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }

    public TdrError.ErrorType pack( ref byte[] buffer, int size, 
        ref int usedSize, uint cutVer)
    {  
        // Rejects a null or empty array and a size larger than the array, so the write buffer is
        // not given a limit beyond the array's length.
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

        TdrError.ErrorType iRet = pack(ref destBuf,cutVer);

        // buffer and usedSize are updated only on success; after a failed pack the caller's values
        // stay as they were.
        if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize(); 
        }

        return iRet;
    }

    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // A cutVer of 0 means the current version, and anything newer is capped to it; the
        // resulting cut version is passed on so that stInfo is packed at the same version.
        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_LOWER_THEN_BASEVERSION_ERR;
        }

        iRet = destBuf.writeUInt16(wIndex);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        // The nested piece is written right after the two index bytes, so unpack and load must
        // read in this same order or every later byte is misaligned.
        iRet = stInfo.pack(ref destBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType unpack( ref byte[] buffer, int size, 
        ref int usedSize, uint cutVer)
    {  
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer); 
        
        // usedSize is set even when unpack fails, so it then tells how far reading got before the
        // error.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {   
        TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
        if( cutVer == 0 || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_LOWER_THEN_BASEVERSION_ERR;
        }

        iRet = srcBuf.readUInt16(ref wIndex);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        iRet = stInfo.unpack(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        return iRet;
    }
    
    public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);   
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {   
        // This call is the only difference from unpack: the buffer's endian handling is turned off
        // before the same fields are read in the same order.
        srcBuf.disableEndian();
        
        TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
        if( cutVer == 0 || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_LOWER_THEN_BASEVERSION_ERR;
        }

        iRet = srcBuf.readUInt16(ref wIndex);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        iRet = stInfo.load(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        return iRet;
    }
    
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {    
        TdrVisualBuf destBuf = new TdrVisualBuf();
        
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {    
        TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
    

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wIndex]", "{0:d}", wIndex);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }
    
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stInfo]", true);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

            // A negative indent is passed through unchanged; otherwise stInfo is printed one level
            // deeper, so for indent 2 its fields come out at indent 3.
            if(indent < 0)
            {
                iRet = stInfo.visualize(ref destBuf, indent, separator);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return  iRet;
                }
            }
            else
            {
                iRet = stInfo.visualize(ref destBuf, indent+1, separator);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return  iRet;
                }
            }

        return iRet;
    }


	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
    {
	    
	    // Same size checks as the other wrappers, but the result can only be the invalid-parameter
	    // error or the fixed error from the overload below.
	    if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	    {
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet ;
    }

	
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
    {
	    // Always fails with TDR_ERR_IS_NOT_REFER_TYPE, whatever the buffer holds, and leaves
	    // sizeInfo untouched.
	    return TdrError.ErrorType.TDR_ERR_IS_NOT_REFER_TYPE;
    }
}
}
