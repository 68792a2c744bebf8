/*
 * Holds a 64-bit unsigned id and a 32-bit signed value, and converts them between object fields, a
 * byte buffer and text. The byte-array overloads wrap the array in a TdrWriteBuf or TdrReadBuf and
 * hand it to the buffer overloads. pack writes ullUniqueID, then iHpPct, 12 bytes in total, and
 * unpack and load read them back in that order. load first calls disableEndian on the read buffer,
 * which is the only step that sets it apart from unpack. visualize prints both fields in decimal,
 * and getSizeInfo returns an error code for any input.
 */
namespace PkgCS {
	/// <summary>
	/// The encoded form is the 8-byte id followed directly by the 4-byte value, with nothing before
	/// or between them.
	/// </summary>
	public class ExpeditionTowerItem:tsf4g_csharp_interface {
		public ulong	ullUniqueID;
		public int	iHpPct;
		public ExpeditionTowerItem() {
		}
		/// <summary>
		/// Sets nothing; ullUniqueID and iHpPct keep their current values, which are 0 for a new
		/// instance.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_ERR_ARG_TDRBUF_VALUE;
			}
			tsf4g_tdr_csharp.TdrWriteBuf	_tWriteBuf = new tsf4g_tdr_csharp.TdrWriteBuf( ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet;
			iRet = this.pack(ref _tWriteBuf, cutVer);
			// buffer and usedSize change only when packing succeeds; a successful call reports
			// usedSize 12 (8 + 4).
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = _tWriteBuf.getBeginPtr();
				usedSize = _tWriteBuf.getUsedSize();
			};
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or anything above CURRVERSION, is replaced by CURRVERSION; with both
			// versions at 1, a caller passing 0 or 3 is packed as version 1.
			if( cutVer == 0 || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer   ) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_WRONG_VERSION;
			}
			// The id is written first; the first write that fails has its error returned without
			// trying the next one.
			iRet = destBuf.writeUInt64( ullUniqueID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeInt32( iHpPct);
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
			// usedSize is set even after a failed unpack, so it shows how many bytes were
			// consumed.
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
			// Reads follow the pack order; if the id read fails, iHpPct is not read and keeps its
			// old value.
			iRet = srcBuf.readUInt64( ref ullUniqueID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readInt32( ref iHpPct);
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
			// This disableEndian call on srcBuf is the only step not in unpack, and everything
			// after it matches unpack, so any difference between the two results comes from how
			// srcBuf reads these multi-byte fields after the call.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer   ) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_WRONG_VERSION;
			}
			iRet = srcBuf.readUInt64( ref ullUniqueID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readInt32( ref iHpPct);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			tsf4g_tdr_csharp.TdrVisualBuf _tVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref _tVisualBuf, indent, separator);
			// The text is taken even if the inner call failed, so it may hold only the id line.
			buffer = _tVisualBuf.getVisualBuf();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Both fields use the {0:d} format and print as plain decimal; for example, iHpPct 75
			// prints as 75, where ExpeditionSlotInfo prints its bytes in hex.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUniqueID]", "{0:d}", ullUniqueID); 
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHpPct]", "{0:d}", iHpPct); 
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
			// Gives TDR_ERR_CSHARP_UNKOWN_ENTRY for every input, without reading srcBuf or setting
			// sizeInfo.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_UNKOWN_ENTRY;
		}
		/// <summary>
		/// Both are 1, so clamping turns every cutVer into 1, and a cutVer left below BASEVERSION
		/// is what would trigger TDR_ERR_CSHARP_WRONG_VERSION.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
	} // public class ExpeditionTowerItem
} // namespace PkgCS
