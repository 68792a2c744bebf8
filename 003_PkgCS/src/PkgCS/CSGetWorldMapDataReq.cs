/*
 * Carries a world map request made of a 32-bit map id and a one-byte map type. pack writes them in
 * that fixed order, 4 bytes then 1 byte. unpack and load read them back in the same order. Each
 * byte-array overload wraps the caller's array in a TdrWriteBuf or TdrReadBuf and delegates to the
 * buffer overload. Every path first settles cutVer against BASEVERSION and CURRVERSION, and the
 * visualize methods print both fields as labelled text.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class CSGetWorldMapDataReq : tsf4g_csharp_interface 
	{
		/// <summary>
		/// Comes first on the wire, as 4 bytes, in every pack, unpack and load.
		/// </summary>
		public  uint dwMapId;// 世界地图ID
		/// <summary>
		/// Comes second on the wire, as 1 byte, right after dwMapId.
		/// </summary>
		public  byte bMapType;// 世界地图类型
		public CSGetWorldMapDataReq()
		{
		}

		/// <summary>
		/// Only reports success; it does not reset dwMapId or bMapType, so they keep their current
		/// values.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. Only on success does it
		/// replace buffer with the write buffer's begin pointer and set usedSize; on failure
		/// usedSize is left as the caller passed it.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
		{
			if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
				TdrError.ErrorType ret = this.pack( ref destBuf, cutVer );
				if( ret == TdrError.ErrorType.TDR_NO_ERROR )
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				return ret;
			}
		}

		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer ) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means use the current version, and anything newer is lowered to it.
			// With both versions at 1, cutVer 0 becomes 1 and cutVer 7 becomes 1, so the check
			// below does not fire.
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The write order here must match the read order in unpack and load, or the fields
			// would be swapped on the other side.
			iRet = destBuf.writeUInt32(this.dwMapId);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			iRet = destBuf.writeUInt8(this.bMapType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			return iRet;
		}

		/// <summary>
		/// usedSize is set even when the read fails, so it reports how many bytes were consumed
		/// before the error.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize,  uint cutVer ) 
		{
			if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
				TdrError.ErrorType ret = this.unpack( ref srcBuf, cutVer );
				usedSize = srcBuf.getUsedSize();
				return ret;
			}
		}

		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf,  uint cutVer ) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// If the buffer runs out after dwMapId, that field is already overwritten while
			// bMapType keeps its old value.
			iRet = srcBuf.readUInt32( ref this.dwMapId );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			iRet = srcBuf.readUInt8( ref this.bMapType );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			return iRet;
		}

		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize,  uint cutVer ) 
		{
			if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
				TdrError.ErrorType ret = this.load( ref srcBuf, cutVer );
				usedSize = srcBuf.getUsedSize();
				return ret;
			}
		}

		/// <summary>
		/// Does the same reads as unpack, but first calls disableEndian on the read buffer, so the
		/// same bytes can be read differently from unpack.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf,  uint cutVer ) 
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt32( ref this.dwMapId );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			iRet = srcBuf.readUInt8( ref this.bMapType );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			return iRet;
		}

		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator ) 
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize( ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints dwMapId in decimal and bMapType as two hex digits, so a map type of 10 appears as
		/// 0x0a.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator ) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent, separator, "[dwMapId]", "{0:d}", this.dwMapId );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent, separator, "[bMapType]", "0x{0:x2}", this.bMapType );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo) 
		{
			// Wraps the array and delegates, so sizeInfo is never assigned on this path.
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
				TdrError.ErrorType ret = this.getSizeInfo(  srcBuf, ref sizeInfo );
				return ret;
			}
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(  TdrReadBuf srcBuf,  ref uint sizeInfo ) 
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Both limits are 1, so every accepted cutVer ends up as 1 in this class.
		/// </summary>
		public static readonly uint  BASEVERSION =(uint)1;
		public static readonly uint  CURRVERSION =(uint)1;
	}
}
