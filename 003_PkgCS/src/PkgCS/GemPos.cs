/*
 * Serializes one gem slot, a status byte followed by a 32-bit gem ID, through the TDR read, write
 * and visual buffers. pack, unpack and load each handle the same 5-byte layout in the same order.
 * GemData calls them once per slot, passing its own cutVer down.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class GemPos : tsf4g_csharp_interface
{
  public GemPos()
  {
  }

  
  /// <summary>
  /// Written as a single byte and shown in visualize as two hex digits.
  /// </summary>
  public  byte	bStatus;
  /// <summary>
  /// Written as a 32-bit unsigned value and shown in decimal.
  /// </summary>
  public  uint dwGemID;

  
  public static readonly uint BASEVERSION = 1;
  /// <summary>
  /// With BASEVERSION and CURRVERSION both 1, every cutVer is reduced to 1, so callers passing 186
  /// get the same layout.
  /// </summary>
  public static readonly uint CURRVERSION = 1;

  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
    return iRet;
  }
  /// <summary>
  /// buffer and usedSize are updated only on success, so after an error they keep the caller's
  /// values.
  /// </summary>
  public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    }
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
    TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer );
    if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
    {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }
    return iRet;

  }


  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    // A cutVer of 0 and anything above 1 both become 1 here. There are no per-field versions, so
    // both fields are always handled.
    if (cutVer == 0 || CURRVERSION < cutVer)
    {
      cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
    }

    
    // The field order, bStatus then dwGemID, must match unpack and load, or each field would read
    // the other's bytes.
    iRet = destBuf.writeUInt8(this.bStatus);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
      
    iRet = destBuf.writeUInt32(this.dwGemID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
      

    return iRet;

  

  }

  /// <summary>
  /// usedSize is assigned even when unpacking fails, reflecting the bytes consumed before the
  /// error.
  /// </summary>
  public TdrError.ErrorType unpack( ref byte[] buffer,int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;

  }

  /// <summary>
  /// Reads exactly the 5 bytes pack writes and stops at the first failed read, leaving later fields
  /// as they were.
  /// </summary>
  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if (cutVer == 0 ||CURRVERSION < cutVer)
    {
      cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
    }
    
    iRet = srcBuf.readUInt8(ref this.bStatus);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet; 
    }


    iRet = srcBuf.readUInt32(ref this.dwGemID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet; 
    }


    return iRet;

  

  }

  public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;
    
  }

  /// <summary>
  /// Matches unpack except that it calls disableEndian on the source buffer before reading.
  /// </summary>
  public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
  {
    srcBuf.disableEndian();

    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if (cutVer == 0 || CURRVERSION < cutVer)
    {
      cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
    }
    
    iRet = srcBuf.readUInt8(ref this.bStatus);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet; 
    }


    iRet = srcBuf.readUInt32(ref this.dwGemID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet; 
    }


    return iRet;
    
  }

  public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
  {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    
    TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);
    buffer = destBuf.getVisualBuf();
    return iRet;

  }


  /// <summary>
  /// Prints both fields at the given indent, with no nesting of its own; the caller prints the
  /// header.
  /// </summary>
  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "0x{0:x2}", this.bStatus);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    } 


        
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGemID]", "{0:d}", this.dwGemID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    } 
    


    return iRet;
  }

  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
  { 
      
    if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
       return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;      
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
    return iRet;

  }

  /// <summary>
  /// Always reports the method as unsupported; the byte-array overload above just forwards to it.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
  {
       return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_METHOD;
  }
}
}
