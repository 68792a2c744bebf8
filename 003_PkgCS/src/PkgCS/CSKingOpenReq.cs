/*
 * Carries a request whose whole payload is one Int32 activity id, and moves it through the TDR
 * byte and text buffers. The byte-array overloads of pack, unpack and load validate the array and
 * delegate to the buffer overloads. Those overloads settle the version and then write or read
 * iActivityID. visualize prints the id as decimal text.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSKingOpenReq : tsf4g_csharp_interface
{
	/// <summary>
	/// With both versions at 1, any cutVer, including 0 or 7, is treated as 1.
	/// </summary>
	public static readonly uint BASEVERSION =  (uint)1;
	public static readonly uint CURRVERSION =  (uint)1;

	public Int32	iActivityID;
	public CSKingOpenReq()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// A null or empty array, or a size beyond the array's length, fails with
	/// TDR_ERR_PARAM_BUFFER_NOT_ENOUGH before anything is written.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || (uint)(buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_PARAM_BUFFER_NOT_ENOUGH;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// The caller's buffer reference and usedSize are replaced only after a successful
			// pack.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_TOO_LOW;
		}

		// The id is the only field, so unpack and load must read it back from this same position.
		iRet = destBuf.writeInt32((int)iActivityID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}


	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || (uint)(buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_PARAM_BUFFER_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

		// usedSize is reported whether or not the read succeeded.
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_TOO_LOW;
		}


		// If the read fails, iActivityID keeps the value it had before the call.
		iRet = srcBuf.readInt32(ref iActivityID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || (uint)(buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_PARAM_BUFFER_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// load turns off endian handling on the read buffer before reading, which unpack does not
		// do; otherwise the two read the same way.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_TOO_LOW;
		}


		iRet = srcBuf.readInt32(ref iActivityID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType ret = visualize(ref destBuf, indent , separator);

		buffer = destBuf.getVisualBuf();

		return ret;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Prints the id in decimal under the label [iActivityID], using the caller's indent and
		// separator.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActivityID]", "{0:d}", iActivityID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if((uint)(buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_PARAM_BUFFER_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}

	/// <summary>
	/// Reports TDR_ERR_NOT_FIXED_SERIAL every time and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_NOT_FIXED_SERIAL;
	}
}
}
