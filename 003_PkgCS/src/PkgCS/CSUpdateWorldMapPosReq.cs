/*
 * Carries dwMapUID, a one-byte bMoveType and a nested PosData stTargetPos through a TDR buffer.
 * The byte[] overloads check the array and wrap it. The buffer overloads clamp cutVer and then
 * handle the fields in the order dwMapUID, bMoveType, stTargetPos, passing the same buffer and
 * cutVer into PosData's own pack, unpack or load. visualize prints the two scalars and then the
 * nested position one indent level deeper. Any reordering must be made in pack, unpack and load
 * together, or the byte after dwMapUID is no longer read as bMoveType.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSUpdateWorldMapPosReq : tsf4g_csharp_interface
{
    public CSUpdateWorldMapPosReq ()
    {
        // stTargetPos is created here and never reassigned in this class, so construct, pack,
        // unpack, load and visualize call into it without null checks.
        stTargetPos = new PosData();
    }
    
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


        // The scalars are reset first, so a failure inside stTargetPos.construct is returned after
        // both are already 0.
        dwMapUID = 0;
        bMoveType = 0;
        iRet = stTargetPos.construct();
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
        { return iRet; }
    
        return iRet;
    }        
   
    
    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Fails with TDR_ERROR_INVALID_PARAMETER on a null or empty buffer, or when size exceeds
        // the array length (for example, a 10-byte array with size 12).
        if( null == buffer || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERROR_INVALID_PARAMETER;
        }
    
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);


        // buffer and usedSize are replaced only when packing succeeds.
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if ( TdrError.ErrorType.TDR_NO_ERROR == iRet )  { 
            buffer      = destBuf.getBeginPtr();
            usedSize    = destBuf.getUsedSize();
        }
    
        return iRet;
    }
    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION. With both constants
        // at 1, a cutVer of 0 or 3 ends as 1, and the same value is handed down to stTargetPos.
        if ( cutVer == 0 || CURRVERSION < cutVer ) {
            cutVer = CURRVERSION;
        }
        
        if ( BASEVERSION > cutVer  )
        {
            return TdrError.ErrorType.TDR_ERROR_NOT_SUPPORT_DATA_FORMAT;
        }
        iRet = destBuf.writeUInt32(dwMapUID);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
        // bMoveType is written as a single unsigned byte, between the 32-bit map id and the nested
        // position.
        iRet = destBuf.writeUInt8(bMoveType);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
        // PosData writes its own fields into the same destBuf after bMoveType, so its layout
        // decides where this message ends.
        iRet = stTargetPos.pack(ref destBuf, cutVer);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet; }
        return iRet;
    }
 
    public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if( null == buffer || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERROR_INVALID_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is set from the reader even when unpack returned an error.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf,uint cutVer)
    {
    
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ( cutVer == 0 || CURRVERSION < cutVer ) {
            cutVer = CURRVERSION;
        }
        if ( BASEVERSION > cutVer  )        {
            return TdrError.ErrorType.TDR_ERROR_NOT_SUPPORT_DATA_FORMAT;
        }
        iRet = srcBuf.readUInt32(ref dwMapUID);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
        // A failed read here returns with dwMapUID already replaced and stTargetPos untouched.
        iRet = srcBuf.readUInt8(ref bMoveType);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
        // The nested unpack continues from the reader position after bMoveType and with the
        // clamped cutVer.
        iRet = stTargetPos.unpack(ref srcBuf, cutVer);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet; }
        return iRet;
    }


    
    public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if( null == buffer || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERROR_INVALID_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
 
    
    
    public TdrError.ErrorType load( ref TdrReadBuf srcBuf,uint cutVer)
    {
        // The disableEndian call is made before any read, and the same srcBuf then goes into
        // stTargetPos.load; the field order otherwise matches unpack.
        srcBuf.disableEndian();
    
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ( cutVer == 0 || CURRVERSION < cutVer ) {
            cutVer = CURRVERSION;
        }
        if ( BASEVERSION > cutVer  )        {
            return TdrError.ErrorType.TDR_ERROR_NOT_SUPPORT_DATA_FORMAT;
        }
        iRet = srcBuf.readUInt32(ref dwMapUID);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
        iRet = srcBuf.readUInt8(ref bMoveType);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
        iRet = stTargetPos.load(ref srcBuf, cutVer);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet; }
        return iRet;
    }


    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        // buffer receives the text built so far even if visualize stopped on an error.
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    
    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapUID]",  "{0:d}", dwMapUID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        // bMoveType prints as two hex digits (for example, 10 becomes 0x0a), while dwMapUID prints
        // in decimal.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMoveType]",  "0x{0:x2}", bMoveType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        // A header line for stTargetPos is printed before its nested fields.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTargetPos]", true);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {return iRet;}
        // A negative indent is passed on unchanged; otherwise the nested position prints one level
        // deeper, so an indent of 1 becomes 2.
        if ( 0 > indent)
        {
            iRet = stTargetPos.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = stTargetPos.visualize(ref destBuf, indent + 1, separator);
        }
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
    
        return iRet;
    }
    
    
     public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
     {
        if( null == buffer || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERROR_INVALID_PARAMETER;
        }
    
        TdrReadBuf stBuf             = new TdrReadBuf(ref buffer, size);
       
        TdrError.ErrorType iRet      = getSizeInfo(stBuf, ref sizeInfo);
        
        return iRet;
     }
    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERROR_NO_IMPLEMENT;
    }
  

    /// <summary>
    /// Both version constants are 1, so cutVer always ends as 1 in the buffer overloads, and the
    /// BASEVERSION check cannot fail.
    /// </summary>
    public static readonly  uint BASEVERSION = 1;
    public static readonly  uint CURRVERSION = 1;

    
    public uint dwMapUID; 
    public byte bMoveType; 
    /// 目的地
    public PosData stTargetPos;

};


}
