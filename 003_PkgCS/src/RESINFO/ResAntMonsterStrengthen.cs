/*
 * Converts a record of one unsigned and four signed 32-bit values to and from TDR byte buffers,
 * and renders it as readable text. Each byte-array entry point checks its arguments, wraps the
 * array in a TDR read or write buffer, and calls the buffer-based overload. That overload handles
 * the fields one at a time in declaration order and returns at the first error code. pack and
 * unpack use the platform-independent encoding. load reads the same field order after turning off
 * byte-order conversion on the read buffer. Writers and readers must agree on field order and
 * widths, or every later value is misread.
 */
using System;

namespace RESINFO 
{

	/// <summary>
	/// The fields are public and are written directly by unpack and load. A failed read can
	/// therefore leave earlier fields updated and later ones holding their previous values.
	/// </summary>
	public class ResAntMonsterStrengthen : tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cut version accepted by pack, unpack and load.
		/// Because both are 1, any requested version, whether 0 or 2 and above, is treated as
		/// version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint dwStartCycleID;
		public int iIQInc;
		public int iHpInc;
		public int iAtkInc;
		public int iBattleAbtInc;
		public ResAntMonsterStrengthen()
		{
		}

		/// <summary>
		/// Returns TDR_NO_ERROR and sets no field, so an instance keeps the defaults given by the
		/// language.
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
			// Rejects a null or empty array and any size larger than the array, so the write
			// buffer is never given a size beyond the array's length.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType	iRet = this.pack(ref srcBuf, cutVer);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
			{
				// buffer and usedSize are assigned only on success. After an error the caller's
				// array reference and usedSize are left unchanged.
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}			
			
			return iRet;
		}

		// 【参数】destBuf 本结构变量打包之后保存的缓冲（平台无关的打包串）。
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means "current". For example, 0 becomes 1, and 7 is likewise clamped
			// down to CURRVERSION, which is 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			// Versions below BASEVERSION are refused with TDR_ERR_LESS_THAN_MIN_CUT_VERSION before
			// anything is written.
			if (cutVer < BASEVERSION)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_CUT_VERSION;
			}
	
#region dwStartCycleID
			{
				
				
					// dwStartCycleID goes first as an unsigned 32-bit value, followed by the four
					// signed fields in the order unpack and load read them. At 4 bytes each, that
					// is 20 bytes in all.
					iRet = destBuf.writeUInt32(this.dwStartCycleID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region iIQInc
			{
				
				
					iRet = destBuf.writeInt32(this.iIQInc);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region iHpInc
			{
				
				
					iRet = destBuf.writeInt32(this.iHpInc);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region iAtkInc
			{
				
				
					iRet = destBuf.writeInt32(this.iAtkInc);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region iBattleAbtInc
			{
				
				
					iRet = destBuf.writeInt32(this.iBattleAbtInc);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

	
			// This line is reached only when all five writes succeeded, so the result here is
			// TDR_NO_ERROR.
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

			// usedSize is set even when unpack fails, so the caller can see how far reading got
			// before the error.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		// 【参数】srcBuf 可从本结构转换来的字节流。
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Applies the same version clamp as pack, so data packed with cutVer 0 is read back
			// with the same layout when unpacked with cutVer 0.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (cutVer < BASEVERSION)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_CUT_VERSION;
			}
	
#region dwStartCycleID
			{
				
				
				
				
					// Reads in exactly the order pack writes. Any failing read returns at once,
					// and fields read before it have already been overwritten.
					iRet = srcBuf.readUInt32(ref this.dwStartCycleID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region iIQInc
			{
				
				
				
				
					iRet = srcBuf.readInt32(ref this.iIQInc);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region iHpInc
			{
				
				
				
				
					iRet = srcBuf.readInt32(ref this.iHpInc);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region iAtkInc
			{
				
				
				
				
					iRet = srcBuf.readInt32(ref this.iAtkInc);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region iBattleAbtInc
			{
				
				
				
				
					iRet = srcBuf.readInt32(ref this.iBattleAbtInc);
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

			// As in unpack, usedSize is reported whether or not load succeeded.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Byte-order conversion is switched off before any read, so values are taken in the
			// platform-dependent layout. Because srcBuf is passed by ref, the caller's buffer
			// keeps this setting after the call.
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
	
#region dwStartCycleID
			{
				
				
				
				
					// Uses the same field order and widths as unpack; only the byte-order handling
					// differs.
					iRet = srcBuf.readUInt32(ref this.dwStartCycleID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region iIQInc
			{
				
				
				
				
					iRet = srcBuf.readInt32(ref this.iIQInc);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region iHpInc
			{
				
				
				
				
					iRet = srcBuf.readInt32(ref this.iHpInc);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region iAtkInc
			{
				
				
				
				
					iRet = srcBuf.readInt32(ref this.iAtkInc);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
#endregion

#region iBattleAbtInc
			{
				
				
				
				
					iRet = srcBuf.readInt32(ref this.iBattleAbtInc);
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
			// Each call starts from a fresh text buffer, so the string holds only this record.
			// buffer is assigned even on error and may then contain partial output.
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) 
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

#region dwStartCycleID
			// Each field is printed with its name in brackets and formatted as a decimal integer
			// through {0:d}. The caller's indent and separator are used, and fields appear in
			// declaration order.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartCycleID]", "{0:d}", this.dwStartCycleID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
#endregion

#region iIQInc
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIQInc]", "{0:d}", this.iIQInc);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
#endregion

#region iHpInc
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHpInc]", "{0:d}", this.iHpInc);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
#endregion

#region iAtkInc
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAtkInc]", "{0:d}", this.iAtkInc);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
#endregion

#region iBattleAbtInc
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleAbtInc]", "{0:d}", this.iBattleAbtInc);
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
			// After the length and size checks, the result is whatever the buffer-based overload
			// returns.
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
			// Returns TDR_ERROR_NOT_IMPLEMENTED without reading srcBuf or setting sizeInfo. Both
			// getSizeInfo overloads therefore return that code for any input that passes the
			// checks.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_NOT_IMPLEMENTED;
		}
		# endregion
		
	};
}
