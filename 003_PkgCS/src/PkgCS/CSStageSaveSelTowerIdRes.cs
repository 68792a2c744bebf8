/*
 * Carries a response holding a single int result and converts it to and from TDR byte buffers or a
 * readable text dump. Each byte[] overload checks the array and size, wraps it in a read or write
 * buffer, and delegates to the buffer-based overload. That overload normalizes cutVer and then
 * writes or reads iResult. load matches unpack except that it first calls disableEndian on the
 * read buffer.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
public class CSStageSaveSelTowerIdRes : tsf4g_csharp_interface {
	/// <summary>
	/// Both versions are 1, so a requested cutVer of 0 or above 1 is replaced by 1, and the
	/// BASEVERSION check cannot then fail.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
    public int iResult ;
	/// <summary>
	/// Performs no setup; iResult keeps its default of 0, and TDR_NO_ERROR is always returned.
	/// </summary>
	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}


	public TdrError.ErrorType pack(
				ref byte[] buffer,
				int size,
				ref int usedSize,
				uint cutVer) {
		// A null or empty array, or a size beyond the array length, is rejected before a write
		// buffer is created.
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// buffer and usedSize are updated only after a successful write; on error, the caller's
		// usedSize is unchanged.
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
			buffer = destBuf.getBeginPtr();			
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public TdrError.ErrorType pack(
				ref TdrWriteBuf destBuf,
				uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = destBuf.writeInt32 (iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}


		return iRet;
	}

	public TdrError.ErrorType unpack(
				ref byte[] buffer,
				int size,
				ref int usedSize,
				uint cutVer) {
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// Set even if the read failed, so the caller can see how many bytes were consumed before
		// the error.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack(
				ref TdrReadBuf srcBuf,
				uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readInt32(ref iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}


		return iRet;
	}

	public TdrError.ErrorType load(
				ref byte[] buffer,
				int size,
				ref int usedSize,
				uint cutVer) {
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(
				ref TdrReadBuf srcBuf,
				uint cutVer) {
		// Switches off endian handling on the buffer first; after that, the single read matches
		// unpack.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readInt32(ref iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}


		return iRet;
	}

	public TdrError.ErrorType visualize(
				ref string buffer,
				int indent,
				char separator) {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(
				ref TdrVisualBuf destBuf,
				int  indent,
				char separator) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Prints the result in decimal, so -1 appears as -1.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(
				byte[] buffer,
				int size,
				ref uint sizeInfo) {
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(
				TdrReadBuf srcBuf,
				ref uint sizeInfo) {
		// Returns this code unconditionally and never assigns sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
