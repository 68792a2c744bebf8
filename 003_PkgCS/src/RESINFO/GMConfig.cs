/*
 * Holds a record of three 32-byte zero-terminated strings plus one byte, and converts it between
 * the object and byte buffers. pack writes szBtnName, bHasInputValue, szInputDefaultValue and
 * szOrderMsg in that order. Each string gets a 4-byte length prefix, which is filled in after the
 * text and its terminator are written. unpack reads that layout back and checks each prefix
 * against the unread input, the 32-byte array and the string's own terminator. load reads a second
 * layout that has no prefixes and passes a fixed count of 32 for each string. The byte-array
 * overloads wrap the caller's array and forward to the buffer overloads.
 */
namespace RESINFO
{
	public class GMConfig  : tsf4g_csharp_interface
	{
		/// <summary>
		/// Each string field gets a 32-byte array. pack and unpack both depend on this length: pack
		/// caps the text at 31 bytes, and unpack compares each prefix with the array length.
		/// </summary>
		public GMConfig ()
		{
			szBtnName = new byte[32 ] ;
			szInputDefaultValue = new byte[32 ] ;
			szOrderMsg = new byte[32 ] ;
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte[] szBtnName;

		/// <summary>
		/// Stored as a single byte between the first and second strings in both layouts.
		/// </summary>
		public byte bHasInputValue;
		public byte[] szInputDefaultValue;
		public byte[] szOrderMsg;

		/// <summary>
		/// The constructor has already allocated the arrays, so this only reports success.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size beyond its length. buffer and usedSize change
		/// only after a successful pack.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, (int) size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// get cutver value
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				// A cut version of 0, or any value above CURRVERSION, becomes CURRVERSION, e.g. 3
				// becomes 1.
				cutVer = CURRVERSION;
			}


			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTOFF_INVALID_CUT_VERSION;
			}


			// pack member szBtnName

			int szBtnNameCountStartPos = destBuf.getUsedSize();

