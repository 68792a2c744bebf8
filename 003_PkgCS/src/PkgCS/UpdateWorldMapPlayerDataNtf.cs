/*
 * Carries a 16-bit object id, a name held in a fixed 128-byte array, an 8-bit level and a 32-bit
 * id, and converts them to and from bytes through the tsf4g_tdr_csharp buffers. In the layout
 * shared by pack and unpack, the name is preceded by a 4-byte length that counts its bytes plus
 * the terminating zero. pack reserves that prefix, writes the string and then backfills the
 * length. unpack validates the prefix against the remaining input, the array size and the decoded
 * string. load instead reads the name as a fixed 128-byte block with no prefix, after switching
 * off endian handling. visualize renders all four fields as text, and getSizeInfo reports that no
 * size field is defined.
 */
namespace PkgCS
{
[System.Reflection.Obfuscation()]
public class UpdateWorldMapPlayerDataNtf : tsf4g_csharp_interface {
    public static readonly uint BASEVERSION = (uint)1U;
    public static readonly uint CURRVERSION = (uint)1U;
    public ushort  wObjectUID;
    public byte[]  szName;
    public byte  bCityLevel;
    public uint  dwGangId;
    public UpdateWorldMapPlayerDataNtf () {
        // Allocates the 128-byte name storage that pack's length limit, unpack's size check and
        // load's fixed read all depend on; a shorter array would change which inputs unpack
        // accepts.
        szName = new byte[128];
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType construct () {
        tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return error;
    }
    /// <summary>
    /// Uses the same buffer checks as the other entry points; buffer and usedSize change only when
    /// the whole message packs, so on failure usedSize still holds the caller's value.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref  byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref  tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
        tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, so with both versions at 1 every
        // input ends at 1.
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
        }

        {
            error = destBuf.writeUInt16(wObjectUID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
        // Records where the 4-byte length prefix starts and reserves it, because the name's
        // encoded length is known only after the name is written.
        var sizeOf_szName_usedSizePos = destBuf.getUsedSize();
        error = destBuf.reserve(4);         if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
            return error;
        }
        var sizeOf_szName_beginPos = destBuf.getUsedSize();
        {
            // A length of 128 or more is rejected: with its terminator the name would take 129
            // bytes, which unpack refuses because that exceeds the 128-byte array.
            int len = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName);
            if (len >= 128) {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG);
            }
            error = destBuf.writeCString(szName, len);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
            // Writes the terminating zero explicitly, because unpack requires the last byte
            // counted by the prefix to be zero.
            error = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
        // The prefix counts the string bytes plus the terminator and is written back at the
        // reserved offset; for "abc", len is 3 and the stored value is 4, so the whole message
        // takes 2 + 4 + 4 + 1 + 4 = 15 bytes.
        var sizeOf_szName_sizeInfo = destBuf.getUsedSize() - sizeOf_szName_beginPos;
        error = destBuf.writeUInt32((uint)sizeOf_szName_sizeInfo, sizeOf_szName_usedSizePos);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
            return error;
        }
        {
            error = destBuf.writeUInt8(bCityLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
        {
            error = destBuf.writeUInt32(dwGangId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
	    return error;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref  byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        // usedSize is set whether or not unpacking succeeds.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
        tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
        }

        {
            error = srcBuf.readUInt16(ref wObjectUID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
	// The checks run in order: the prefix must not exceed the unread bytes, must not exceed the
	// 128-byte array, and must be at least 1 so a terminator exists; a prefix of 0 fails the last
	// check, and 200 fails the array check when at least 200 bytes remain.
	var sizeOf_szName_sizeInfo = (uint)0;
	error = srcBuf.readUInt32(ref sizeOf_szName_sizeInfo);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
		return error;
	} else if ((int)(sizeOf_szName_sizeInfo) > srcBuf.getLeftSize()) {
		return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ);
	} else if ((int)(sizeOf_szName_sizeInfo) > szName.GetLength(0)) {
		return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG);
	} else if ((uint)1U > sizeOf_szName_sizeInfo) {
		return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL);
	}
	// Reads exactly the prefixed number of bytes into szName, then requires the last of them to be
	// zero, matching the terminator pack writes.
	error = srcBuf.readCString(ref szName, (int)(sizeOf_szName_sizeInfo));
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
		return error;
	} else if (0 != szName[sizeOf_szName_sizeInfo - 1]) {
		return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT);
	} else {
		// The string length plus its terminator must equal the prefix; for "abc" stored with
		// prefix 4, cstrlen gives 3 and 3 + 1 = 4 passes, while a mismatch returns the
		// length-conflict error.
		var sizeOf_szName_strlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName) + 1;
		if ((uint)sizeOf_szName_sizeInfo != sizeOf_szName_strlen) {
			return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT);
		}
	}
        {
            // bCityLevel and dwGangId follow the name directly, so their offsets depend on the
            // prefix value just read.
            error = srcBuf.readUInt8(ref bCityLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
        {
            error = srcBuf.readUInt32(ref dwGangId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
	    return error;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref  byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
        // Unlike unpack, load reads with endian handling off and expects no length prefix before
        // the name.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
        }

        {
            error = srcBuf.readUInt16(ref wObjectUID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
        {
            // The name is read as a fixed 128-byte block without the terminator or length checks
            // unpack applies, so a complete record in this layout spans 2 + 128 + 1 + 4 = 135
            // bytes whatever the name holds.
            var sizeOf = 128;
            error = srcBuf.readCString(ref szName, (int)(sizeOf));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
        {
            error = srcBuf.readUInt8(ref bCityLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
        {
            error = srcBuf.readUInt32(ref dwGangId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
	    return error;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref  string buffer, int indent, char separator) {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        // The collected text is assigned even when a field fails to format.
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref  tsf4g_tdr_csharp.TdrVisualBuf destBuf,  int indent, char separator) {
        tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        {
              error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wObjectUID]", "{0:d}", wObjectUID);
              if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
              }
        }
        {
              // szName goes through printString rather than a numeric format; bCityLevel below
              // prints as two hex digits, so 10 appears as 0x0a.
              error = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
              if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
              }
        }
        {
              error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCityLevel]", "0x{0:x2}", bCityLevel);
              if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
              }
        }
        {
              error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGangId]", "{0:d}", dwGangId);
              if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
              }
        }
    
        return error;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
        // Buffer validation still runs, so a bad array yields the invalid-parameter error instead
        // of the not-set result.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
        }

        tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(destBuf, ref sizeInfo);
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
        // Reports the not-set error without reading srcBuf or changing sizeInfo.
        return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO);
    }

}
}
