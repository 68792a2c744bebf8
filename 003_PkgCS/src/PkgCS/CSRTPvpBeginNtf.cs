/*
 * Converts a notification holding one map identifier to and from TDR binary form, and renders it
 * as text. The byte-array overloads of pack, unpack and load check the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. Those buffer overloads clamp
 * the requested version and then move the single field. load differs from unpack only in switching
 * off endian handling on the read buffer first. visualize uses the same wrapper-then-worker shape,
 * and getSizeInfo gives back no size information for this type.
 */
namespace PkgCS {
	
	public class CSRTPvpBeginNtf : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both constants are 1, so the clamp in each buffer overload turns any cutVer into 1: 0
		/// becomes 1, 7 becomes 1, and 1 stays 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// This is the only field, and it is written and read as one 32-bit unsigned value.
		/// </summary>
		public uint dwMapid;
		
		
		public CSRTPvpBeginNtf() {
		}
		
		
		/// <summary>
		/// There is nothing to initialise, so this always reports TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
			// A null or empty array, or a size larger than the array's length, is rejected before
			// any buffer object is built.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || ( size > (buffer.GetLength(0)) )) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_PACK;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf tmpWriteBufObj = new tsf4g_tdr_csharp.TdrWriteBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref tmpWriteBufObj, cutVer);
			if ( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				// buffer and usedSize change only on success; after any error the caller's array
				// and count are left as they were.
				buffer = tmpWriteBufObj.getBeginPtr();
				usedSize = tmpWriteBufObj.getUsedSize();
			}
			
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer )
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of zero, or one above CURRVERSION, selects the current layout. After this
			// step cutVer is at least 1, so the base check below fails only if BASEVERSION is
			// raised above CURRVERSION.
			if (cutVer == 0 || CURRVERSION < cutVer) 
				cutVer = CURRVERSION;
			// check base version
			if (BASEVERSION > cutVer) 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			
					
			// A write error, such as a full buffer, is returned unchanged and ends packing.
			iRet = destBuf.writeUInt32((uint)(dwMapid));
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			return iRet;		
		}
		
		
		/// <summary>
		/// Unlike pack, this sets usedSize whether or not reading succeeded, so after a failed read
		/// it shows how far the buffer advanced.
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
			
					
			iRet = srcBuf.readUInt32(ref dwMapid);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			return iRet;		
		}
		

		/// <summary>
		/// The checks and reporting match unpack; only the delegated worker differs.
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
			// Turning off endian handling on the source buffer is the only difference from unpack,
			// so data should be read with whichever method matches how it was written.
			srcBuf.disableEndian();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) 
				cutVer = CURRVERSION;
			// check base version
			if (BASEVERSION > cutVer) 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			
					
			iRet = srcBuf.readUInt32(ref dwMapid);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			return iRet;		
		}


		/// <summary>
		/// Fills a fresh TdrVisualBuf through the worker overload and copies its text into buffer
		/// even when printing failed.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator ) {
            tsf4g_tdr_csharp.TdrVisualBuf tmpVisualBufObj = new tsf4g_tdr_csharp.TdrVisualBuf ();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref tmpVisualBufObj, indent, separator);
            buffer = tmpVisualBufObj.getVisualBuf();
            return iRet;
        }
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator ) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Prints the map id in decimal under the label "[dwMapid]", using the caller's indent
            // and separator; for example, 42 prints as 42.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapid]", "{0:d}", (dwMapid));
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }

            return iRet;
        }
		
		
		/// <summary>
		/// An empty array, or a size beyond the array's length, returns the not-enough-memory
		/// unpack error before the worker is called.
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
			// This always returns TDR_ERR_PARAM_META_NOT_MATCH and never writes sizeInfo, so
			// callers get no size from this type.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARAM_META_NOT_MATCH;
		}
	}

}
