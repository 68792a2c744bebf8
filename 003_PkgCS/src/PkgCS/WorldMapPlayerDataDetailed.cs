/*
 * Serializes a record to and from byte buffers with the tsf4g_tdr_csharp library: two
 * zero-terminated strings held in fixed 128- and 32-byte arrays, plus a 32-bit, a 16-bit and an
 * 8-bit integer. pack writes each string behind a 4-byte length slot that it reserves first and
 * fills in after the text and terminator are written. unpack reads that length and checks it
 * against the remaining input, the array capacity and the terminator before accepting the string.
 * load calls disableEndian and then reads the strings as fixed-width blocks of 128 and 32 bytes
 * with no length prefix. The byte[] overloads validate their arguments and wrap the array before
 * delegating. Fields are handled in declaration order, and a failure returns at once.
 */
using System;

namespace PkgCS
{
public class WorldMapPlayerDataDetailed : tsf4g_csharp_interface
{
	/// <summary>
	/// Holds a zero-terminated string; pack refuses a cstrlen of 128 or more, so at most 127 text
	/// bytes plus the terminator fit.
	/// </summary>
	public byte[] szPlayerName;
	public Int32 iGangID;
	/// <summary>
	/// Uses the same scheme in 32 bytes, so at most 31 text bytes plus the terminator.
	/// </summary>
	public byte[] szGangShortName;
	public UInt16 wGangIconIndex;
	public byte bMainCityLevel;

	 public WorldMapPlayerDataDetailed()
	{
		// unpack checks against these array lengths, while pack and load use the literals 128 and
		// 32, so the sizes must stay in step.
		szPlayerName = new byte[128];
		szGangShortName = new byte[32];
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}


	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[]  buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// buffer and usedSize are taken from the write buffer only on success; on failure neither
		// changes.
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

		// Both version constants are 1, so any cutVer, including 0, is treated as 1.
		if ((cutVer == 0) || (cutVer > WorldMapPlayerDataDetailed.CURRVERSION))
		{
			cutVer = WorldMapPlayerDataDetailed.CURRVERSION;
		}

		if (cutVer < WorldMapPlayerDataDetailed.BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
		}

