/*
 * Holds one dark-knight score reward record and converts it between its fields and a byte stream
 * through the tsf4g_tdr_csharp buffers. Each byte[] overload checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf and delegates to the buffer overload. The buffer overload clamps the
 * version, handles the four scalar fields in a fixed order and then handles the AwardItem entries.
 * pack and unpack process only the first bRewardCount entries, while load reads all ten slots of
 * astRewardGroup. visualize renders the same fields as text. All of these paths share the ten
 * AwardItem objects created by the constructor.
 */
namespace RESINFO
{
  public class ResDarkKnightScoreRewardInfo : tsf4g_csharp_interface
  {
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public byte bClass;
    public byte bRewardCount;
    public uint dwNeedPersonalScore;
    public uint dwNeedGangScore;
    /// <summary>
    /// Fixed capacity of ten. bRewardCount says how many leading slots pack, unpack and visualize
    /// use, and each of those returns TDR_ERR_INVALID_PARAMETER for a count above 10.
    /// </summary>
    public AwardItem[] astRewardGroup = new AwardItem[10]; 		/* [10] */
    
    public ResDarkKnightScoreRewardInfo()
    {
      // Fills every slot so the pack, unpack and load loops can call into any index from 0 to 9
      // without a null check.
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
      // Three cases give TDR_ERR_DEST_BUF_IS_NULL: a null array, an empty array, and a size larger
      // than the array. Each is rejected before a buffer is built.
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_DEST_BUF_IS_NULL;
      }
 
      tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
 
     
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      // buffer and usedSize are replaced only on success. After a failed pack, the caller's values
      // stay as they were.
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
      // 1, a request for 0 or for 7 packs as version 1.
      if (cutVer == 0 || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
      }

      // The wire order is bClass (1 byte), bRewardCount (1), dwNeedPersonalScore (4) and
      // dwNeedGangScore (4). This 10-byte header is read back in the same order by unpack and
      // load.
      ret = destBuf.writeUInt8(bClass);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

      ret = destBuf.writeUInt8(bRewardCount);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

      ret = destBuf.writeUInt32(dwNeedPersonalScore);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

      ret = destBuf.writeUInt32(dwNeedGangScore);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }


      // The count is checked only after the header is written, so on this error the header bytes
      // are already in destBuf. The bound keeps the loop inside the ten-slot array.
      if (10 < bRewardCount)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      
                    
      // Only the first bRewardCount entries are written. With a count of 3, the stream is the
      // 10-byte header followed by entries 0, 1 and 2, and slots 3 to 9 are not written.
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

      // usedSize is set even when unpack fails, so it reports the bytes consumed up to the point
      // of return.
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

      ret = srcBuf.readUInt8(ref bClass);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

      ret = srcBuf.readUInt8(ref bRewardCount);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

      ret = srcBuf.readUInt32(ref dwNeedPersonalScore);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

      ret = srcBuf.readUInt32(ref dwNeedGangScore);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }


      // The count read from the stream is checked before it drives the loop. A byte of 11 to 255
      // stops here with TDR_ERR_INVALID_PARAMETER instead of indexing past slot 9.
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
      // disableEndian is called on srcBuf before any read. Every field read below, and each nested
      // AwardItem load, uses that buffer state.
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

      ret = srcBuf.readUInt8(ref bClass);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

      ret = srcBuf.readUInt8(ref bRewardCount);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

      ret = srcBuf.readUInt32(ref dwNeedPersonalScore);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

      ret = srcBuf.readUInt32(ref dwNeedGangScore);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

                    
      // Unlike unpack, load reads all ten AwardItem slots whatever bRewardCount holds, and it
      // applies no bound check to the count.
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
      
            
      // Byte fields print as two-digit hex, so a bClass of 10 shows as 0x0a. The two scores below
      // print in decimal.
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bClass]", "0x{0:x2}", bClass);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
    
            
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRewardCount]", "0x{0:x2}", bRewardCount);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
    
            
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNeedPersonalScore]", "{0:d}", dwNeedPersonalScore);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }
    
            
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNeedGangScore]", "{0:d}", dwNeedGangScore);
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
        // Null slots are skipped. The constructor fills every slot, so this matters only if a slot
        // was later set to null.
        if(null == astRewardGroup[i]) continue;
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRewardGroup]", i, true);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }

        // A negative indent is passed down unchanged. Otherwise nested entries go one level
        // deeper, so indent 2 prints each AwardItem at 3.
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
