/*
 * Serializes a single 32-bit result code through the tdr buffer classes. pack writes it, unpack
 * reads it, load reads it after turning off the reader's endian handling, and visualize renders it
 * as text. Each byte-array entry point checks the array, wraps it in a reader or writer, and hands
 * off to the overload that takes that buffer object. That overload clamps the version and then
 * moves the one field. The only state is iResult, which unpack and load overwrite in place.
 */
namespace PkgCS
{

using tsf4g_tdr_csharp;
public class CSShareFriendExceedRes : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Result code and the only field on the wire, sent as a 4-byte signed integer, so a packed
    /// message is 4 bytes long.
    /// </summary>
    public int iResult;
    public CSShareFriendExceedRes() {
    }
    /// <summary>
    /// Does nothing to iResult, so a fresh object keeps the int default of 0 until it is set or
    /// read.
    /// </summary>
    public TdrError.ErrorType construct() {
    
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    /// <summary>
    /// buffer and usedSize are replaced only when the inner pack succeeds, so on any error the
    /// caller's values stay as they were.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    
        if( buffer == null || buffer.Length == 0 || size > buffer.Length )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = this.pack(ref destBuf, cutVer);

        if( TdrError.ErrorType.TDR_NO_ERROR == iRet ){
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // Version clamp: 0 or anything above CURRVERSION becomes CURRVERSION. With both versions
        // at 1, a cutVer of 0 or 9 ends as 1 and passes the BASEVERSION check below.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeInt32(this.iResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
        
        return iRet;
    }
    /// <summary>
    /// Unlike pack, this sets usedSize even when the inner read fails, so it reports how far the
    /// reader got before stopping.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        
        if( buffer == null || buffer.Length == 0 || size > buffer.Length )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        iRet = this.unpack(ref srcBuf, cutVer);
        
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        iRet = srcBuf.readInt32(ref this.iResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
            
        return iRet;
    }
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    
        if( buffer == null || buffer.Length == 0 || size > buffer.Length )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }
    /// <summary>
    /// Same read as unpack, except the reader's endian handling is turned off before anything is
    /// read.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
        srcBuf.disableEndian();
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref this.iResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }
            
        return iRet;
    }
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
        TdrVisualBuf visualBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref visualBuf,indent,separator);
        buffer = visualBuf.getVisualBuf();
        return iRet;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Prints the field under the label [iResult] in decimal, so a value of -3 appears as -3.
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iResult]","{0:d}",this.iResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        {
            return iRet;
        }

        return iRet;
    }
    /// <summary>
    /// Checks and wraps the array, but the overload below returns the not-set error in every case
    /// and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
    {
        if( buffer.Length == 0 || size > buffer.Length )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
        return iRet;
    }
    
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
    
}
