/*
 * Serializes a player's tower-card gem data: a 16-bit count followed by up to five GemData
 * records. pack and unpack write and read the count and then only the first wTowerCardCnt records,
 * passing the normalized cutVer down to each. load reads the count and then all five records in
 * GemData's fixed layout. visualize prints the count and each record in use, one indent level
 * deeper.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class PVPMatchPlayerGemData : tsf4g_csharp_interface
{
  /// <summary>
  /// Creates all five GemData records, each with its own six GemPos slots, so no element is null
  /// when serializing.
  /// </summary>
  public PVPMatchPlayerGemData()
  {
  	int i=0;
    this.astTowerCardGemDatas = new GemData[5];
    for (i=0; i<5; i++)
	{
  		this.astTowerCardGemDatas[i] = new GemData();
	}

  }

  
  /// <summary>
  /// Number of astTowerCardGemDatas records in use, stored as 16 bits; any value above 5 is
  /// rejected by pack, unpack and visualize.
  /// </summary>
  public  ushort	wTowerCardCnt;
  public  GemData[] astTowerCardGemDatas;

  
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 186;

  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
    return iRet;
  }
  /// <summary>
  /// buffer and usedSize are updated only when pack succeeds; an error leaves the caller's values
  /// unchanged.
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
    // cutVer of 0 or above 186 becomes 186. Because 186 is also the version of GemData's fields, a
    // cutVer of 0 packs full gem data.
    if (cutVer == 0 || CURRVERSION < cutVer)
    {
      cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
    }

    
    iRet = destBuf.writeUInt16(this.wTowerCardCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
      
    // The count is already written before this limit is checked, so on this error destBuf holds
    // those two bytes.
    if ( 5< this.wTowerCardCnt)
    {
      return TdrError.ErrorType.TDR_ERR_USER_INVALID_SIZE;
    }

        // Worked size: with wTowerCardCnt 2 and gem counts 1 and 3, the packed bytes are 2 + (1+5)
        // + (1+15) = 24.
        for (int i0=0; i0 < this.wTowerCardCnt; ++i0) 
        {
            iRet = astTowerCardGemDatas[i0].pack(ref destBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
              return iRet;
            } 
        }
      

    return iRet;

  

  }

  /// <summary>
  /// usedSize is set even on failure, reporting how far the read got.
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
    
    iRet = srcBuf.readUInt16(ref this.wTowerCardCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet; 
    }


 	// Checked before the loop so a bad count cannot index past the five-element array.
 	if ( 5< this.wTowerCardCnt)
	{
	  return TdrError.ErrorType.TDR_ERR_USER_INVALID_SIZE;
	}
    for (int i0=0; i0 < this.wTowerCardCnt; ++i0) 
    {
        iRet = astTowerCardGemDatas[i0].unpack(ref srcBuf,cutVer); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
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
  /// Calls disableEndian, then reads the count and always all five fixed-size records. At version
  /// 186 that is 2 + 5×31 = 157 bytes.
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
    
    iRet = srcBuf.readUInt16(ref this.wTowerCardCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet; 
    }


    // The count is neither checked nor used here; every record is loaded so the fixed layout lines
    // up.
    for (int i0=0; i0 < 5; ++i0) 
    {
        iRet = astTowerCardGemDatas[i0].load(ref srcBuf,cutVer); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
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
        
    // The count is printed before the limit check, so an oversized count still appears in the
    // output before the error is returned.
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTowerCardCnt]", "{0:d}", this.wTowerCardCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    } 


	if ( 5 < this.wTowerCardCnt)
	{
		  return TdrError.ErrorType.TDR_ERR_USER_INVALID_SIZE;
	}
    for (int i0 =0; i0 < this.wTowerCardCnt; ++i0)
    {
		if (null == astTowerCardGemDatas[i0]) 
        { 
          continue;
        }      

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTowerCardGemDatas]", i0, true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // A negative indent passes through unchanged; otherwise nested records are printed one
        // level deeper.
        if (0 > indent)
        {
            iRet = astTowerCardGemDatas[i0].visualize(ref destBuf,indent,separator);
        }
        else
        {
            iRet = astTowerCardGemDatas[i0].visualize(ref destBuf,(indent+1),separator);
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
  /// Always returns not supported; the byte-array overload only forwards here.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
  {
       return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_METHOD;
  }
}
}
