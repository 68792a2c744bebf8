/*
 * Serializes a list of up to ten COMDT_DUNGEON_INFO records, preceded by a one-byte count bCnt.
 * pack and unpack write or read the count and then only the first bCnt records, passing the same
 * buffer and the normalized version down so each record continues where the one before it stopped.
 * load reads the count and then all ten records as a fixed layout. visualize prints the count and
 * each used record, and getSizeInfo only returns an error code.
 */
namespace PkgCS
{
	public class COMDT_DUNGEON: tsf4g_csharp_interface
	{
		public COMDT_DUNGEON ()
		{
			// The constructor fills all ten slots, so pack, unpack and load can index any slot
			// without null checks; construct leaves them alone.
			astDungeonInfo = new COMDT_DUNGEON_INFO [10];
			for (int i = 0; i < 10; ++i) {
				astDungeonInfo [i] = new COMDT_DUNGEON_INFO ();
			} // for
		} // ()

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// A single byte, so 0 to 255 can arrive, but pack, unpack and visualize accept only 0 to
		/// 10.
		/// </summary>
		public byte bCnt;
		public COMDT_DUNGEON_INFO[] astDungeonInfo;

		#region tsf4g_csharp_interface Members

		public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		} // construct

		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Bad array arguments give TDR_ERR_ARG_BUF_NOT_ENOUGH here, while COMDT_CAMP_INFO and
			// COMDT_LEVEL_INFO report TDR_ERR_INVALID_BUFFER_PARAMETER for the same case.
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
			} // if

			tsf4g_tdr_csharp.TdrWriteBuf writeBuf = new tsf4g_tdr_csharp.TdrWriteBuf (ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack (ref writeBuf, cutVer);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = writeBuf.getBeginPtr ();
				usedSize = writeBuf.getUsedSize ();
			} // if

			return iRet;
		} // pack

		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} // if

			// This version error code differs from the TDR_ERR_CUTVER_TOO_SMALL that
			// COMDT_CAMP_INFO and COMDT_LEVEL_INFO return for the same check.
			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THEN_DEFINED_VERSION;
			} // if

			// The packed size is 1 byte plus each record's packed size; with bCnt 2 and records
			// holding 3 and 0 levels, that is 1 + (4 + 27) + (4 + 0) = 36 bytes.
			ret = destBuf.writeUInt8 (bCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			// bCnt is written before this check, so a count of 11 leaves one byte in destBuf and
			// returns TDR_ERR_INDEX_ARRAY_OVER.
			if (10 < bCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_ARRAY_OVER;
			} // if

			for (int i0 = 0; i0 < bCnt; ++i0) {
				ret = astDungeonInfo [i0].pack (ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				} // if
			} // for


			return ret;
		} // pack

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
			} // if

			tsf4g_tdr_csharp.TdrReadBuf readBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack (ref readBuf, cutVer);

			// usedSize is updated even on failure, unlike pack, which writes it back only on
			// success.
			usedSize = readBuf.getUsedSize ();

			return iRet;
		} // unpack

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THEN_DEFINED_VERSION;
			}

			// bCnt is overwritten before it is checked, and records past bCnt keep whatever they
			// held before.
			ret = srcBuf.readUInt8 (ref bCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			if (10 < bCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_ARRAY_OVER;
			} // if

			for (int i0 = 0; i0 < bCnt; ++i0) {
				ret = astDungeonInfo [i0].unpack (ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				} // if
			} // for


			return ret;
		} // unpack

		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
			} // if

			tsf4g_tdr_csharp.TdrReadBuf readBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load (ref readBuf, cutVer);

			usedSize = readBuf.getUsedSize ();

			return iRet;
		} // load

		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before the version check; each nested COMDT_DUNGEON_INFO and COMDT_LEVEL_INFO
			// load makes the same call on this buffer.
			srcBuf.disableEndian ();

			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} // if

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THEN_DEFINED_VERSION;
			} // if

			ret = srcBuf.readUInt8 (ref bCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			// All ten records are read regardless of bCnt, and bCnt is not range-checked, giving a
			// fixed layout of 1 + 10 × 904 = 9041 bytes.
			for (int i0 = 0; i0 < 10; ++i0) {
				ret = astDungeonInfo [i0].load (ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				} // if
			} // for


			return ret;
		} // load

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf tempBuf = new tsf4g_tdr_csharp.TdrVisualBuf ();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize (ref tempBuf, indent, separator);

			buffer = tempBuf.getVisualBuf ();

			return iRet;
		} // visualize

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			if (10 < bCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_ARRAY_OVER;
			} // if

			for (int i0 = 0; i0 < bCnt; ++i0) {
				// Null slots are skipped and their index is not printed; the constructor fills
				// every slot, so this only matters if a caller stored null.
				if (null == astDungeonInfo [i0]) {
					continue;
				} // if
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astDungeonInfo]", i0, true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				} // if

				// A negative indent passes through unchanged; zero or more goes one level deeper
				// for the nested record.
				if (0 > indent) {
					ret = astDungeonInfo [i0].visualize (ref destBuf, indent, separator);
				} // if
				else {
					ret = astDungeonInfo [i0].visualize (ref destBuf, indent + 1, separator);
				} // else

				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				} // if
			} // for

			return ret;

		} // visualize

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
			} // if

			tsf4g_tdr_csharp.TdrReadBuf readBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo (readBuf, ref sizeInfo);

			return iRet;
		} // getSizeInfo

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_UNKOWN_ERROR without reading srcBuf; the byte-array overload above
			// still checks its arguments and builds a reader first.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKOWN_ERROR;
		} // getSizeInfo

		#endregion

	}
} // namespace PkgCS
