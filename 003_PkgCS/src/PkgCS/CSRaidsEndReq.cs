/*
 * Encodes and decodes a two-field request, a UInt32 level ID and a Byte difficulty, through the
 * TDR buffer classes. Each operation has a byte-array overload that checks the array, wraps it in
 * a TdrReadBuf or TdrWriteBuf, and calls the matching buffer overload. The buffer overload first
 * adjusts the cut version and then handles the fields in a fixed order. pack, unpack and load all
 * keep the same order, level ID then difficulty, so that encoded data round-trips.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class CSRaidsEndReq : tsf4g_csharp_interface
/*RaidsEndReq*/
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public UInt32 dwLevelID;
	public Byte bDifficulty;
	
	
	public CSRaidsEndReq()
	{
	}
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, before any buffer is
		// built; a size smaller than the array is accepted and the write buffer is built over that
		// many bytes.
		if (null==buffer || 0 == buffer.GetLength(0)||size>buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// Only on success are buffer and usedSize written back; on an error both keep the
			// values the caller passed in.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION; with both constants
		// at 1, a cutVer of 0 or 7 becomes 1.
		if(0==cutVer||CURRVERSION<cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION>cutVer)
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_NOT_SUPPORTED;
		ret = destBuf.writeUInt32( dwLevelID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = destBuf.writeUInt8( bDifficulty);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;
	}
	public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
	{
		if (null==buffer || 0 == buffer.GetLength(0)||size>buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// Unlike the pack wrapper, this sets usedSize from the read buffer whether or not decoding
		// succeeded.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0==cutVer||CURRVERSION<cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION>cutVer)
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_NOT_SUPPORTED;
		ret = srcBuf.readUInt32( ref dwLevelID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readUInt8( ref bDifficulty);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;
	}
	
	public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
	{
		if (null==buffer || 0 == buffer.GetLength(0)||size>buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// load differs from unpack only in calling disableEndian on the read buffer first; the
		// field order and version handling are the same.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0==cutVer||CURRVERSION<cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION>cutVer)
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_NOT_SUPPORTED;
		ret = srcBuf.readUInt32( ref dwLevelID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readUInt8( ref bDifficulty);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;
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
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevelID]", "{0:d}",  dwLevelID);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// The difficulty prints as two hex digits, so a value of 3 shows as 0x03, while the level
		// ID above prints in decimal.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDifficulty]", "0x{0:x2}",  bDifficulty);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;
	}
	
	
	public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
	{
		if (0 == buffer.GetLength(0)||size>buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
		}
		TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);
		return iRet;
	}
	
	
	/// <summary>
	/// Returns TDR_ERR_USER without reading srcBuf or setting sizeInfo, so callers get no size from
	/// this type.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_USER;
	}
}
}
