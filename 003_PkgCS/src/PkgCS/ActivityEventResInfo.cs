/*
 * Follows the same selector-driven layout as ActivityEventInfo but has a single member. Selector 1
 * carries the int iReserve; every other selector maps to nothing, so pack writes no bytes, unpack
 * and load read none, and each still returns success. Byte-array overloads validate and wrap the
 * array before delegating to the buffer overloads, which clamp the version first. The selector is
 * not stored, so callers pass it on each call.
 */
namespace PkgCS {
public class ActivityEventResInfo {
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// With both version constants at 1, any cutVer clamps to 1 and the minimum-version check
		/// passes.
		/// </summary>
		public static readonly uint CURRVERSION = 1;

		public int	iReserve;	/* 预留 */
		/*需要特殊消耗的活动,没有回应*/
		public ActivityEventResInfo() {
		}

		public  tsf4g_tdr_csharp.TdrError.ErrorType construct(long selector) {
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Only selector 1 has anything to reset; any other selector returns success with no
			// change.
			if (1 == selector) {
				iReserve = 0;
			}
			return ret;
		}

 
		public  tsf4g_tdr_csharp.TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			// An empty array, or a size past its end, returns TDR_ERR_INVALID_PARAMETER before any
			// buffer is built.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
			// On success buffer is replaced by the write buffer's start and usedSize by its used
			// size; a nonzero result leaves both as the caller passed them.
			if (ret == 0) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType pack(long selector, ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {

			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}

			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// For selector 1 the 32-bit iReserve is the whole payload; selector 2, for example,
			// writes nothing and returns TDR_NO_ERROR.
			if (1 == selector) {
				ret = destBuf.writeInt32(iReserve);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}

			}
			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);

			// usedSize is set whether or not reading succeeded.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType unpack(long selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {

			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}

			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (1 == selector) {
				ret = srcBuf.readInt32(ref iReserve);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}

			}
			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType load(long selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			// disableEndian is called on srcBuf first; apart from that, load reads exactly what
			// unpack reads.
			srcBuf.disableEndian();

			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}

			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (1 == selector) {
				ret = srcBuf.readInt32(ref iReserve);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}

			}
			return ret;
		}

		/// <summary>
		/// Collects the text from the public overload and returns it in buffer even if printing
		/// failed.
		/// </summary>
		private tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref string buffer, int indent = 0, char separator = '|')
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(selector, ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent = 0, char separator = '|') {
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Only iReserve is ever printed; other selectors leave destBuf untouched and return
			// success.
			if (1 == selector) {
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}

			}
			return ret;
		}
	}
}
