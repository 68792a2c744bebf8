/*
 * Serializes a share-ticket send request of four fields: a language byte, two NUL-terminated byte
 * strings and a share-action integer. There are three wire paths. pack writes each string behind a
 * 4-byte length that is filled in afterwards, and unpack reverses that, checking every length and
 * terminator. load reads the strings as fixed 64- and 128-byte blocks with no length prefixes, so
 * its input is not what pack produces. Each byte[] entry point checks the buffer, wraps it in a
 * TDR buffer and calls the overload of the same name, which returns at the first non-success code.
 */
using System;

namespace PkgCS
{

public class CSShareTicketSendReq: tsf4g_csharp_interface {
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public byte bLanguage;
	/// <summary>
	/// Fixed 64-byte field holding a NUL-terminated string, so at most 63 content bytes fit; unpack
	/// and load write into this array in place.
	/// </summary>
	public byte[] szFriendOpenid;
	public byte[] szFriendNickname;
	public int iShareAction;
	/// <summary>
	/// The arrays start zero-filled, so both strings are empty until set; construct leaves them as
	/// they are.
	/// </summary>
	public CSShareTicketSendReq() {
		szFriendOpenid = new byte[64];
		szFriendNickname = new byte[128];
	}
	/// <summary>
	/// Resets only the scalars: bLanguage to 1 and iShareAction to 0. The string contents are kept.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		bLanguage = 1;
		iShareAction = 0;
		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer )
	{
		// size may be smaller than the array but not larger; an empty or null buffer is rejected
		// before any write.
		if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_SRC_BUFFER;
		}

		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack( ref destBuf, cutVer );

