/*
 * Serializes one attribute entry as a 32-bit type code followed by a value whose layout that code
 * selects. Pack and unpack handle the type first, widen it to Int64 and pass it to CSAttrdataunion
 * as the branch selector, so the two fields must stay in this order on the wire. Each byte-array
 * overload checks the array, wraps it in a TDR buffer and calls the buffer overload, which clamps
 * the cutoff version and stops at the first error. load follows the unpack path after calling
 * disableEndian on the read buffer, and visualize prints the type and then the union one indent
 * level deeper.
 */
using System;

using tsf4g_tdr_csharp;
//*********************************
//数值属性数据结构CSAttrdata
//*********************************

namespace PkgCS
{
public class CSAttrdata : tsf4g_csharp_interface
{
	public Int32 iType;	//属性类型
	/// <summary>
	/// Allocated in the constructor so every method can call into it without a null check; iType
	/// decides which branch is used at each call.
	/// </summary>
	public CSAttrdataunion stValue;	//属性数据

	public CSAttrdata()
	{
		this.stValue = new CSAttrdataunion();
	}


	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref Byte []pstBuff, Int32 iBuff, ref Int32 piUsedSize, uint cutVer)
	{
		// Rejects a null or empty array and an iBuff longer than the array; an iBuff of 0 on a
		// non-empty array passes this check.
		if (null == pstBuff || pstBuff.GetLength(0) == 0 || iBuff > pstBuff.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_IS_INVALID_PARAM;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref pstBuff, iBuff);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// pstBuff and piUsedSize are written back only on success, so after a failure the
			// caller's size keeps its old value.
			pstBuff = destBuf.getBeginPtr();
			piUsedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// With both version constants at 1, every cutVer ends as 1: 0 becomes 1, 5 becomes 1 and 1
		// stays 1, so the next check does not fire with these values.
		if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_PACK_INVALID_CUTOFF_VERSION;

		iRet = destBuf.writeInt32((Int32 )this.iType);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The type written just above selects the union branch, so reading the same bytes later
		// gives the value back only if the same type code comes first.
		Int64 iUnionSelect = (Int64)this.iType;
		iRet = this.stValue.pack(iUnionSelect, ref destBuf, cutVer);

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

		// The used size is reported even when unpack fails, showing how far the read got.
		iUsedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_PACK_INVALID_CUTOFF_VERSION;

		iRet = srcBuf.readInt32(ref this.iType);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		Int64 iUnionSelect = (Int64)this.iType;
		iRet = this.stValue.unpack(iUnionSelect, ref srcBuf, cutVer);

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
        // Apart from this call on the buffer before reading, this path matches unpack.
        srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		if ((0 == cutVer) || (CURRVERSION < cutVer)) cutVer = CURRVERSION;
		if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_PACK_INVALID_CUTOFF_VERSION;

		iRet = srcBuf.readInt32(ref this.iType);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		Int64 iUnionSelect = (Int64)this.iType;
		iRet = this.stValue.load(iUnionSelect, ref srcBuf, cutVer);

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

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", this.iType);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stValue]", true);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		Int64 iUnionSelect = (Int64)this.iType;
		// A negative indent is passed through unchanged; otherwise the nested value is printed one
		// step deeper, e.g. indent 2 prints stValue at 3.
		if (0 > indent)
		{
			iRet = this.stValue.visualize(iUnionSelect, ref destBuf, (Int32)indent, separator);
		}
		else
		{
			iRet = this.stValue.visualize(iUnionSelect, ref destBuf, (Int32)indent + 1, separator);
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
	// 数值属性数据结构CSAttrdata
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// Pack, unpack and load clamp their cutoff version between BASEVERSION and this value.
	/// </summary>
	public static readonly uint CURRVERSION = 1;
}

}//namespace PkgCS
