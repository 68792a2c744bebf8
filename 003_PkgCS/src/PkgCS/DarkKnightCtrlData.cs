/*
 * Carries a single uint, dwTime, between an object field and a TDR byte stream or text dump. The
 * byte[] overloads of pack, unpack and load check the array, wrap its first size bytes in a write
 * or read buffer and call the buffer overloads. Those overloads normalize cutVer, reject versions
 * below BASEVERSION with TDR_ERR_VERSION_MISMATCH, and then move dwTime with writeUInt32 or
 * readUInt32. load differs from unpack only in calling disableEndian on the read buffer first.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class DarkKnightCtrlData : tsf4g_csharp_interface
	{
		/// <summary>
		/// The only serialized field. pack, unpack and load all move it with the UInt32 calls and
		/// visualize prints it, so changing its type means changing all four together.
		/// </summary>
		public uint dwTime;
		public DarkKnightCtrlData()
		{
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		public TdrError.ErrorType construct()
		{
			// Only reports success and leaves dwTime as it was.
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
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			// buffer and usedSize change only on success; after an error the caller's usedSize
			// keeps its old value.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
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
				
			// A cutVer of 0, or one above CURRVERSION such as 3, is replaced by CURRVERSION (1).
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}


			// The error code from writeUInt32 is passed back unchanged, so callers see the
			// buffer's own code rather than one specific to this type.
			iRet = destBuf.writeUInt32(this.dwTime);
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
			
			// destBuf here is a TdrReadBuf over the caller's array; usedSize is copied from it
			// whether or not unpack succeeds.
			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref destBuf, cutVer);
			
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


			// This must read exactly what pack writes, one UInt32, for the two to round-trip.
			iRet = srcBuf.readUInt32(ref this.dwTime);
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
			// disableEndian is applied to the caller's srcBuf before the version check and is not
			// undone here; the read that follows is the same readUInt32 as in unpack.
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


			iRet = srcBuf.readUInt32(ref this.dwTime);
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
			
			// buffer is assigned even when visualize fails, so the caller gets whatever text
			// destBuf holds at that point.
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
			

			// dwTime prints in decimal under the label [dwTime], so 86400 prints as 86400.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTime]","{0:d}", this.dwTime);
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
			// Once the array check passes, the result is always TDR_ERR_META_SIZEINFO_NOT_SUPPORT
			// from the other overload, and sizeInfo is never assigned.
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
			return TdrError.ErrorType.TDR_ERR_META_SIZEINFO_NOT_SUPPORT;
		}
			
		/// <summary>
		/// These static readonly fields are declared after the methods but are initialized before
		/// any member of the class is used, so the version checks above see 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	};
}
