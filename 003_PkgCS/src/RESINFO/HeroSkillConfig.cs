/*
 * Serializes a hero skill record of three zero-terminated byte strings and eight integer fields to
 * and from TDR buffers. pack writes a length-prefixed binary form, and unpack reads that same form
 * back in the same field order. load reads a different fixed-width layout with no length fields,
 * and visualize prints the fields as text. Each byte[] overload checks and wraps the caller's
 * array in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, then hands it to the buffer overload that
 * does the work. Every step returns the first non-success error at once, and fields already read
 * keep their new values.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
public class HeroSkillConfig : tsf4g_csharp_interface
{
	/// <summary>
	/// The three byte arrays hold zero-terminated strings. The sizes the constructor gives them
	/// (32, 32, 128) are the caps unpack checks through GetLength, so a replacement array of
	/// another size changes what unpack accepts but not pack's literal limits.
	/// </summary>
	public byte[] szSkillName;
	public uint dwSkillType;
	public uint dwSkillID;
	public uint dwSkillLevel;
	public uint dwMagicCost;
	public ushort wInitCount;
	public uint dwCostType;
	public uint dwCost;
	public byte[] szIcon;
	public byte[] szSkillDesc;
	public uint dwUnlockLevel;
	/// <summary>
	/// Both versions are 1, so every cutVer clamp below lands on 1 and the base-version check
	/// always passes with these values.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Allocates the fixed-capacity string arrays; the integer fields start at 0.
	/// </summary>
	public HeroSkillConfig()
	{
		szSkillName = new byte[32];
		szIcon = new byte[32];
		szSkillDesc = new byte[128];
	}
	/// <summary>
	/// Does nothing and reports success; the fields keep whatever they hold.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size beyond its length, before wrapping it. Only on
	/// success is buffer replaced by the write buffer's begin pointer and usedSize set to the bytes
	/// written; on failure usedSize keeps its old value.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFBOUNDARY_ERROR;
		}

		TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = hostBuf.getBeginPtr();
			usedSize = (int)hostBuf.getUsedSize();
		}
		return iRet;
	}

	/// <summary>
	/// Layout written: u32 length, then name bytes plus a 0, then u32 type, id, level and magic
	/// cost, a u16 init count, and u32 cost type and cost. Then come the length-prefixed icon and
	/// description, then a u32 unlock level. With all three strings empty this is 45 bytes.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		// A cutVer of 0, or one above the current version, means the current version.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION_ERROR;
		}

		// 保留长度域
		int headItemPos = (int)destBuf.getUsedSize();
		// Reserves the 4-byte slot now and back-fills it at headItemPos after the string is
		// written, since the length is only known then.
		iRet = destBuf.reserve(sizeof(uint));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 记录压缩后域的数据的位置
		int packBegin = (int)destBuf.getUsedSize();

		{
			int iStrLen = TdrTypeUtil.cstrlen( szSkillName);
			// The terminator must fit inside 32 bytes, so at most 31 characters are allowed; an
			// array with no zero in it gives cstrlen 32 and is rejected.
			if (iStrLen >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szSkillName, iStrLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The terminator is written explicitly and counted in the length: for "Fire" cstrlen
			// is 4 and the back-filled length is 5.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		// 把上面压缩后元素的长度回填到之前预留的位置上, 除去长度域的4字节
		int headIndicator = (int)destBuf.getUsedSize() - packBegin;
		// Writes the computed length into the slot reserved at headItemPos.
		iRet = destBuf.writeUInt32((uint)headIndicator, headItemPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwSkillType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwSkillID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwSkillLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwMagicCost);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The only 16-bit field; unpack and load read it as 16 bits at this same point, which
		// keeps the following fields aligned.
		iRet = destBuf.writeUInt16(wInitCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwCostType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwCost);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 保留长度域
		headItemPos = (int)destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(uint));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 记录压缩后域的数据的位置
		packBegin = (int)destBuf.getUsedSize();

		{
			int iStrLen = TdrTypeUtil.cstrlen( szIcon);
			if (iStrLen >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szIcon, iStrLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		// 把上面压缩后元素的长度回填到之前预留的位置上, 除去长度域的4字节
		headIndicator = (int)destBuf.getUsedSize() - packBegin;
		iRet = destBuf.writeUInt32((uint)headIndicator, headItemPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 保留长度域
		headItemPos = (int)destBuf.getUsedSize();
		iRet = destBuf.reserve(sizeof(uint));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 记录压缩后域的数据的位置
		packBegin = (int)destBuf.getUsedSize();

		{
			int iStrLen = TdrTypeUtil.cstrlen( szSkillDesc);
			// The description allows up to 127 characters plus its terminator.
			if (iStrLen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szSkillDesc, iStrLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		// 把上面压缩后元素的长度回填到之前预留的位置上, 除去长度域的4字节
		headIndicator = (int)destBuf.getUsedSize() - packBegin;
		iRet = destBuf.writeUInt32((uint)headIndicator, headItemPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt32(dwUnlockLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Unlike pack, usedSize is set even when unpack fails, giving the bytes consumed up to the
	/// failing field.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFBOUNDARY_ERROR;
		}

		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
		usedSize = (int)hostBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// Reads back exactly what pack writes, in the same order. Each string's length goes through
	/// four checks before its bytes are copied and two checks after.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION_ERROR;
		}

		uint head_indicator = 0;
		iRet  = srcBuf.readUInt32(ref head_indicator);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The length must fit in the bytes left and in the 32-byte array, and must be at least 1
		// because even an empty string carries its terminator.
		if ((int)head_indicator > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if((int)head_indicator > szSkillName.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if(1 > head_indicator)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		// 读取字符串到离长度域最近的成员上
		iRet = srcBuf.readCString(ref szSkillName, (int)head_indicator);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The last byte counted by the length must be the terminator.
		if (0 != szSkillName[head_indicator-1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// 若长度域的值小于实际的字符串长度，则返回解包错误
		int iStrlenActual = TdrTypeUtil.cstrlen( szSkillName) + 1;
		if (head_indicator != iStrlenActual)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readUInt32(ref dwSkillType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwSkillID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwSkillLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwMagicCost);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref wInitCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwCostType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt32(ref dwCost);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The icon's length goes through the same checks as the name's, measured against szIcon's
		// capacity.
		iRet  = srcBuf.readUInt32(ref head_indicator);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if ((int)head_indicator > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if((int)head_indicator > szIcon.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if(1 > head_indicator)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		// 读取字符串到离长度域最近的成员上
		iRet = srcBuf.readCString(ref szIcon, (int)head_indicator);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (0 != szIcon[head_indicator-1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// 若长度域的值小于实际的字符串长度，则返回解包错误
		iStrlenActual = TdrTypeUtil.cstrlen( szIcon) + 1;
		if (head_indicator != iStrlenActual)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// The description repeats the same length checks, against szSkillDesc's 128-byte capacity.
		iRet  = srcBuf.readUInt32(ref head_indicator);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if ((int)head_indicator > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if((int)head_indicator > szSkillDesc.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if(1 > head_indicator)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		// 读取字符串到离长度域最近的成员上
		iRet = srcBuf.readCString(ref szSkillDesc, (int)head_indicator);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (0 != szSkillDesc[head_indicator-1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// 若长度域的值小于实际的字符串长度，则返回解包错误
		iStrlenActual = TdrTypeUtil.cstrlen( szSkillDesc) + 1;
		if (head_indicator != iStrlenActual)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readUInt32(ref dwUnlockLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Same wrapper as unpack's; usedSize is set whatever the result.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
	{
		if (null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFBOUNDARY_ERROR;
		}

		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref hostBuf, cutVer );
		usedSize = (int)hostBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// Reads a fixed-width layout. Each string is read with its full array size (32, 32, 128) as
	/// the count, with no length field and no terminator checks. The integers come in the same
	/// order as in pack.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Called on the caller's buffer before the version check and any read, so it takes effect
		// even when load returns early.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION_ERROR;
		}

		{
			int iBuff = 32;
			iRet = srcBuf.readCString(ref szSkillName, iBuff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwSkillType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwSkillID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwSkillLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwMagicCost);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wInitCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwCostType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwCost);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iBuff = 32;
			iRet = srcBuf.readCString(ref szIcon, iBuff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		}


		{
			int iBuff = 128;
			iRet = srcBuf.readCString(ref szSkillDesc, iBuff);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		iRet = srcBuf.readUInt32(ref dwUnlockLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// The string is assigned from the visual buffer even on error, so it holds the lines printed
	/// before the failing field.
	/// </summary>
	public TdrError.ErrorType visualize(ref System.String buffer, int indent, char separator)
	{
		TdrVisualBuf hostBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
		buffer = hostBuf.getVisualBuf();
		return iRet;
	}

	/// <summary>
	/// Prints the fields in pack order, each under its bracketed name at the given indent and
	/// separator. Strings go through printString and integers through the decimal {0:d} format.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSkillName]", szSkillName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillType]", "{0:d}", dwSkillType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillID]", "{0:d}", dwSkillID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillLevel]", "{0:d}", dwSkillLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMagicCost]", "{0:d}", dwMagicCost);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wInitCount]", "{0:d}", wInitCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCostType]", "{0:d}", dwCostType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCost]", "{0:d}", dwCost);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSkillDesc]", szSkillDesc);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUnlockLevel]", "{0:d}", dwUnlockLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}


	/// <summary>
	/// Checks the array bounds, then defers to the overload below. The result is therefore either
	/// the bounds error or TDR_ERR_FUNCTION_NOT_SUPPORT, and sizeInfo is never written.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INDEX_OUTOFBOUNDARY_ERROR;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	/// Reads nothing and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_FUNCTION_NOT_SUPPORT;
	}

}
}
