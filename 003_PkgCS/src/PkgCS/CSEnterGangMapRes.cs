/*
 * Defines a response holding one signed 16-bit result code, nResult, and converts it between
 * object and byte form. The byte-array overloads of pack, unpack and load check and wrap the
 * buffer, then call the buffer overloads. Those overloads clamp the cut version and move nResult
 * as the only field. visualize prints it in decimal.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
    public class CSEnterGangMapRes : tsf4g_csharp_interface {
        public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public short nResult;

		/// <summary>
		/// Nothing is allocated here, since the only field is a value type.
		/// </summary>
		public CSEnterGangMapRes () {
		}

		/// <summary>
		/// Returns success without touching nResult, so calling construct does not reset a reused
		/// object.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
		}

		public TdrError.ErrorType pack(ref byte[]buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
			// buffer and usedSize are updated only when packing succeeds.
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or any value above 1, is treated as version 1.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUT_VER_VIOLATION;
			}

	        // The whole payload is this one 16-bit value, so a successful pack adds 2 bytes to the
	        // used size.
	        iRet = destBuf.writeInt16(nResult);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize reports the bytes consumed even when the read fails.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUT_VER_VIOLATION;
			}

	        iRet = srcBuf.readInt16(ref nResult);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        return iRet;
		}

		public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			// Unlike unpack, load first calls disableEndian on the source buffer; the field read
			// after that is the same.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUT_VER_VIOLATION;
			}

	        iRet = srcBuf.readInt16(ref nResult);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Uses the decimal format, so a result of -1 prints as -1.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", nResult);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        return iRet;
		}

		/// <summary>
		/// Only checks and wraps the buffer. The inner overload always answers not supported.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[]buffer, int size, ref uint sizeInfo){
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_FUNCTION_FOR_META_ERROR;
		}
    }
}
