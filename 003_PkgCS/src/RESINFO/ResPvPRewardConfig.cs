/*
 * Holds one PvP reward record and converts it to and from the TDR binary form, plus a text dump.
 * Each overload that takes a byte array checks the buffer, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and calls the same-named overload that works on that wrapper. Both pack and unpack
 * handle six scalar fields in a fixed order, then bAwardCount nested PvPAwardItemInfo records.
 * load reads the same scalars but always three nested records. The three award slots are allocated
 * once in the constructor and reused by every read.
 */
namespace RESINFO
{

	public class ResPvPRewardConfig : tsf4g_csharp_interface
	{
		public byte bID;
		public short nDisplayBoxNum;
		public byte bResID;
		public uint dwGoldCoinCount;
		public uint dwPvPCoinCount;
		public byte bAwardCount;
		/// <summary>
		/// Fixed at three slots by the constructor. bAwardCount says how many of them pack, unpack
		/// and visualize use, and those methods reject counts above 3 with
		/// TDR_ERR_REFER_SURPASS_COUNT.
		/// </summary>
		public PvPAwardItemInfo[] astAwardItems;

		public ResPvPRewardConfig()
		{
			// Every slot is filled here so the nested pack, unpack and load calls can index the
			// array without null checks. Reads overwrite these objects in place rather than
			// replacing them.
			astAwardItems = new PvPAwardItemInfo[3];
			for (int i0 = 0; i0 < 3; ++ i0) {
				astAwardItems[i0] = new PvPAwardItemInfo();
			}
		}
	   /// <summary>
	   /// Does no setup and returns TDR_NO_ERROR; field defaults come from the constructor.
	   /// </summary>
	   public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
	   {
	      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	       return ret;
	   }

	    /// <summary>
	    /// Both bounds are 1, so the version checks below turn any cutVer into 1 and nothing is cut
	    /// from the layout.
	    /// </summary>
	    public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 1;
	    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        // A size larger than the array is refused rather than clamped, and a null or empty
	        // array is refused too.
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

	        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	        tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
	        if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            // The caller's buffer and usedSize are replaced only on success; on any error they
	            // keep what the caller passed.
	            buffer = destBuf.getBeginPtr();
	            usedSize = destBuf.getUsedSize();
	        }
	        return ret;
	    }

	    /// <summary>
	    /// Does the actual packing into destBuf, which advances as each field is written. A record
	    /// that nests this one passes its own buffer, so these bytes land inline.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	    {
		   tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	        // Zero means the current version. For example, cutVer 0 and cutVer 5 both become 1,
	        // and 1 stays 1, so with BASEVERSION at 1 the next check fires only if the constants
	        // change.
	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // Field order here is the wire order and must match unpack and load: bID (1 byte),
	        // nDisplayBoxNum (2), bResID (1), dwGoldCoinCount (4), dwPvPCoinCount (4), bAwardCount
	        // (1), which makes 13 bytes before the items. Each write returns at the first error,
	        // leaving the bytes already written in destBuf.
	        ret = destBuf.writeUInt8((bID));
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = destBuf.writeInt16((nDisplayBoxNum));
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = destBuf.writeUInt8((bResID));
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = destBuf.writeUInt32((dwGoldCoinCount));
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = destBuf.writeUInt32((dwPvPCoinCount));
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = destBuf.writeUInt8((bAwardCount));
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        // Checked after bAwardCount is written, so a count of 4 returns an error with 13 bytes
	        // already in the buffer. Only the first bAwardCount slots follow, so the packed size
	        // varies with the count.
	        if (3 < bAwardCount) {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }
	        for (int i0 = 0; i0 < bAwardCount;++i0) {
	            ret = astAwardItems[i0].pack(ref destBuf, cutVer);
	            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }

	        return ret;
	    }

	    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

	        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	        tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

	        // usedSize is set even when unpacking fails, showing how far reading got before the
	        // error.
	        usedSize = srcBuf.getUsedSize();
	        return ret;
	    }

	    /// <summary>
	    /// Mirrors pack: reads the fields in the same order straight into this object. A failure
	    /// partway leaves the earlier fields already overwritten.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
		   tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = srcBuf.readUInt8(ref bID);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = srcBuf.readInt16(ref nDisplayBoxNum);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = srcBuf.readUInt8(ref bResID);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = srcBuf.readUInt32(ref dwGoldCoinCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = srcBuf.readUInt32(ref dwPvPCoinCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = srcBuf.readUInt8(ref bAwardCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        // The count comes from the data, so this guard keeps a value such as 200 from indexing
	        // past the three slots. Slots at or above the count keep whatever they held before.
	        if (3 < bAwardCount) {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }
	        for (int i0 = 0; i0 < bAwardCount;++i0) {
	            ret = astAwardItems[i0].unpack(ref srcBuf, cutVer);
	            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }

	        return ret;
	    }


	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

	        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	        tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);

	        usedSize = srcBuf.getUsedSize();
	        return ret;
	    }

	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        // Called before any read, so the nested item loads see the same buffer setting. The
	        // change stays on the caller's srcBuf after return because it is not undone here.
	        srcBuf.disableEndian();
		   tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = srcBuf.readUInt8(ref bID);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = srcBuf.readInt16(ref nDisplayBoxNum);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = srcBuf.readUInt8(ref bResID);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = srcBuf.readUInt32(ref dwGoldCoinCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = srcBuf.readUInt32(ref dwPvPCoinCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = srcBuf.readUInt8(ref bAwardCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        // Unlike unpack, load reads all three slots whatever bAwardCount says and does not
	        // compare the count with 3. Its input therefore always carries three item records
	        // after the 13 scalar bytes.
	        for (int i0 = 0; i0 < 3;++i0) {
	            ret = astAwardItems[i0].load(ref srcBuf, cutVer);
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
	        tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
	        // The text is copied out even when visualize fails, so the caller gets the partial
	        // dump up to the error.
	        buffer = destBuf.getVisualBuf();
	        return ret;
	    }


	    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	    {
		   tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// bID, bResID and bAwardCount print as two-digit hex; for example, 10 prints as 0x0a.
			// The other fields print in decimal.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bID]", "0x{0:x2}", bID);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nDisplayBoxNum]", "{0:d}", nDisplayBoxNum);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResID]", "0x{0:x2}", bResID);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGoldCoinCount]", "{0:d}", dwGoldCoinCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPvPCoinCount]", "{0:d}", dwPvPCoinCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardCount]", "0x{0:x2}", bAwardCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        // Checked before the loop so a count above 3 cannot index past the array. The scalar
	        // lines already printed stay in destBuf.
	        if (3 < bAwardCount) {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }
	        for( int i0=0; i0<bAwardCount; ++i0)
	        {
	            // Null slots are skipped without output, since the public array field can be
	            // changed by callers after construction.
	            if (astAwardItems[i0] == null) continue;
	            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardItems]", i0, true);
	            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	            // A negative indent is passed to the items unchanged; otherwise each item is
	            // indented one level deeper than this record.
	            if (0 > indent) {
	                ret = astAwardItems[i0].visualize(ref destBuf, indent, separator);
	            }
	            else {
	                ret = astAwardItems[i0].visualize(ref destBuf, indent + 1, separator);
	            }
	            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	            {
	                return ret;
	            }
	        }
	        return ret;
	    }

	    /// <summary>
	    /// Wraps the bytes and delegates, so the result is whatever the overload below returns.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	    {
	        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	        return getSizeInfo(src, ref sizeInfo);
	    }

	    /// <summary>
	    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo unchanged, so
	    /// this record yields no size value.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	    {
	        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }

	}
}
