/*
 * Carries two unsigned 32-bit values, dwMapUID and dwCombatMapUID, to and from a TDR buffer. The
 * byte[] overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and hand it to the buffer overloads. Those overloads clamp cutVer and then move the
 * two fields in a fixed order, dwMapUID first and then dwCombatMapUID. visualize prints the same
 * two fields as decimal text. pack, unpack and load must keep the same field order, or values read
 * back land in the wrong field.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSGetMapIDNtf : tsf4g_csharp_interface
{
    public CSGetMapIDNtf ()
    {
    
    }
    
    /// <summary>
    /// Returns TDR_NO_ERROR without changing either field, so values from an earlier unpack or
    /// assignment stay in place.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


    
        return iRet;
    }        
   
    
    /// <summary>
    /// Fails with TDR_ERROR_INVALID_PARAMETER when buffer is null, when it is empty, or when size
    /// exceeds its length (for example, a 4-byte array with size 8); a size below the array length
    /// passes the check.
    /// </summary>
    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if( null == buffer || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERROR_INVALID_PARAMETER;
        }
    
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);


        // buffer and usedSize are assigned only when packing succeeds; on an error, usedSize keeps
        // whatever the caller passed in.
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
        // at 1, a cutVer of 0 and a cutVer of 7 each end as 1, so the BASEVERSION check below
        // rejects nothing until BASEVERSION is raised above 1.
        if ( cutVer == 0 || CURRVERSION < cutVer ) {
            cutVer = CURRVERSION;
        }
        
        if ( BASEVERSION > cutVer  )
        {
            return TdrError.ErrorType.TDR_ERROR_NOT_SUPPORT_DATA_FORMAT;
        }
        // Each write returns on its first error, so a failure on dwCombatMapUID leaves dwMapUID
        // already written into destBuf.
        iRet = destBuf.writeUInt32(dwMapUID);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
        iRet = destBuf.writeUInt32(dwCombatMapUID);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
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
        // usedSize is set from the reader even when unpack failed, unlike pack, which leaves
        // usedSize alone on error.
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
        // A failed read of dwCombatMapUID returns with dwMapUID already overwritten from the
        // buffer.
        iRet = srcBuf.readUInt32(ref dwMapUID);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
        iRet = srcBuf.readUInt32(ref dwCombatMapUID);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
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
        // The disableEndian call is the only step where load differs from unpack; the field order
        // and version handling are the same.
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
        iRet = srcBuf.readUInt32(ref dwCombatMapUID);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
        return iRet;
    }


    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        // buffer receives the visual text even when iRet is an error, so it may hold only the
        // fields printed before the failure.
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    
    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Both fields print with the {0:d} decimal format under their bracketed names, dwMapUID
        // first.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapUID]",  "{0:d}", dwMapUID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCombatMapUID]",  "{0:d}", dwCombatMapUID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}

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
  

    public static readonly  uint BASEVERSION = 1;
    public static readonly  uint CURRVERSION = 1;

    
    public uint dwMapUID; 
    public uint dwCombatMapUID; 

};


}
