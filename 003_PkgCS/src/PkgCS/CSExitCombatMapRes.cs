/*
 * Carries a single signed 16-bit result code and moves it between object form and a byte buffer.
 * Each operation has a byte-array wrapper that checks its arguments, wraps the array in a
 * TdrWriteBuf or TdrReadBuf, delegates to the buffer overload and reports the byte count. pack
 * writes nResult, unpack and load read it back, and visualize renders it as text. Every step
 * returns a TdrError code instead of throwing.
 */
namespace PkgCS
{
	public class CSExitCombatMapRes : tsf4g_csharp_interface
	{
		public CSExitCombatMapRes() {
		}

		/// <summary>
		/// This is the whole wire payload: two bytes written by writeInt16 and read back by
		/// readInt16.
		/// </summary>
		public short nResult;
		/// <summary>
		/// Both versions are 1, so the clamping in pack, unpack and load turns any cutVer into 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// There are no fields to set up, so nResult stays at its default 0 and TDR_NO_ERROR is
		/// returned.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			// Rejects a null or empty array and a size larger than the array, so the write buffer
			// never spans more bytes than exist.
			if (null == buffer || 0 == buffer.GetLength(0) || size >  buffer.GetLength(0)) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER; }

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			// buffer and usedSize change only on success; after a failed write, usedSize keeps
			// whatever the caller passed in.
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Zero means current, and a version newer than this type knows is cut down to it:
			// cutVer 0 and cutVer 7 both become 1.
			if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_ERROR; }

			iRet = destBuf.writeInt16(this.nResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size >  buffer.GetLength(0)) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER; }
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack failed, so it shows how far the read got before the
			// error.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_ERROR; }
			iRet = srcBuf.readInt16( ref this.nResult );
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

			// This call is the only difference from unpack, and it runs before the version check,
			// so it applies even when that check returns an error.
			srcBuf.disableEndian();
			if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_ERROR; }
			iRet = srcBuf.readInt16( ref this.nResult );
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
			// nResult is printed in decimal, and a failed print is returned at once.
			visualRes = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[nResult]", "{0:d}", nResult);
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
		/// Always returns TDR_ERR_WRONG_USAGE_FOR_CURVERION and leaves sizeInfo unchanged, so the
		/// byte-array overload can report only that or a parameter error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_USAGE_FOR_CURVERION;
		}
	} // public class CSExitCombatMapRes

} // namespace PkgCS
