/*
 * Holds the body of a map object as four optional members, of which the caller's selector picks at
 * most one, and serializes, reads and dumps that member. Selector values 1 through 5 use
 * stMapResBaseData, 6 uses stMapMonsterBaseData, 7 and 8 use stMapMemberBaseData, and 9 uses
 * stMapDoorBaseData; any other value touches no member and returns success. The selector is
 * neither stored in the class nor written to the stream, so every call must receive it from
 * outside, as MapBaseData does with its type byte. Reading methods create the chosen member on
 * demand, while pack and visualize need it to exist already.
 */
using System;
namespace PkgCS
{
	/**
	 * MapBaseDataUnion
	 *
	 *
	 *
	 * @version 1
	 */
	public class MapBaseDataUnion
	{
		/// <summary>
		/// The members are independent fields, not shared storage, so a member set under one
		/// selector stays in place after the selector changes and is simply ignored.
		/// </summary>
		public MapResBaseData stMapResBaseData;	/**< 地图资源资源 */
		public MapMonsterBaseData stMapMonsterBaseData;	/**< 怪物出生点 */
		public MapMemberBaseData stMapMemberBaseData;	/**< 据更点/传送门 */
		public MapDoorBaseData stMapDoorBaseData;	/**< 传送门 */
		//Constructor
		public MapBaseDataUnion()
		{
			// All members start null; a member exists only after construct, unpack or load runs
			// with a selector that chooses it, or after a caller assigns it.
			this.stMapResBaseData = null;
			this.stMapMonsterBaseData = null;
			this.stMapMemberBaseData = null;
			this.stMapDoorBaseData = null;
		}
		/**
		 * 构造Union的数据体
		 *
		 * @param selector 选择域的值
		 *
		 * @return 返回错误码, 0成功, 失败返回错误码TdrError.ErrorType.TDR_ERR_ERROR
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType construct(long selector)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Ranges are inclusive: selector 3 falls in this branch, 7 falls in the third branch,
			// and 0 or 10 matches no branch.
			if ((1 <= selector) && (5 >= selector))
			{
				// An existing instance is reused and reset through its own construct rather than
				// replaced.
				if (null == this.stMapResBaseData)
				{
					this.stMapResBaseData = new MapResBaseData();
				}
				iRet = this.stMapResBaseData.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if (6 == selector)
			{
				if (null == this.stMapMonsterBaseData)
				{
					this.stMapMonsterBaseData = new MapMonsterBaseData();
				}
				iRet = this.stMapMonsterBaseData.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if ((7 <= selector) && (8 >= selector))
			{
				if (null == this.stMapMemberBaseData)
				{
					this.stMapMemberBaseData = new MapMemberBaseData();
				}
				iRet = this.stMapMemberBaseData.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if (9 == selector)
			{
				if (null == this.stMapDoorBaseData)
				{
					this.stMapDoorBaseData = new MapDoorBaseData();
				}
				iRet = this.stMapDoorBaseData.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// For a selector outside 1 to 9 this is still TDR_NO_ERROR, and no member has been
			// created.
			return iRet;
		}
		/**
		 * 压缩成网络字节序，用户外部接口
		 *
		 * @param destbuf 目的缓冲区
		 * @param bufsize 目的缓冲区最的大长度
		 * @param pusedsize 实际写入的缓冲大小
		 * @param iVersion 数据的版本号， cut版本号
		 *
		 * @return 返回错误码, 0成功, 失败返回错误码TdrError.ErrorType.TDR_ERR_ERROR
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Checks only that the array is non-empty and that size fits inside it, then wraps the
			// array for the buffer-object overload.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(selector, ref destBuf, cutVer);
			if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The array and the used size are written back only when packing succeeded.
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
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(long selector, ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			// Same cut-version normalization as the outer struct: 0 or any value above CURRVERSION
			// becomes CURRVERSION, so with both constants at 1 every cutVer ends as 1.
			if (cutVer == 0 || MapBaseDataUnion.CURRVERSION < cutVer)
			{
				cutVer = MapBaseDataUnion.CURRVERSION;
			}
			if (MapBaseDataUnion.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ((1 <= selector) && (5 >= selector))
			{
				// Pack does not create members: the caller must have run construct or assigned the
				// member for this selector, otherwise the call fails with TDR_ERR_ARG_IS_NULL and
				// nothing is written.
				if (null == this.stMapResBaseData)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				iRet = this.stMapResBaseData.pack(ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if (6 == selector)
			{
				if (null == this.stMapMonsterBaseData)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				// Each branch passes the normalized cutVer down, so the member packs against the
				// same version this method settled on.
				iRet = this.stMapMonsterBaseData.pack(ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if ((7 <= selector) && (8 >= selector))
			{
				if (null == this.stMapMemberBaseData)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				iRet = this.stMapMemberBaseData.pack(ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if (9 == selector)
			{
				if (null == this.stMapDoorBaseData)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				iRet = this.stMapDoorBaseData.pack(ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// With an unmatched selector nothing is written and success is returned, so the packed
			// body is zero bytes long.
			return iRet;
		}
		/**
		 * 解压成网络字节序，用户外部接口
		 *
		 * @param srcbuf 源缓冲区
		 * @param bufsize 源缓冲区最的大长度
		 * @param pusedsize 实际读取缓冲大小
		 * @param iVersion 数据的版本号， cut版本号
		 *
		 * @return 返回错误码, 0成功, 失败返回错误码TdrError.ErrorType.TDR_ERR_ERROR
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(selector, ref srcBuf, cutVer);
			// usedSize is reported even when the read fails, showing how far the buffer advanced.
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
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(long selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			if (cutVer == 0 || MapBaseDataUnion.CURRVERSION < cutVer)
			{
				cutVer = MapBaseDataUnion.CURRVERSION;
			}
			if (MapBaseDataUnion.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ((1 <= selector) && (5 >= selector))
			{
				// Unlike pack, unpack allocates the chosen member if it is missing, so a freshly
				// built union can be filled straight from the stream.
				if (null == this.stMapResBaseData)
				{
					this.stMapResBaseData = new MapResBaseData();
				}
				// The member reads its own fields from srcBuf at the current position and advances
				// it; any error from it stops the union and is passed up unchanged.
				iRet = this.stMapResBaseData.unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if (6 == selector)
			{
				if (null == this.stMapMonsterBaseData)
				{
					this.stMapMonsterBaseData = new MapMonsterBaseData();
				}
				iRet = this.stMapMonsterBaseData.unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if ((7 <= selector) && (8 >= selector))
			{
				if (null == this.stMapMemberBaseData)
				{
					this.stMapMemberBaseData = new MapMemberBaseData();
				}
				iRet = this.stMapMemberBaseData.unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if (9 == selector)
			{
				if (null == this.stMapDoorBaseData)
				{
					this.stMapDoorBaseData = new MapDoorBaseData();
				}
				iRet = this.stMapDoorBaseData.unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// An unmatched selector reads nothing, leaving srcBuf where it was and every member
			// unchanged.
			return iRet;
		}
		/**
		 * 从网络数据流文件中加载网络字节序数据，用户外部接口
		 *
		 * @param srcbuf 源缓冲区
		 * @param cutVer 数据的版本号， cut版本号
		 * @param pThis 本结构体的内存区域
		 *
		 * @return 返回错误码, 0成功, 失败返回错误码TdrError.ErrorType.TDR_ERR_ERROR
		 */
		public tsf4g_tdr_csharp.TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(selector, ref srcBuf, cutVer);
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
		public tsf4g_tdr_csharp.TdrError.ErrorType load(long selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Called here as well even when MapBaseData.load has already called it on the same
			// buffer, so the union can also be loaded on its own; it runs before the version
			// check, so it takes effect even if the method then fails.
			srcBuf.disableEndian();
			if (cutVer == 0 || MapBaseDataUnion.CURRVERSION < cutVer)
			{
				cutVer = MapBaseDataUnion.CURRVERSION;
			}
			if (MapBaseDataUnion.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// The branches mirror unpack, with each member's load used in place of its unpack.
			if ((1 <= selector) && (5 >= selector))
			{
				if (null == this.stMapResBaseData)
				{
					this.stMapResBaseData = new MapResBaseData();
				}
				iRet = this.stMapResBaseData.load(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if (6 == selector)
			{
				if (null == this.stMapMonsterBaseData)
				{
					this.stMapMonsterBaseData = new MapMonsterBaseData();
				}
				iRet = this.stMapMonsterBaseData.load(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if ((7 <= selector) && (8 >= selector))
			{
				if (null == this.stMapMemberBaseData)
				{
					this.stMapMemberBaseData = new MapMemberBaseData();
				}
				iRet = this.stMapMemberBaseData.load(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if (9 == selector)
			{
				if (null == this.stMapDoorBaseData)
				{
					this.stMapDoorBaseData = new MapDoorBaseData();
				}
				iRet = this.stMapDoorBaseData.load(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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
		private tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref System.String buffer, int indent, char separator)
		{
			// This string overload is private; it builds a fresh visual buffer and returns its
			// text even when the dump stopped part way with an error.
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(selector, ref destBuf, indent, separator);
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
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			// Only the chosen member is printed, under an entry carrying its field name; an
			// unmatched selector prints nothing and returns success.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ((1 <= selector) && (5 >= selector))
			{
				// A missing member is reported as TDR_ERR_ARG_IS_NULL, the same as in pack, since
				// there is nothing to print.
				if (null == this.stMapResBaseData)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapResBaseData]", true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed through unchanged; otherwise the member's fields go
				// one level deeper than its entry, so an entry at indent 2 has its fields at
				// indent 3.
				if (0 > indent)
				{
					iRet = this.stMapResBaseData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.stMapResBaseData.visualize(ref destBuf, indent + 1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if (6 == selector)
			{
				if (null == this.stMapMonsterBaseData)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapMonsterBaseData]", true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 > indent)
				{
					iRet = this.stMapMonsterBaseData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.stMapMonsterBaseData.visualize(ref destBuf, indent + 1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if ((7 <= selector) && (8 >= selector))
			{
				if (null == this.stMapMemberBaseData)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapMemberBaseData]", true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 > indent)
				{
					iRet = this.stMapMemberBaseData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.stMapMemberBaseData.visualize(ref destBuf, indent + 1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else if (9 == selector)
			{
				if (null == this.stMapDoorBaseData)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapDoorBaseData]", true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 > indent)
				{
					iRet = this.stMapDoorBaseData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.stMapDoorBaseData.visualize(ref destBuf, indent + 1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		//All Macros
		public static readonly uint BASEVERSION = 0x00000001;
		/// <summary>
		/// Both equal 1, so the version check in pack, unpack and load can never return
		/// TDR_ERR_CUTVER_TOO_SMALL while they stay equal.
		/// </summary>
		public static readonly uint CURRVERSION = 0x00000001;
	}	// End of class MapBaseDataUnion
}	// End of namespace
