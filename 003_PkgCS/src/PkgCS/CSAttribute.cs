/*
 * Serializes a list of up to 20 attribute entries as a 32-bit count followed by that many
 * CSAttrdata records. The constructor fills all 20 slots, so decoding writes into existing objects
 * instead of allocating. pack, unpack and visualize require a count from 0 to 20 and touch only
 * the first iCount slots. load reads the count and then all 20 slots without checking the count.
 * Each byte-array overload validates the array, wraps it in a TDR buffer and defers to the buffer
 * overload, which stops at the first error.
 */
using System;

using tsf4g_tdr_csharp;
//*********************************
//数值属性列表CSAttribute
//*********************************

namespace PkgCS
{
public class CSAttribute : tsf4g_csharp_interface
{
	public Int32 iCount;	//属性个数
	/// <summary>
	/// Fixed at 20 elements by the constructor; the limit 20 in the count checks below matches this
	/// length, so the two must change together.
	/// </summary>
	public CSAttrdata[] astValue;	//已定义字段列表

	public CSAttribute()
	{
		this.astValue = new CSAttrdata[20];
		for (int i = 0; i < 20; ++ i)
		{
			this.astValue[i] = new CSAttrdata();
		}
	}


	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref Byte []pstBuff, Int32 iBuff, ref Int32 piUsedSize, uint cutVer)
	{
		// A null or empty array, or an iBuff beyond the array length, fails before any buffer is
		// built.
		if (null == pstBuff || pstBuff.GetLength(0) == 0 || iBuff > pstBuff.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_IS_INVALID_PARAM;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref pstBuff, iBuff);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// Only on success are the buffer and used size copied back to the caller.
			pstBuff = destBuf.getBeginPtr();
			piUsedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Every cutVer resolves to 1 with these constants: 0 and anything above 1 are replaced by
		// CURRVERSION.
		if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_PACK_INVALID_CUTOFF_VERSION;

		iRet = destBuf.writeInt32((Int32 )this.iCount);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Example: iCount -1 gives NEGATIVE_COUNT, 21 gives EXCEED_MAX_COUNT, and 3 packs
		// astValue[0] to astValue[2] and skips the other 17 slots.
		if (0 > this.iCount) return TdrError.ErrorType.TDR_ERR_NEGATIVE_COUNT;
		if (20 < this.iCount) return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_COUNT;
		for (int i0 = 0; i0 < this.iCount; ++ i0)
		{
			iRet = this.astValue[i0].pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}


		return iRet;
	}

	public TdrError.ErrorType unpack(ref Byte[] pstBuff, Int32 iBuff, ref Int32 iUsedSize, uint cutVer)
	{
		if (null == pstBuff || pstBuff.GetLength(0) == 0 || iBuff > pstBuff.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_IS_INVALID_PARAM;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref pstBuff, iBuff);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		iUsedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_PACK_INVALID_CUTOFF_VERSION;

		iRet = srcBuf.readInt32(ref this.iCount);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The count is checked only after it is stored in iCount, so a rejected value stays in the
		// field; on success, slots from iCount upward keep whatever they held before.
		if (0 > this.iCount) return TdrError.ErrorType.TDR_ERR_NEGATIVE_COUNT;
		if (20 < this.iCount) return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_COUNT;
		for (int i0 = 0; i0 < this.iCount; ++ i0)
		{
			iRet = this.astValue[i0].unpack(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}


		return iRet;
	}

	public TdrError.ErrorType load(ref Byte[] pstBuff, Int32 iBuff, ref Int32 piUsedSize, uint cutVer)
	{
		if (null == pstBuff || pstBuff.GetLength(0) == 0 || iBuff > pstBuff.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_IS_INVALID_PARAM;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref pstBuff, iBuff);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		piUsedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
        // Called on the buffer before anything is read; the same buffer is then handed to each
        // CSAttrdata.load.
        srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_PACK_INVALID_CUTOFF_VERSION;

		iRet = srcBuf.readInt32(ref this.iCount);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Unlike unpack, this reads every one of the 20 slots whatever iCount holds, and iCount
		// gets no range check on this path.
		for (int i0 = 0; i0 < 20; ++ i0)
		{
			iRet = this.astValue[i0].load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}


		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", this.iCount);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Same bounds as pack; a count outside 0 to 20 stops after the count line has already been
		// printed.
		if (0 > this.iCount) return TdrError.ErrorType.TDR_ERR_NEGATIVE_COUNT;
		if (20 < this.iCount) return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_COUNT;
		for (int i0 = 0; i0 < this.iCount; ++ i0)
		{
			// The constructor fills every slot, so this only skips an entry a caller has set to
			// null.
			if (null == this.astValue[i0])
			{
				continue;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astValue]", (Int32)i0, true);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A negative indent is kept as is; otherwise each entry is printed one level deeper,
			// e.g. indent 0 prints entries at 1.
			if (0 > indent)
			{
				iRet = this.astValue[i0].visualize(ref destBuf, (Int32)indent, separator);
			}
			else
			{
				iRet = this.astValue[i0].visualize(ref destBuf, (Int32)indent + 1, separator);
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}


		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] pstBuff, Int32 iBuff, ref uint sizeInfo)
	{
		if (null == pstBuff || pstBuff.GetLength(0) == 0 || iBuff > pstBuff.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_IS_INVALID_PARAM;
		}

		TdrReadBuf srcBuf =  new TdrReadBuf(ref pstBuff, iBuff);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_DIRTY_METALIB;
	}
	// 数值属性列表CSAttribute
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// Both bounds are 1, so every cutoff version passed in is clamped to 1.
	/// </summary>
	public static readonly uint CURRVERSION = 1;
}

}//namespace PkgCS
