/*
 * Serializes a message holding a single byte, bReserve, through the TDR interface. pack writes
 * that byte to a TdrWriteBuf, unpack and load read it back from a TdrReadBuf, and visualize prints
 * it as two hex digits. Each byte-array overload checks the array and size, wraps the array in a
 * TDR buffer and forwards to the buffer overload, which does the work. Both version constants are
 * 1, so every cutVer is treated as 1 after clamping.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS{
public class CSDotaPVPAwardMaxHisReq: tsf4g_csharp_interface
{
	public CSDotaPVPAwardMaxHisReq()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array or a size larger than the array. buffer and usedSize are
	/// updated only when packing succeeds, so a failed call leaves them as they were.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null||buffer.GetLength(0) == 0)|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);

		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();	
		}

		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or above CURRVERSION selects the current layout: 0 becomes 1 and 5 becomes
		// 1. Because both bounds are 1, every call goes on with cutVer 1.
		if ((cutVer == 0 )|| (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUT_OBJECT_IS_INVALID;
		}
		do
		{
			iRet = destBuf.writeUInt8(bReserve);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}
		}while(false);		

		return iRet;
	}

	/// <summary>
	/// Unlike pack, usedSize is set even when reading fails, and then gives how far the reader got.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null||buffer.GetLength(0) == 0)|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0 )|| (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUT_OBJECT_IS_INVALID;
		}

		do
		{
			iRet = srcBuf.readUInt8(ref bReserve);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}
		}while(false);		

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null||buffer.GetLength(0) == 0)|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}
	
	/// <summary>
	/// Reads the same single byte as unpack. The only difference is the disableEndian call on
	/// srcBuf before reading.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0 )|| (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUT_OBJECT_IS_INVALID;
		}

		do
		{
			iRet = srcBuf.readUInt8(ref bReserve);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}
		}while(false);		

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent,char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		do
		{
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bReserve]","0x{0:x2}",bReserve);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				break;
			}
		} while(false);

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// Returns the can-not-get-size error whatever srcBuf holds, so neither getSizeInfo overload
	/// yields a length for this message.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_CAN_NOT_GET_SIZEINFO_FROM_INNER_SELECT_ENTRY_UNION_STRUCT;
	}


	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	/// <summary>
	/// The only serialized field. It is written and read as one unsigned byte under every cutVer.
	/// </summary>
	public byte bReserve;
};
}
