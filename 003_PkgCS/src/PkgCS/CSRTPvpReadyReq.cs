/*
 * Converts a request whose whole content is one byte, bReserve, to and from TDR binary form, and
 * renders it as text. Byte-array entry points check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and call the matching buffer overload, which clamps the version and moves the byte.
 * load matches unpack except that it turns off endian handling on the read buffer before reading.
 * visualize prints the byte as hex, and getSizeInfo reports no size for this type.
 */
namespace PkgCS {
	
	public class CSRTPvpReadyReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// With both values at 1, any cutVer passed in ends up as 1 after clamping: 0 gives 1, 3
		/// gives 1, and 1 is kept.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// This single byte is the entire payload, so a successful pack writes one 8-bit value.
		/// </summary>
		public byte bReserve;
		
		
		public CSRTPvpReadyReq() {
		}
		
		
		/// <summary>
		/// The type holds no state that needs setting up, so this always returns TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
			// The array must be non-null and non-empty, and size must not exceed its length;
			// otherwise the not-enough-memory pack error comes back at once.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || ( size > (buffer.GetLength(0)) )) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_PACK;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf tmpWriteBufObj = new tsf4g_tdr_csharp.TdrWriteBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref tmpWriteBufObj, cutVer);
			if ( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				// These outputs are assigned only when packing succeeds, so a failed pack leaves
				// the caller's buffer and usedSize untouched.
				buffer = tmpWriteBufObj.getBeginPtr();
				usedSize = tmpWriteBufObj.getUsedSize();
			}
			
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer )
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one newer than CURRVERSION, falls back to CURRVERSION. Because
			// cutVer is then at least 1, the base check below fails only if BASEVERSION were set
			// higher than CURRVERSION.
			if (cutVer == 0 || CURRVERSION < cutVer) 
				cutVer = CURRVERSION;
			// check base version
			if (BASEVERSION > cutVer) 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			
					
			// A write failure is passed straight back without further steps.
			iRet = destBuf.writeUInt8((byte)(bReserve));
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			return iRet;		
		}
		
		
		/// <summary>
		/// usedSize is copied from the read buffer even when unpacking fails, unlike pack, which
		/// reports only on success.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || ( size > (buffer.GetLength(0)) )) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_UNPACK;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf tmpReadBufObj = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref tmpReadBufObj, cutVer);
			usedSize = tmpReadBufObj.getUsedSize();
			
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) 
				cutVer = CURRVERSION;
			// check base version
			if (BASEVERSION > cutVer) 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			
					
			// A read error, for example when the buffer holds no bytes within size, is returned
			// unchanged.
			iRet = srcBuf.readUInt8(ref bReserve);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			return iRet;		
		}
		

		/// <summary>
		/// This validates and wraps the array exactly as unpack does, but routes to the load worker
		/// instead.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || ( size > (buffer.GetLength(0)) )) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_UNPACK;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf tmpReadBufObj = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref tmpReadBufObj, cutVer);
			usedSize = tmpReadBufObj.getUsedSize();
			
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
		{
			// Disabling endian handling here is what separates load from unpack; for a single byte
			// both read the same value.
			srcBuf.disableEndian();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) 
				cutVer = CURRVERSION;
			// check base version
			if (BASEVERSION > cutVer) 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			
					
			iRet = srcBuf.readUInt8(ref bReserve);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			return iRet;		
		}


		/// <summary>
		/// The text is copied out of the temporary visual buffer whatever the worker returned.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator ) {
            tsf4g_tdr_csharp.TdrVisualBuf tmpVisualBufObj = new tsf4g_tdr_csharp.TdrVisualBuf ();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref tmpVisualBufObj, indent, separator);
            buffer = tmpVisualBufObj.getVisualBuf();
            return iRet;
        }
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator ) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Formats the byte as two lowercase hex digits with a 0x prefix, so 10 prints as 0x0a
            // and 255 as 0xff.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", (bReserve));
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }

            return iRet;
        }
		
		
		/// <summary>
		/// Only emptiness and an oversized size are checked here before a read buffer is built over
		/// the array.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo ( byte[] buffer, int size, ref uint sizeInfo ) {
			if ((buffer.GetLength(0) == 0) || ( size > (buffer.GetLength(0)) )) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_UNPACK;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo ( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo ) {
			// The result is fixed at TDR_ERR_PARAM_META_NOT_MATCH, and sizeInfo is left as the
			// caller passed it.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARAM_META_NOT_MATCH;
		}
	}

}
