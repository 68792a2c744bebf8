/*
 * Carries one unsigned 64-bit map id, ullMapId, as a request to leave a world map. The byte-array
 * overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer
 * overloads. Those overloads clamp cutVer to CURRVERSION, then write or read the single UInt64.
 * load matches unpack except that it first calls disableEndian on the read buffer. visualize
 * prints the id in decimal, and getSizeInfo always returns a fixed error code.
 */
using System;
namespace PkgCS {
public class CSLeaveWorldMapReq : tsf4g_csharp_interface{
	/// <summary>
	/// This is the only serialized field, so the whole encoded body is this one 64-bit value.
	/// </summary>
	public ulong ullMapId;

	public CSLeaveWorldMapReq()
	{
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size larger than the array, returns
		// TDR_ERR_INVALID_BUFFER_PARAMETER before any buffer wrapper is created.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
		// The caller's buffer and usedSize are updated only when the write succeeds.
		if( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Patch the Version field with the higher version which the current TDR contained.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Because ullMapId is the last and only write, the error check that follows returns the
		// same value as the final return.
		ret = destBuf.writeUInt64(ullMapId);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
		// usedSize is reported whether or not the read succeeded.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Patch the Version field with the higher version which the current TDR contained.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// unpack reads the id as an unsigned 64-bit value, matching the writeUInt64 call in pack.
		ret = srcBuf.readUInt64(ref ullMapId);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		// This call on srcBuf is the only difference between load and unpack.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Patch the Version field with the higher version which the current TDR contained.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readUInt64(ref ullMapId);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// The id is printed in decimal through the "{0:d}" format, labelled "[ullMapId]".
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullMapId]","{0:d}",ullMapId);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;


	}
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// This overload has no null check on buffer, unlike pack, unpack and load.
		if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// The size query is not supported here, whatever srcBuf holds, and sizeInfo is not
		// written.
		return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	/// <summary>
	/// Both version constants are 1, so every cutVer ends up as 1 and the TDR_ERR_CUTVER_TOO_SMALL
	/// branches can only trigger if these values change.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
};
}
