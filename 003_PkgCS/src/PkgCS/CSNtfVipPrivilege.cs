/*
 * Serializes a VIP notification as a 32-bit VIP level followed by a nested VIPData record. Each
 * operation handles the level first and then calls the matching VIPData method with the same
 * buffer and clamped cutoff version, returning the first error either step reports. The byte-array
 * overloads validate the array, wrap it in a TDR buffer and report the bytes used. load is the
 * unpack path preceded by disableEndian on the read buffer, and visualize prints the level and
 * then the nested record one indent level deeper.
 */
using System;

using tsf4g_tdr_csharp;
//*********************************
//Vip privilege notify
//*********************************

namespace PkgCS
{
public class CSNtfVipPrivilege : tsf4g_csharp_interface
{
	public Int32 iVIPLevel;	//Vip Level
	public VIPData stVIPData;	//Vip Data

	public CSNtfVipPrivilege()
	{
		// Allocated here so pack, unpack, load and visualize can delegate to it without a null
		// check.
		this.stVIPData = new VIPData();
	}


	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref Byte []pstBuff, Int32 iBuff, ref Int32 piUsedSize, uint cutVer)
	{
		// Null, empty, or an iBuff larger than the array is rejected before any buffer is built.
		if (null == pstBuff || pstBuff.GetLength(0) == 0 || iBuff > pstBuff.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_IS_INVALID_PARAM;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref pstBuff, iBuff);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// The buffer and used size are copied back only when packing succeeds.
			pstBuff = destBuf.getBeginPtr();
			piUsedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// With both constants at 1, a cutVer of 0 or above 1 becomes 1, and that clamped value is
		// what VIPData receives.
		if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_PACK_INVALID_CUTOFF_VERSION;

		iRet = destBuf.writeInt32((Int32 )this.iVIPLevel);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = this.stVIPData.pack(ref destBuf, cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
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

		// Reported even on failure, so the caller sees how many bytes were consumed before the
		// error.
		iUsedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_PACK_INVALID_CUTOFF_VERSION;

		// The level is read before VIPData, in the order pack writes them; changing one order
		// requires changing the other.
		iRet = srcBuf.readInt32(ref this.iVIPLevel);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = this.stVIPData.unpack(ref srcBuf, cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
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
        // Called on the same buffer object that is then passed to VIPData.load.
        srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_PACK_INVALID_CUTOFF_VERSION;

		iRet = srcBuf.readInt32(ref this.iVIPLevel);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = this.stVIPData.load(ref srcBuf, cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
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

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIPLevel]", "{0:d}", this.iVIPLevel);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stVIPData]", true);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// A negative indent passes through unchanged; otherwise VIPData is printed one level
		// deeper, e.g. indent 1 prints it at 2.
		if (0 > indent)
		{
			iRet = this.stVIPData.visualize(ref destBuf, (Int32)indent, separator);
		}
		else
		{
			iRet = this.stVIPData.visualize(ref destBuf, (Int32)indent + 1, separator);
		}

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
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
	// Vip privilege notify
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// Pack, unpack and load clamp their cutoff version between BASEVERSION and this value.
	/// </summary>
	public static readonly uint CURRVERSION = 1;
}

}//namespace PkgCS
