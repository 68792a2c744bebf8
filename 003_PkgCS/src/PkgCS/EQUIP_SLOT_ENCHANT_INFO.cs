/*
 * Groups six EQUIP_ENCHANT_ATTR entries in a fixed array and serializes them back to back by
 * delegating to each element's own pack, unpack, load and visualize. The byte-array overloads
 * check and wrap the array; the buffer-object overloads clamp cutVer once and pass the result down
 * to every slot. The slot count of six is fixed in the constructor and in every loop, not read
 * from the stream, so the encoding is always six consecutive slot records. The first slot that
 * fails stops the loop, and its error code is returned.
 */
using System;

namespace PkgCS
{
	public class EQUIP_SLOT_ENCHANT_INFO : tsf4g_csharp_interface
	{
		/// <summary>
		/// The array gets six entries, and the constructor fills each one. This lets pack, unpack
		/// and load call into every slot directly.
		/// </summary>
		public EQUIP_ENCHANT_ATTR[] astSlot = new EQUIP_ENCHANT_ATTR[6];
		public EQUIP_SLOT_ENCHANT_INFO()
		{
			for( int i = 0; i < 6; ++i )
			{
				this.astSlot[i] = new EQUIP_ENCHANT_ATTR();
			}

		}
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return _ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref hostBuf, cutVer);
			if( ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				// As in EQUIP_ENCHANT_ATTR, buffer and usedSize change only when packing succeeds.
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// The same clamp applies: with both constants at 1, any cutVer becomes 1. That value
			// is what each slot receives.
			if( 0 == cutVer || cutVer > CURRVERSION )
			{
				cutVer = CURRVERSION;
			}
			if( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}

			// Slots are written in index order 0 to 5. If slot 3 fails, slots 0 to 2 are already
			// in destBuf and slot 3's error is returned.
			for( int i0 = 0; i0 < 6; ++i0 )
			{
				_ret = this.astSlot[i0].pack(ref destBuf, cutVer);
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
				{
					return _ret;
				}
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
			// usedSize is set even when a slot fails part-way.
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

			// Each slot reads its own fields from srcBuf in turn, so slot i starts right where
			// slot i-1 ended.
			for( int i0 = 0; i0 < 6; ++i0 )
			{
				_ret = this.astSlot[i0].unpack(ref srcBuf, cutVer);
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
				{
					return _ret;
				}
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
			// Each slot's load also calls disableEndian on the same srcBuf before reading its
			// fields.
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

			// The count is fixed at six, like the other loops; it does not come from the data
			// being read.
			int iCount0 = 6;
			for( int i0 = 0; i0 < iCount0; ++i0 )
			{
				_ret = this.astSlot[i0].load(ref srcBuf, cutVer);
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
				{
					return _ret;
				}
			}

			return _ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType  visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType  ret = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType  visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			for( int i0 = 0; i0 < 6; ++i0 )
			{
				// Only this loop checks for null entries. Because the array is public and can be
				// changed after construction, a null entry is skipped and produces no output.
				if (null == this.astSlot[i0])
				{
					continue;
				}
				// A labelled "[astSlot]" line carrying the index i0 is written before that slot's
				// own fields.
				_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSlot]",  i0, true);
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
				{
					return _ret;
				}
				// A negative indent is passed through unchanged. Otherwise slot fields go one
				// level deeper, e.g. indent 2 prints them at 3.
				if( indent < 0 )
				{
					_ret = this.astSlot[i0].visualize(ref destBuf, indent, separator);
				}
				else
				{
					_ret = this.astSlot[i0].visualize(ref destBuf, (indent+1), separator);
				}
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
				{
					return _ret;
				}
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
			// Like the element type, this always returns TDR_ERR_TDR_NO_SUPPORT_FUNC and leaves
			// sizeInfo untouched.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_TDR_NO_SUPPORT_FUNC;
		}
		public static  readonly UInt32 BASEVERSION = 1;
		public static  readonly UInt32 CURRVERSION = 1;
	}

}
