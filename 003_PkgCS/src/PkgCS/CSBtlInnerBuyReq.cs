/*
 * Converts a battle buy request of three fixed-width fields to and from the TDR binary format, and
 * renders it as text. The byte-array entry points for pack, unpack, load and getSizeInfo check the
 * array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand it to an overload that works on that
 * wrapper, so a message can share one buffer with others. Those overloads clamp cutVer to
 * CURRVERSION and then write or read the fields in one fixed order, stopping at the first error.
 * load differs from unpack only in switching off endian conversion on the read buffer first.
 * visualize fills a TdrVisualBuf with one labelled entry per field.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	/// <summary>
	/// Request to buy inside a battle. The wire layout is iBattleid (Int32), bBuyType (UInt8) and
	/// dwBuyNum (UInt32), 4 + 1 + 4 = 9 bytes with no padding. pack, unpack and load must keep this
	/// exact order.
	/// </summary>
	public class CSBtlInnerBuyReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// The fields keep their defaults of 0, so packing a new object writes nine zero bytes.
		/// </summary>
		public CSBtlInnerBuyReq ()
		{
		}
		
		/// <summary>
		/// construct does no work and returns no-error, leaving the fields with whatever values
		/// they already hold.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// On success, buffer takes destBuf.getBeginPtr() and usedSize takes the number of bytes
		/// written, which is 9 for this message. On any error, both ref arguments keep their old
		/// values.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, returns an invalid-parameter
			// error before any wrapper is built.
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet; 
		}
		
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// With BASEVERSION and CURRVERSION both 1, every cutVer becomes 1 here. The fields are
			// not version-gated, so all three are always written.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USED_LIB_WITH_UPPER_VERSION;
			}
			
			// Each write stops at the first error, leaving earlier fields already in destBuf. A
			// short buffer can therefore end up holding a partial message.
			iRet = destBuf.writeInt32( this.iBattleid);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8( this.bBuyType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32( this.dwBuyNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Decodes from the first size bytes of the array into this object's fields.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Unlike pack, usedSize is assigned even when decoding fails, so it reports the read
			// buffer's used size at the point where reading stopped.
			usedSize = srcBuf.getUsedSize();
			return iRet; 
		}
		/// <summary>
		/// Decodes in place. Fields read before a failure keep their new values, and later fields
		/// keep their old ones.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// The version error below can only occur once BASEVERSION is raised above CURRVERSION,
			// because cutVer is clamped to CURRVERSION first.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USED_LIB_WITH_UPPER_VERSION;
			}
			
			// The read order must mirror pack exactly. Reading the UInt8 before the Int32 would
			// shift every later byte.
			iRet = srcBuf.readInt32(ref this.iBattleid);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bBuyType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwBuyNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		
		/// <summary>
		/// Checks the array and sets usedSize the same way as unpack, but delegates to the load
		/// overload.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet; 
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian conversion is switched off before reading, just as in the other load methods.
			// The field order stays the same as in unpack.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// The version handling matches pack and unpack, so a cutVer of 0 or above CURRVERSION
			// decodes as CURRVERSION.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USED_LIB_WITH_UPPER_VERSION;
			}
			
			iRet = srcBuf.readInt32(ref this.iBattleid);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bBuyType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwBuyNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		
		/// <summary>
		/// Text goes into a fresh TdrVisualBuf, and buffer is always assigned from it. If a field
		/// fails to print, the caller still gets the text rendered up to that point.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// indent and separator are passed unchanged to every field, and the fields print in
			// wire order.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleid]", "{0:d}", this.iBattleid);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// bBuyType prints as two hex digits, for example 10 shows as "0x0a". The other fields
			// print in decimal.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuyType]", "0x{0:x2}", this.bBuyType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuyNum]", "{0:d}", this.dwBuyNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		
		/// <summary>
		/// The array checks match pack's, except that a null array is not tested before GetLength
		/// is called.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MAX_NUM;
		}
		
		/// <summary>
		/// These readonly statics are read by every pack, unpack and load call to clamp cutVer.
		/// </summary>
		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;
		/// <summary>
		/// These three public fields are the whole message state. pack and visualize read them,
		/// while unpack and load overwrite them. iBattleid is a signed 32-bit value, bBuyType
		/// ranges from 0 to 255, and dwBuyNum ranges from 0 to 4294967295.
		/// </summary>
		public int iBattleid;
		public byte bBuyType;
		public uint dwBuyNum;
		
	}
}
