/*
 * Holds one dark-knight wave reward record, made of a wave index plus up to ten AwardItem entries,
 * and moves it to and from bytes through the tsf4g_tdr_csharp buffers. The byte[] overloads of
 * pack, unpack and load check the array, wrap it in a write or read buffer and delegate to the
 * buffer overloads. Those overloads clamp the version, then handle bWaveIndex and bRewardCount
 * before the entries. pack and unpack use only the first bRewardCount entries, while load reads
 * all ten. visualize prints the same fields and nests each entry one indent level deeper.
 */
namespace RESINFO
{
  public class ResDarkKnightWaveRewardInfo : tsf4g_csharp_interface
  {
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public byte bWaveIndex;
    public byte bRewardCount;
    /// <summary>
    /// Ten slots, all created by the constructor. bRewardCount selects how many leading slots pack,
    /// unpack and visualize use.
    /// </summary>
    public AwardItem[] astRewardGroup = new AwardItem[10]; 		/* [10] */
    
    public ResDarkKnightWaveRewardInfo()
    {
      for (int i=0; i<10;i++)
      {
        astRewardGroup[i]=new AwardItem();
      }
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      
      
      return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      // A null array, an empty array, or a size larger than the array all give
      // TDR_ERR_DEST_BUF_IS_NULL before any buffer is built.
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_BUF_IS_NULL;
      }
 
      tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
 
     
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      // On failure, buffer and usedSize are left as the caller passed them.
      if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }

      return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      
                                         
      // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. Because both constants are
      // 1, every accepted request packs as version 1.
      if (cutVer == 0 || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
      }

      // The header is two bytes, bWaveIndex then bRewardCount. unpack and load read them back in
      // the same order.
      ret = destBuf.writeUInt8(bWaveIndex);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

      ret = destBuf.writeUInt8(bRewardCount);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }


      // This check runs after the two header bytes are written. A count of 11 or more stops here
      // with TDR_ERR_INVALID_PARAMETER, with the header already in destBuf.
      if (10 < bRewardCount)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      
                    
      // With bRewardCount 2, the stream is the 2-byte header plus entries 0 and 1. Slots 2 to 9
      // are not written.
      for (int i=0;i<bRewardCount;i++)
      {
        ret = astRewardGroup[i].pack(ref destBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }
      }
      
      
      
      return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_BUF_IS_NULL;
      }

      tsf4g_tdr_csharp.TdrReadBuf srcBuf  = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

      // usedSize is set whether or not unpack succeeded, so it reports the bytes consumed up to
      // the point of return.
      usedSize = srcBuf.getUsedSize();
      
      return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

                            
      if (cutVer == 0 || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
      }

      ret = srcBuf.readUInt8(ref bWaveIndex);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

      ret = srcBuf.readUInt8(ref bRewardCount);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }


      // The count from the stream bounds the loop to the ten slots. A count byte of 0 reads no
      // entries, and every slot keeps its previous contents.
      if (10 < bRewardCount)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }

                    
      for (int i=0;i<bRewardCount;i++)
      {
        ret = astRewardGroup[i].unpack(ref srcBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }
      }
      
      
      return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_BUF_IS_NULL;
      }

      tsf4g_tdr_csharp.TdrReadBuf srcBuf  = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

      usedSize = srcBuf.getUsedSize();
      
      return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
      // disableEndian is called on srcBuf before either header byte or any AwardItem is read.
      srcBuf.disableEndian();

      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

                            
      if (cutVer == 0 || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
      }

      ret = srcBuf.readUInt8(ref bWaveIndex);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

      ret = srcBuf.readUInt8(ref bRewardCount);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

                    
      // load reads all ten slots from the stream whatever bRewardCount holds, and it applies no
      // bound check to the count.
      for (int i=0;i<10;i++)
      {
        ret = astRewardGroup[i].load(ref srcBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }
      }
      
      return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
      
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();

      return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      
            
      // Both byte fields print as two-digit hex, so a bWaveIndex of 5 shows as 0x05.
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWaveIndex]", "0x{0:x2}", bWaveIndex);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
    
            
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRewardCount]", "0x{0:x2}", bRewardCount);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

                    
      if (10 < bRewardCount)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      for (int i=0; i<bRewardCount; i++)
      {
        // Null slots are skipped without output, and the loop moves on to the next index.
        if(null == astRewardGroup[i]) continue;
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRewardGroup]", i, true);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }

        // A negative indent is passed through unchanged. A non-negative indent grows by one, so
        // indent 0 prints entries at 1.
        if (0 > indent)
        {
          ret = astRewardGroup[i].visualize(ref destBuf, indent, separator);
        }
        else
        {
          ret = astRewardGroup[i].visualize(ref destBuf, indent+1, separator);
        }
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }
      } 
      
      
      return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_BUF_IS_NULL;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf  = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

      return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      // Returns TDR_ERR_NEXT_VERSION_NOT_MATCH for every input, without reading srcBuf or changing
      // sizeInfo.
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NEXT_VERSION_NOT_MATCH;
    }
  };
  
}
