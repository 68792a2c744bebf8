/*
 * Converts a message whose whole body is one signed byte, chReserve: pack writes it, unpack and
 * load read it, and visualize prints it in hex. The byte[] overloads check the buffer arguments,
 * wrap the array in a TdrWriteBuf or TdrReadBuf and forward to the buffer overloads. Invalid
 * buffer arguments give TDR_ERR_INVALID_PARAMETER, and a normalized cutVer below BASEVERSION gives
 * TDR_ERR_LOWER_THEN_BASEVERSION_ERR.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
//
// CSGangSciTechReq
// 
public class CSGangSciTechReq : tsf4g_csharp_interface
{
    // member
    public  sbyte  chReserve;	///<预留

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// There is nothing to set up, so this always returns TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }

    /// <summary>
    /// buffer and usedSize change only when packing succeeds. This method's own body adds exactly
    /// one byte to destBuf.
    /// </summary>
    public TdrError.ErrorType pack( ref byte[] buffer, int size, 
        ref int usedSize, uint cutVer)
    {  
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

        TdrError.ErrorType iRet = pack(ref destBuf,cutVer);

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
        
        // A cutVer of 0, or anything above CURRVERSION, becomes CURRVERSION, which is 1.
        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_LOWER_THEN_BASEVERSION_ERR;
        }

        iRet = destBuf.writeInt8(chReserve);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        return iRet;
    }

    /// <summary>
    /// usedSize is set whether or not the read succeeds.
    /// </summary>
    public TdrError.ErrorType unpack( ref byte[] buffer, int size, 
        ref int usedSize, uint cutVer)
    {  
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer); 
        
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads exactly one byte. Running short of input returns readInt8's error code unchanged.
    /// </summary>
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

        iRet = srcBuf.readInt8(ref chReserve);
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

    /// <summary>
    /// Reads the same single byte as unpack. It only adds disabling endian handling on srcBuf
    /// first, which cannot change a one-byte value.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {   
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

        iRet = srcBuf.readInt8(ref chReserve);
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

    /// <summary>
    /// Emits a single entry labelled [chReserve] with the format 0x{0:x2}, stopping on a print
    /// error.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {    
        TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
    

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[chReserve]", "0x{0:x2}", chReserve);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        return iRet;
    }


	/// <summary>
	/// Checks for an empty or too-short buffer, then forwards to the TdrReadBuf overload.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
    {
	    
	    if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	    {
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet ;
    }

	
	/// <summary>
	/// Always returns TDR_ERR_IS_NOT_REFER_TYPE without reading srcBuf.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
    {
	    return TdrError.ErrorType.TDR_ERR_IS_NOT_REFER_TYPE;
    }
}
}
