using tsf4g_tdr_csharp;

namespace RESINFO
{
/// <summary>
/// A hint text record: a 16-bit category followed by a zero-terminated text of at most 255 bytes in
/// a 256-byte field.
/// </summary>
public class VIPText: tsf4g_csharp_interface
{
	public VIPText()
	{
		nType = 0;
		szTips = new byte[256];
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// The buffer is taken back from the writer because it may hand out a different array.
			// buffer and usedSize change only on success.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or one above CURRVERSION means "write the current layout"; only a value
		// below BASEVERSION is refused. With both set to 1, every cutVer ends up as 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_VERSION;
		}

		iRet = destBuf.writeInt16(nType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The string is stored with a 4-byte length prefix. Its position is noted and the space is
		// reserved now, then filled in once the string's real byte count is known.
		int szTipsPos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int szTipsOld = destBuf.getUsedSize();
		int szTipsCount = TdrTypeUtil.cstrlen(szTips);
		// The text must leave room for its terminating zero inside the 256-byte field, so at most
		// 255 bytes of text are accepted.
		if (!(szTipsCount < 256))
		{
			return TdrError.ErrorType.TDR_ERR_CSTRLEN_OVER_MAXLEN_FOR_WRITE;
		}
		iRet = destBuf.writeCString(szTips, szTipsCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The prefix counts the text plus the terminating zero. For "abc" it is 4, so the field
		// takes 8 bytes after nType.
		szTipsCount = destBuf.getUsedSize() - szTipsOld;
		iRet = destBuf.writeUInt32((uint)szTipsCount, szTipsPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}// pack

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpacking fails, so a caller can see how far reading got.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_VERSION;
		}

		iRet = srcBuf.readInt16(ref nType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		uint szTipsSize = 0;
		iRet = srcBuf.readUInt32(ref szTipsSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The stored length is checked against the bytes left and against the 256-byte field
		// before anything is copied, so a corrupt prefix cannot read past the input or overrun
		// szTips.
		if ((int)szTipsSize > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SRCBUF_NOT_ENOUGH_FOR_SIZE;
		}
		if ((int)szTipsSize > szTips.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_CSTRLEN_OVER_MAXLEN_FOR_WRITE;
		}
		// A length of 0 is rejected because a valid string always carries at least its terminator.
		if (1 > szTipsSize)
		{
			return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_INHERIT_NUM;
		}
		iRet = srcBuf.readCString(ref szTips, (int)szTipsSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The last byte read must be the terminator.
		if (0 != szTips[szTipsSize - 1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_NO_ENDING_ZERO;
		}
		// The first zero must also be the last byte, so a string with an earlier zero inside it is
		// rejected. For a prefix of 4, "abc\0" passes and "a\0c\0" fails.
		int szTipsCount = TdrTypeUtil.cstrlen(szTips) + 1;
		if (szTipsSize != szTipsCount)
		{
			return TdrError.ErrorType.TDR_ERR_STR_NO_ENDING_ZERO;
		}
		return iRet;
	}// unpack

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Raw table data is read without endian conversion, unlike unpack.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_VERSION;
		}

		iRet = srcBuf.readInt16(ref nType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Raw tables hold the full fixed 256-byte field with no length prefix, so exactly 256
		// bytes are always consumed whatever the text length.
		int szTipsSize = 256;
		iRet = srcBuf.readCString(ref szTips, szTipsSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}// load

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nType]", "{0:d}", nType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTips]", szTips);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	} // visualize

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// buffer must not be null here; unlike the other entry points, this one does not test for
		// it.
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_USER;
	}

	public short		nType;	/**<@n 文字种类*/
	public byte[]		szTips;	/**<@n 提示文字*/

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
}	// VIPText
}

namespace RESINFO
{
/// <summary>
/// A dialogue line record: a 32-bit id, a text of at most 159 bytes in a 160-byte field, and a
/// sound cue name of at most 31 bytes in a 32-byte field. Fields are written and read in that
/// order.
/// </summary>
public class ResWords: tsf4g_csharp_interface
{
	public ResWords()
	{
		szWords = new byte[160];
		szVoice = new byte[32];
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_VERSION;
		}

