/*
 * Holds a reply made of a signed result code and a one-byte award flag, and moves it between its
 * fields and the TDR byte and text buffers. The byte-array overloads check the array and wrap it
 * in a TdrWriteBuf or TdrReadBuf. They then hand off to the buffer overloads, which settle the
 * version and write or read iResult followed by bHasAwardPackage.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CGetQQVipInfoRes : tsf4g_csharp_interface
{
	/// <summary>
	/// Both bounds are 1, so every accepted cutVer is treated as 1 and neither field depends on the
	/// version.
	/// </summary>
	public static readonly uint BASEVERSION =  (uint)1;
	public static readonly uint CURRVERSION =  (uint)1;

	public Int32	iResult;
	public Byte	bHasAwardPackage;
	public CGetQQVipInfoRes()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before any writing. buffer
	/// and usedSize are updated only when the inner pack succeeds, so on failure usedSize keeps the
	/// caller's value.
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
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or one above CURRVERSION, selects the newest layout: 0 becomes 1 and 5
		// becomes 1.
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_TOO_LOW;
		}

		// Field order must match unpack and load: the Int32 result first, then the flag byte. An
		// error from either write is returned at once, and anything already written stays in the
		// buffer.
		iRet = destBuf.writeInt32((int)iResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8((byte)bHasAwardPackage);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}


	/// <summary>
	/// Unlike pack, this sets usedSize even when reading fails, so it shows how far the read got.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || (uint)(buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_PARAM_BUFFER_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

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


		// On a failed read, fields read before the failure keep their new values and later ones
		// keep their old ones.
		iRet = srcBuf.readInt32(ref iResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref bHasAwardPackage);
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
		// Calling disableEndian first is the only step that sets load apart from unpack; the reads
		// that follow are the same.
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


		iRet = srcBuf.readInt32(ref iResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref bHasAwardPackage);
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
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The flag prints as two hex digits, so 1 shows as 0x01, while iResult above prints in
		// decimal.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasAwardPackage]", "0x{0:x2}", bHasAwardPackage);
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
	/// Always returns TDR_ERR_NOT_FIXED_SERIAL and never sets sizeInfo, so it can't give a length
	/// ahead of unpacking.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_NOT_FIXED_SERIAL;
	}
}
}
