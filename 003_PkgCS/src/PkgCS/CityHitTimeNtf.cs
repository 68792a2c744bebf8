/*
 * Serialises a time value and a one-byte troop type to and from a byte buffer as a fixed 5-byte
 * record. dwTime goes first as an unsigned 32-bit integer, followed by bTroopType as one byte.
 * pack, unpack and load each come as a byte-array wrapper that validates arguments and builds a
 * TdrWriteBuf or TdrReadBuf, plus a buffer overload that holds the field logic. Readers must walk
 * the fields in the same order pack writes them, and each step stops at the first TdrError that is
 * not TDR_NO_ERROR.
 */
namespace PkgCS
{
	public class CityHitTimeNtf : tsf4g_csharp_interface
	{
		public CityHitTimeNtf() {
		}

		/// <summary>
		/// This field goes first on the wire and takes 4 bytes.
		/// </summary>
		public uint dwTime;
		/// <summary>
		/// This field goes second on the wire and is a single byte, so its values run from 0 to
		/// 255.
		/// </summary>
		public byte bTroopType;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			// A null, empty or too-short array comes back as TDR_ERR_INVALID_PARAMETER before any
			// buffer is built.
			if (null == buffer || 0 == buffer.GetLength(0) || size >  buffer.GetLength(0)) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER; }

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
				// These are handed back through ref only after the whole record was written. On
				// failure, buffer and usedSize stay as the caller gave them; usedSize becomes 5
				// only on success.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 selects CURRVERSION and any higher value is lowered to it, so a request for
			// version 3 packs as version 1.
			if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_ERROR; }

			iRet = destBuf.writeUInt32(this.dwTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

			// bTroopType is written after dwTime; swapping these two writes would change the byte
			// layout and break every reader of the record.
			iRet = destBuf.writeUInt8(this.bTroopType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size >  buffer.GetLength(0)) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER; }
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is reported even on failure, so a caller can see how many bytes were
			// consumed before the read stopped.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_ERROR; }
			iRet = srcBuf.readUInt32( ref this.dwTime );
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

			// The earlier dwTime read is not undone if this one fails, so the object can be left
			// half updated.
			iRet = srcBuf.readUInt8( ref this.bTroopType );
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size >  buffer.GetLength(0)) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER; }
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// disableEndian is called before the version check, so the buffer setting changes even
			// when load then returns an error. Apart from this call, load reads exactly like
			// unpack.
			srcBuf.disableEndian();
			if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_ERROR; }
			iRet = srcBuf.readUInt32( ref this.dwTime );
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			iRet = srcBuf.readUInt8( ref this.bTroopType );
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType visualRes = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return visualRes;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType visualRes = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			visualRes = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwTime]", "{0:d}", dwTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != visualRes) {return visualRes;}

			// bTroopType is shown as two hex digits, so 10 prints as 0x0a, while dwTime above
			// prints in decimal.
			visualRes = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[bTroopType]", "0x{0:x2}", bTroopType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != visualRes) {return visualRes;}

			return visualRes;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (0 == buffer.GetLength(0) || size >  buffer.GetLength(0)) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER; }
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_WRONG_USAGE_FOR_CURVERION; sizeInfo is never written.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_USAGE_FOR_CURVERION;
		}
	} // public class CityHitTimeNtf
} // namespace PkgCS
