/*
 * Holds a one-case union whose active member is picked by a selector the caller passes in. When
 * the selector is 1, construct, pack, unpack, load and visualize all forward to the
 * DarkKnightCtrlData object; for any other selector they touch nothing and return TDR_NO_ERROR.
 * The selector is not stored here, so the owning structure must pass the same value to every call
 * for a packed union to read back the same way. Construct, unpack and load create the member when
 * it is missing, while pack and visualize fail if it is still null. Each byte[] overload wraps the
 * array in a TDR buffer object and delegates to the buffer overload.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class GangActivityCtrlData
	{
		/// <summary>
		/// Union member for selector 1. It stays null until construct, unpack or load runs with
		/// that selector, or until a caller assigns it.
		/// </summary>
		public DarkKnightCtrlData stDarkKnightCtrlData; 
		public GangActivityCtrlData ()
		{
			stDarkKnightCtrlData = null;
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		public TdrError.ErrorType construct(Int64 selector)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (1 == selector)
			{
				// An existing member is reused rather than replaced, so a second construct call
				// runs the member's own construct on the same object.
				if (null == this.stDarkKnightCtrlData)
				{
					this.stDarkKnightCtrlData = new DarkKnightCtrlData();
				}
				iRet = this.stDarkKnightCtrlData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		/// <summary>
		/// 将结构体按descriptor2buf打包为mblob网络序
		/// </summary>
		/// <param name="buffer">码流缓冲区地址</param>
		/// <param name="size">缓冲区长度</param>
		/// <param name="usedSize">打包后实际长度</param>
		/// <param name="cutVer">当前版本号</param>
		/// <returns>打包成功 - 0</returns>
		public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects an empty array, or a size larger than the array. Size limits how many bytes
			// of the array the writer may use.
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(selector, ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The caller's array and usedSize are updated only on success. On failure both
				// keep their earlier values, even if the writer has already put some bytes into
				// the array.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		/// <summary>
		/// 将结构体按descriptor2buf打包为mblob网络序
		/// </summary>
		/// <param name="destBuf">码流缓冲区对象</param>
		/// <param name="cutVer">当前版本号</param>
		/// <returns>打包成功 - 0</returns>
		public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, uint cutVer)
		{	
			// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. With both
			// constants at 1, every input becomes 1, so the BASEVERSION check below cannot fail
			// until the constants change.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}


			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (1 == selector)
			{
				if (null == this.stDarkKnightCtrlData)
				{
					// Pack does not create a missing member the way unpack does. Choosing selector
					// 1 without filling stDarkKnightCtrlData yields this error.
					return TdrError.ErrorType.TDR_ERR_NULL_POINTER_CONFLICT_WITH_COUNT;
				}
				iRet = this.stDarkKnightCtrlData.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}

		/// <summary>
		/// 将按descriptor2buf打包的网络序buffer解为结构体
		/// </summary>
		/// <param name="buffer">码流缓冲区地址</param>
		/// <param name="size">缓冲区长度</param>
		/// <param name="usedSize">打包后实际长度</param>
		/// <param name="cutVer">当前版本号</param>
		/// <returns>解包成功 - 0</returns>
		public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(selector, ref destBuf, cutVer);
			
			// usedSize is set even when unpacking fails, so it reports how far the reader got
			// before the error.
			usedSize = destBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// 将按descriptor2buf打包的网络序buffer解为结构体
		/// </summary>
		/// <param name="srcBuf">码流缓冲区对象</param>
		/// <param name="cutVer">当前版本号</param>
		/// <returns>解包成功 - 0</returns>
		public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
		{				
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}


			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (1 == selector)
			{
				if (null == this.stDarkKnightCtrlData)
				{
					// A missing member is allocated so the decoded fields have somewhere to go; an
					// existing one is overwritten in place.
					this.stDarkKnightCtrlData = new DarkKnightCtrlData();
				}
				iRet = this.stDarkKnightCtrlData.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}

		/// <summary>
		/// mload
		/// </summary>
		/// <param name="buffer">码流缓冲区地址</param>
		/// <param name="size">缓冲区长度</param>
		/// <param name="usedSize">打包后实际长度</param>
		/// <param name="cutVer">当前版本号</param>
		/// <returns>mload成功 - 0</returns>
		public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(selector, ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// mload
		/// </summary>
		/// <param name="srcBuf">码流缓冲区对象</param>
		/// <param name="cutVer">当前版本号</param>
		/// <returns>mload成功 - 0</returns>
		public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian conversion is disabled on the reader before any field is read, which is what
			// separates load from unpack. The member's load then reads from the same reader with
			// that setting.
			srcBuf.disableEndian();
				
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}


			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (1 == selector)
			{
				if (null == this.stDarkKnightCtrlData)
				{
					this.stDarkKnightCtrlData = new DarkKnightCtrlData();
				}
				iRet = this.stDarkKnightCtrlData.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}

		/// <summary>
		/// 结构体的可视化描述函数
		/// </summary>
		/// <param name="buffer">可视化字符串</param>
		/// <param name="indent">输出缩进量，默认为0</param>
		/// <param name="separator">输出的域分隔符，默认为\n</param>
		/// <returns>结构体的可视化描述字符串 - 0</returns>
		private TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
		{
			// Builds the text in a fresh TdrVisualBuf and returns its contents even when
			// visualizing fails, so buffer may hold partial output.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(selector, ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// 结构体的可视化描述函数
		/// </summary>
		/// <param name="destBuf">可视化字符串buffer对象</param>
		/// <param name="indent">输出缩进量</param>
		/// <param name="separator">输出的域分隔符</param>
		/// <returns>结构体的可视化描述字符串 - 0</returns>
		public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (1 == selector)
			{
				if (null == this.stDarkKnightCtrlData)
				{
					return TdrError.ErrorType.TDR_ERR_NULL_POINTER_CONFLICT_WITH_COUNT;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDarkKnightCtrlData]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// A negative indent is passed on unchanged. Otherwise the member is printed one
				// level deeper than its label: with indent 2, the label is printed at 2 and the
				// member's fields at 3.
				if (0 > indent)
				{
					iRet = this.stDarkKnightCtrlData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.stDarkKnightCtrlData.visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
				
		/// <summary>
		/// Version window for this structure. Pack, unpack and load clamp cutVer into it before
		/// doing any work.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	};
}
