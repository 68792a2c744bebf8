/*
 * Stores two 32-bit integers and converts them to and from TDR byte buffers with the tsf4g
 * library, or to readable text. Each byte-array overload checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and delegates to its buffer overload, which does the work. Those
 * overloads first clamp cutVer and then move iAbilityDelta and iOriginRatio in that fixed order.
 * Any reader must use the same order the writer used.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class HeroAbilityMatrixNewConfig : tsf4g_csharp_interface
{
	public HeroAbilityMatrixNewConfig()
	{
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, before any wrapping or
		// writing happens.
		if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// The caller's buffer and usedSize are replaced only on success, so after a failure
			// they keep their previous values.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or above CURRVERSION becomes CURRVERSION. With both constants at 1, a
		// cutVer of 0 or 5 ends up as 1.
		if (cutVer == 0||cutVer > CURRVERSION)
			cutVer = CURRVERSION;

		if (cutVer < BASEVERSION)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		// Each field is written as four bytes, so a full pack uses 8 bytes. The first non-success
		// result stops the write and is returned.
		iRet = destBuf.writeInt32( iAbilityDelta);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;


		iRet = destBuf.writeInt32( iOriginRatio);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
	{
		if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	    // usedSize is set even when unpacking fails, so it shows how many bytes were consumed
	    // before the error.
	    usedSize = srcBuf.getUsedSize();
		return iRet;	
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0||cutVer > CURRVERSION)
			cutVer = CURRVERSION;

		if (cutVer < BASEVERSION)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		iRet = srcBuf.readInt32(ref iAbilityDelta);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = srcBuf.readInt32(ref iOriginRatio);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
	{
		if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,  cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
	{
		// Unlike unpack, load turns off endian conversion on srcBuf before reading. Otherwise it
		// uses the same version check and field order.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0||cutVer > CURRVERSION)
			cutVer = CURRVERSION;
		
		if (cutVer < BASEVERSION)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		
		iRet = srcBuf.readInt32(ref iAbilityDelta);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = srcBuf.readInt32(ref iOriginRatio);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		// The text is returned whatever iRet is, so a failed visualize can still hand back partial
		// output.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

/*   可视化RESINFO.HeroAbilityMatrixNewConfig对象到结果字符串。*/

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,int indent,char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Each field is printed with its bracketed name as the label and decimal formatting. The
		// indent and separator are passed to the printing call.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAbilityDelta]", "{0:d}", iAbilityDelta);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOriginRatio]", "{0:d}", iOriginRatio);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Only an empty array or a size past its end is rejected here. The size lookup itself is
		// delegated to the reader overload.
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// This always reports that no size info is set and leaves sizeInfo unchanged.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	/// <summary>
	/// BASEVERSION and CURRVERSION set the range that cutVer is clamped into in pack, unpack and
	/// load.
	/// </summary>
	public static readonly uint BASEVERSION = 1U;
	public static readonly uint CURRVERSION = 1U;
	/// <summary>
	/// These public fields are the whole payload, serialized in declaration order.
	/// </summary>
	public int iAbilityDelta;
	public int iOriginRatio;
}
}
