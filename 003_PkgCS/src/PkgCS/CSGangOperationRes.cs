/*
 * Serializes a result code followed by a CSGangOperationContext. pack writes chResult as one
 * signed byte and then lets the context append its bytes; unpack and load read them back in that
 * same order, so the byte must stay first for both sides to agree. The byte-array overloads check
 * the buffer and delegate to the TdrWriteBuf or TdrReadBuf overloads, which adjust cutVer before
 * any field is touched. visualize prints the result, then a label for the context followed by the
 * context's own output.
 */
using tsf4g_tdr_csharp;
namespace PkgCS{
public class CSGangOperationRes: tsf4g_csharp_interface {
	/// <summary>
	/// Sent on the wire as a single signed byte, range -128 to 127.
	/// </summary>
	public sbyte chResult;
	/// <summary>
	/// Allocated by the constructor so pack, unpack, load and visualize can dereference it without
	/// a null check.
	/// </summary>
	public CSGangOperationContext stCSGangOperationContext;
	public CSGangOperationRes() {
		stCSGangOperationContext = new CSGangOperationContext();
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// On success the caller's buffer is set to the writer's begin pointer and usedSize to the
		// bytes written; on failure neither is changed.
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// 0 or any value above CURRVERSION becomes CURRVERSION; with both version constants at 1,
		// cutVer is 1 past this point.
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// A failure here returns before the context is written.
		iRet = destBuf.writeInt8(chResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = stCSGangOperationContext.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// Set even when decoding fails part way.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readInt8(ref chResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = stCSGangOperationContext.unpack(ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
		// load differs from unpack only in calling disableEndian on the reader first; the field
		// order read afterwards is the same.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readInt8(ref chResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		iRet = stCSGangOperationContext.load(ref srcBuf, cutVer);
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


		// The result is shown as two hex digits, so for example 5 prints as 0x05.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", chResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSGangOperationContext]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// A negative indent is forwarded as is; otherwise the nested context is indented one level
		// deeper.
		if (0 > indent) {
			iRet = stCSGangOperationContext.visualize(ref destBuf, indent, separator);
		} else {
			iRet = stCSGangOperationContext.visualize(ref destBuf, (indent + 1), separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
		// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case; nothing is read from srcBuf.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

}
