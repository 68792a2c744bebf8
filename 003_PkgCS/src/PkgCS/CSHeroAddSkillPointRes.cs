/*
 * Serializes a hero skill-point response carrying one signed 32-bit result code, iResult, with the
 * same TDR pattern as the request type: byte[] wrappers validate the array and delegate to
 * buffer-level overloads. pack writes iResult, while unpack and load read it back, with load first
 * switching off the reader's endian handling. visualize prints iResult in decimal, and getSizeInfo
 * never yields a size.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSHeroAddSkillPointRes : tsf4g_csharp_interface
	{
		public CSHeroAddSkillPointRes ()
		{
		}

		/// <summary>
		/// With both constants at 1, every cutVer clamps to 1, so the version check passes in each
		/// method here.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iResult;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or zero-length array, or a size past its end, fails with
			// TDR_ERR_ARG_ILLEGAL_BUFFER and no writer is made.
			if ( ( buffer == null) || ( buffer.GetLength(0)==0) || ( size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_ARG_ILLEGAL_BUFFER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
			// On failure the ref buffer and usedSize are not assigned, so callers must check the
			// return code before using usedSize.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Example: cutVer 0 or 7 becomes 1; the value only selects a version and does not
			// change how iResult is written.
			if ( 0==cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERINFO_LOWER_THAN_BASE_VERION;
			}

		
			// iResult is the whole payload; any write error is returned unchanged.
			iRet = destBuf.writeInt32(iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( ( buffer == null) || ( buffer.GetLength(0)==0) || ( size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_ARG_ILLEGAL_BUFFER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Assigned regardless of iRet so the caller can see how much was consumed, even from a
			// short buffer.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ( 0==cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERINFO_LOWER_THAN_BASE_VERION;
			}

		
			iRet = srcBuf.readInt32(ref iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}



		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( ( buffer == null) || ( buffer.GetLength(0)==0) || ( size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_ARG_ILLEGAL_BUFFER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Apart from this call, load reads exactly what unpack reads.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ( 0==cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERINFO_LOWER_THAN_BASE_VERION;
			}

		
			iRet = srcBuf.readInt32(ref iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}
		




		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The {0:d} format prints the signed value in decimal, so negative results show a
			// minus sign.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", new object[] {iResult});	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}



		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( ( buffer.GetLength(0)==0) || ( size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_ARG_ILLEGAL_BUFFER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Both getSizeInfo overloads end here with the same error code, whatever the buffer
			// holds.
			return TdrError.ErrorType.TDR_ERR_INDIRECT_REFERRING_HOSTVARIABLE_ERROR;
		}

	}
}
