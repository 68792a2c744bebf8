/*
 * Holds three one-byte values and moves them between object fields, a byte buffer and readable
 * text. The byte-array overloads wrap the array in a TdrWriteBuf or TdrReadBuf and pass it to the
 * buffer overloads, which do the work. pack, unpack and load all use the fixed order bBitmap,
 * bStep, bStepStatus, so a successful pack writes three bytes. visualize builds the text form in
 * the same two-step way. getSizeInfo also wraps its array in a read buffer, but gets only an error
 * code back.
 */
namespace PkgCS {
	/// <summary>
	/// One instance is one three-byte record; its encoded form is exactly the field order below,
	/// with no length prefix and nothing between fields.
	/// </summary>
	public class ExpeditionSlotInfo:tsf4g_csharp_interface {
		public byte	bBitmap;
		public byte	bStep;
		public byte	bStepStatus;
		public ExpeditionSlotInfo() {
		}
		/// <summary>
		/// Does no initialization; the fields keep whatever values they already hold, which is zero
		/// for a new instance.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			// Rejects a null or empty array, and a size larger than the array, before any buffer
			// is built; size is the limit handed to the writer.
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_ERR_ARG_TDRBUF_VALUE;
			}
			tsf4g_tdr_csharp.TdrWriteBuf	_tWriteBuf = new tsf4g_tdr_csharp.TdrWriteBuf( ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet;
			iRet = this.pack(ref _tWriteBuf, cutVer);
			// buffer and usedSize are set only on success, so after a failed pack usedSize keeps
			// the caller's value; after a success it is 3.
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = _tWriteBuf.getBeginPtr();
				usedSize = _tWriteBuf.getUsedSize();
			};
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION falls back to CURRVERSION; with both constants at
			// 1, a cutVer of 0 or 5 becomes 1 and passes the check below.
			if( cutVer == 0 || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer   ) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_WRONG_VERSION;
			}
			// Each write ends the method on its first error, so a failed pack can leave the
			// earlier bytes already written in destBuf.
			iRet = destBuf.writeUInt8( bBitmap);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeUInt8( bStep);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeUInt8( bStepStatus);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_ERR_ARG_TDRBUF_VALUE;
			}
			tsf4g_tdr_csharp.TdrReadBuf _tReadBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref _tReadBuf, cutVer);
			// usedSize is copied whether or not unpack succeeded, unlike pack, so it shows how far
			// reading got.
			usedSize = _tReadBuf.getUsedSize();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer   ) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_WRONG_VERSION;
			}
			// Fields are read in the same order pack writes them; a failed read returns at once
			// and leaves later fields with their previous values.
			iRet = srcBuf.readUInt8( ref bBitmap);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8( ref bStep);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8( ref bStepStatus);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_ERR_ARG_TDRBUF_VALUE;
			}
			tsf4g_tdr_csharp.TdrReadBuf _tReadBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref _tReadBuf, cutVer);
			usedSize = _tReadBuf.getUsedSize();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			// load differs from unpack only in this disableEndian call on srcBuf; every field read
			// here is a single byte, so byte order cannot change its value.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer   ) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_WRONG_VERSION;
			}
			iRet = srcBuf.readUInt8( ref bBitmap);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8( ref bStep);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8( ref bStepStatus);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			tsf4g_tdr_csharp.TdrVisualBuf _tVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref _tVisualBuf, indent, separator);
			// The text is copied out even when the inner call fails, so buffer may hold only the
			// fields printed before the error.
			buffer = _tVisualBuf.getVisualBuf();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed as its bracketed name and a two-digit hex value; for example,
			// bStep 10 appears as 0x0a.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBitmap]", "0x{0:x2}", bBitmap); 
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStep]", "0x{0:x2}", bStep); 
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStepStatus]", "0x{0:x2}", bStepStatus); 
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo) {
			if(buffer.GetLength(0) == 0  ||  size >buffer.GetLength(0)){
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_ERR_ARG_TDRBUF_VALUE;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new  tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
			// Returns TDR_ERR_CSHARP_UNKOWN_ENTRY for any input and leaves sizeInfo unchanged, so
			// the array overload above returns the same code once its checks pass.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_UNKOWN_ENTRY;
		}
		/// <summary>
		/// Both constants are 1, so clamping turns every cutVer into 1 in pack, unpack and load.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
	} // public class ExpeditionSlotInfo
} // namespace PkgCS
