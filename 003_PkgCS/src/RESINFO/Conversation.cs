/*
 * Serializes a record of seven unsigned numeric fields and two zero-terminated byte strings to and
 * from TDR buffers in three forms. pack and unpack share one layout: the numeric fields in
 * declaration order, then each string as a 4-byte length followed by its bytes and terminator.
 * load reads a separate fixed-width layout with no length prefixes and the full 16 and 200 string
 * bytes. Every byte-array overload checks its arguments, wraps the array in a TdrReadBuf,
 * TdrWriteBuf or TdrVisualBuf, and delegates to the overload taking that buffer. Each step returns
 * its error at once, so a failure leaves output partly written or fields partly overwritten.
 */
namespace RESINFO {
	using System;
	using System.Security;

	using tsf4g_tdr_csharp;

	public class Conversation : tsf4g_csharp_interface {
		/// <summary>
		/// The array sizes 16 and 200 are the capacities that pack, unpack and load all assume.
		/// Fresh arrays are zero-filled, so cstrlen finds length 0 and an untouched instance packs
		/// two empty strings.
		/// </summary>
		public Conversation() {
			szTitle = new byte[16];
			szText = new byte[200];
		}
		/// <summary>
		/// Nothing needs setting up, so this only reports success.
		/// </summary>
		public TdrError.ErrorType construct() {
	
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			// size may be smaller than the array but not larger; a null or empty array is rejected
			// before any buffer is built.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref writeBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				// buffer and usedSize are replaced only when packing succeeds; on any error the
				// caller's values stay as they were.
				buffer = writeBuf.getBeginPtr();
				usedSize = writeBuf.getUsedSize();
			}

			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION is clamped, so 0 or 7 both become 1 and pack
			// version 1.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CAN_NOT_PACK_LOWER_VERSION;
			}

			//dwLevelId
			iRet = destBuf.writeUInt32(dwLevelId);
			// The seven numeric fields take 4+1+1+1+4+4+4 = 19 bytes ahead of the strings.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			//bLevelDifficult
			iRet = destBuf.writeUInt8(bLevelDifficult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			//bCharacter
			iRet = destBuf.writeUInt8(bCharacter);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			//bPosition
			iRet = destBuf.writeUInt8(bPosition);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			//dwHeroId
			iRet = destBuf.writeUInt32(dwHeroId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			//dwDuration
			iRet = destBuf.writeUInt32(dwDuration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			//dwDelay
			iRet = destBuf.writeUInt32(dwDelay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			// The position of a 4-byte length slot is remembered and the slot reserved. After the
			// string is written, the byte count since usedSize1 is written back into that slot.
			int sizePos1 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			int usedSize1 = destBuf.getUsedSize();
			
			//szTitle

			int iStrLen;

			iStrLen = TdrTypeUtil.cstrlen(szTitle);

			// cstrlen counts bytes before the first zero, so 16 means the array has no terminator;
			// at most 15 characters fit.
			if (iStrLen >= 16) {
				return TdrError.ErrorType.TDR_ERR_STR_INVALID_STR_LEN;
			}

			iRet = destBuf.writeCString(szTitle, iStrLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;			
			}

			// The terminator is written explicitly after the characters, so it is counted in the
			// stored length.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;			
			}
			// For szTitle "Hi", 2 characters plus the terminator give cpsize1 = 3, written at
			// sizePos1, making the field 4 + 3 = 7 bytes.
			int cpsize1 = destBuf.getUsedSize() - usedSize1;
			iRet = destBuf.writeUInt32((uint)cpsize1, sizePos1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			int sizePos2 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			int usedSize2 = destBuf.getUsedSize();
			
			//szText
			iStrLen = TdrTypeUtil.cstrlen(szText);

			// Same rule as szTitle, so szText holds at most 199 characters plus its terminator.
			if (iStrLen >= 200) {
				return TdrError.ErrorType.TDR_ERR_STR_INVALID_STR_LEN;
			}

			iRet = destBuf.writeCString(szText, iStrLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;			
			}

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;			
			}
			int cpsize2 = destBuf.getUsedSize() - usedSize2;
			iRet = destBuf.writeUInt32((uint)cpsize2, sizePos2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref readBuf, cutVer);
			// usedSize is set even on failure, showing how far reading got before the error.
			usedSize = readBuf.getUsedSize();
			return iRet;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Same version clamp as pack, so the accepted versions match on both sides.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CAN_NOT_PACK_LOWER_VERSION;
			}

	
		//dwLevelId
			iRet = srcBuf.readUInt32(ref this.dwLevelId); 
			// Fields are read in the order pack writes them and stored straight into this object,
			// so a failure part way leaves earlier fields updated and later ones unchanged.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//bLevelDifficult
			iRet = srcBuf.readUInt8(ref this.bLevelDifficult); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//bCharacter
			iRet = srcBuf.readUInt8(ref this.bCharacter); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//bPosition
			iRet = srcBuf.readUInt8(ref this.bPosition); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//dwHeroId
			iRet = srcBuf.readUInt32(ref this.dwHeroId); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//dwDuration
			iRet = srcBuf.readUInt32(ref this.dwDuration); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//dwDelay
			iRet = srcBuf.readUInt32(ref this.dwDelay); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			uint szUnpack1 = 0;
		//szTitle
			iRet = srcBuf.readUInt32(ref szUnpack1); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The length must fit in the remaining input, in the 16-byte array, and be at least 1
			// to hold the terminator. A stored 3 for "Hi\0" passes all three checks.
			if (szUnpack1 > srcBuf.getLeftSize()) {
				return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_BUFFER_LEN;
			}

			if (szUnpack1 > this.szTitle.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_STR_INVALID_STR_LEN;
			}

			if (1 > szUnpack1) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_STRING;
			}

			// Only the first szUnpack1 bytes of szTitle are replaced; later bytes keep their
			// previous contents.
			iRet = srcBuf.readCString(ref this.szTitle, (int)szUnpack1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// The last byte read must be the terminator.
			if (0 != szTitle[szUnpack1-1]) {
				return TdrError.ErrorType.TDR_ERR_STR_MAYBE_NOT_ENDED;
			}

			// This rejects an earlier zero. For "Hi\0", cstrlen gives 2 + 1 = 3, which matches.
			// For "H\0\0", it gives 1 + 1 = 2, which does not match the stored 3, so the read
			// fails. The old bytes past szUnpack1 never matter because cstrlen stops at the
			// terminator.
			int strLen1 = TdrTypeUtil.cstrlen(szTitle) + 1;

			if (szUnpack1 != strLen1) {
				return TdrError.ErrorType.TDR_ERR_STR_MAYBE_NOT_ENDED;
			}

			uint szUnpack2 = 0;
		//szText
			iRet = srcBuf.readUInt32(ref szUnpack2); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// Same three checks as szTitle, against the 200-byte szText array.
			if (szUnpack2 > srcBuf.getLeftSize()) {
				return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_BUFFER_LEN;
			}

			if (szUnpack2 > this.szText.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_STR_INVALID_STR_LEN;
			}

			if (1 > szUnpack2) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_STRING;
			}

			iRet = srcBuf.readCString(ref this.szText, (int)szUnpack2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (0 != szText[szUnpack2-1]) {
				return TdrError.ErrorType.TDR_ERR_STR_MAYBE_NOT_ENDED;
			}

			int strLen2 = TdrTypeUtil.cstrlen(szText) + 1;

			if (szUnpack2 != strLen2) {
				return TdrError.ErrorType.TDR_ERR_STR_MAYBE_NOT_ENDED;
			}

			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref readBuf, cutVer);
			// usedSize is reported whether or not load succeeded.
			usedSize = readBuf.getUsedSize();
			return iRet;
			
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			// disableEndian is called on the caller's buffer before any read, and this method does
			// not switch it back.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CAN_NOT_PACK_LOWER_VERSION;
			}
	