		iRet = destBuf.writeUInt32(dwID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Each string gets its own reserved 4-byte length prefix, filled in after its bytes and
		// terminator are written.
		int szWordsPos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int szWordsOld = destBuf.getUsedSize();
		int szWordsCount = TdrTypeUtil.cstrlen(szWords);
		// 159 bytes at most, leaving room for the terminating zero in the 160-byte field.
		if (!(szWordsCount < 160))
		{
			return TdrError.ErrorType.TDR_ERR_CSTRLEN_OVER_MAXLEN_FOR_WRITE;
		}
		iRet = destBuf.writeCString(szWords, szWordsCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		szWordsCount = destBuf.getUsedSize() - szWordsOld;
		iRet = destBuf.writeUInt32((uint)szWordsCount, szWordsPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int szVoicePos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int szVoiceOld = destBuf.getUsedSize();
		int szVoiceCount = TdrTypeUtil.cstrlen(szVoice);
		// 31 bytes at most, leaving room for the terminating zero in the 32-byte field.
		if (!(szVoiceCount < 32))
		{
			return TdrError.ErrorType.TDR_ERR_CSTRLEN_OVER_MAXLEN_FOR_WRITE;
		}
		iRet = destBuf.writeCString(szVoice, szVoiceCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		szVoiceCount = destBuf.getUsedSize() - szVoiceOld;
		iRet = destBuf.writeUInt32((uint)szVoiceCount, szVoicePos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}// pack

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize reports the bytes read even when unpacking stopped on an error.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_VERSION;
		}

		iRet = srcBuf.readUInt32(ref dwID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		uint szWordsSize = 0;
		iRet = srcBuf.readUInt32(ref szWordsSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The checks run in the same order as for szWords: bytes left, field capacity, non-zero
		// length, then the terminator position.
		if ((int)szWordsSize > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SRCBUF_NOT_ENOUGH_FOR_SIZE;
		}
		if ((int)szWordsSize > szWords.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_CSTRLEN_OVER_MAXLEN_FOR_WRITE;
		}
		if (1 > szWordsSize)
		{
			return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_INHERIT_NUM;
		}
		iRet = srcBuf.readCString(ref szWords, (int)szWordsSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (0 != szWords[szWordsSize - 1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_NO_ENDING_ZERO;
		}
		// The string's length plus its terminator must equal the stored size, so text with an
		// earlier zero inside it fails.
		int szWordsCount = TdrTypeUtil.cstrlen(szWords) + 1;
		if (szWordsSize != szWordsCount)
		{
			return TdrError.ErrorType.TDR_ERR_STR_NO_ENDING_ZERO;
		}
		uint szVoiceSize = 0;
		iRet = srcBuf.readUInt32(ref szVoiceSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// This is checked against what remains after szWords, so a voice length that runs past the
		// end of the input is refused.
		if ((int)szVoiceSize > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SRCBUF_NOT_ENOUGH_FOR_SIZE;
		}
		if ((int)szVoiceSize > szVoice.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_CSTRLEN_OVER_MAXLEN_FOR_WRITE;
		}
		if (1 > szVoiceSize)
		{
			return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_INHERIT_NUM;
		}
		iRet = srcBuf.readCString(ref szVoice, (int)szVoiceSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (0 != szVoice[szVoiceSize - 1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_NO_ENDING_ZERO;
		}
		int szVoiceCount = TdrTypeUtil.cstrlen(szVoice) + 1;
		if (szVoiceSize != szVoiceCount)
		{
			return TdrError.ErrorType.TDR_ERR_STR_NO_ENDING_ZERO;
		}
		return iRet;
	}// unpack

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Raw tables are read without endian conversion.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_VERSION;
		}

		iRet = srcBuf.readUInt32(ref dwID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The raw layout has fixed widths: 4 bytes of id, 160 bytes of text and 32 bytes of voice,
		// 196 bytes in all, with no length prefixes.
		int szWordsSize = 160;
		iRet = srcBuf.readCString(ref szWords, szWordsSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int szVoiceSize = 32;
		iRet = srcBuf.readCString(ref szVoice, szVoiceSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}// load

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWords]", szWords);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szVoice]", szVoice);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	} // visualize

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_USER;
	}

	public uint		dwID;		/**<@n ID*/
	public byte[]	szWords;	/**<@n 提示文字*/
	public byte[]	szVoice;	/**<@n 音效*/

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
}	// ResWords
}
