/*
 * Holds one heartbeat-style record made of a signed 32-bit value, an unsigned 64-bit value and an
 * unsigned 32-bit value. Each byte[] entry point checks its arguments, wraps the array in a TDR
 * buffer and delegates to the buffer-based overload. pack writes the three fields in declaration
 * order, and unpack and load read them back in that same order. load differs from unpack only by
 * turning off endian handling first. visualize prints each field as a labelled line, and
 * getSizeInfo reports that the operation is not supported.
 */
using System;
using tsf4g_tdr_csharp ;

namespace PkgCS
{
		public  class heartdata:tsf4g_csharp_interface
		{
			/// <summary>
			/// pack, unpack and load first map a cutVer of 0, or one above CURRVERSION, to
			/// CURRVERSION. Example: 0 becomes 1, 5 becomes 1, and 1 is kept. Versions below
			/// BASEVERSION are rejected with TDR_ERR_VERSION_BELOW_MIN.
			/// </summary>
			public static readonly UInt32 BASEVERSION = 1;
			public static readonly UInt32 CURRVERSION = 1;
			public Int32 iValue;
			public  UInt64 ullInctime;
			public  UInt32 dwHistoryCost;
			public heartdata()
			{
				}
			/// <summary>
			/// Nothing needs setting up here; the fields keep their C# defaults of zero.
			/// </summary>
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				return iRet;
			}
			public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
			{
			// size must be positive-length-backed and no larger than the array; it caps how far
			// the write buffer may go.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType ret = pack(ref destBuf, cutVer);
				// buffer and usedSize change only when packing succeeds.
				if(ret == TdrError.ErrorType.TDR_NO_ERROR)
				{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
				}
				return ret;
			}
			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if(cutVer == 0 || CURRVERSION < cutVer)
				{
				cutVer = CURRVERSION;
				}
				if(BASEVERSION > cutVer)
				{
				return TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
				}
				// The wire order is iValue, ullInctime, dwHistoryCost. unpack and load must read
				// in exactly this order, or the values land in the wrong fields.
				iRet =  destBuf.writeInt32(this.iValue);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
				iRet =  destBuf.writeUInt64(this.ullInctime);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
				iRet =  destBuf.writeUInt32(this.dwHistoryCost);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
				return iRet;
			}
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
			{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
				// usedSize is assigned even on failure, showing how many bytes were consumed
				// before the error.
				usedSize = srcBuf.getUsedSize();
				return ret;
			}
			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if(cutVer == 0 || CURRVERSION < cutVer)
				{
				cutVer = CURRVERSION;
				}
				if(BASEVERSION > cutVer)
				{
				return TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
				}
				// Fields are overwritten one by one, so a failure on a later field leaves the
				// earlier ones already updated.
				iRet =  srcBuf.readInt32(ref this.iValue);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
				iRet =  srcBuf.readUInt64(ref this.ullInctime);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
				iRet =  srcBuf.readUInt32(ref this.dwHistoryCost);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
				return iRet;
			}
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
			{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType ret = load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return ret;
			}
			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
			{
			// Endian handling is turned off on the caller's buffer before reading. The buffer is
			// passed by ref, so the caller's TdrReadBuf stays in that mode afterwards.
			srcBuf.disableEndian();
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if(cutVer == 0 || CURRVERSION < cutVer)
				{
				cutVer = CURRVERSION;
				}
				if(BASEVERSION > cutVer)
				{
				return TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
				}
				iRet =  srcBuf.readInt32(ref this.iValue);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
				iRet =  srcBuf.readUInt64(ref this.ullInctime);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
				iRet =  srcBuf.readUInt32(ref this.dwHistoryCost);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
				return iRet;
			}
			public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
			{
				TdrVisualBuf vBuf = new TdrVisualBuf();
				TdrError.ErrorType ret = visualize(ref vBuf, indent, separator);
				buffer = vBuf.getVisualBuf();
				return ret;
			}
			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				// Every field uses the "{0:d}" decimal format at the same indent, one
				// printVariable call each.
				iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iValue]", "{0:d}", this.iValue);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
				iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullInctime]", "{0:d}", this.ullInctime);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
				iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHistoryCost]", "{0:d}", this.dwHistoryCost);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
				return iRet;
			}
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
			{
			// Only length and size are checked here before the buffer is built.
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
				return ret;
			}
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
			{
			// Returns TDR_ERR_LIB_NOT_SUPPORTED_FUNCTION on every call and leaves sizeInfo
			// unchanged.
			return TdrError.ErrorType.TDR_ERR_LIB_NOT_SUPPORTED_FUNCTION;
			}
		}
}
