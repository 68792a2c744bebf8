/*
 * Carries one unsigned 32-bit value, dwLeagueId, through pack, unpack, load, visualize and
 * size-query routines built on the tsf4g_tdr_csharp buffers. Each byte-array overload validates
 * the array, wraps it in a reader or writer, and hands off to its buffer overload. The buffer
 * overload clamps the version and moves the single field, so a packed record is four bytes. pack
 * and unpack use network byte order, while load reads the same four bytes with endian conversion
 * off.
 */
namespace PkgCS {
	public class MailLeagueDst: tsf4g_csharp_interface {
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;

		/// <summary>
		/// The only serialized field; on the wire it occupies four bytes in every layout this class
		/// writes or reads.
		/// </summary>
		public uint dwLeagueId;
		public MailLeagueDst()
		{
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
			// Fails before any buffer is built when the array is null or empty, or when size
			// exceeds its length, such as size 6 on a 4-byte array.
			if (buffer == null || buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Only reached on success; a failed write leaves the caller's buffer reference and
				// usedSize unchanged, and a successful one sets usedSize to 4.
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}
			return iRet;
		}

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
				// Both version constants are 1, so a requested 0 or 7 is turned into 1 here, while
				// 1 stays 1.
				cutVer = CURRVERSION;
			}

			//消息头上的版本号是纯语言支持的版本，不能小于该版本
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// Any writer error is passed straight back, and nothing after it is attempted.
			iRet = destBuf.writeUInt32(dwLeagueId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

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
			// Reported whether or not unpack succeeded, so a caller can see how many bytes were
			// consumed before an error.
			usedSize = hostBuf.getUsedSize();
			return iRet;
		}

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

			// dwLeagueId is overwritten in place; on a short read the caller should not trust its
			// value.
			iRet = srcBuf.readUInt32(ref dwLeagueId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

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
			// Turning off endian conversion makes load read the four bytes in machine order, so
			// data from pack will only match where host and network order agree.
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

			iRet = srcBuf.readUInt32(ref dwLeagueId);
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
			// The text is copied out even if printing reported an error.
			buffer = hostBuf.getVisualBuf();
			return iRet;
		}

		//Gen VisualFunc
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
			ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
			int indent,
			char separator
		)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType eRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Printed in decimal through {0:d}, under the bracketed label, at the caller's indent
			// and separator.
			eRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLeagueId]", "{0:d}", dwLeagueId);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eRet ) return eRet;

			return eRet;
		}
		//end of VisualFunc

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
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input; sizeInfo and srcBuf are left
			// untouched.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		//end of GenGetVarLenMemInTLVFunc

	}//class

}//namespace
