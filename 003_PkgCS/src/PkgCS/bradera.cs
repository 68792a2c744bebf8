using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	/// <summary>
	/// Fixed body of the dark-knight activity inside the request union: a single 32-bit dwTime. It
	/// is always 4 bytes on the wire.
	/// </summary>
	public class DarkKnightCtrlData : tsf4g_csharp_interface
	{
		public uint dwTime;
		public DarkKnightCtrlData()
		{
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		public TdrError.ErrorType construct()
		{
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
			// The buffer must be non-empty and at least size bytes long. Otherwise nothing is
			// written and usedSize is left untouched.
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are only updated on success. After a failed pack the
				// caller's usedSize keeps its old value.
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
				
			// A cutVer of 0 means "current". A request newer than this struct is capped to
			// CURRVERSION, so asking for 5 packs as version 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			// Since 0 and anything above CURRVERSION both become CURRVERSION, cutVer can only fall
			// below BASEVERSION if the two constants are set apart.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}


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
			
			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref destBuf, cutVer);
			
			// Unlike pack, usedSize is set even when unpack fails. It then tells how far reading
			// got before the error.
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
			// load reads the same field layout as unpack, but first turns off the buffer's
			// byte-order conversion. The setting stays on the shared srcBuf for any reads that
			// follow.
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
			

			// The time is printed as a plain decimal, not hex.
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
			// This struct carries no size info, so this overload returns the not-supported error
			// for every input.
			return TdrError.ErrorType.TDR_ERR_META_SIZEINFO_NOT_SUPPORT;
		}
			
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	};
		
	/// <summary>
	/// A union keyed by the activity type carried in the request. Only selector 1 has a member (the
	/// dark-knight data). Any other selector packs and unpacks zero bytes here. It has no
	/// version-independent methods of its own, so each call needs the selector.
	/// </summary>
	public class GangActivityCtrlData
	{
		public DarkKnightCtrlData stDarkKnightCtrlData; 
		public GangActivityCtrlData ()
		{
			// The member starts null. It is created on demand by construct, unpack or load when
			// the selector is 1.
			stDarkKnightCtrlData = null;
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		public TdrError.ErrorType construct(Int64 selector)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Selectors other than 1 leave the union untouched and still report success.
			if (1 == selector)
			{
				if (null == this.stDarkKnightCtrlData)
				{
					// An existing instance is reused, not replaced.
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
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(selector, ref destBuf, cutVer);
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
		public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, uint cutVer)
		{	
			// Same version capping as the member structs. The capped value is then passed down to
			// the member.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}


			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				
			// For selector 1 the member must already exist before packing. A null member fails
			// with an error and writes nothing for the union. Bytes written earlier by the
			// enclosing request stay in the buffer.
			if (1 == selector)
			{
				if (null == this.stDarkKnightCtrlData)
				{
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
				
			// For selector 1, unpack fills the existing member or creates one. For other selectors
			// any previous member is left as it was, so stale data can remain from an earlier
			// message.
			if (1 == selector)
			{
				if (null == this.stDarkKnightCtrlData)
				{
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
			// The byte-order conversion is turned off here too. The member's own load does the
			// same, so the setting is consistent through the nested read.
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
				
			// load follows the same selector rule as unpack. Only selector 1 reads 4 more bytes.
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
				// Dumping selector 1 with no member fails instead of printing an empty section.
				if (null == this.stDarkKnightCtrlData)
				{
					return TdrError.ErrorType.TDR_ERR_NULL_POINTER_CONFLICT_WITH_COUNT;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDarkKnightCtrlData]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// A negative indent is passed through unchanged. Any other indent is increased by
				// one so the member's fields nest under the header line.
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
				
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	};

	/// <summary>
	/// Request layout: bOpType (1 byte), wType (2 bytes), then the union chosen by wType. For
	/// example, wType 1 gives 1 + 2 + 4 = 7 bytes. Any other wType gives only 3 bytes.
	/// </summary>
	public class GangActivityCtrlReq : tsf4g_csharp_interface
	{
		public byte bOpType; 
		public UInt16 wType; 	
		public GangActivityCtrlData stGangActivityCtrlData; 
		public GangActivityCtrlReq ()
		{
			// The union wrapper is always allocated, so pack and unpack can delegate to it without
			// a null check. Its dark-knight member still starts null.
			stGangActivityCtrlData = new GangActivityCtrlData();
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		public TdrError.ErrorType construct()
		{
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
				
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}


			// Field order here is the wire order. bOpType and wType must come before the union,
			// because the reader needs wType to pick the union branch.
			iRet = destBuf.writeUInt8(this.bOpType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}	
		
			iRet = destBuf.writeUInt16(this.wType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}	
		

			// The 16-bit type is widened to Int64 only to serve as the union selector. The value
			// is unchanged.
			Int64 selector = this.wType;
			iRet = this.stGangActivityCtrlData.pack(selector, ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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


			iRet = srcBuf.readUInt8(ref this.bOpType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}	
		
			// wType must be read before the union. The union is decoded using the value just read
			// from the stream, not any value set earlier on this object.
			iRet = srcBuf.readUInt16(ref this.wType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}	
		

			// If the incoming type is not 1, the union reads nothing. Any trailing bytes are left
			// for the caller to account for through usedSize.
			Int64 selector = this.wType;
			iRet = this.stGangActivityCtrlData.unpack(selector, ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
			// Same layout as unpack, with byte-order conversion disabled for this and all nested
			// reads.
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


			iRet = srcBuf.readUInt8(ref this.bOpType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}	
		
			iRet = srcBuf.readUInt16(ref this.wType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}	
		

			Int64 selector = this.wType;
			iRet = this.stGangActivityCtrlData.load(selector, ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
			

			// The operation type is shown as two hex digits, while wType is shown as decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOpType]","0x{0:x2}", this.bOpType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wType]","{0:d}", this.wType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// The union is dumped under its own header line, using the current wType as the
			// selector.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGangActivityCtrlData]"	, true);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
				
			Int64 selector = this.wType;
			// Negative indent is kept. Otherwise the union's fields are indented one level deeper
			// than this struct's fields.
			if( 0>indent)
			{
				iRet = this.stGangActivityCtrlData.visualize(selector, ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stGangActivityCtrlData.visualize(selector, ref destBuf, indent+1, separator);
			}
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
			
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	};

	/// <summary>
	/// Response layout: a single signed 32-bit iResult, 4 bytes on the wire. Negative values
	/// survive the round trip.
	/// </summary>
	public class GangActivityCtrlRes : tsf4g_csharp_interface
	{
		public Int32 iResult; 	
		public GangActivityCtrlRes ()
		{
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		public TdrError.ErrorType construct()
		{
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
			// As in the request, buffer and usedSize are changed only when packing succeeds.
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
				
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}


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
			
			// usedSize reflects the bytes consumed even on failure. It stays below 4 when the
			// buffer was too short.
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
			// This is the load variant of unpack. Byte-order conversion is off for the 4-byte
			// read.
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
			

			// The result is printed as a signed decimal.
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
			// This struct provides no size info. The overload returns the not-supported error
			// whatever buffer is passed.
			return TdrError.ErrorType.TDR_ERR_META_SIZEINFO_NOT_SUPPORT;
		}
			
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	};
}
