/*
 * Serializes a response that holds one 16-bit result code, nResult, to and from byte buffers with
 * the tsf4g_tdr_csharp library. The byte[] overloads of pack, unpack, load and getSizeInfo check
 * their arguments, wrap the array in a TdrWriteBuf or TdrReadBuf, and hand it to the buffer
 * overload. That overload normalizes cutVer against BASEVERSION and CURRVERSION, then writes or
 * reads the field. load differs from unpack only by calling disableEndian on the read buffer
 * first. visualize renders the field as text, and getSizeInfo reports that it is not supported.
 */
using System;

namespace PkgCS
{
public class CSLeaveWorldMapRes : tsf4g_csharp_interface
{
	/// <summary>
	/// The entire wire form of this type is this one 16-bit value.
	/// </summary>
	public short nResult;

	 public CSLeaveWorldMapRes()
	{
	}

	/// <summary>
	/// There is nothing to initialize, so this returns TDR_NO_ERROR.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}


	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[]  buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, before any buffer is
		// built.
		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// buffer and usedSize change only on success; on an error, usedSize keeps whatever value
		// the caller passed in.
		if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}


	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or above CURRVERSION means the current version; with both constants at 1,
		// 0 becomes 1 and 7 becomes 1.
		if ((cutVer == 0) || (cutVer > CSLeaveWorldMapRes.CURRVERSION))
		{
			cutVer = CSLeaveWorldMapRes.CURRVERSION;
		}

		if (cutVer < CSLeaveWorldMapRes.BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
		}

		iRet = destBuf.writeInt16(nResult);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}


	 public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[]  buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is set even when the inner unpack failed, so it reports how far reading got.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}


	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0) || (cutVer > CSLeaveWorldMapRes.CURRVERSION))
		{
			cutVer = CSLeaveWorldMapRes.CURRVERSION;
		}

		if (cutVer < CSLeaveWorldMapRes.BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
		}

		iRet = srcBuf.readInt16(ref nResult);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}


	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[]  buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}


	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// Calls disableEndian before reading; after that, this path reads the same single field as
		// unpack.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0) || (cutVer > CSLeaveWorldMapRes.CURRVERSION))
		{
			cutVer = CSLeaveWorldMapRes.CURRVERSION;
		}

		if (cutVer < CSLeaveWorldMapRes.BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
		}

		iRet = srcBuf.readInt16(ref nResult);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string  buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		// The text is returned through buffer even if printing the field failed.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}


	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{	
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// Prints nResult in decimal under the label [nResult], so -1 shows as -1.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[nResult]","{0:d}",(short)(nResult));
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	 public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[]  buffer, int size, ref UInt32 sizeInfo)
	{
	
		if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
		return iRet;
	}


	/// <summary>
	/// Returns TDR_ERR_NOT_SUPPORT_GET_SIZEINFO for any input, so the byte[] overload can return
	/// only that code or its own parameter error.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,ref UInt32 sizeInfo)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_GET_SIZEINFO;
	}
	/// <summary>
	/// BASEVERSION and CURRVERSION set the bounds that pack, unpack and load apply to cutVer.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
}
}
