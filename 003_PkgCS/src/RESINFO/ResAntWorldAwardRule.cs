/*
 * Converts a record of an unsigned 16-bit value, two unsigned 32-bit values and two single bytes
 * to and from TDR byte buffers, and renders it as readable text. The byte-array entry points
 * validate arguments, wrap the array in a TDR buffer, and delegate to the buffer-based overloads.
 * Those overloads walk the fields in declaration order and return at the first error. pack and
 * unpack use the platform-independent encoding. load reads the same layout with byte-order
 * conversion disabled. Any change to a field's type or position must be made identically in pack,
 * unpack and load.
 */
using System;

namespace RESINFO 
{

	/// <summary>
	/// Values are stored and transferred as they stand. No relation between dwStartRank and
	/// dwEndRank, and no range for bRankType or bAwardNum, is checked in this class.
	/// </summary>
	public class ResAntWorldAwardRule : tsf4g_csharp_interface
	{
		/// <summary>
		/// With both versions equal to 1, every cut version passed in is clamped to 1, so only one
		/// layout exists.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ushort wAwardId;
		public uint dwStartRank;
		public uint dwEndRank;
		public byte bRankType;
		public byte bAwardNum;
		public ResAntWorldAwardRule()
		{
		}

		/// <summary>
		/// Returns TDR_NO_ERROR without touching any field, so numeric members keep their default
		/// zero.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		
		#region 打包函数
		// 将本结构按照TDR规则打包到缓冲（平台无关的打包）。
		// 【参数】buffer 本结构变量打包之后保存的缓冲（平台无关的打包串）。
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is refused before any buffer
			// is built.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType	iRet = this.pack(ref srcBuf, cutVer);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
			{
				// The caller's buffer reference and usedSize change only when every field was
				// written. After a failure they keep their old values.
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}			
			
			return iRet;
		}

		// 【参数】destBuf 本结构变量打包之后保存的缓冲（平台无关的打包串）。
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// 0 and any value above CURRVERSION are both mapped to CURRVERSION. For example,
			// cutVer 3 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			// Versions below BASEVERSION return TDR_ERR_LESS_THAN_MIN_CUT_VERSION before any field
			// is handled.
			if (cutVer < BASEVERSION)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_CUT_VERSION;
			}
	
#region wAwardId
			{
				
				
					// The layout is wAwardId at bytes 0–1, dwStartRank at 2–5, dwEndRank at 6–9,
					// bRankType at 10 and bAwardNum at 11, for 12 bytes in total.
					iRet = destBuf.writeUInt16(this.wAwardId);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region dwStartRank
			{
				
				
					iRet = destBuf.writeUInt32(this.dwStartRank);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region dwEndRank
			{
				
				
					iRet = destBuf.writeUInt32(this.dwEndRank);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region bRankType
			{
				
				
					// The two single-byte fields are written with writeUInt8, so each takes one
					// byte and no padding is added between them.
					iRet = destBuf.writeUInt8(this.bRankType);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region bAwardNum
			{
				
				
					iRet = destBuf.writeUInt8(this.bAwardNum);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

	
			// This return is reached only after all five writes report no error.
			return iRet;
		}
		#endregion

		#region 解包函数
		// 将从字节流解包到本结构（平台无关的解包）。
		// 【参数】buffer 可从本结构转换来的字节流。
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType	iRet = this.unpack(ref srcBuf, cutVer);

			// usedSize is updated even if unpacking failed, showing how many bytes were consumed
			// up to that point.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		// 【参数】srcBuf 可从本结构转换来的字节流。
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Uses the same clamping as pack, so both sides agree on version 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (cutVer < BASEVERSION)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_CUT_VERSION;
			}
	
#region wAwardId
			{
				
				
				
				
					// Reads mirror the writes in pack. If a read fails, the method returns at
					// once, and fields read before it already hold new values.
					iRet = srcBuf.readUInt16(ref this.wAwardId);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region dwStartRank
			{
				
				
				
				
					iRet = srcBuf.readUInt32(ref this.dwStartRank);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region dwEndRank
			{
				
				
				
				
					iRet = srcBuf.readUInt32(ref this.dwEndRank);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region bRankType
			{
				
				
				
				
					iRet = srcBuf.readUInt8(ref this.bRankType);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region bAwardNum
			{
				
				
				
				
					iRet = srcBuf.readUInt8(ref this.bAwardNum);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

	
			return iRet;
		}
		#endregion

		#region load函数，从平台相关的编码格式解包。
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

			// usedSize is reported whether or not load succeeded, matching unpack.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Turns off byte-order conversion on srcBuf, so every read below takes the
			// platform-dependent layout. Since srcBuf is a ref parameter, the caller's buffer
			// keeps this change.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (cutVer < BASEVERSION)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_CUT_VERSION;
			}
	
#region wAwardId
			{
				
				
				
				
					// Uses the same 12-byte order as unpack; only the byte-order handling differs.
					iRet = srcBuf.readUInt16(ref this.wAwardId);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region dwStartRank
			{
				
				
				
				
					iRet = srcBuf.readUInt32(ref this.dwStartRank);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region dwEndRank
			{
				
				
				
				
					iRet = srcBuf.readUInt32(ref this.dwEndRank);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region bRankType
			{
				
				
				
				
					iRet = srcBuf.readUInt8(ref this.bRankType);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region bAwardNum
			{
				
				
				
				
					iRet = srcBuf.readUInt8(ref this.bAwardNum);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

	
			return iRet;
		}
		#endregion


		#region visualize函数，将内存中的数据转换为便于阅读的字符串
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref String buffer, int indent, char separator) 
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			// A new text buffer is made on every call. Its contents are copied to buffer even when
			// printing stopped at an error.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) 
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

#region wAwardId
			// Fields print in declaration order, each with its bracketed name and {0:d} decimal
			// formatting, at the caller's indent and separator.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAwardId]", "{0:d}", this.wAwardId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
#endregion

#region dwStartRank
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartRank]", "{0:d}", this.dwStartRank);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
#endregion

#region dwEndRank
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEndRank]", "{0:d}", this.dwEndRank);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
#endregion

#region bRankType
			// bRankType and bAwardNum print as numbers, not characters, because {0:d} formats them
			// as integers.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRankType]", "{0:d}", this.bRankType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
#endregion

#region bAwardNum
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardNum]", "{0:d}", this.bAwardNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
#endregion

			return iRet;
		}
		#endregion

		# region	获取该结构的元信息相关接口
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// The size check mirrors pack's, and the result comes unchanged from the buffer-based
			// overload.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERROR_NOT_IMPLEMENTED without reading srcBuf or assigning
			// sizeInfo. Callers therefore get no size from either overload.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_NOT_IMPLEMENTED;
		}
		# endregion
		
	};
}
