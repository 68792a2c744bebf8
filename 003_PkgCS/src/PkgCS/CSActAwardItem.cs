/*
 * Serializes one fixed-layout record of six scalar fields to and from TDR buffers, and renders it
 * as text. Each byte-array entry point checks the array, wraps it in a TdrWriteBuf or TdrReadBuf,
 * and hands off to the buffer overload. That overload writes or reads the fields in one fixed
 * order and stops at the first non-success code. pack, unpack and load share that order, so a
 * change to one must be made to all three and to visualize. Because BASEVERSION and CURRVERSION
 * are both 1, every cutVer resolves to the same layout.
 */
namespace PkgCS{
using System;

public class CSActAwardItem:tsf4g_csharp_interface{
	/// <summary>
	/// The lowest version this layout accepts. Since it equals CURRVERSION, a clamped cutVer is
	/// always 1, so the version-mismatch branch in pack, unpack and load cannot be taken.
	/// </summary>
	public  static readonly System.UInt32 BASEVERSION = 1;
	public  static readonly System.UInt32 CURRVERSION = 1;
	/// <summary>
	/// Fields go on the wire in declaration order: iAwardPara1 as a signed 32-bit value, bType as
	/// one byte, then the four unsigned 32-bit values.
	/// </summary>
	public	System.Int32 iAwardPara1;
	public	System.Byte bType;
	public	System.UInt32 dwId;
	public	System.UInt32 dwNum;
	public	System.UInt32 dwLevel;
	public	System.UInt32 dwStarLevel;

	public CSActAwardItem()
	{
	}

	/// <summary>
	/// Touches no field and always reports TDR_NO_ERROR.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct(){
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}


	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before any writing. buffer
	/// and usedSize are updated only when packing succeeds, so on failure the caller's values stay
	/// as they were.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref System.Byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
	{
		if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet  = pack(ref destBuf, cutVer);
		if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, System.UInt32 cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or one above CURRVERSION, means the current layout. For example, cutVer 0
		// and cutVer 5 both become 1, and a parent passing its own version such as 59 is also
		// clamped to 1.
		if (0 == cutVer || CSActAwardItem.CURRVERSION < cutVer)
		{
			cutVer = CSActAwardItem.CURRVERSION;
		}

		if (CSActAwardItem.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}

		// Each write is checked at once. The first failure returns its code and leaves the fields
		// written so far in destBuf.
		iRet = destBuf.writeInt32(iAwardPara1);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = destBuf.writeUInt8(bType);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = destBuf.writeUInt32(dwId);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = destBuf.writeUInt32(dwNum);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = destBuf.writeUInt32(dwLevel);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = destBuf.writeUInt32(dwStarLevel);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref System.Byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
	{
		if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet  = unpack(ref srcBuf, cutVer);
		// usedSize is set whether or not unpacking succeeded, so after a failure it shows how far
		// the reader got.
		usedSize =  srcBuf.getUsedSize() ;
		
		return iRet;
	}


	/// <summary>
	/// Reads into this instance in place. After a failed read, the fields before it already hold
	/// new values and the rest keep their old ones.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CSActAwardItem.CURRVERSION < cutVer)
		{
			cutVer = CSActAwardItem.CURRVERSION;
		}

		if (CSActAwardItem.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}

		iRet = srcBuf.readInt32(ref iAwardPara1);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readUInt8(ref (bType));
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readUInt32(ref dwId);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readUInt32(ref dwNum);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readUInt32(ref dwLevel);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readUInt32(ref dwStarLevel);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
	{
		if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet  = load(ref srcBuf, cutVer);
		usedSize =  srcBuf.getUsedSize() ;
		
		return iRet;
	}

	/// <summary>
	/// Uses the same field order as unpack and differs only in calling disableEndian on srcBuf
	/// before reading.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer)
	{
		srcBuf.disableEndian();
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CSActAwardItem.CURRVERSION < cutVer)
		{
			cutVer = CSActAwardItem.CURRVERSION;
		}

		if (CSActAwardItem.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}

		iRet = srcBuf.readInt32(ref iAwardPara1);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readUInt8(ref (bType));
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readUInt32(ref dwId);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readUInt32(ref dwNum);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readUInt32(ref dwLevel);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readUInt32(ref dwStarLevel);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		return iRet;
	}



	/// <summary>
	/// Builds the text in a fresh TdrVisualBuf and copies it to buffer even when a field fails to
	/// print, so partial output comes back with the error code.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref System.String buffer,int  indent,System.Char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet  = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,int  indent,System.Char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardPara1]", "{0:d}", iAwardPara1);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		// bType is printed as two hex digits, so 10 appears as 0x0a; the other fields print in
		// decimal.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNum]", "{0:d}", dwNum);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevel]", "{0:d}", dwLevel);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStarLevel]", "{0:d}", dwStarLevel);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		return iRet;
	}

	/// <summary>
	/// Ends in the buffer overload, which always returns TDR_ERR_NOT_SUPPORTED. This method
	/// therefore returns that or TDR_ERR_INVALID_PARAM and never assigns sizeInfo.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(System.Byte[] buffer, int size, ref System.UInt32 sizeInfo)
	{
		if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref System.UInt32 sizeInfo)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED;
	}
}
}
