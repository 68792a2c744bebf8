/*
 * Holds szOpenId, a 64-byte array carrying a zero-terminated string, and serializes it in two
 * different layouts. pack writes a four-byte length slot followed by the string bytes and a
 * closing zero. unpack reads that length, checks it against the remaining input and the 64-byte
 * array, then checks that the terminator and the string length agree with it. load instead reads a
 * fixed 64 bytes, with endian conversion off and no length, so bytes from pack do not match what
 * load expects. Visualization prints the string, and the size query returns an error code.
 */
namespace PkgCS {
	public class MailPersonalDst: tsf4g_csharp_interface {
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;

		/// <summary>
		/// pack accepts at most 63 bytes before the first zero, so the terminator still fits within
		/// the 64.
		/// </summary>
		public byte[] szOpenId; //GenCSBinary //size:64
		public MailPersonalDst()
		{
			// unpack compares incoming lengths against this array's length, so a shorter array
			// here would make it reject more input.
			szOpenId = new byte[64];
		}

		//GenConstruct
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		//end of GenConstruct

		//@brief 对本类内容按照缺省网络序（NDR）进行网络序列化
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer
		)
		{
			if (buffer == null || buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}
			return iRet;
		}

		//UnionReservedSizeNetPack
		//@brief 对本类内容按照缺省网络序（NDR）进行网络序列化
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
			ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
			uint cutVer
		)
		{

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			//确定最终使用的版本号
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			//消息头上的版本号是纯语言支持的版本，不能小于该版本
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Records where the four-byte length slot starts, then reserves it; the length is not
			// known until the string is written, so it is filled in afterwards at this offset.
			int Reserved_0 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);//Reserved: sizeof(uint)

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// beginPos marks the first string byte, so the stored length counts the string and its
			// terminator but not the four-byte slot itself.
			int beginPos = destBuf.getUsedSize();
			int len = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenId);
			// cstrlen counts bytes before the first zero; for "abc" followed by zeros, len is 3
			// and passes, while only lengths of 63 or less are accepted.
			if(! (len < 64))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szOpenId, len);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Writes the terminator separately after the len content bytes; for "abc" this makes
			// four bytes in total.
			iRet = destBuf.writeUInt8(0);//结尾'\0'
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// For "abc", four bytes lie between beginPos and now, so 4 goes into the reserved slot
			// at offset Reserved_0, giving eight bytes on the wire.
			int Reserved_nPackLen_0 = destBuf.getUsedSize() - beginPos;
			iRet = destBuf.writeUInt32((uint)(Reserved_nPackLen_0), Reserved_0);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		//endUnionReservedSizeNetPack

		//@brief 对本类内容按照缺省网络序（NDR）进行网络反序列化
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer
		)
		{
			if (buffer == null || buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
			// Set even on failure, reflecting how much input was read before the error.
			usedSize = hostBuf.getUsedSize();
			return iRet;
		}

		//UnionReservedSizeNetUnpack
		//@brief 对本类内容按照缺省网络序（NDR）进行网络反序列化
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
			ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer
		)
		{

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			//确定最终使用的版本号
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			//消息头上的版本号是纯语言支持的版本，不能小于该版本
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			uint Reserved_Len_0 = 0;
			// The first four bytes give the count of string bytes plus terminator that follow.
			iRet = srcBuf.readUInt32(ref Reserved_Len_0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Checked in order: enough input left, no more than the array's 64 bytes, and at least
			// one byte for the terminator, so a length of 0 fails the third check.
			if ((int)Reserved_Len_0 > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)Reserved_Len_0 > szOpenId.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > Reserved_Len_0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			// Reads exactly Reserved_Len_0 bytes into szOpenId.
			iRet = srcBuf.readCString(ref szOpenId, (int)Reserved_Len_0);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The last byte read must be zero; a length of 4 followed by the bytes a b c d fails
			// here.
			if (0 != szOpenId[(int)Reserved_Len_0 - 1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// Rejects an early zero too: a length of 4 with the bytes a 0 c 0 gives cstrlen 1, so
			// strLen is 2, which does not match 4.
			int strLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenId) + 1;
			if (! (Reserved_Len_0 == strLen))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			return iRet;
		}
		//endUnionReservedSizeNetUnpack

		//@brief 对本类内容按照HOST序（与机器相关）进行反序列化
		public tsf4g_tdr_csharp.TdrError.ErrorType load(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer
		)
		{
			if (buffer == null || buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
			usedSize = hostBuf.getUsedSize();
			return iRet;
		}

		//@brief 对本类内容按照HOST序（与机器相关）进行反序列化
		public tsf4g_tdr_csharp.TdrError.ErrorType load(
			ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer
		)
		{
			// Endian conversion is disabled before reading, in keeping with the host-order layout
			// load uses.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			//确定最终使用的版本号
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			//消息头上的版本号是纯语言支持的版本，不能小于该版本
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Consumes a fixed 64 bytes wherever the string ends, with no length prefix and no
			// terminator or length check.
			int raw_load_Size = 64; //arraySize
			iRet = srcBuf.readCString(ref szOpenId, raw_load_Size);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}


		//@brief 对本类内容进行TLV可视化编码
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
			ref string buffer,
			int indent,
			char separator
		)
		{
			tsf4g_tdr_csharp.TdrVisualBuf hostBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
			// The text is copied out even if printing stopped with an error.
			buffer = hostBuf.getVisualBuf();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
			ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
			int indent,
			char separator
		)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType eRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Prints szOpenId as a string entry under the bracketed label, using the given indent
			// and separator.
			eRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenId]", szOpenId);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eRet ) return eRet;

			return eRet;
		}
		//end of CsharpCutNetLoadVisualFunc

		//@brief 获取变长成员的普通字段的实际长度
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
			byte[] buffer,
			int size,
			ref uint sizeInfo
		)
		{
			if (buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			return getSizeInfo(hostBuf, ref sizeInfo);
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
			tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			ref uint sizeInfo
		)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, reading nothing from srcBuf and
			// leaving sizeInfo unchanged.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		//end of GenGetVarLenMemInTLVFunc

	}//class

}//namespace
