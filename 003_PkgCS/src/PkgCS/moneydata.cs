/*
 * Serializes a single 32-bit signed value, iValue, through the tsf4g_tdr_csharp buffers. The
 * byte-array overloads check their arguments and wrap the array in a TdrWriteBuf or TdrReadBuf.
 * The buffer overloads set cutVer to CURRVERSION when it is 0 or too large, and then a single
 * writeInt32 or readInt32 does the work. load differs from unpack only by calling disableEndian
 * first. Errors here are TDR_ERR_INVALID_PARAM and TDR_ERR_VERSION_BELOW_MIN, and getSizeInfo
 * always returns TDR_ERR_LIB_NOT_SUPPORTED_FUNCTION.
 */
using System;
using tsf4g_tdr_csharp ;

namespace PkgCS
{
	public  class moneydata:tsf4g_csharp_interface
		{
			public static readonly UInt32 BASEVERSION = 1;
			public static readonly UInt32 CURRVERSION = 1;
			public Int32 iValue;
			public moneydata()
			{
				}
			/// <summary>
			/// Does nothing and returns TDR_NO_ERROR, so iValue stays at its default of zero until
			/// it is assigned or read.
			/// </summary>
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				return iRet;
			}
			public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
			{
			// A null or empty array, or a size past its end (for example, 6 on a 4-byte array),
			// returns TDR_ERR_INVALID_PARAM with nothing written.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType ret = pack(ref destBuf, cutVer);
				// Only a successful pack updates buffer and usedSize.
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
				// With both versions at 1, a cutVer of 0, 1 or 9 ends up as 1 and passes the
				// BASEVERSION check.
				if(cutVer == 0 || CURRVERSION < cutVer)
				{
				cutVer = CURRVERSION;
				}
				if(BASEVERSION > cutVer)
				{
				return TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
				}
				iRet =  destBuf.writeInt32(this.iValue);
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
				// usedSize is assigned even after a failed read.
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
				// Reads straight into iValue, so a successful read replaces the old value.
				iRet =  srcBuf.readInt32(ref this.iValue);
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
			// This is the only difference from unpack; the rest of load repeats its version
			// handling and its single read.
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
				return iRet;
			}
			public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
			{
				TdrVisualBuf vBuf = new TdrVisualBuf();
				TdrError.ErrorType ret = visualize(ref vBuf, indent, separator);
				// buffer receives the text even when visualize returned an error.
				buffer = vBuf.getVisualBuf();
				return ret;
			}
			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iValue]", "{0:d}", this.iValue);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
				return iRet;
			}
			/// <summary>
			/// Any array that passes these checks still gets the fixed failure from the overload
			/// below.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
			{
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
			// Always fails and never assigns sizeInfo.
			return TdrError.ErrorType.TDR_ERR_LIB_NOT_SUPPORTED_FUNCTION;
			}
		}
}
