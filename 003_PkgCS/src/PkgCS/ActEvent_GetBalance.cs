/*
 * Holds two unsigned 32-bit counters, moves them to and from byte buffers through the
 * tsf4g_tdr_csharp read and write buffers, and renders them as text. Each byte-array entry point
 * checks the array, wraps it in a read or write buffer and delegates to the overload that takes
 * that buffer. That overload clamps the requested version, then handles dwBalanceValue before
 * dwAddValue. The field order is the same in pack, unpack, load and visualize.
 */
namespace PkgCS {
public class ActEvent_GetBalance : tsf4g_csharp_interface {
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so every cutVer is clamped to 1 and the
		/// minimum-version check passes.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public uint	dwBalanceValue;	/* RMB的后台结余 */
		public uint	dwAddValue;	/* 增加了多少 */
		public ActEvent_GetBalance() {
		}

		public  tsf4g_tdr_csharp.TdrError.ErrorType 
		construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			// An empty array, or a size larger than the array, is rejected before any buffer is
			// created; a 4-byte array with size 8 returns TDR_ERR_INVALID_PARAMETER.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			// buffer and usedSize are updated only when the inner pack returns zero; on failure
			// the caller's usedSize is left unchanged.
			if (ret == 0) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION means the current version, so 0 becomes 1 and 5
			// also becomes 1.
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}

			// The first failed write stops the method and its error is returned, so dwAddValue is
			// not written after a failed balance write.
			ret = destBuf.writeUInt32(dwBalanceValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}


			ret = destBuf.writeUInt32(dwAddValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

			// Unlike pack, usedSize is taken from the read buffer even when reading fails.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}

			ret = srcBuf.readUInt32(ref dwBalanceValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}


			ret = srcBuf.readUInt32(ref dwAddValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return ret;
		}
 
		/// <summary>
		/// Reads the same two fields in the same order as unpack; the only difference is the
		/// disableEndian call on srcBuf, made before both reads.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}

			ret = srcBuf.readUInt32(ref dwBalanceValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}


			ret = srcBuf.readUInt32(ref dwAddValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Builds a fresh TdrVisualBuf, fills it through the overload below and copies its text
		/// into buffer even when that overload fails part-way.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent = 0, char separator = '|')
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return ret;
		}
 
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent = 0, char separator = '|') {
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed as a labelled decimal line at the given indent; a failure on
			// the first line stops before the second is printed.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBalanceValue]", "{0:d}", dwBalanceValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAddValue]", "{0:d}", dwAddValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
 
		/// <summary>
		/// Reads nothing from srcBuf and leaves sizeInfo unchanged, so both getSizeInfo overloads
		/// end in TDR_ERROR_TYPE_INFO_AFTER_UNION once the byte-array checks pass.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,  ref uint sizeInfo) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_TYPE_INFO_AFTER_UNION;
		}
	}
}
