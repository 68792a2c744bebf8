/*
 * Serializes one award entry: a 32-bit number, a description string held in a 32-byte array, and
 * two more 32-bit values. pack writes the string behind a 4-byte length prefix, which it fills in
 * only after the string and its terminating zero are written. unpack reads that prefix, checks it
 * against the remaining input and the array size, then checks that the string ends in the
 * terminator and has no earlier zero. load skips the prefix, disables endian handling on the
 * reader, and reads a fixed 32 bytes for the string. CSPVPRankAwardInfoRes calls the buffer
 * overloads of these methods once per list entry.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
public class CSPVPRankAwardOneInfo : tsf4g_csharp_interface 
{
	public UInt32 dwNumID;
	/// <summary>
	/// Zero-terminated bytes in a fixed 32-byte array. pack accepts at most 31 characters, because
	/// it also writes the zero.
	/// </summary>
	public byte[] szDesc;
	public UInt32 dwAwardDiamod;
	public UInt32 dwAwardShow;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public CSPVPRankAwardOneInfo()
	{
		// Only the string array needs allocating; the numeric fields start at zero.
		szDesc = new byte[32];
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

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
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = destBuf.writeUInt32(dwNumID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		// 记录lMetaSize位置
		int lMetaSizeIndex = destBuf.getUsedSize();
		// Reserves four placeholder bytes for the length prefix. Its offset was taken just before
		// this, so the real length can be written there once the string is known.
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Start of the string data; the length prefix is measured from this point.
		int lMetaBegin = destBuf.getUsedSize();

		// 获取实际数据长度
		int szDescLen = TdrTypeUtil.cstrlen(szDesc);
		// Rejects a string whose first zero byte does not fall within the array. 31 characters
		// followed by the zero is the longest accepted.
		if (szDescLen >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		// 打包数据
		iRet = destBuf.writeCString(szDesc, szDescLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 写入截断符
		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		// 记录数据长度，通过lMetaSizeIndex记录的位置回填
		// (destBuf.getUsedSize() - lMetaBegin) 可能超过64K
		Int32 lMetaSize = (Int32)(destBuf.getUsedSize() - lMetaBegin);
		// Fills in the prefix at the saved offset. For the text "abc" it holds 4: three characters
		// plus the zero.
		iRet = destBuf.writeUInt32((UInt32)lMetaSize,lMetaSizeIndex);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwAwardDiamod);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwAwardShow);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		return iRet;
	}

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


		iRet = srcBuf.readUInt32(ref dwNumID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		UInt32 szDescLenInfo = 0;
		// Reads the length prefix written by pack, which counts the terminating zero.
		iRet = srcBuf.readUInt32(ref szDescLenInfo);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}
		else if (szDescLenInfo > srcBuf.getLeftSize())
		{
			// Fails before reading any string bytes when the prefix claims more bytes than remain.
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// A prefix above 32 would overrun szDesc, and a prefix of 0 leaves no room for the
		// terminator checked below.
		if (szDescLenInfo > szDesc.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if (1 > szDescLenInfo)
		{   	
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szDesc, (int)szDescLenInfo);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}


		// The last stored byte must be the zero terminator; for a prefix of 4, index 3 has to be
		// 0.
		if (0 != szDesc[szDescLenInfo -1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// Adding one for the terminator makes this comparable with the prefix. An embedded zero,
		// as in "ab\0c\0", gives 3 against a prefix of 5 and fails.
		Int32 szDesc_strLen = TdrTypeUtil.cstrlen(szDesc) + 1;
		// 由于数字长度(TDR_TYPE_INT8UINT8INT16UINT16INT32UINT32INT64UINT64FLOATDOUBLEIP)或者
		// 枚举类型(TDR_TYPE_ENUM)不匹配，导致字符串实际长度和元信息记录不符合
		if (szDescLenInfo != szDesc_strLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		} 

		iRet = srcBuf.readUInt32(ref dwAwardDiamod);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwAwardShow);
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
		// Nothing here re-enables endian handling afterwards. When the list's load calls this for
		// each entry, the reader keeps the setting for all of them.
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


		iRet = srcBuf.readUInt32(ref dwNumID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		// 这种情况下，无法更改字符数组长度，默认按照字符数组长度读取信息。
		Int32 szDescLenInfo = 32;
		// Reads all 32 array bytes with no prefix and no terminator check, so load's layout is 4 +
		// 32 + 4 + 4 = 44 bytes per entry.
		iRet = srcBuf.readCString(ref szDesc, szDescLenInfo);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwAwardDiamod);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwAwardShow);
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
		iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNumID]", "{0:d}", dwNumID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		// The description goes through printString rather than the numeric printVariable format
		// used for the other fields.
		iRet =  TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardDiamod]", "{0:d}", dwAwardDiamod);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardShow]", "{0:d}", dwAwardShow);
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
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; the length prefix is never consulted.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
} // end namespace PkgCS
