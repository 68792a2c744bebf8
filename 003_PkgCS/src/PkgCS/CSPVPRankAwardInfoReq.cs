/*
 * Serializes a request message that holds a single byte, using the tdr library. pack writes
 * bReserve into a TdrWriteBuf, unpack and load read it back from a TdrReadBuf, and visualize turns
 * it into text. Each byte-array overload checks the array, wraps it in a reader or writer, and
 * hands off to the buffer overload. The buffer overload clamps cutVer before it touches any data.
 * The getSizeInfo pair reports that no size information is set; it does not measure anything.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
public class CSPVPRankAwardInfoReq : tsf4g_csharp_interface 
{
	/// <summary>
	/// The only field on the wire, so pack, unpack and load each move exactly one byte.
	/// </summary>
	public byte bReserve;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public CSPVPRankAwardInfoReq()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// A null or empty array, or a size larger than the array, returns an invalid-buffer error and
	/// leaves usedSize alone. buffer and usedSize are updated only when the inner pack succeeds.
	/// </summary>
	public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			 buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	} 

	public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION. With both versions
		// at 1, the BASEVERSION check below can never fail.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = destBuf.writeUInt8(bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Unlike pack, this sets usedSize even when the inner unpack fails, so it shows how far
	/// reading got.
	/// </summary>
	public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt8(ref bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		return iRet;
	}

	public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// This differs from unpack only in calling disableEndian on the reader first. The field is
		// a single byte, so byte order cannot change the value read.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt8(ref bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		return iRet;
	}

	public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Prints the byte as two hex digits, for example 0x0a for 10.
		iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		return iRet;
	}

	// 获取变长元素实际占用空间大小
	public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	} 

	// 获取变长元素实际占用空间大小
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged. The
		// byte-array overload above therefore gives the same error once its buffer checks pass.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
} // end namespace PkgCS