		if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are updated only on success; on any error the caller's values
			// stay unchanged.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}
	/**
       按照cut版本号将一个tagCSShareTicketSendReq结构体pack为网络字节序的二进制流。
       <p>USERGUIDE:
       在CutVer为0或CSShareTicketSendReq对应元数据版本号的情况下，该方法会将CSShareTicketSendReq的所有成员
       按照元数据描述打包为网络字节序的二进制流。</p>
       <p>如果CutVer小于CSShareTicketSendReq对应元数据的版本号，那么可能会导致流向较低版本兼容的模块中的某些对象
       因为对象数量对应的Union的选择器的值未打包进二进制流缓冲区，而导致该对象在较低版本“丢失”(解析为null)。</p>
       @param[out] destBuf 用于记录输出的二进制流的写缓冲区。
       @param cutVer 版本裁剪指示器。
       @return 成功返回TDR_NO_ERROR，失败返回错误码。
    */
	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		/* 检查CSShareTicketSendReq的版本指示符是否合法 */
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
		}
		
		ret = destBuf.writeUInt8 (bLanguage);

		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		// Remembers where the 4-byte length will go and reserves it now, because the length is
		// known only after the string and its terminator have been written.
		int iCount_szFriendOpenid = destBuf.getUsedSize();
		ret = destBuf.reserve (4);

		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		{
			int iOldUsedSize = destBuf.getUsedSize();
			int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szFriendOpenid);
			// cstrlen must leave room for the NUL inside 64 bytes, so 63 is the largest length
			// accepted and 64 returns TDR_ERR_INDEX_ARRAY_OVERFLOW.
			if (iStrLen >= 64)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_ARRAY_OVERFLOW;
			}
			ret = destBuf.writeCString (szFriendOpenid, iStrLen);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			/*写入\0结束符*/
			ret = destBuf.writeUInt8 (0);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The patched length counts the terminator. Example: openid "abc" writes 3 bytes plus
			// NUL, giving 4, which is stored at offset 1, just after bLanguage.
			int indexCount = destBuf.getUsedSize() - iOldUsedSize;
			ret =  destBuf.writeUInt32((UInt32)indexCount, iCount_szFriendOpenid);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		// Same length-prefixed layout for the nickname, with a 128-byte limit. For "abc" and "xy"
		// the packed total is 1+4+4+4+3+4 = 20 bytes.
		int iCount_szFriendNickname = destBuf.getUsedSize();
		ret = destBuf.reserve (4);

		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		{
			int iOldUsedSize = destBuf.getUsedSize();
			int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szFriendNickname);
			if (iStrLen >= 128)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_ARRAY_OVERFLOW;
			}
			ret = destBuf.writeCString (szFriendNickname, iStrLen);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			/*写入\0结束符*/
			ret = destBuf.writeUInt8 (0);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int indexCount = destBuf.getUsedSize() - iOldUsedSize;
			ret =  destBuf.writeUInt32((UInt32)indexCount, iCount_szFriendNickname);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}

		ret = destBuf.writeInt32 (iShareAction);

		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer )
	{
		if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_SRC_BUFFER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack( ref srcBuf, cutVer );
		// Unlike pack, usedSize is set even when unpack fails, so it shows how far reading got
		// before the error.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	/**
       从一个网络字节序的二进制流缓冲区中，按照cut版本号Unpack一个CSShareTicketSendReq结构体。
       <p>USERGUIDE:
       在CutVer为0或CSShareTicketSendReq对应元数据版本号的情况下，该方法会将CSShareTicketSendReq的所有成员
       按照元数据描述从二进制流中Unpack出来。
       </p>
       <p>如果CutVer小于CSShareTicketSendReq对应元数据的版本号，那么可能会导致流向较低版本兼容的模块中的某些对象
       因为对象数量对应的Union的选择器的值未从二进制流缓冲区，而该字段在较低版本中”被丢失”(被解析为null)。
       </p>
       @param[in] srcBuf 用于存储输入的二进制流的读缓冲区。
       @param[in] cutVer 版本裁剪指示器。
       @return 成功返回TDR_NO_ERROR，失败返回错误码。
    */
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		/* 检查CSShareTicketSendReq的版本指示符是否合法 */
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
		}

		ret = srcBuf.readUInt8 (ref bLanguage);

		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		{
			UInt32 indexCount = 0;
			ret = srcBuf.readUInt32(ref indexCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The prefix must fit in the remaining input and in the 64-byte array, and it must be
			// at least 1 so that there is room for the terminator.
			if ((int) indexCount > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INPUT_BUFF_NO_ENOUGH_DATA;
			}
			if ((int)indexCount > szFriendOpenid.GetLength(0))
			{
                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_ARRAY_OVERFLOW;
			}
			if (1 > indexCount)
			{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_ARRAY_UNDERFLOW;
			}
			ret = srcBuf.readCString(ref szFriendOpenid, (int)indexCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The last byte read must be the NUL. Then cstrlen+1 must equal the prefix, which
			// rejects embedded zeros. Example: prefix 4 with "ab\0\0" gives cstrlen 2, and 3 != 4
			// returns TDR_ERR_INVALID_UNION_INDEX.
			if (0 != szFriendOpenid[indexCount - 1])
			{
                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_INDEX;
			}
			int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szFriendOpenid) + 1;
			if (indexCount != iStrLen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_INDEX;
			}
		}
		{
			UInt32 indexCount = 0;
			ret = srcBuf.readUInt32(ref indexCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Same checks for the nickname, against its 128-byte array.
			if ((int) indexCount > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INPUT_BUFF_NO_ENOUGH_DATA;
			}
			if ((int)indexCount > szFriendNickname.GetLength(0))
			{
                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_ARRAY_OVERFLOW;
			}
			if (1 > indexCount)
			{
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_ARRAY_UNDERFLOW;
			}
			ret = srcBuf.readCString(ref szFriendNickname, (int)indexCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 != szFriendNickname[indexCount - 1])
			{
                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_INDEX;
			}
			int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szFriendNickname) + 1;
			if (indexCount != iStrLen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_INDEX;
			}
		}

		ret = srcBuf.readInt32 (ref iShareAction);

		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load(  ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer ) {
		if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_SRC_BUFFER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load( ref srcBuf, cutVer );
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer )
	{
		// Switches the read buffer with disableEndian before any field is read, and reads the
		// fields in the same order as pack but without length prefixes.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		/* 检查CSShareTicketSendReq的版本指示符是否合法 */
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
		}
		ret = srcBuf.readUInt8 (ref bLanguage);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		{
			// Always consumes the full 64 bytes, whatever the string length, and then 128 for the
			// nickname. A well-formed record is therefore 1+64+128+4 = 197 bytes.
			int len = 64;
			ret = srcBuf.readCString(ref szFriendOpenid, len);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		{
			int len = 128;
			ret = srcBuf.readCString(ref szFriendNickname, len);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		ret = srcBuf.readInt32 (ref iShareAction);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	}

	/**
       将一个CSShareTicketSendReq结构体采用自描述的可视化格式输出到可视化的writebuf缓冲区。
       <p>USERGUIDE:
       所谓自描述的可视化格式，即为每个成员通过元数据获取到变量名。
       </p>
       @param[out] destBuf 输出缓冲区，可视化格式为ASCII码。
       @param[in] indent 可视化时的缩进，用于格式化输出。缺省为0。
       @param[in] separator 可视化时打印的分隔符，缺省为'\0'。
       @return TDR_NO_ERROR 成功，其他失败。
    */
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(  ref string buffer, int indent, char separator) {
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize( ref destBuf, indent, separator);
		// The text is copied out even when visualize failed partway, so it may hold only the
		// fields printed before the error.
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// bLanguage prints as two hex digits, e.g. 1 becomes "0x01"; iShareAction below prints in
		// decimal.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLanguage]", "0x{0:x2}", new object[1]{(object)bLanguage});
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szFriendOpenid]", szFriendOpenid);

		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szFriendNickname]", szFriendNickname);

		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShareAction]", "{0:d}", new object[1]{(object)iShareAction});
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}
	/**
       获取序列化成指定缓冲区的字节数。
       @param[in] buffer 输入缓冲区
       @param[in] size 缓冲区大小
       @param[out] sizeInfo 缓冲区需求大小
    */
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref UInt32 sizeInfo ) {
		if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_SRC_BUFFER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo( srcBuf, ref sizeInfo );
		return ret;
	}
	/// <summary>
	/// Always returns TDR_ERR_IS_INVALID_OPERATION_BY_NO_MACRO without touching sizeInfo, so
	/// callers cannot learn the packed size this way.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo )
	{
		/* 这类型的操作比较耗CPU，直接返回错误码 */
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_IS_INVALID_OPERATION_BY_NO_MACRO;
	}
}
}
