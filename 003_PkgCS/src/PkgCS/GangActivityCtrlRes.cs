/*
 * Encodes a response made of one signed 32-bit result value, which pack writes as exactly four
 * bytes and unpack and load read back. Each byte[] overload checks the array and size, wraps it in
 * a TDR read or write buffer, and delegates to the buffer overload. The buffer overloads clamp
 * cutVer into the BASEVERSION to CURRVERSION window before touching iResult. Load differs from
 * unpack only in disabling endian conversion on the reader first, and visualize prints the value
 * in decimal.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class GangActivityCtrlRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// The only field on the wire, so a packed response takes 4 bytes.
		/// </summary>
		public Int32 iResult; 	
		/// <summary>
		/// iResult keeps the default 0 until unpack, load or a caller sets it.
		/// </summary>
		public GangActivityCtrlRes ()
		{
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		public TdrError.ErrorType construct()
		{
			// Returns TDR_NO_ERROR without touching iResult.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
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
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, with
			// TDR_ERR_INVALID_PARAMETER.
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Only a successful pack updates the caller's array reference and usedSize.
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
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
			// A cutVer of 0, 1 or anything larger becomes 1 here. With both constants at 1, the
			// version-mismatch branch cannot be reached.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}


			// Any error from the writer is returned as is, and the byte[] overload then leaves
			// buffer and usedSize untouched.
			iRet = destBuf.writeInt32(this.iResult);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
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
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref destBuf, cutVer);
			
			// usedSize is filled in whether or not the read succeeded.
			usedSize = destBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// 将按descriptor2buf打包的网络序buffer解为结构体
		/// </summary>
		/// <param name="srcBuf">码流缓冲区对象</param>
		/// <param name="cutVer">当前版本号</param>
		/// <returns>解包成功 - 0</returns>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}


			iRet = srcBuf.readInt32(ref this.iResult);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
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
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// mload
		/// </summary>
		/// <param name="srcBuf">码流缓冲区对象</param>
		/// <param name="cutVer">当前版本号</param>
		/// <returns>mload成功 - 0</returns>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian conversion is disabled before the four bytes of iResult are read; this is the
			// only difference from unpack.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}


			iRet = srcBuf.readInt32(ref this.iResult);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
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
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			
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
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			// Printed in decimal under the [iResult] label.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]","{0:d}", this.iResult);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// 获取结构体的版本信息
		/// </summary>
		/// <param name="sizeInfo">版本信息</param>
		/// <returns>获取结构体的版本信息 - 0</returns>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Checks the array like the other byte[] overloads, then defers to the buffer
			// overload.
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(destBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// 获取结构体的版本信息
		/// </summary>
		/// <param name="sizeInfo">版本信息</param>
		/// <returns>获取结构体的版本信息 - 0</returns>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns not-supported regardless of input, and sizeInfo is left unchanged.
			return TdrError.ErrorType.TDR_ERR_META_SIZEINFO_NOT_SUPPORT;
		}
			
		/// <summary>
		/// Version window used to clamp cutVer. Both values are 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	};
}
