/*
 * Carries a battle request with two int fields, a battle id and a retry value, and converts it to
 * and from TDR byte buffers or a readable text dump. The byte[] overloads validate the array and
 * size, wrap it in a read or write buffer, and hand off to the buffer-based overloads. Those
 * overloads process iBattleId and then iIsRetry, stopping at the first non-success code. load
 * reads the same fields as unpack after calling disableEndian on the buffer.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
//change face
public class CSChangeFaceInBattleReq : tsf4g_csharp_interface {
	/// <summary>
	/// Both versions are 1, so any cutVer is normalized to 1: 0 or anything above 1 becomes 1, and
	/// the BASEVERSION check then passes.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
    public int iBattleId ;
    public int iIsRetry ;
	/// <summary>
	/// Does no work; the fields keep their default of 0, and the result is always TDR_NO_ERROR.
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
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// The caller's buffer and usedSize change only when packing succeeded; on error, usedSize
		// is left as passed in.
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


		iRet = destBuf.writeInt32 (iBattleId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}


		// Second and last field. pack, unpack and load all use the iBattleId-then-iIsRetry order,
		// and the byte layout depends on it.
		iRet = destBuf.writeInt32 (iIsRetry);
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
		// usedSize is assigned even after a failed read, reflecting the bytes consumed before the
		// error.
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


		iRet = srcBuf.readInt32(ref iBattleId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIsRetry);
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
		// The endian setting is changed on the caller's buffer object before reading, which is the
		// only step that sets load apart from unpack.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readInt32(ref iBattleId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIsRetry);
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
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleId]", "{0:d}", iBattleId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		// Printed in decimal with the same indent and separator as iBattleId, so a retry value of
		// 1 appears as 1.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsRetry]", "{0:d}", iIsRetry);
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
		// Always reports that no size info is set and never writes sizeInfo, whatever the buffer
		// holds.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
