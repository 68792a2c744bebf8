/*
 * Converts a lottery result to and from byte buffers and renders it as text. The result holds a
 * status code, a count, up to 100 AwardItem entries and one nested CSLotteryInfo. The byte[] entry
 * points validate and wrap the array. The buffer overloads then process iRet, iCnt, the items and
 * finally stLotteryInfo, handing the same buffer and cutVer down so each nested record continues
 * where the previous field ended. The 100-slot array is allocated once in the constructor and
 * reused: pack, unpack and visualize touch only the first iCnt slots, while load walks all 100.
 */
namespace PkgCS {
    public class CSLotteryRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// This field is always reached as this.iRet, because every method also declares a local
        /// iRet that carries the status code.
        /// </summary>
        public int iRet;
        /// <summary>
        /// The number of astItems entries that take part. pack, unpack and visualize reject values
        /// below 0 or above 100.
        /// </summary>
        public int iCnt;
        public AwardItem[] astItems;
        public CSLotteryInfo stLotteryInfo;
        public CSLotteryRes()
        {
            // Every slot is filled up front, so unpack and load can read into astItems[i] without
            // creating objects. The length 100 must match the bound checks and the fixed loop in
            // load.
            astItems = new AwardItem[100];
            for (int i = 0; i < 100; ++ i)
            {
                astItems[i] = new AwardItem();
            }
            stLotteryInfo = new CSLotteryInfo();
        }

        public static readonly uint BASEVERSION = 1U;
        /// <summary>
        /// CURRVERSION is 23 while BASEVERSION is 1, so cutVer 0 or 40 becomes 23 and cutVer 7
        /// stays 7. The normalized value is passed to each AwardItem and to CSLotteryInfo, and
        /// CSLotteryInfo clamps 23 down to its own CURRVERSION of 1.
        /// </summary>
        public static readonly uint CURRVERSION = 23U;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// The buffer and usedSize are written back only when pack returns TDR_NO_ERROR. On any
        /// error, both keep their incoming values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
            tsf4g_tdr_csharp.TdrWriteBuf localWB = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref localWB, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = localWB.getBeginPtr();
                usedSize = localWB.getUsedSize();
            }
            
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // this.iRet is the field being written, while the bare iRet on the left is the local
            // status.
            iRet = destBuf.writeInt32(this.iRet);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // iCnt has already been written when this range check runs, so a count of -1 or 101 is
            // in destBuf when the error returns. A valid count such as 3 packs astItems[0] through
            // astItems[2], then stLotteryInfo.
            if (0 > iCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (100 < iCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < iCnt; ++ i)
            {
                iRet = astItems[i].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // stLotteryInfo follows the items directly, so its offset depends on iCnt and on the
            // packed length of each item before it.
            iRet = stLotteryInfo.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf localRB = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref localRB, cutVer);
            // Set even after a failed unpack, reflecting where the read buffer stopped.
            usedSize = localRB.getUsedSize();
            
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {	
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref this.iRet);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The range check runs after iCnt has been read into the field, so a rejected count
            // stays stored in iCnt. Slots from iCnt up to 99 are not touched and keep whatever an
            // earlier unpack or load left there.
            if (0 > iCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (100 < iCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < iCnt; ++ i)
            {
                iRet = astItems[i].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = stLotteryInfo.unpack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			
			tsf4g_tdr_csharp.TdrReadBuf localRB = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref localRB, cutVer);

			usedSize = localRB.getUsedSize();
			
			return iRet;
	}

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // The call on srcBuf happens before any read, and the same srcBuf is then handed to each
        // AwardItem.load and to stLotteryInfo.load.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        
        iRet = srcBuf.readInt32(ref this.iRet);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iCnt);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Loads all 100 slots regardless of iCnt and does not check iCnt's range. For example,
        // iCnt 3 still loads 100 entries before stLotteryInfo, so load's input holds a fixed
        // number of items while unpack's holds iCnt.
        for (int i = 0; i < 100; ++ i)
        {
            iRet = astItems[i].load(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = stLotteryInfo.load(ref srcBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
    	// The string overload copies the visual text into buffer even if visualize fails part-way.
    	tsf4g_tdr_csharp.TdrVisualBuf localWB = new tsf4g_tdr_csharp.TdrVisualBuf();
    	tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref localWB, indent, separator);
    	
    	buffer = localWB.getVisualBuf();
    	
    	return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", iCnt);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      // Applies the same 0 to 100 bound as pack. The count has already been printed, so a bad
      // value appears in the output just before the error returns, with no items or stLotteryInfo
      // after it.
      if (0 > iCnt)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
      }
      if (100 < iCnt)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }
      for (int i = 0; i < iCnt; ++ i)
      {
        // A null slot produces no output at all. The constructor fills every slot, so this applies
        // only when an entry has been replaced with null.
        if (null == astItems[i])
        {
          continue;
        }
        // Prints an [astItems] header carrying index i before the item's own fields.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItems]", i, true);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }

        // Nested records are printed one level deeper: with indent 2 each item prints at 3. A
        // negative indent is passed through unchanged rather than incremented.
        if (0 > indent)
        {
          iRet = astItems[i].visualize(ref destBuf, indent, separator);
        }
        else
        {
          iRet = astItems[i].visualize(ref destBuf, (indent + 1), separator);
        }
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
          return iRet;
        }
      }
      // Uses the same header-then-nested pattern and indent rule for stLotteryInfo, which always
      // prints after the items.
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLotteryInfo]", true);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      if (0 > indent)
      {
        iRet = stLotteryInfo.visualize(ref destBuf, indent, separator);
      }
      else
      {
        iRet = stLotteryInfo.visualize(ref destBuf, (indent + 1), separator);
      }
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }

      return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // Checks only that the array is non-empty and that size fits, then delegates. With the
        // inner overload fixed, the result is either TDR_ERR_INVALID_BUFFER_PARAMETER or
        // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        tsf4g_tdr_csharp.TdrReadBuf localRB = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(localRB, ref sizeInfo);

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and sizeInfo is left
      // unchanged.
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    }
}
