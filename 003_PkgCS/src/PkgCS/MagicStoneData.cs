/*
 * Moves two 16-bit values, wID and wLevel, between this object and byte buffers through the
 * tsf4g_tdr_csharp reader and writer types, and renders them as text. Each byte-array overload
 * checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload.
 * The buffer overload settles the version and then moves the fields in a fixed order: wID first,
 * then wLevel, two bytes each, four bytes in all. pack and unpack use network order, while load
 * reads the same layout with endian conversion disabled.
 */
namespace PkgCS {
	public class MagicStoneData: tsf4g_csharp_interface {
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;

		/// <summary>
		/// Written and read first; pack, unpack and load must all keep this field ahead of wLevel,
		/// or data packed earlier will be misread.
		/// </summary>
		public ushort wID;
		public ushort wLevel;
		public MagicStoneData()
		{
		}

		//GenConstruct
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			// There are no fields needing setup, so this returns TDR_NO_ERROR at once.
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
			// Rejects a null or empty array and a size larger than the array, before any write;
			// for example, size 10 on an 8-byte array fails here.
			if (buffer == null || buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are replaced only on success, so after a failed write the
				// caller keeps its earlier values; for these two fields usedSize ends as 4.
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
				// With BASEVERSION and CURRVERSION both 1, a cutVer of 0 or of anything above 1
				// becomes 1, so every caller ends up on version 1.
				cutVer = CURRVERSION;
			}

			//消息头上的版本号是纯语言支持的版本，不能小于该版本
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// Each write returns the first error it meets and leaves any bytes already written in
			// destBuf; wID takes the first two bytes and wLevel the next two.
			iRet = destBuf.writeUInt16(wID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt16(wLevel);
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
			// usedSize is set even when unpack fails, so it shows how far the reader got; pack, by
			// contrast, leaves usedSize alone on error.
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

			// Fields are filled in place as they are read, so if reading wLevel fails, wID already
			// holds the new value.
			iRet = srcBuf.readUInt16(ref wID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wLevel);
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
			// Endian conversion is turned off on the reader before any read, so load expects the
			// bytes as this machine stores them rather than in the network order unpack expects.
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

			iRet = srcBuf.readUInt16(ref wID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wLevel);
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
			// buffer receives whatever text was produced, even when printing stopped part way with
			// an error.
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
			// Each field becomes one entry labelled with its bracketed name and formatted as a
			// decimal by the {0:d} pattern, using the given indent and separator.
			eRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", wID);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eRet ) return eRet;
			eRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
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
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, without reading srcBuf or
			// changing sizeInfo.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		//end of GenGetVarLenMemInTLVFunc

	}//class

}//namespace
