/*
 * Serializes a record made of a 64-byte zero-terminated id and a 32-bit rank through the TDR read
 * and write buffers. The byte-array overloads of pack, unpack and load check the array, wrap it in
 * a buffer and call the buffer overloads. Those overloads handle the fields in a fixed order: id,
 * then rank. pack and unpack use a length-prefixed layout for the id, while load reads the id as a
 * fixed 64-byte block, so the two read paths expect different byte layouts. visualize renders both
 * fields as text.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class FirstPlayerRank : tsf4g_csharp_interface
{
	/// <summary>
	/// Fixed 64-byte storage. pack accepts at most 63 bytes before the first zero so that the
	/// terminator fits, and unpack and load read into this array in place.
	/// </summary>
	public Byte[] szOpenid;
	public Int32 iRank;

	/// <summary>
	/// Both constants are 1, so the clamping in pack, unpack and load turns every cutVer (0, 1 or
	/// anything larger) into 1. The less-than-base check cannot fail until BASEVERSION is raised.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;

	public FirstPlayerRank()
	{
		szOpenid = new Byte[64];
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		// size is the number of usable bytes and may not exceed the array length. A null or empty
		// array fails before any buffer is built.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			// buffer and usedSize are only assigned when packing succeeds.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_CUTVERSION_ERROR;
		}

		// Reserves a 4-byte length slot in front of the id and remembers where it starts, so it
		// can be filled in after the string is written. Example: id "abc" writes 3 bytes plus a
		// zero, cpLen becomes 4 and 4 is stored in the slot, followed by the rank.
		int preBeginPos = destBuf.getUsedSize();
		ret = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		int cpPtr = destBuf.getUsedSize();
		int szOpenidSize = TdrTypeUtil.cstrlen(szOpenid);
		// A length of 64 is rejected because the written form needs one more byte for the
		// terminator, and unpack caps the prefix at the 64-byte array.
		if (szOpenidSize >= 64)
		{
			return TdrError.ErrorType.TDR_ERR_TOO_BIG_STRING_SIZE;
		}
		ret = destBuf.writeCString(szOpenid, szOpenidSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		int cpLen = (destBuf.getUsedSize() - cpPtr);
		// Back-fills the reserved slot at preBeginPos with the string length including its
		// terminator. This must come after the string and the zero, because cpLen is measured from
		// the buffer's used size.
		ret = destBuf.writeUInt32((UInt32)cpLen, preBeginPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = destBuf.writeInt32(iRank);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpack fails, reporting how far reading got.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_CUTVERSION_ERROR;
		}

		UInt32 szOpenidSize = 0;
		ret = srcBuf.readUInt32(ref szOpenidSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// The prefix is checked against the remaining input, the 64-byte array and a minimum of 1
		// before any string bytes are copied.
		if ((int)szOpenidSize > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_LEFT_BYTES_IS_NOT_ENOUGH;
		}

		if ((int)szOpenidSize > szOpenid.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_TOO_BIG_STRING_SIZE;
		}
		if (1 > szOpenidSize)
		{
			return TdrError.ErrorType.TDR_ERR_TOO_SMALL_STRING_SIZE;
		}
		ret = srcBuf.readCString(ref szOpenid, (int)szOpenidSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// The byte at position prefix-1 must be zero, and the first zero must be that byte. With
		// prefix 4, "abc\0" gives cstrlen 3 + 1 = 4 and passes, while "a\0c\0" gives 1 + 1 = 2 and
		// fails.
		if (0 != szOpenid[szOpenidSize-1])
		{
			return TdrError.ErrorType.TDR_ERR_NOT_END_WITH_ZERO;
		}
		int cstrlen_1 = TdrTypeUtil.cstrlen(szOpenid)+1;
		if (szOpenidSize != cstrlen_1)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_END_WITH_ZERO;
		}
		ret = srcBuf.readInt32(ref iRank);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// Switches endian handling off on the TdrReadBuf passed by ref, so the change stays on the
		// caller's buffer.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_CUTVERSION_ERROR;
		}

		// Unlike unpack, there is no length prefix here. The id is taken as a fixed 64-byte block
		// with no terminator check, and the rank follows it.
		int szOpenidSize = 64;
		ret = srcBuf.readCString(ref szOpenid, szOpenidSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = srcBuf.readInt32(ref iRank);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRank]", "{0:d}", iRank);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		// Both getSizeInfo overloads end here and report TDR_ERR_GET_SIZEINFO_ON_SELECTOR without
		// reading srcBuf or setting sizeInfo.
		return TdrError.ErrorType.TDR_ERR_GET_SIZEINFO_ON_SELECTOR;
	}
}
} // namespace PkgCS
