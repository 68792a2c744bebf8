/*
 * Encodes a gang-activity control request: an unsigned byte, an unsigned 16-bit type, and a union
 * body whose contents depend on that type. Pack and unpack walk the fields in declaration order.
 * wType doubles as the union selector, so it must be written or read before the body. With wType 1
 * the body is the DarkKnightCtrlData record; with any other value the body adds no bytes. Load
 * follows the same order after disabling endian conversion on the reader, visualize prints the
 * same three fields, and the byte[] overloads check the array and delegate to the buffer
 * overloads.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class GangActivityCtrlReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// Written first on the wire as one unsigned byte; visualize shows it as two hex digits.
		/// </summary>
		public byte bOpType; 
		/// <summary>
		/// Written second as two bytes, and used as the selector for stGangActivityCtrlData. Only
		/// the value 1 makes the union carry data.
		/// </summary>
		public UInt16 wType; 	
		public GangActivityCtrlData stGangActivityCtrlData; 
		public GangActivityCtrlReq ()
		{
			// The union holder is created up front so every method can call into it without a null
			// check. Its selected member is still null at this point.
			stGangActivityCtrlData = new GangActivityCtrlData();
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		public TdrError.ErrorType construct()
		{
			// Does no work: neither the scalar fields nor the union member are set up. With wType
			// 1, the member must come from unpack, load or the caller before pack can succeed.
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
			// A null or empty array, or a size beyond the array's length, is rejected before any
			// writer is created.
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The array and usedSize are handed back only when the whole request packed
				// without error.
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


			// Wire layout is bOpType (1 byte), wType (2 bytes), then the union body. For example,
			// wType 2 gives exactly 3 bytes, while wType 1 appends the packed DarkKnightCtrlData.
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
		

			// wType is widened to Int64 because the union methods take a 64-bit selector. If the
			// union then fails, for example wType 1 with a null member, the first three bytes are
			// already in destBuf.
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
			
			// usedSize is reported even after a failed unpack, giving the number of bytes consumed
			// up to the error.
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
		
			// wType has to be decoded before the body, because its fresh value picks the union
			// case below.
			iRet = srcBuf.readUInt16(ref this.wType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}	
		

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
			// Disabling endian conversion on the shared reader affects the two header reads and
			// the union's load that follows.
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
			

			// bOpType is printed as two hex digits and wType in decimal, each under its bracketed
			// field name.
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
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGangActivityCtrlData]"	, true);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
				
			// The same wType-derived selector is passed, so the printed body matches the case pack
			// would write. For a wType other than 1, only the [stGangActivityCtrlData] label
			// appears, with nothing under it.
			Int64 selector = this.wType;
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
			// After the usual length and size checks, this defers to the buffer overload. That
			// overload reports that size info is not supported for this structure and leaves
			// sizeInfo unchanged.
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
		/// Both constants are 1, so after clamping every cutVer passes the version check.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	};
}
