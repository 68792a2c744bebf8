/*
 * Holds an equipment enchant record with three fields, bLevel, iExp and iWear, and converts it to
 * and from byte buffers through the tsf4g_tdr_csharp buffer types, plus a text dump for
 * inspection. Each byte-array method checks the array, wraps it in a TdrWriteBuf or TdrReadBuf,
 * and hands off to the overload that takes that buffer object, which does the field-by-field work.
 * Pack, unpack and load visit the fields in the same order, bLevel then iExp then iWear, so they
 * must be changed together to stay compatible. Every step returns a TdrError.ErrorType and stops
 * at the first code that is not TDR_NO_ERROR.
 */
using System;

namespace PkgCS
{
	public class EQUIP_ENCHANT_ATTR : tsf4g_csharp_interface
	{
		/// <summary>
		/// bLevel goes through writeUInt8/readUInt8, and the two Int32 fields go through
		/// writeInt32/readInt32.
		/// </summary>
		public byte bLevel;
		public Int32 iExp;
		public Int32 iWear;
		public EQUIP_ENCHANT_ATTR()
		{
		}
		/// <summary>
		/// There is nothing to initialize, so this returns TDR_NO_ERROR; the fields keep their C#
		/// zero defaults.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return _ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// Rejects the request before anything is written. For example, a 4-byte array with
			// size 8 fails here with TDR_ERR_INVALID_PARAMETER.
			if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref hostBuf, cutVer);
			if( ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				// The caller's buffer and usedSize are reassigned only on success; on any error
				// both keep the values the caller passed in.
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or any value above CURRVERSION, is clamped to CURRVERSION. With both
			// constants at 1, the inputs 0, 1 and 7 all become 1, so the check below can fire only
			// if BASEVERSION is raised above 1.
			if( 0 == cutVer || cutVer > CURRVERSION )
			{
				cutVer = CURRVERSION;
			}
			if( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}

			// Fields are written in the order bLevel, iExp, iWear. A failing write returns at
			// once, and the fields before it are already in destBuf.
			_ret = destBuf.writeUInt8( this.bLevel);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			_ret = destBuf.writeInt32( this.iExp);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			_ret = destBuf.writeInt32( this.iWear);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}

			return _ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref  byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf hostBuf =   new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref hostBuf, cutVer);
			// Unlike pack, usedSize is assigned even when unpacking fails, so the caller gets a
			// value on the error path too.
			usedSize = hostBuf.getUsedSize();
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || cutVer > CURRVERSION )
			{
				cutVer = CURRVERSION;
			}
			if( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}

			// Reads mirror the pack order. If a later read fails, the fields already read are not
			// restored, so the object can be left partly overwritten.
			_ret = srcBuf.readUInt8(ref this.bLevel);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			_ret = srcBuf.readInt32(ref this.iExp);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			_ret = srcBuf.readInt32(ref this.iWear);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}

			return _ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref hostBuf, cutVer);
			usedSize = hostBuf.getUsedSize();
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// This is the only difference from unpack. It runs before the version check, so it
			// affects srcBuf even when the version is rejected.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || cutVer > CURRVERSION )
			{
				cutVer = CURRVERSION;
			}
			if( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}

			_ret = srcBuf.readUInt8(ref this.bLevel);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			_ret = srcBuf.readInt32(ref this.iExp);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			_ret = srcBuf.readInt32(ref this.iWear);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}

			return _ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType  visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType  ret = this.visualize(ref visualBuf, indent, separator);
			// The text is copied out whatever the result code, so partial output comes back on
			// error.
			buffer = visualBuf.getVisualBuf();
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType  visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// bLevel is printed as two hex digits ("0x{0:x2}", e.g. 10 shows as 0x0a), while iExp
			// and iWear are printed in decimal.
			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]",  "0x{0:x2}", this.bLevel);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExp]",  "{0:d}", this.iExp);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWear]",  "{0:d}", this.iWear);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}

			return _ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType  getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf hostBuf =   new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(hostBuf, ref sizeInfo);
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType  getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// Size info is not supported: this always returns TDR_ERR_TDR_NO_SUPPORT_FUNC and
			// never writes sizeInfo, so the wrapper above yields the same code for any valid
			// array.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_TDR_NO_SUPPORT_FUNC;
		}
		/// <summary>
		/// These are the lowest and highest accepted cutVer. Every pack, unpack and load path
		/// clamps to CURRVERSION and rejects anything below BASEVERSION.
		/// </summary>
		public static  readonly UInt32 BASEVERSION = 1;
		public static  readonly UInt32 CURRVERSION = 1;
	}
}