			// Reserves the 4-byte prefix now and records its position, because the length is known
			// only after the string has been written.
			iRet = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// Marks where the text starts, so the prefix can later be computed as the number of
			// bytes written after this point.
			int szBtnNamePackSize = destBuf.getUsedSize();
			int szBtnNameCstrlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBtnName);
			// cstrlen counts the bytes before the first zero. A result of 32 or more, e.g. an
			// array with no zero byte at all, leaves no room for the terminator in a 32-byte
			// field.
			if (szBtnNameCstrlen >= 32)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_ANAL_ERROR;
			}


			iRet = destBuf.writeCString(szBtnName, szBtnNameCstrlen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// The terminator is written separately because writeCString is given only the cstrlen
			// bytes.
			iRet = destBuf.writeUInt8((byte)'\0');
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// The prefix counts the text plus its terminator and is written back at the reserved
			// position. For example, "OK" gives 2 + 1 = 3, so the whole field takes 4 + 3 = 7
			// bytes.
			int szBtnNameRealSize = destBuf.getUsedSize() - szBtnNamePackSize;
			iRet = destBuf.writeUInt32((uint)szBtnNameRealSize, szBtnNameCountStartPos);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// pack member bHasInputValue

			iRet =  destBuf.writeUInt8( bHasInputValue) ;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// pack member szInputDefaultValue

			int szInputDefaultValueCountStartPos = destBuf.getUsedSize();

			// The remaining two strings go through the same reserve, write, terminate and
			// back-fill steps as szBtnName.
			iRet = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			int szInputDefaultValuePackSize = destBuf.getUsedSize();
			int szInputDefaultValueCstrlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szInputDefaultValue);
			if (szInputDefaultValueCstrlen >= 32)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_ANAL_ERROR;
			}


			iRet = destBuf.writeCString(szInputDefaultValue, szInputDefaultValueCstrlen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = destBuf.writeUInt8((byte)'\0');
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			int szInputDefaultValueRealSize = destBuf.getUsedSize() - szInputDefaultValuePackSize;
			iRet = destBuf.writeUInt32((uint)szInputDefaultValueRealSize, szInputDefaultValueCountStartPos);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// pack member szOrderMsg

			int szOrderMsgCountStartPos = destBuf.getUsedSize();

			iRet = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			int szOrderMsgPackSize = destBuf.getUsedSize();
			int szOrderMsgCstrlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOrderMsg);
			if (szOrderMsgCstrlen >= 32)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_ANAL_ERROR;
			}


			iRet = destBuf.writeCString(szOrderMsg, szOrderMsgCstrlen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = destBuf.writeUInt8((byte)'\0');
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			int szOrderMsgRealSize = destBuf.getUsedSize() - szOrderMsgPackSize;
			iRet = destBuf.writeUInt32((uint)szOrderMsgRealSize, szOrderMsgCountStartPos);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Uses the same array checks as pack; usedSize is assigned even when unpack fails.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads the prefixed layout that pack writes. A string is accepted only if its prefix
		/// passes the range checks and the bytes read hold exactly one zero, placed at the end.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,  uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// get cutver value
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}


			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTOFF_INVALID_CUT_VERSION;
			}


			// unpack member szBtnName

			uint szBtnNameCount = 0;
			iRet = srcBuf.readUInt32(ref szBtnNameCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// The prefix must fit in the unread input, then in the 32-byte array, and must be at
			// least 1 so that a terminator at index count-1 exists; a prefix of 0 fails at the
			// third check.
			if (szBtnNameCount > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTOFF_INVALID_COUNT_INDICATOR;
			}


			if (szBtnNameCount > szBtnName.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_ANAL_ERROR;
			}


			if (1 > szBtnNameCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_SIZE_LESS_THAN_ZERO;
			}


			iRet = srcBuf.readCString( ref szBtnName, (int) szBtnNameCount) ;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// The last byte read must be zero, e.g. a prefix of 3 needs the third byte to be 0.
			if (0 != szBtnName[szBtnNameCount-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_END_CHAR_IS_NOT_ZERO;
			}


			// cstrlen plus one must equal the prefix, so no zero may appear earlier. "ab" plus a
			// zero with prefix 3 passes, while "a" followed by two zeros gives 1 + 1 = 2 and
			// fails.
			int szBtnName_cstrlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBtnName)+1;
			if (szBtnNameCount != szBtnName_cstrlen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_END_CHAR_IS_NOT_ZERO;
			}


			// unpack member bHasInputValue

				iRet =  srcBuf.readUInt8( ref bHasInputValue) ;
			// bHasInputValue is read as one byte with no range check, so any value from 0 to 255
			// is kept.
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// unpack member szInputDefaultValue

			uint szInputDefaultValueCount = 0;
			// szInputDefaultValue and szOrderMsg go through the same checks as szBtnName. A
			// failure here returns with the fields already read left changed.
			iRet = srcBuf.readUInt32(ref szInputDefaultValueCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			if (szInputDefaultValueCount > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTOFF_INVALID_COUNT_INDICATOR;
			}


			if (szInputDefaultValueCount > szInputDefaultValue.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_ANAL_ERROR;
			}


			if (1 > szInputDefaultValueCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_SIZE_LESS_THAN_ZERO;
			}


			iRet = srcBuf.readCString( ref szInputDefaultValue, (int) szInputDefaultValueCount) ;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			if (0 != szInputDefaultValue[szInputDefaultValueCount-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_END_CHAR_IS_NOT_ZERO;
			}


			int szInputDefaultValue_cstrlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szInputDefaultValue)+1;
			if (szInputDefaultValueCount != szInputDefaultValue_cstrlen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_END_CHAR_IS_NOT_ZERO;
			}


			// unpack member szOrderMsg

			uint szOrderMsgCount = 0;
			iRet = srcBuf.readUInt32(ref szOrderMsgCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			if (szOrderMsgCount > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTOFF_INVALID_COUNT_INDICATOR;
			}


			if (szOrderMsgCount > szOrderMsg.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_ANAL_ERROR;
			}


			if (1 > szOrderMsgCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_SIZE_LESS_THAN_ZERO;
			}


			iRet = srcBuf.readCString( ref szOrderMsg, (int) szOrderMsgCount) ;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			if (0 != szOrderMsg[szOrderMsgCount-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_END_CHAR_IS_NOT_ZERO;
			}


			int szOrderMsg_cstrlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOrderMsg)+1;
			if (szOrderMsgCount != szOrderMsg_cstrlen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STRING_END_CHAR_IS_NOT_ZERO;
			}


			return iRet;
		}

		/// <summary>
		/// Has the same array checks and usedSize handling as unpack, but forwards to load and so
		/// reads the fixed layout.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads the unprefixed layout after calling disableEndian on the read buffer: readCString
		/// with a count of 32, one byte, then 32 and 32 again. This method makes no terminator or
		/// length checks of its own.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,  uint cutVer)
		{
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// get cutver value
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}


			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTOFF_INVALID_CUT_VERSION;
			}


			// unpack member szBtnName

			int szBtnNameCount = 32;

			iRet = srcBuf.readCString( ref szBtnName, szBtnNameCount) ;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// unpack member bHasInputValue

				iRet =  srcBuf.readUInt8( ref bHasInputValue) ;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// unpack member szInputDefaultValue

			int szInputDefaultValueCount = 32;

			iRet = srcBuf.readCString( ref szInputDefaultValue, szInputDefaultValueCount) ;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// unpack member szOrderMsg

			int szOrderMsgCount = 32;

			iRet = srcBuf.readCString( ref szOrderMsg, szOrderMsgCount) ;
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Hands back the text built so far even when the buffer overload stopped on an error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints the strings through printString and the flag byte through printVariable as a
		/// decimal number, in field order; the first error ends the method.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


			// visualize member szBtnName
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBtnName]", szBtnName);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// visualize member bHasInputValue
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator
					, "[bHasInputValue]"
					, "{0:d}"
					, new object[] {bHasInputValue});
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// visualize member szInputDefaultValue
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szInputDefaultValue]", szInputDefaultValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// visualize member szOrderMsg
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOrderMsg]", szOrderMsg);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Checks the array the same way the other wrappers do, then forwards to the buffer
		/// overload.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_ERROR_TYPE for any input without reading srcBuf.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ERROR_TYPE;
		}

	}
}
