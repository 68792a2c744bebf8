/*
 * Serializes a gem count plus up to six gem positions with the TDR buffer library. pack and unpack
 * write and read the count byte followed by only the first bGemNum GemPos entries, so the record's
 * length varies. load reads the count and then all six slots, a fixed-size layout. Every entry
 * point first normalizes cutVer the same way, and both fields appear only when that version is at
 * least 186. visualize prints the count and each in-range entry one indent level deeper.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class GemData : tsf4g_csharp_interface
{
  /// <summary>
  /// Fills all six slots up front, so the serializers can index astGemPos without null checks and
  /// load can read into every slot.
  /// </summary>
  public GemData()
  {
  	int i=0;
    this.astGemPos = new GemPos[6];
    for (i=0; i<6; i++)
	{
  		this.astGemPos[i] = new GemPos();
	}

  }

  
  /// <summary>
  /// Number of astGemPos entries in use; pack, unpack and visualize reject any value above 6.
  /// </summary>
  public  byte	bGemNum;
  /// <summary>
  /// Fixed capacity of six, created by the constructor; only indexes below bGemNum are packed,
  /// unpacked or shown.
  /// </summary>
  public  GemPos[] astGemPos;

  
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 186;
  /// <summary>
  /// Both fields carry version 186, so a cutVer of 1 to 185 packs an empty record and unpacks to
  /// bGemNum 0.
  /// </summary>
  public static readonly uint VERSION_bGemNum = 186;
  public static readonly uint VERSION_astGemPos = 186;

  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
    return iRet;
  }
  /// <summary>
  /// buffer and usedSize change only when packing succeeds; on error the caller's values stay as
  /// they were.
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
    // The version is normalized here: 0 or anything above 186 becomes 186. For example, cutVer 200
    // packs as 186, while cutVer 100 is kept and skips both fields.
    if (cutVer == 0 || CURRVERSION < cutVer)
    {
      cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
    }

    
    if (VERSION_bGemNum <= cutVer)
    { 
      iRet = destBuf.writeUInt8(this.bGemNum);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
        
    }
      
    if (VERSION_astGemPos <= cutVer)
    {
	    // This check runs after the count byte has been written, so on this error destBuf already
	    // holds that byte.
	    if ( 6< this.bGemNum)
	    {
	      return TdrError.ErrorType.TDR_ERR_USER_INVALID_SIZE;
	    }
  
        // Size worked example: each GemPos adds 5 bytes, so bGemNum 2 packs to 1 + 2×5 = 11 bytes.
        for (int i0=0; i0 < this.bGemNum; ++i0) 
        {
            iRet = astGemPos[i0].pack(ref destBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
              return iRet;
            } 
        }
    }
      

    return iRet;

  

  }

  /// <summary>
  /// usedSize is set even when unpacking fails, and then reports how far the read got.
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
    
    if (VERSION_bGemNum <= cutVer)
    {
      iRet = srcBuf.readUInt8(ref this.bGemNum);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet; 
      }


    }
      else
    {
        // When the count field is older than cutVer it is not read. It is forced to 0, so the loop
        // that follows touches no entries.
        bGemNum = 0;
    }

    if (VERSION_astGemPos <= cutVer)
    {
 	    if ( 6< this.bGemNum)
	    {
	      return TdrError.ErrorType.TDR_ERR_USER_INVALID_SIZE;
	    }
      for (int i0=0; i0 < this.bGemNum; ++i0) 
        {
            iRet = astGemPos[i0].unpack(ref srcBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
              return iRet;
            } 
        }
    }
    else
    {
	    // Reached only below version 186, where bGemNum was just set to 0, so this branch
	    // constructs no entries.
	    if ( 6< this.bGemNum)
	    {
	      return TdrError.ErrorType.TDR_ERR_USER_INVALID_SIZE;
	    }
      for (int i0=0; i0 < this.bGemNum; ++i0) 
      {
             iRet = astGemPos[i0].construct(); 
             if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
             {
                 return iRet;
             } 
      }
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
  /// Unlike unpack, load reads all six slots whatever the count, so the record is always 1 + 6×5 =
  /// 31 bytes at version 186. It also calls disableEndian on the source buffer first.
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
    
    if (VERSION_bGemNum <= cutVer)
    {
      iRet = srcBuf.readUInt8(ref this.bGemNum);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet; 
      }


    } else {
	bGemNum = 0;
    }
    if (VERSION_astGemPos <= cutVer)
    {
      // bGemNum is not checked here; it only records how many of the six loaded slots count.
      for (int i0=0; i0 < 6; ++i0) 
        {
            iRet = astGemPos[i0].load(ref srcBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
              return iRet;
            } 
        }
    }
    else
    {
      for (int i0=0; i0 < 6; ++i0) 
      {
             iRet = astGemPos[i0].construct(); 
             if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
             {
                 return iRet;
             } 
      }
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


  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGemNum]", "0x{0:x2}", this.bGemNum);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    } 


	if ( 6 < this.bGemNum)
	{
		  return TdrError.ErrorType.TDR_ERR_USER_INVALID_SIZE;
	}
    // Only the first bGemNum slots are printed, each under an indexed [astGemPos] header.
    for (int i0 =0; i0 < this.bGemNum; ++i0)
    {
		if (null == astGemPos[i0]) 
        { 
          continue;
        }      

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astGemPos]", i0, true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // A negative indent is passed through unchanged; otherwise each nested entry is printed
        // one level deeper.
        if (0 > indent)
        {
            iRet = astGemPos[i0].visualize(ref destBuf,indent,separator);
        }
        else
        {
            iRet = astGemPos[i0].visualize(ref destBuf,(indent+1),separator);
        }        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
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
  /// Always reports the method as unsupported, and the buffer overload above only forwards to it.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
  {
       return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_METHOD;
  }
}
}
