/*
 * Defines a request holding a count byte and a fixed array of 16 position records, and converts it
 * between object and byte form. The byte-array overloads of pack, unpack and load check the
 * buffer, wrap it in a TDR buffer and call the buffer overloads. Those overloads clamp the cut
 * version, then walk the records. pack and unpack move only the first bPosCnt records, while load
 * reads all 16. visualize renders the fields as indented text.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
    public class CSEnterGangMapReq : tsf4g_csharp_interface {
        public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Number of astPos entries that pack, unpack and visualize treat as in use. Each of them
		/// refuses a value above 16, the array length.
		/// </summary>
		public byte bPosCnt;
		public PosData[] astPos;

		/// <summary>
		/// All 16 slots are filled here, so later loops can call methods on any entry without
		/// checking for null.
		/// </summary>
		public CSEnterGangMapReq () {
			astPos = new PosData[16];
			for (int i = 0; i < 16; i++) {
				astPos[i] = new PosData();
			}
		}

		/// <summary>
		/// Sets the count to zero and resets each of the 16 records in order. It stops at the first
		/// record whose construct fails and returns that error.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            bPosCnt = 0;
	        for (int i = 0; i < 16; i++) {
	            iRet = astPos[i].construct();
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	            	return iRet;
	            }
	        }
            
            return iRet;
		}

		public TdrError.ErrorType pack(ref byte[]buffer, int size, ref int usedSize, uint cutVer) {
			// A null or empty buffer, or a size larger than the array, is refused before any
			// wrapper is built.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
			// The caller's buffer reference and usedSize change only on success. On failure
			// usedSize keeps whatever value it had.
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION, means the current version, so 0 and 7 both
			// become 1.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUT_VER_VIOLATION;
			}

	        // The count byte is written before the limit check below. When bPosCnt exceeds 16, the
	        // error returns with that byte already in the buffer.
	        iRet = destBuf.writeUInt8(bPosCnt);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        if (16 < bPosCnt) {
	        	return TdrError.ErrorType.TDR_ERR_USED_SIZE_TOO_LARGE;
	        }
	        // Only the first bPosCnt records are written. With bPosCnt 3, records 0 to 2 follow
	        // the count byte and records 3 to 15 are left out.
	        for (int i = 0; i < bPosCnt; i++) {
	            iRet = astPos[i].pack(ref destBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	            	return iRet;
	            }
	        }

	        return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, so it shows how far reading got.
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

	        iRet = srcBuf.readUInt8(ref bPosCnt);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        // A received count above 16 is refused because the records would not fit the fixed
	        // array. bPosCnt already holds that value when the error returns.
	        if (16 < bPosCnt) {
	        	return TdrError.ErrorType.TDR_ERR_USED_SIZE_TOO_LARGE;
	        }
	        for (int i = 0; i < bPosCnt; i++) {
	            iRet = astPos[i].unpack(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	            	return iRet;
	            }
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

		/// <summary>
		/// Unlike unpack, this calls disableEndian on the buffer first and never checks bPosCnt
		/// against 16.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUT_VER_VIOLATION;
			}

	        iRet = srcBuf.readUInt8(ref bPosCnt);

	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        // All 16 records are read whatever bPosCnt says, so the input must hold the full
	        // fixed-size array.
	        for (int i = 0; i < 16; i++) {
	            iRet = astPos[i].load(ref srcBuf, cutVer);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	            	return iRet;
	            }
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

			// The count prints as two hex digits, so 12 shows as 0x0c.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPosCnt]", "0x{0:x2}", bPosCnt);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	        	return iRet;
	        }

	        if (16 < bPosCnt) {
	        	return TdrError.ErrorType.TDR_ERR_USED_SIZE_TOO_LARGE;
	        }
	        for (int i = 0; i < bPosCnt; i++) {
	            if (null == astPos[i]) { continue;}
	            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPos]", i, true);
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	            	return iRet;
	            }

	            // A negative indent is passed down unchanged; otherwise each record is nested one
	            // level deeper.
	            if (0 > indent) {
	            	iRet = astPos[i].visualize(ref destBuf, indent, separator);
	            } else {
	            	iRet = astPos[i].visualize(ref destBuf, indent + 1, separator);
	            }
	            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
	            	return iRet;
	            }
	        }

	        return iRet;
		}

		/// <summary>
		/// Checks and wraps the buffer, but the inner overload always answers that the operation is
		/// not supported.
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
