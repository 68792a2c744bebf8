/*
 * Holds a numeric ID and two fixed-capacity zero-terminated byte strings, and converts them to and
 * from binary buffers. pack writes dwID, then each string as a 4-byte length prefix followed by
 * its bytes and a terminating zero. unpack reads that layout back and checks each length against
 * the remaining input, the field capacity and the terminator position. load reads a different,
 * fixed-width layout with no length prefixes, and visualize renders the fields as text. Each
 * array-taking overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and delegates to
 * the overload that takes the buffer object.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class ResWords: tsf4g_csharp_interface
{
	/// <summary>
	/// The capacities 160 and 32 include the terminating zero, so the texts hold at most 159 and 31
	/// bytes; pack, unpack and load all depend on these lengths.
	/// </summary>
	public ResWords()
	{
		szWords = new byte[160];
		szVoice = new byte[32];
	}

	/// <summary>
	/// Does no setup and always returns TDR_NO_ERROR.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array.
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// On failure buffer and usedSize keep the values passed in.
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
		// A cutVer of 0 or above CURRVERSION means the current version, and one below BASEVERSION
		// is rejected; with both set to 1, every accepted call packs version 1.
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
		// Reserves room for the length prefix and remembers where it is, so the real byte count
		// can be written there once the string is written.
		int szWordsPos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int szWordsOld = destBuf.getUsedSize();
		// cstrlen counts the bytes before the first zero, so a count of 160 means the array has no
		// terminator and is refused.
		int szWordsCount = TdrTypeUtil.cstrlen(szWords);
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
		// The count runs from just after the prefix, so it includes the terminator: "hi" gives 3,
		// which is written back at szWordsPos.
		szWordsCount = destBuf.getUsedSize() - szWordsOld;
		iRet = destBuf.writeUInt32((uint)szWordsCount, szWordsPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Same prefix scheme for szVoice, whose capacity is 32.
		int szVoicePos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int szVoiceOld = destBuf.getUsedSize();
		int szVoiceCount = TdrTypeUtil.cstrlen(szVoice);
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
		// usedSize is set even on failure and then reports how far reading got.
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
		// The declared size must fit in the unread input and in the 160-byte array, and must be at
		// least 1 to leave room for the terminator.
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
		// The last byte read must be zero, and it must also be the first zero. For example, size 4
		// with bytes 'a',0,'b',0 passes this test, but cstrlen+1 is 2, not 4, so it is rejected.
		if (0 != szWords[szWordsSize - 1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_NO_ENDING_ZERO;
		}
		int szWordsCount = TdrTypeUtil.cstrlen(szWords) + 1;
		if (szWordsSize != szWordsCount)
		{
			return TdrError.ErrorType.TDR_ERR_STR_NO_ENDING_ZERO;
		}
		// Same checks for szVoice against its 32-byte capacity.
		uint szVoiceSize = 0;
		iRet = srcBuf.readUInt32(ref szVoiceSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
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
		// Calls disableEndian on the source before reading. The terminators are not checked here.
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
		// Always consumes the full 160 bytes, whatever the length of the text.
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
		// The text built so far is returned even when a print step fails.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// dwID is printed in decimal, and both byte strings are printed through printString.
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
		// Always returns TDR_ERR_USER and leaves sizeInfo unchanged.
		return TdrError.ErrorType.TDR_ERR_USER;
	}

	/// <summary>
	/// The first field in every layout, read and written as 4 bytes.
	/// </summary>
	public uint		dwID;		/**<@n ID*/
	public byte[]	szWords;	/**<@n 提示文字*/
	public byte[]	szVoice;	/**<@n 音效*/

	/// <summary>
	/// These bounds are the range that pack, unpack and load accept for cutVer.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
}	// ResWords
}
