/*
 * Serializes a count byte, bCount, followed by up to 12 HeroState elements held in a fixed array.
 * pack and unpack move the count first, reject counts above 12, and then pass each of the first
 * bCount elements to that element's own pack or unpack with the same clamped cutVer. load reads
 * the count but then loads all 12 elements, so its layout has a fixed length. visualize prints the
 * count and then each of the first bCount elements, skipping any null element. The byte-array
 * overloads validate the array and size and delegate to the buffer overloads.
 */
using System;

namespace PkgCS
{
	public class HeroStateArray : tsf4g_csharp_interface
	{
		/// <summary>
		/// bCount is the number of meaningful entries in astHeroState for pack, unpack and
		/// visualize; they reject any value above 12.
		/// </summary>
		public byte bCount;
		/// <summary>
		/// Capacity 12 matches the literal 12 used in every bounds check and in load, so changing
		/// the size means changing each of those literals too.
		/// </summary>
		public HeroState[] astHeroState = new HeroState[12];
		public HeroStateArray()
		{
			// Every slot is filled at construction, so pack, unpack and load can call into any
			// index without a null test; unpack and load reuse these objects rather than replacing
			// them.
			for( int i = 0; i < 12; ++i )
			{
				this.astHeroState[i] = new HeroState();
			}

		}
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return _ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// Bad arguments return TDR_ERR_INVALID_PARAMETER here, the same code the unpack and
			// load entry points use.
			if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref hostBuf, cutVer);
			if( ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// The clamped cutVer is passed unchanged to each element's pack, so every element is
			// written at the same version as the array.
			if( 0 == cutVer || cutVer > CURRVERSION )
			{
				cutVer = CURRVERSION;
			}
			if( cutVer < BASEVERSION )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}

			// The count byte is written before the elements, so a reader learns how many follow
			// before reading any of them.
			_ret = destBuf.writeUInt8( this.bCount);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			// The bound is checked only after the count has been written, so a bCount of 13 fails
			// with the count byte already in the buffer and no elements written.
			if( 12 < this.bCount )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only the first bCount slots are written; for example, a bCount of 3 writes indices 0
			// to 2 and leaves slots 3 to 11 off the wire.
			for( int i0 = 0; i0 < this.bCount; ++i0 )
			{
				_ret = this.astHeroState[i0].pack(ref destBuf, cutVer);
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

			_ret = srcBuf.readUInt8(ref this.bCount);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			// The decoded count is checked before any indexing, so a value of 200 is rejected and
			// never used as an array index.
			if( 12 < this.bCount )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Slots at bCount and above are left untouched and keep whatever an earlier unpack or
			// the constructor put there.
			for( int i0 = 0; i0 < this.bCount; ++i0 )
			{
				_ret = this.astHeroState[i0].unpack(ref srcBuf, cutVer);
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
			// disableEndian is set on the shared buffer before the count is read, and each
			// element's load receives that same buffer.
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

			_ret = srcBuf.readUInt8(ref this.bCount);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			// load ignores bCount and loads all 12 elements with no bound check, so a bCount of 2
			// still reads 12 HeroState records.
			int iCount0 = 12;
			for( int i0 = 0; i0 < iCount0; ++i0 )
			{
				_ret = this.astHeroState[i0].load(ref srcBuf, cutVer);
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
			// The count is printed as two hex digits, so 12 appears as 0x0c.
			_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]",  "0x{0:x2}", this.bCount);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
			{
				return _ret;
			}
			if( 12 < this.bCount )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for( int i0 = 0; i0 < this.bCount; ++i0 )
			{
				// Null slots are skipped here, so an array whose slots were set to null after
				// construction still prints the rest.
				if (null == this.astHeroState[i0])
				{
					continue;
				}
				// An index line labelled [astHeroState] with i0 comes before each element's own
				// fields.
				_ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHeroState]",  i0, true);
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret )
				{
					return _ret;
				}
				// A negative indent is passed through unchanged; otherwise each element is nested
				// one level deeper, so indent 0 gives its elements indent 1.
				if( indent < 0 )
				{
					_ret = this.astHeroState[i0].visualize(ref destBuf, indent, separator);
				}
				else
				{
					_ret = this.astHeroState[i0].visualize(ref destBuf, (indent+1), separator);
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
			// Size info is never available for this type; both overloads end in this error code,
			// the byte-array one after its size checks.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_TDR_NO_SUPPORT_FUNC;
		}
		/// <summary>
		/// These version constants are declared after the methods, but the cutVer clamps in pack,
		/// unpack and load all compare against them; both are 1.
		/// </summary>
		public static  readonly UInt32 BASEVERSION = 1;
		public static  readonly UInt32 CURRVERSION = 1;
	}
}
