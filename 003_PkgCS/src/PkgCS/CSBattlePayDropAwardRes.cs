/*
 * Carries a battle response made of an int result and a signed-byte selection index, and converts
 * it to and from TDR byte buffers or a readable text dump. Each byte[] overload checks its buffer
 * arguments, wraps the array in a TdrReadBuf or TdrWriteBuf, and hands off to the buffer-based
 * overload that does the field work. Fields go in declaration order, iResult before chSelectIndex,
 * and each step returns at the first error code. load follows the same path as unpack but first
 * calls disableEndian on the read buffer.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
public class CSBattlePayDropAwardRes : tsf4g_csharp_interface {
	/// <summary>
	/// BASEVERSION and CURRVERSION are both 1, so every requested cutVer ends up as 1: 0 or 7
	/// become 1, 1 stays 1, and the too-small check then passes.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
    public int iResult ;
    public sbyte chSelectIndex ;
	/// <summary>
	/// Sets nothing, so the fields keep their C# default of 0, and the result is always
	/// TDR_NO_ERROR.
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
		// Rejects a null or empty array, or a size larger than the array, before any buffer object
		// is built.
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// buffer and usedSize are written back only on success; after a failed pack, usedSize
		// keeps the caller's value.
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


		// Written after iResult, and unpack and load read in the same order; reordering either
		// side misaligns the bytes.
		iRet = destBuf.writeInt8 (chSelectIndex);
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
		// usedSize is set even when unpack fails, so it shows how far the reader got before the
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


		iRet = srcBuf.readInt32(ref iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}


		iRet = srcBuf.readInt8(ref chSelectIndex);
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
		// This call is the only difference from unpack: the buffer's endian handling is switched
		// off before any field is read.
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


		iRet = srcBuf.readInt8(ref chSelectIndex);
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
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		// Printed as two hex digits, so an index of 10 shows as 0x0a.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chSelectIndex]", "0x{0:x2}", chSelectIndex);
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
		// Returns this code unconditionally and leaves sizeInfo untouched; the byte[] overload can
		// return TDR_ERR_INVALID_BUFFER_PARAMETER before reaching here.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
