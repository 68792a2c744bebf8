/*
 * Defines a notification carrying a gang id, a gang name in a 32-byte field, a map type byte and a
 * nested player record, and converts it between object and byte form. pack writes the name behind
 * a 4-byte length prefix that it fills in after the string. unpack checks that prefix before it
 * uses the bytes. load instead reads the name as a fixed 32-byte block with no prefix and calls
 * disableEndian first, so its input layout differs from what pack produces. visualize prints the
 * fields and nests the player record.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
    public class CSGetWorldMapDataNtf : tsf4g_csharp_interface {
        public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public uint dwGangId;
		/// <summary>
		/// Name bytes stored as a zero-terminated string. The 32-byte allocation bounds both the
		/// packed length and the received length.
		/// </summary>
		public byte[] szGangName;
		public byte bMapType;
		public WorldMapPlayerData stPlayerData;

		public CSGetWorldMapDataNtf () {
			szGangName = new byte[32];
			stPlayerData = new WorldMapPlayerData();
		}

		/// <summary>
		/// Clears the id and map type and resets the player record, but leaves the bytes in
		/// szGangName as they are.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            dwGangId = 0;
	        bMapType = 0;
	        iRet = stPlayerData.construct();
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }
            
            return iRet;
		}

		public TdrError.ErrorType pack(ref byte[]buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
			// buffer and usedSize change only on success.
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above 1, becomes version 1.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUT_VER_VIOLATION;
			}

	        iRet = destBuf.writeUInt32((uint)dwGangId);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        // Remembers where the length prefix goes, then reserves 4 bytes for it. The real
	        // length is known only after the string has been written.
	        int iCurUsedSize = destBuf.getUsedSize();
	        iRet = destBuf.reserve(sizeof(uint));
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        int iNetUsedBegin = destBuf.getUsedSize();

            // A name length of 32 or more is refused, which keeps room in the 32-byte field for
            // the terminator written next.
            int iLen = TdrTypeUtil.cstrlen(szGangName);
	        if(iLen >= 32) {
	        	return TdrError.ErrorType.TDR_ERR_STR_VALUE_TOO_LONGER;
	        }

	        iRet = destBuf.writeCString(szGangName, iLen);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        // The terminating zero is written separately and counts toward the length prefix.
	        iRet = destBuf.writeUInt8((byte)0);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        // The length covers the string plus its terminator. For "abc", 3 bytes plus the zero
	        // give 4, which is written back into the reserved slot at iCurUsedSize.
	        int iNetUsedSize = destBuf.getUsedSize() - iNetUsedBegin;
	        iRet = destBuf.writeUInt32((uint)iNetUsedSize, iCurUsedSize);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        iRet = destBuf.writeUInt8(bMapType);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        // The player record follows directly and uses the same cut version.
	        iRet = stPlayerData.pack(ref destBuf, cutVer);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUT_VER_VIOLATION;
			}

	        iRet = srcBuf.readUInt32(ref dwGangId);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        // This is the 4-byte prefix that pack writes, giving the name length including its
	        // terminator.
	        uint iNetLen = 0;
	        iRet = srcBuf.readUInt32(ref iNetLen);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        // The length must fit both the unread input and the 32-byte field, and must be at
	        // least 1 so there is room for the terminator.
	        if ((int)iNetLen > srcBuf.getLeftSize()) {
	        	return TdrError.ErrorType.TDR_ERR_LOAD_HAVE_NO_ENOUGH_SPACE;
	        }

	        if ((int)iNetLen > szGangName.GetLength(0)) {
	        	return TdrError.ErrorType.TDR_ERR_STR_VALUE_TOO_LONGER;
	        }

	        if (1 > iNetLen) {
	        	return TdrError.ErrorType.TDR_ERR_CSTR_LEN_BELOW_LOW_LIMIT;
	        }

	        iRet = srcBuf.readCString(ref szGangName, (int)iNetLen);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        // The last byte read must be the zero terminator, or the string is refused.
	        if (0 != szGangName[iNetLen - 1]) {
	        	return TdrError.ErrorType.TDR_ERR_CSTR_HAS_NO_END_CHAR;
	        }

	        // A zero earlier in the data makes the counted length fall short of the prefix. With
	        // prefix 4 and bytes a, b, 0, 0, the count plus one is 3, not 4, so the string is
	        // refused.
	        int iStrSzPlusTail = TdrTypeUtil.cstrlen(szGangName) + 1;

	        if (iNetLen != iStrSzPlusTail) {
	        	return TdrError.ErrorType.TDR_ERR_CSTR_HAS_NO_END_CHAR;
	        }

	        iRet = srcBuf.readUInt8(ref bMapType);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        iRet = stPlayerData.unpack(ref srcBuf, cutVer);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        return iRet;
		}

		public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUT_VER_VIOLATION;
			}

	        iRet = srcBuf.readUInt32(ref dwGangId);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        // Reads a fixed 32-byte block with no length prefix; this is the layout load expects
	        // in place of pack's prefixed string.
	        int iGangName = 32;
	        iRet = srcBuf.readCString(ref szGangName, iGangName);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        iRet = srcBuf.readUInt8(ref bMapType);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        iRet = stPlayerData.load(ref srcBuf, cutVer);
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

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGangId]", "{0:d}", dwGangId);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangName]", szGangName);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMapType]", "0x{0:x2}", bMapType);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        // A header line for the nested record is written before the record's own fields.
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerData]", true);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        // A negative indent is passed down unchanged; otherwise the player record is nested
	        // one level deeper.
	        if (0 > indent) {
	        	iRet = stPlayerData.visualize(ref destBuf, indent, separator);
	        } else {
	        	iRet = stPlayerData.visualize(ref destBuf, indent + 1, separator);
	        }

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        return iRet;
		}

		/// <summary>
		/// Checks and wraps the buffer, but the inner overload always answers not supported.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[]buffer, int size, ref uint sizeInfo){
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_FUNCTION_FOR_META_ERROR;
		}
    }
}
