/*
 * Serializes one area record, made of a signed byte, a 16-bit ID and four byte-array C strings, to
 * and from TDR buffers in two layouts. pack and unpack use a layout where each string is preceded
 * by a 4-byte length that counts its terminating zero. load reads a second layout with fixed-width
 * string slots and no prefixes, after disabling endian handling on the reader. Each byte[]
 * overload checks its arguments, wraps the array in a TDR buffer and delegates to the buffer
 * overload, which walks the fields in declaration order and stops at the first error code.
 * visualize renders the same fields as text.
 */
namespace RESINFO
{
/// Name mapping: AreaConfig <-> RESINFO::AreaConfig
public class AreaConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// Oldest schema version accepted; pack, unpack and load reject a cutVer below it after
    /// normalizing it.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Version used when callers pass cutVer 0 or anything above it; with both constants at 1,
    /// every requested cutVer ends up as 1.
    /// </summary>
    public static readonly uint CURRVERSION = 1;

	public sbyte chPFType;	/* [ DEFAULT=0]  */
	public short nAreaID;
	/// <summary>
	/// Each string array's capacity is one more than the longest text it can carry, because the
	/// zero terminator must fit too: szAreaName holds at most 49 characters.
	/// </summary>
	public byte[] szAreaName;
	public byte[] szAreaDesc;
	public byte[] szMD5;
	public byte[] szURL;

	/// <summary>
	/// Allocates the fixed capacities. pack compares string lengths against literal limits, while
	/// unpack compares against the arrays' actual lengths, so resizing an array here must be
	/// matched by the literal in pack and the slot width in load.
	/// </summary>
	public AreaConfig()
	{
		szAreaName=new byte[50];
		szAreaDesc=new byte[100];
		szMD5=new byte[33];
		szURL=new byte[100];
	}

