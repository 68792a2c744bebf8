/*
 * Encodes gang settings as four fixed-width integers followed by two byte strings, each held in a
 * 32-byte array. pack writes wSettingContent, dwPrivilege, wLevelLimit and wIconIndex (2, 4, 2 and
 * 2 bytes), then, for each string, a 4-byte length prefix, the bytes before the first zero and a
 * terminating zero. The prefix is reserved first and filled in once the string's length is known.
 * unpack reads that same layout and checks every length against the remaining input and the
 * 32-byte arrays, while load reads a different layout in which each string is a fixed 32-byte
 * field with no prefix.
 */
using tsf4g_tdr_csharp;
namespace PkgCS{
public class CSGangSettingContext: tsf4g_csharp_interface {
	public ushort wSettingContent;
	public uint dwPrivilege;
	public ushort wLevelLimit;
	public ushort wIconIndex;
	/// <summary>
	/// Holds a zero-terminated string of at most 31 bytes plus its terminator; pack rejects a
	/// longer one, and unpack refuses a length prefix larger than the array.
	/// </summary>
	public byte[] szShortName;
	public byte[] szName;
	public CSGangSettingContext() {
		szShortName = new byte[32];
		szName = new byte[32];
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		// As in the other types here, buffer and usedSize are only updated when pack succeeds.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = destBuf.writeUInt16(wSettingContent);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwPrivilege);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = destBuf.writeUInt16(wLevelLimit);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = destBuf.writeUInt16(wIconIndex);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		// Remembers where the 4-byte length prefix goes and reserves it; szShortName_begin_pos is
		// taken after the reservation, so the stored size counts only the string bytes and the
		// terminator.
		int szShortName_pos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		int szShortName_begin_pos = destBuf.getUsedSize();
		// cstrlen counts the bytes before the first zero; a count of 32 or more leaves no room for
		// the terminator within 32 bytes and is rejected.
		int szShortName_count = TdrTypeUtil.cstrlen(szShortName);
		if (szShortName_count >= (32)) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szShortName, szShortName_count);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// For example, for "abc" the count is 3 and three bytes plus a zero are written, so the
		// size is 4; it is stored at szShortName_pos, giving 8 bytes for the whole field.
		uint szShortName_bin_size = (uint)(destBuf.getUsedSize() - szShortName_begin_pos);
		iRet = destBuf.writeUInt32(szShortName_bin_size, szShortName_pos);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		// szName follows the same prefix, string and terminator pattern as szShortName, with the
		// same 32-byte limit.
		int szName_pos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		int szName_begin_pos = destBuf.getUsedSize();
		int szName_count = TdrTypeUtil.cstrlen(szName);
		if (szName_count >= (32)) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szName, szName_count);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		uint szName_bin_size = (uint)(destBuf.getUsedSize() - szName_begin_pos);
		iRet = destBuf.writeUInt32(szName_bin_size, szName_pos);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is set even after a failed decode.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt16(ref wSettingContent);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwPrivilege);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref wLevelLimit);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref wIconIndex);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		uint szShortName_bin_size = 0;
		iRet = srcBuf.readUInt32(ref szShortName_bin_size);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// The prefix is checked against the remaining input, then against the array length, and it
		// must be at least 1 because even an empty string carries its terminator.
		if ((int)szShortName_bin_size > srcBuf.getLeftSize()) {
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if ((int)szShortName_bin_size > szShortName.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (szShortName_bin_size < 1) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szShortName, (int)szShortName_bin_size);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		// The last byte read must be the terminator.
		if ( szShortName[szShortName_bin_size - 1] != 0 ) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// Rejects an embedded zero, because the prefix must equal the string length plus one. For
		// example, a prefix of 4 with bytes 'a', 'b', 0, 0 gives cstrlen 2, so 3 does not match 4
		// and the call fails.
		int szShortName_count = TdrTypeUtil.cstrlen(szShortName)+1;
		if ( szShortName_bin_size != szShortName_count ) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		uint szName_bin_size = 0;
		iRet = srcBuf.readUInt32(ref szName_bin_size);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// szName gets the same three bounds checks and the same terminator and embedded-zero
		// checks as szShortName.
		if ((int)szName_bin_size > srcBuf.getLeftSize()) {
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if ((int)szName_bin_size > szName.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (szName_bin_size < 1) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szName, (int)szName_bin_size);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		if ( szName[szName_bin_size - 1] != 0 ) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int szName_count = TdrTypeUtil.cstrlen(szName)+1;
		if ( szName_bin_size != szName_count ) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
		// load calls disableEndian on the caller's reader before reading the fields.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt16(ref wSettingContent);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwPrivilege);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref wLevelLimit);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref wIconIndex);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// Each string is read here as a fixed 32-byte field with no length prefix and without
		// unpack's terminator checks, so bytes written by pack must be decoded with unpack, not
		// load.
		int szShortName_size = 32;
		iRet = srcBuf.readCString(ref szShortName, szShortName_size);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		int szName_size = 32;
		iRet = srcBuf.readCString(ref szName, szName_size);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		// Numeric fields are printed in decimal.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSettingContent]", "{0:d}", wSettingContent);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPrivilege]", "{0:d}", dwPrivilege);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevelLimit]", "{0:d}", wLevelLimit);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIconIndex]", "{0:d}", wIconIndex);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}



		// Strings are printed through printString, which receives the whole 32-byte array.
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szShortName]", szShortName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}



		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
		// No size-info field is defined, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without
		// reading.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

}