		// Records where the length prefix belongs and reserves 4 bytes for it, because the length
		// is known only after the string and its terminator are written.
		int _szPlayerNameSizeInfoPos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		int _szPlayerNameValuePos = destBuf.getUsedSize();
		// The count excludes the terminator; a count of 128 would leave no room for the terminator
		// in the 128-byte field, so it is refused.
		int _szPlayerNameCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPlayerName);
		if (_szPlayerNameCount >= 128)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
		}
		iRet = destBuf.writeCString(szPlayerName, _szPlayerNameCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Writes the zero terminator that unpack requires as the last byte of the string.
		iRet = destBuf.writeUInt8(0);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// write the string length
		int _szPlayerNameValueLen = destBuf.getUsedSize() - _szPlayerNameValuePos;

		// Fills in the reserved slot; for "Bob" the value is 3 text bytes plus the terminator,
		// which is 4.
		iRet = destBuf.writeUInt32((uint)_szPlayerNameValueLen, _szPlayerNameSizeInfoPos);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// Fields follow in declaration order, and unpack and load read them in this same order.
		iRet = destBuf.writeInt32(iGangID);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Uses the same length-prefixed layout as the player name, with the 32-byte limit.
		int _szGangShortNameSizeInfoPos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		int _szGangShortNameValuePos = destBuf.getUsedSize();
		int _szGangShortNameCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szGangShortName);
		if (_szGangShortNameCount >= 32)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
		}
		iRet = destBuf.writeCString(szGangShortName, _szGangShortNameCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(0);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// write the string length
		int _szGangShortNameValueLen = destBuf.getUsedSize() - _szGangShortNameValuePos;

		iRet = destBuf.writeUInt32((uint)_szGangShortNameValueLen, _szGangShortNameSizeInfoPos);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt16(wGangIconIndex);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Layout example: name "Bob" and short name "AB" give 4+4, then 4, then 4+3, then 2 and 1,
		// for 22 bytes in all.
		iRet = destBuf.writeUInt8(bMainCityLevel);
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
		// usedSize is reported whether or not the inner unpack succeeded.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}


	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0) || (cutVer > WorldMapPlayerDataDetailed.CURRVERSION))
		{
			cutVer = WorldMapPlayerDataDetailed.CURRVERSION;
		}

		if (cutVer < WorldMapPlayerDataDetailed.BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
		}

		uint _szPlayerNameStringLen = 0;
		// Reads the length that pack filled in, which counts the terminator. The checks that
		// follow reject a length larger than the unread input, larger than the 128-byte array, or
		// 0, before any string bytes are copied.
		iRet = srcBuf.readUInt32(ref _szPlayerNameStringLen);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		else if ((int)_szPlayerNameStringLen > srcBuf.getLeftSize())
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
		}
		else if ((int)_szPlayerNameStringLen > szPlayerName.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
		}
		 else if (1 > _szPlayerNameStringLen)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_UNDERFLOW;
		}
		// Reads exactly the stated number of bytes, and the last of those bytes must be zero.
		iRet = srcBuf.readCString(ref szPlayerName, (int)_szPlayerNameStringLen);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
 		else if (0 != szPlayerName[_szPlayerNameStringLen - 1])
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_READING;
		}

		// cstrlen stops at the first zero, so a zero before the last byte makes the two lengths
		// differ. For example, length 4 with the bytes 'B',0,'b',0 gives 1+1=2, and the record is
		// rejected.
		int _szPlayerNameValidStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPlayerName) + 1;
		if (_szPlayerNameStringLen != _szPlayerNameValidStrLen)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_READING;
		}

		iRet = srcBuf.readInt32(ref iGangID);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Fields read before a failure stay overwritten; a bad short name leaves szPlayerName and
		// iGangID already updated.
		uint _szGangShortNameStringLen = 0;
		// Applies the same input-size, capacity, empty and terminator checks as for the player
		// name, this time against the 32-byte array.
		iRet = srcBuf.readUInt32(ref _szGangShortNameStringLen);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		else if ((int)_szGangShortNameStringLen > srcBuf.getLeftSize())
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
		}
		else if ((int)_szGangShortNameStringLen > szGangShortName.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_OVERFLOW;
		}
		 else if (1 > _szGangShortNameStringLen)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_UNDERFLOW;
		}
		iRet = srcBuf.readCString(ref szGangShortName, (int)_szGangShortNameStringLen);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
 		else if (0 != szGangShortName[_szGangShortNameStringLen - 1])
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_READING;
		}

		int _szGangShortNameValidStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szGangShortName) + 1;
		if (_szGangShortNameStringLen != _szGangShortNameValidStrLen)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ON_READING;
		}

		iRet = srcBuf.readUInt16(ref wGangIconIndex);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref bMainCityLevel);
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
		// Calls disableEndian and then reads a fixed-width layout, not the length-prefixed one
		// that unpack expects.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0) || (cutVer > WorldMapPlayerDataDetailed.CURRVERSION))
		{
			cutVer = WorldMapPlayerDataDetailed.CURRVERSION;
		}

		if (cutVer < WorldMapPlayerDataDetailed.BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
		}

		// Passes the whole field width as the count, so the input must hold the name as a 128-byte
		// block; no length or terminator check is done here.
		Int32 _szPlayerNameCount = 128;
		iRet = srcBuf.readCString(ref szPlayerName, _szPlayerNameCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iGangID);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The short name is likewise read as a 32-byte block, with no length prefix.
		Int32 _szGangShortNameCount = 32;
		iRet = srcBuf.readCString(ref szGangShortName, _szGangShortNameCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref wGangIconIndex);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bMainCityLevel);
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
		// The text is returned through buffer even if printing a field failed.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}


	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{	
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// Strings are printed from their byte arrays with printString; numbers use printVariable
		// with a .NET format string.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPlayerName]", szPlayerName);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iGangID]","{0:d}",iGangID);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangShortName]", szGangShortName);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wGangIconIndex]","{0:d}",(ushort)(wGangIconIndex));
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The level is printed as two hex digits, so 5 shows as 0x05 and 200 as 0xc8.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bMainCityLevel]","0x{0:x2}",(byte)(bMainCityLevel));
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
	/// Returns TDR_ERR_NOT_SUPPORT_GET_SIZEINFO for any input; the byte[] overload adds only its
	/// parameter check.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,ref UInt32 sizeInfo)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_GET_SIZEINFO;
	}
	/// <summary>
	/// With both constants at 1, cutVer normalization always settles on 1 in pack, unpack and load.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
}
}
