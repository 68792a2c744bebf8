/*
 * Serializes a VIP tip row made of a 16-bit type and a zero-terminated text held in a 256-byte
 * array. pack writes the type, a 4-byte length slot, the text and its zero byte, then fills the
 * slot with the byte count. unpack reads that same layout and checks the count against the input,
 * the array and the terminator. load reads a different layout: the type followed by a fixed
 * 256-byte text field with no length slot. visualize prints both fields, and the byte-array
 * overloads wrap the array and delegate.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class VIPText: tsf4g_csharp_interface
{
	public VIPText()
	{
		nType = 0;
		// unpack and load read into this array, and its 256-byte length is the limit that pack and
		// unpack enforce.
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
			// A null or empty array, or a size beyond its length, is rejected before any buffer is
			// built.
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

		iRet = destBuf.writeInt16(nType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Remembers where the length slot starts, so the slot can be filled once the text is
		// written.
		int szTipsPos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int szTipsOld = destBuf.getUsedSize();
		int szTipsCount = TdrTypeUtil.cstrlen(szTips);
		// At most 255 non-zero bytes are allowed, leaving one byte for the terminator: a 3-byte
		// text passes, a 256-byte one fails.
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
		// Counts the bytes written after the slot, zero included: text abc gives 3 + 1 = 4, which
		// is stored at szTipsPos.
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
		// Before any text is read, the count must fit the unread input and the 256-byte array, and
		// must be at least 1 to hold the terminator.
		if ((int)szTipsSize > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SRCBUF_NOT_ENOUGH_FOR_SIZE;
		}
		if ((int)szTipsSize > szTips.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_CSTRLEN_OVER_MAXLEN_FOR_WRITE;
		}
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
		// The text must also end exactly there: a count of 4 holding ab and two zeros gives 2 + 1
		// = 3, not 4, and fails.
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
		// Called before the version check, so it applies even when the call then fails on the
		// version.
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
		// load input has no length slot; the text field always takes 256 bytes, whatever its
		// content.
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
		// Returns TDR_ERR_USER on every call and leaves sizeInfo unchanged.
		return TdrError.ErrorType.TDR_ERR_USER;
	}

	public short		nType;	/**<@n 文字种类*/
	/// <summary>
	/// Fixed 256-byte array from the constructor; the text runs up to the first zero byte.
	/// </summary>
	public byte[]		szTips;	/**<@n 提示文字*/

	/// <summary>
	/// With both at 1, the clamps turn cutVer 0, or anything above 1, into 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
}	// VIPText
}