		//dwLevelId
			iRet = srcBuf.readUInt32(ref this.dwLevelId); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//bLevelDifficult
			iRet = srcBuf.readUInt8(ref this.bLevelDifficult); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//bCharacter
			iRet = srcBuf.readUInt8(ref this.bCharacter); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//bPosition
			iRet = srcBuf.readUInt8(ref this.bPosition); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//dwHeroId
			iRet = srcBuf.readUInt32(ref this.dwHeroId); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//dwDuration
			iRet = srcBuf.readUInt32(ref this.dwDuration); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//dwDelay
			iRet = srcBuf.readUInt32(ref this.dwDelay); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


		//szTitle
			Int32 szTitleCount = 16;

			// Exactly 16 and then 200 bytes are read with no terminator check, so a load record is
			// 19 + 16 + 200 = 235 bytes.
			iRet = srcBuf.readCString(ref this.szTitle, szTitleCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//szText
			Int32 szTextCount = 200;

			iRet = srcBuf.readCString(ref this.szText, szTextCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {

			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			// buffer receives the visual text even on failure, holding whatever was printed before
			// the error.
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The uint fields print in decimal, while the byte fields print as two hex digits, so
			// a bPosition of 10 shows as 0x0a.
			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevelId]", "{0:d}", dwLevelId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevelDifficult]", "0x{0:x2}", bLevelDifficult );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCharacter]", "0x{0:x2}", bCharacter );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPosition]", "0x{0:x2}", bPosition );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHeroId]", "{0:d}", dwHeroId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDuration]", "{0:d}", dwDuration);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDelay]", "{0:d}", dwDelay);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//szTitle
			iRet =  TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", szTitle);
			// The strings are passed as raw byte arrays, and printString decides how much of each
			// to show.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

		//szText
			iRet =  TdrBufUtil.printString(ref destBuf, indent, separator, "[szText]", szText);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			// Checks the array like the other wrappers and then defers to the buffer overload.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(readBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			// No bytes are read, and this always returns TDR_ERR_INVALID_REFER_MACRO. sizeInfo is
			// never set through either overload.
			return TdrError.ErrorType.TDR_ERR_INVALID_REFER_MACRO;		
		}


		public uint dwLevelId;
		public byte bLevelDifficult;
		public byte bCharacter;
		public byte bPosition;
		public uint dwHeroId;
		public uint dwDuration;
		public uint dwDelay;
		/// <summary>
		/// unpack checks lengths against the arrays' actual lengths. pack checks against the
		/// constants 16 and 200, and load always reads 16 and 200 bytes. Replacing these arrays
		/// with ones of another length therefore makes the three methods disagree.
		/// </summary>
		public byte[] szTitle;
		public byte[] szText;

		/// <summary>
		/// Both versions are 1, so after clamping every accepted cutVer is exactly 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

	}
}
