using System;
using PkgCS;
namespace PkgCS
{
	/**
	 * CSGetWorldMapReq
	 *
	 *
	 *
	 * @version 1
	 */
	public class CSGetWorldMapReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// The message is a fixed 5 bytes on the wire: 4 bytes for the map UID, then 1 byte for the
		/// map type, with no selector or optional part.
		/// </summary>
		public uint dwMapUID;	/**< 地图UID */
		public byte bMapType;	/**< 地图类型 */
		//Constructor
		public CSGetWorldMapReq()
		{
		}
		/**
		 * 构造结构体的数据
		 *
		 *
		 * @return 返回错误码, 0成功, 失败返回错误码TdrError.ErrorType.TDR_ERR_ERROR
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			// Nothing is reset here. The fields keep whatever values they held, which are 0 for a
			// new object.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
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
			// If size exceeds the array length, the call is refused before any write buffer is
			// built.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The caller's array and usedSize are only replaced on success. After a successful
				// pack usedSize is 5.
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
			// With both versions at 1, every cutVer is treated as 1, and the layout does not
			// depend on cutVer.
			if (cutVer == 0 || CSGetWorldMapReq.CURRVERSION < cutVer)
			{
				cutVer = CSGetWorldMapReq.CURRVERSION;
			}
			if (CSGetWorldMapReq.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The write order, UID then type, must match unpack and load exactly.
			iRet = destBuf.writeUInt32(this.dwMapUID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(this.bMapType);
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
			// usedSize is reported even on failure. A buffer that holds only 4 bytes lets the UID
			// read succeed, then fails on the type.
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
			if (cutVer == 0 || CSGetWorldMapReq.CURRVERSION < cutVer)
			{
				cutVer = CSGetWorldMapReq.CURRVERSION;
			}
			if (CSGetWorldMapReq.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The UID is stored before the type is read, so a short buffer leaves the UID updated
			// and the type unchanged.
			iRet = srcBuf.readUInt32(ref this.dwMapUID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bMapType);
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
			// This reads the same 5-byte layout as unpack, but without byte order conversion.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CSGetWorldMapReq.CURRVERSION < cutVer)
			{
				cutVer = CSGetWorldMapReq.CURRVERSION;
			}
			if (CSGetWorldMapReq.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt32(ref this.dwMapUID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bMapType);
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
			// The UID is printed in decimal and the type as two hex digits, for example 3 becomes
			// 0x03.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapUID]", "{0:d}", this.dwMapUID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMapType]", "0x{0:x2}", this.bMapType);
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
			// This overload has no null check on buffer, so a null array fails on GetLength and
			// not with an error code.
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
			// This always fails and leaves sizeInfo unchanged, because this message has no size
			// field.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		//All Macros
		public static readonly uint BASEVERSION = 0x00000001;
		public static readonly uint CURRVERSION = 0x00000001;
	}	// End of class CSGetWorldMapReq
}	// End of namespace
