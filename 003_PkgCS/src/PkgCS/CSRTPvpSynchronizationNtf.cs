/*
 * Carries one 64-bit server time value, ullSvrcurtime, between an object and TDR binary form, and
 * renders it as text. The byte-array overloads check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and delegate to the buffer overloads, where cutVer is clamped before the 64-bit
 * field is written or read. load behaves as unpack after disabling endian handling on the read
 * buffer, which matters for a multi-byte value. visualize prints the number in decimal, and
 * getSizeInfo supplies no size information.
 */
namespace PkgCS {
	
	public class CSRTPvpSynchronizationNtf : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions equal 1, so the clamp in every buffer overload yields cutVer 1 for any
		/// input, such as 0 to 1 or 4 to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// The sole field, transferred as an unsigned 64-bit value.
		/// </summary>
		public ulong ullSvrcurtime;
		
		
		public CSRTPvpSynchronizationNtf() {
		}
		
		
		/// <summary>
		/// Nothing needs setting up, so this always reports TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
			// A null or empty array, or a size greater than the array's length, is refused before
			// a write buffer is made.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || ( size > (buffer.GetLength(0)) )) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_PACK;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf tmpWriteBufObj = new tsf4g_tdr_csharp.TdrWriteBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref tmpWriteBufObj, cutVer);
			if ( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				// buffer and usedSize are updated only when packing succeeds; an error leaves them
				// as passed in.
				buffer = tmpWriteBufObj.getBeginPtr();
				usedSize = tmpWriteBufObj.getUsedSize();
			}
			
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer )
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. Since that makes
			// cutVer at least 1, the base check fails only if BASEVERSION is raised past
			// CURRVERSION.
			if (cutVer == 0 || CURRVERSION < cutVer) 
				cutVer = CURRVERSION;
			// check base version
			if (BASEVERSION > cutVer) 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			
					
			// If fewer bytes remain than the 64-bit value needs, the buffer's error is returned
			// without further work.
			iRet = destBuf.writeUInt64((ulong)(ullSvrcurtime));
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			return iRet;		
		}
		
		
		/// <summary>
		/// Unlike the pack wrapper, this writes usedSize even after a failed read, reflecting how
		/// far the reader moved.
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
			
					
			// A read error, for example fewer than the needed bytes left within size, is returned
			// unchanged.
			iRet = srcBuf.readUInt64(ref ullSvrcurtime);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			return iRet;		
		}
		

		/// <summary>
		/// This uses the same input guard as unpack but delegates to the load worker.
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
			// Disabling endian handling before the read is load's only difference from unpack. For
			// this 64-bit field the resulting value depends on it, so data should be read with the
			// method matching how it was produced.
			srcBuf.disableEndian();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) 
				cutVer = CURRVERSION;
			// check base version
			if (BASEVERSION > cutVer) 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			
					
			iRet = srcBuf.readUInt64(ref ullSvrcurtime);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			return iRet;		
		}


		/// <summary>
		/// Builds a fresh visual buffer, runs the worker, and returns its text even if printing
		/// failed.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator ) {
            tsf4g_tdr_csharp.TdrVisualBuf tmpVisualBufObj = new tsf4g_tdr_csharp.TdrVisualBuf ();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref tmpVisualBufObj, indent, separator);
            buffer = tmpVisualBufObj.getVisualBuf();
            return iRet;
        }
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator ) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Prints the time as a plain decimal integer labelled "[ullSvrcurtime]"; for example,
            // 1000 prints as 1000.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSvrcurtime]", "{0:d}", (ullSvrcurtime));
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }

            return iRet;
        }
		
		
		/// <summary>
		/// Only emptiness and an oversized size are tested before the array is wrapped for reading.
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
			// This always gives TDR_ERR_PARAM_META_NOT_MATCH and leaves sizeInfo unchanged, so no
			// size is available from this type.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARAM_META_NOT_MATCH;
		}
	}

}
