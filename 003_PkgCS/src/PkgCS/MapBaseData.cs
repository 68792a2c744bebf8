/*
 * Holds one map object as an ID, a type byte and a union body, and converts it to and from a byte
 * stream and a readable dump. Each serializing entry point normalizes the cut version, handles the
 * two fixed fields in order, then hands the type byte to MapBaseDataUnion as its selector so that
 * the body which follows matches the type. The byte-array overloads validate the buffer, wrap it
 * in a TDR buffer object and delegate to the buffer-object overloads, which do the field work.
 * Because the selector comes from bType, bType must be set or read before the union is touched.
 */
using System;
using PkgCS;
namespace PkgCS
{
	/**
	 * MapBaseData
	 *
	 *
	 *
	 * @version 1
	 */
	public class MapBaseData : tsf4g_csharp_interface
	{
		public ushort wObjectID;	/**< 对象ID */
		/// <summary>
		/// Also serves as the union selector: values 1 to 5, 6, 7 to 8 and 9 each pick a different
		/// union member, and any other value selects none.
		/// </summary>
		public byte bType;	/**< 对象类型 */
		/// <summary>
		/// Body whose active member is picked by bType; it is created in the constructor so
		/// construct, pack and the other methods can call into it without a null check.
		/// </summary>
		public MapBaseDataUnion stMapBaseDataUnion;
		//Constructor
		public MapBaseData()
		{
			this.stMapBaseDataUnion = new MapBaseDataUnion();
		}
		/**
		 * 构造结构体的数据
		 *
		 *
		 * @return 返回错误码, 0成功, 失败返回错误码TdrError.ErrorType.TDR_ERR_ERROR
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			this.wObjectID = 0;
			this.bType = 0;
			// construct zeroes bType just above, so the selector here is 0, which matches no union
			// branch; the union returns success without creating or resetting any member.
			long bType_Seletor = this.bType;
			iRet = this.stMapBaseDataUnion.construct(bType_Seletor);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/**
		 * 压缩成网络字节序
		 *
		 * @param destbuf 目的缓冲区
		 * @param bufsize 目的缓冲区最的大长度
		 * @param pusedsize 实际写入的缓冲大小
		 * @param iVersion 数据的版本号， cut版本号
		 *
		 * @return 返回错误码, 0成功, 失败返回错误码TdrError.ErrorType.TDR_ERR_ERROR
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, before any buffer
			// object is built.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Output values are written back only on success; on failure buffer and usedSize
				// keep what the caller passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		/**
		 * 压缩成网络字节序
		 *
		 * @param destbuf 目的缓冲区
		 * @param cutVer 数据的版本号， cut版本号
		 *
		 * @return 返回错误码, 0成功, 失败返回错误码TdrError.ErrorType.TDR_ERR_ERROR
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Version normalization: 0 or anything above CURRVERSION becomes CURRVERSION. With
			// both constants at 1, cutVer 0 becomes 1 and cutVer 5 becomes 1, so the check below
			// can only fail if the constants change.
			if (cutVer == 0 || MapBaseData.CURRVERSION < cutVer)
			{
				cutVer = MapBaseData.CURRVERSION;
			}
			if (MapBaseData.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Wire order is fixed: the 2-byte object ID, then the 1-byte type, then the union
			// body; unpack and load read in the same order.
			iRet = destBuf.writeUInt16(this.wObjectID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(this.bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The union writes no tag of its own, so the type byte written above is the only
			// record of which member follows, and a reader must take it from the stream first.
			long bType_Seletor = this.bType;
			iRet = this.stMapBaseDataUnion.pack(bType_Seletor, ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/**
		 * 读取压缩后的网络字节流数据，用户外部接口
		 *
		 * @param srcbuf 源缓冲区
		 * @param bufsize 源缓冲区最大长度
		 * @param pusedsize 实际读取缓冲大小
		 * @param iVersion 数据的版本号， cut版本号
		 *
		 * @return 返回错误码, 0成功, 失败返回错误码TdrError.ErrorType.TDR_ERR_ERROR
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
			// usedSize is set whatever the result, so after a failed read it reports how far the
			// read buffer advanced.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/**
		 * 解压成主机字节序
		 *
		 * @param srcbuf 源缓冲区
		 * @param cutVer 数据的版本号， cut版本号
		 * @param pThis 本结构体的内存区域
		 *
		 * @return 返回错误码, 0成功, 失败返回错误码TdrError.ErrorType.TDR_ERR_ERROR
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || MapBaseData.CURRVERSION < cutVer)
			{
				cutVer = MapBaseData.CURRVERSION;
			}
			if (MapBaseData.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt16(ref this.wObjectID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// bType has just been read from the stream, so the union reads the member matching the
			// sender's type; for example a type of 6 reads the monster data.
			long bType_Seletor = this.bType;
			iRet = this.stMapBaseDataUnion.unpack(bType_Seletor, ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/**
		 * 从网络数据流文件中加载网络字节序数据，用户外部接口
		 *
		 * @param srcbuf 源缓冲区
		 * @param bufsize 源缓冲区最的大长度
		 * @param pusedsize 实际使用的缓冲区大小
		 * @param cutVer 数据的版本号， cut版本号
		 *
		 * @return 返回错误码, 0成功, 失败返回错误码TdrError.ErrorType.TDR_ERR_ERROR
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/**
		 * 从网络数据流文件中加载网络字节序数据
		 *
		 * @param srcbuf 源缓冲区
		 * @param cutVer 数据的版本号， cut版本号
		 * @param pThis 本结构体的内存区域
		 *
		 * @return 返回错误码, 0成功, 失败返回错误码TdrError.ErrorType.TDR_ERR_ERROR
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is the only difference from unpack; it is made before the version check,
			// so the buffer mode changes even when the method then returns an error.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || MapBaseData.CURRVERSION < cutVer)
			{
				cutVer = MapBaseData.CURRVERSION;
			}
			if (MapBaseData.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt16(ref this.wObjectID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			long bType_Seletor = this.bType;
			iRet = this.stMapBaseDataUnion.load(bType_Seletor, ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/**
		 * 以可视化方式打印内存结构
		 *
		 * @param destBuf 目的缓冲区
		 * @param indent 缩进的空格数目
		 *
		 * @return 返回错误码, 0成功, 失败返回错误码TdrError.ErrorType.TDR_ERR_ERROR
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref System.String buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/**
		 * 以可视化方式打印内存结构
		 *
		 * @param destBuf 目的缓冲区
		 * @param indent 缩进的空格数目
		 *
		 * @return 返回错误码, 0成功, 失败返回错误码TdrError.ErrorType.TDR_ERR_ERROR
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wObjectID]", "{0:d}", this.wObjectID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The ID prints in decimal and the type as two hex digits, so bType 7 prints as 0x07.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", this.bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapBaseDataUnion]", true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			long bType_Seletor = this.bType;
			// A negative indent is passed through unchanged; otherwise the union body is indented
			// one level deeper than this struct's own fields.
			if (0 > indent)
			{
				iRet = this.stMapBaseDataUnion.visualize(bType_Seletor, ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stMapBaseDataUnion.visualize(bType_Seletor, ref destBuf, indent + 1, separator);
			}
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/**
		 * 从网络字节流中获取动态数组的有效个数
		 *
		 * @param buffer 目的缓冲区
		 * @param size 目的缓冲区最大长度
		 * @param sizeInfo 个数表示的大小
		 *
		 * @return 无
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
		/**
		 * 从网络字节流中获取动态数组的有效个数
		 *
		 * @param destBuf 目的缓冲区
		 * @param sizeInfo 个数表示的大小
		 *
		 * @return 无
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns this error code for every input without reading srcBuf, so sizeInfo is never
			// changed.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		//All Macros
		public static readonly uint BASEVERSION = 0x00000001;
		/// <summary>
		/// Both versions equal 1, so the normalization in pack, unpack and load maps every cutVer
		/// to 1 while they stay equal.
		/// </summary>
		public static readonly uint CURRVERSION = 0x00000001;
	}	// End of class MapBaseData
}	// End of namespace