	/// <summary>
	/// Does no initialization and returns TDR_NO_ERROR; fields keep the values the constructor set.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// size is the number of usable bytes and may not exceed the array length; a null or empty
	/// array is rejected before any write buffer is built.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// buffer and usedSize are written back only on success, so after a failure the
			// caller's usedSize keeps its prior value.
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}

		return iRet;
	}

	/// <summary>
	/// Writes chPFType and nAreaID, then each string as a 4-byte length slot followed by the text
	/// and one zero byte.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || cutVer > CURRVERSION)
			cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOWER_THAN_MIN_VERSION;
	
		iRet = destBuf.writeInt8(chPFType);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeInt16(nAreaID);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

	{
		// The slot position is recorded and reserved before the string is written, because the
		// length is known only afterwards and is filled in at that saved offset.
		int iPackageNoffset = destBuf.getUsedSize();
		iRet = destBuf.reserve((uint)4);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iPackageBeginPos = destBuf.getUsedSize();

		int iStrLength=tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAreaName);

		// Rejects text that leaves no room for its terminator in the 50-byte field: 49 characters
		// pass and give a stored length of 50, while 50 characters fail.
		if (iStrLength >= 50)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TO_LONG;

		iRet = destBuf.writeCString(szAreaName, iStrLength);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		return iRet;
		// The terminator is written separately because writeCString is given only iStrLength
		// bytes.
		iRet = destBuf.writeUInt8((byte)'\0');
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		{
			// The length counts the text plus its terminator: for "abc" it is 3 + 1 = 4, written
			// into the reserved slot at iPackageNoffset.
			int iPackageLength = destBuf.getUsedSize() - iPackageBeginPos;
			iRet = destBuf.writeUInt32((uint)iPackageLength, iPackageNoffset);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		}
	}
	{
		// Same reserve-then-backfill pattern as szAreaName, here with a 100-byte limit.
		int iPackageNoffset = destBuf.getUsedSize();
		iRet = destBuf.reserve((uint)4);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iPackageBeginPos = destBuf.getUsedSize();

		int iStrLength=tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAreaDesc);

		if (iStrLength >= 100)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TO_LONG;

		iRet = destBuf.writeCString(szAreaDesc, iStrLength);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		return iRet;
		iRet = destBuf.writeUInt8((byte)'\0');
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		{
			int iPackageLength = destBuf.getUsedSize() - iPackageBeginPos;
			iRet = destBuf.writeUInt32((uint)iPackageLength, iPackageNoffset);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		}
	}
	{
		int iPackageNoffset = destBuf.getUsedSize();
		iRet = destBuf.reserve((uint)4);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iPackageBeginPos = destBuf.getUsedSize();

		int iStrLength=tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMD5);

		// szMD5 allows at most 32 characters before its terminator.
		if (iStrLength >= 33)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TO_LONG;

		iRet = destBuf.writeCString(szMD5, iStrLength);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		return iRet;
		iRet = destBuf.writeUInt8((byte)'\0');
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		{
			int iPackageLength = destBuf.getUsedSize() - iPackageBeginPos;
			iRet = destBuf.writeUInt32((uint)iPackageLength, iPackageNoffset);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		}
	}
	{
		int iPackageNoffset = destBuf.getUsedSize();
		iRet = destBuf.reserve((uint)4);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		int iPackageBeginPos = destBuf.getUsedSize();

		int iStrLength=tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szURL);

		// szURL shares the 100-byte limit of szAreaDesc.
		if (iStrLength >= 100)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TO_LONG;

		iRet = destBuf.writeCString(szURL, iStrLength);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		return iRet;
		iRet = destBuf.writeUInt8((byte)'\0');
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		{
			int iPackageLength = destBuf.getUsedSize() - iPackageBeginPos;
			iRet = destBuf.writeUInt32((uint)iPackageLength, iPackageNoffset);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
		}
	}
		
		return iRet;
	}
	
	/// <summary>
	/// usedSize is set even when decoding fails, so the caller can see how far the reader got.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Reads fields in the same order pack writes them; fields decoded before a failing step have
	/// already been overwritten.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || cutVer > CURRVERSION)
			cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOWER_THAN_MIN_VERSION;

		iRet = srcBuf.readInt8(ref chPFType);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = srcBuf.readInt16(ref nAreaID);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		{
			uint iPackageLength = 0;
			iRet = srcBuf.readUInt32(ref iPackageLength);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			// Each prefix is checked against the remaining input, then the target array's
			// capacity, then a minimum of 1 for the terminator, all before any string bytes are
			// read.
			if ((int)iPackageLength > srcBuf.getLeftSize())
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

			if ((int)iPackageLength > szAreaName.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TO_LONG;

			if (1 > iPackageLength)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

		
			iRet = srcBuf.readCString(ref szAreaName, (int)iPackageLength);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// The last byte read must be the terminator.
			if (0 != szAreaName[iPackageLength - 1])
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOST_END_SYMBOL_IN_CSTR;

			// No earlier zero may occur either: for stored length 4 with bytes 'a',0,'c',0,
			// cstrlen gives 1, so 2 differs from 4 and the string is rejected.
			int iCslen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAreaName) + 1;
			if (iPackageLength != iCslen)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOST_END_SYMBOL_IN_CSTR;
		}
		{
			uint iPackageLength = 0;
			iRet = srcBuf.readUInt32(ref iPackageLength);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			if ((int)iPackageLength > srcBuf.getLeftSize())
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

			// Here the capacity limit is the 100-byte szAreaDesc array.
			if ((int)iPackageLength > szAreaDesc.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TO_LONG;

			if (1 > iPackageLength)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

		
			iRet = srcBuf.readCString(ref szAreaDesc, (int)iPackageLength);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			if (0 != szAreaDesc[iPackageLength - 1])
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOST_END_SYMBOL_IN_CSTR;

			int iCslen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAreaDesc) + 1;
			if (iPackageLength != iCslen)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOST_END_SYMBOL_IN_CSTR;
		}
		{
			uint iPackageLength = 0;
			iRet = srcBuf.readUInt32(ref iPackageLength);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			if ((int)iPackageLength > srcBuf.getLeftSize())
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

			// A prefix above 33 is rejected because szMD5 holds 33 bytes.
			if ((int)iPackageLength > szMD5.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TO_LONG;

			if (1 > iPackageLength)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

		
			iRet = srcBuf.readCString(ref szMD5, (int)iPackageLength);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			if (0 != szMD5[iPackageLength - 1])
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOST_END_SYMBOL_IN_CSTR;

			int iCslen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMD5) + 1;
			if (iPackageLength != iCslen)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOST_END_SYMBOL_IN_CSTR;
		}
		{
			uint iPackageLength = 0;
			iRet = srcBuf.readUInt32(ref iPackageLength);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			if ((int)iPackageLength > srcBuf.getLeftSize())
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

			if ((int)iPackageLength > szURL.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_TO_LONG;

			if (1 > iPackageLength)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

		
			iRet = srcBuf.readCString(ref szURL, (int)iPackageLength);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			if (0 != szURL[iPackageLength - 1])
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOST_END_SYMBOL_IN_CSTR;

			int iCslen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szURL) + 1;
			if (iPackageLength != iCslen)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOST_END_SYMBOL_IN_CSTR;
		}
		return iRet;
	}

	/// <summary>
	/// Same argument checks as unpack; usedSize is likewise set whether or not loading succeeds.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Reads a fixed-width layout: no length prefixes, and each string takes its full slot (50,
	/// 100, 33 and 100 bytes) whatever its text length, so the string slots span 283 bytes after
	/// the two numeric fields.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		// Called before any read so the setting applies to nAreaID, the only multi-byte field in
		// this layout.
		srcBuf.disableEndian();

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || cutVer > CURRVERSION)
			cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOWER_THAN_MIN_VERSION;

		iRet = srcBuf.readInt8(ref chPFType);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = srcBuf.readInt16(ref nAreaID);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		{
			// Unlike unpack, no terminator or embedded-zero check is made on these fixed slots.
			int iPackageLength = 50;
			iRet = srcBuf.readCString(ref szAreaName, iPackageLength);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		}
		{
			int iPackageLength = 100;
			iRet = srcBuf.readCString(ref szAreaDesc, iPackageLength);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		}
		{
			int iPackageLength = 33;
			iRet = srcBuf.readCString(ref szMD5, iPackageLength);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		}
		{
			int iPackageLength = 100;
			iRet = srcBuf.readCString(ref szURL, iPackageLength);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		}
		return iRet;
	}

    /// <summary>
    /// buffer is assigned from the visual buffer even when a field fails to print, so partial text
    /// can come back with an error code.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
		tsf4g_tdr_csharp.TdrVisualBuf visualbBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref visualbBuf, indent, separator);
		buffer = visualbBuf.getVisualBuf();		
		return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		// chPFType prints as two hex digits, nAreaID as a decimal, and each string array through
		// printString.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chPFType]", "0x{0:x2}", chPFType);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nAreaID]", "{0:d}", nAreaID);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAreaName]", szAreaName);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAreaDesc]", szAreaDesc);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMD5]", szMD5);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szURL]", szURL);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		return iRet;
    }
	
	/// <summary>
	/// Checks arguments like the other wrappers, then delegates; once the checks pass, the result
	/// is TDR_ERR_HOST_LIB_VERSION_MISMATCH and sizeInfo is left unchanged.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// Reads nothing from srcBuf and never assigns sizeInfo.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HOST_LIB_VERSION_MISMATCH;
	}

};
}
