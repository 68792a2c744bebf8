/*
 * Serializes one dungeon entry: two one-byte fields, a 16-bit count wCnt and up to one hundred
 * COMDT_LEVEL_INFO records. pack and unpack move the three header fields and then only the first
 * wCnt records through one shared buffer. load reads the header and then all one hundred records,
 * and visualize prints the header and then each used record one indent level deeper. Each
 * byte-array overload checks its arguments, builds the buffer and hands off to the buffer
 * overload.
 */
namespace PkgCS
{
	// Types
	public class COMDT_DUNGEON_INFO: tsf4g_csharp_interface
	{
		public COMDT_DUNGEON_INFO ()
		{
			// All 100 records are created up front, so the loops below index the array without
			// null checks and load can fill every slot.
			astLevelInfo = new COMDT_LEVEL_INFO [100];
			for (int i = 0; i < 100; ++i) {
				astLevelInfo [i] = new COMDT_LEVEL_INFO ();
			} // for
		} // ()

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bGameMode;
		public byte bDungeonType;
		/// <summary>
		/// A ushort can hold up to 65535, but pack, unpack and visualize reject anything above 100.
		/// </summary>
		public ushort wCnt;
		public COMDT_LEVEL_INFO[] astLevelInfo;

		#region tsf4g_csharp_interface Members

		public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		} // construct

		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size beyond its length, is refused; on success the
			// packed length comes back in usedSize.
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

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THEN_DEFINED_VERSION;
			} // if

			// The header is bGameMode (1 byte), bDungeonType (1 byte) and wCnt (2 bytes), followed
			// by wCnt records of 9 bytes each, e.g. wCnt 3 packs to 4 + 27 = 31 bytes.
			ret = destBuf.writeUInt8 (bGameMode);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			ret = destBuf.writeUInt8 (bDungeonType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			ret = destBuf.writeUInt16 (wCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			// The header is already written when a count above 100 is found, so four bytes sit in
			// destBuf when this error returns.
			if (100 < wCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_ARRAY_OVER;
			} // if

			for (int i0 = 0; i0 < wCnt; ++i0) {
				ret = astLevelInfo [i0].pack (ref destBuf, cutVer);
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

			// usedSize reports how far the read went, whether or not unpack succeeded.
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

			ret = srcBuf.readUInt8 (ref bGameMode);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			ret = srcBuf.readUInt8 (ref bDungeonType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			// wCnt is stored before the range check, so a rejected value such as 200 stays in the
			// field after the error.
			ret = srcBuf.readUInt16 (ref wCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			if (100 < wCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_ARRAY_OVER;
			} // if

			// Only the first wCnt records are refreshed; entries from index wCnt to 99 keep their
			// earlier contents.
			for (int i0 = 0; i0 < wCnt; ++i0) {
				ret = astLevelInfo [i0].unpack (ref srcBuf, cutVer);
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
			// The nested COMDT_LEVEL_INFO loads make this call again on the same buffer.
			srcBuf.disableEndian ();

			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} // if

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THEN_DEFINED_VERSION;
			} // if

			ret = srcBuf.readUInt8 (ref bGameMode);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			ret = srcBuf.readUInt8 (ref bDungeonType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			ret = srcBuf.readUInt16 (ref wCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			// Reads all 100 records whatever wCnt says and without the limit check, so the load
			// layout is fixed at 4 + 100 × 9 = 904 bytes.
			for (int i0 = 0; i0 < 100; ++i0) {
				ret = astLevelInfo [i0].load (ref srcBuf, cutVer);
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

			// The one-byte fields print as two hex digits (5 → 0x05), while wCnt prints in
			// decimal.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bGameMode]", "0x{0:x2}", bGameMode);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if


			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bDungeonType]", "0x{0:x2}", bDungeonType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if


			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[wCnt]", "{0:d}", wCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			} // if

			// The header lines are already in destBuf when an oversized count stops the output
			// here.
			if (100 < wCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_ARRAY_OVER;
			} // if

			for (int i0 = 0; i0 < wCnt; ++i0) {
				// A null slot is skipped silently, with no index line printed for it.
				if (null == astLevelInfo [i0]) {
					continue;
				} // if
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astLevelInfo]", i0, true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				} // if

				// An indent below zero passes through unchanged; otherwise each level adds one,
				// e.g. 0 → 1 for the level records.
				if (0 > indent) {
					ret = astLevelInfo [i0].visualize (ref destBuf, indent, separator);
				} // if
				else {
					ret = astLevelInfo [i0].visualize (ref destBuf, indent + 1, separator);
				} // else

				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				} // if
			} // for

			return ret;

		} // visualize

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			// An empty array, or a size past the array's end, returns TDR_ERR_ARG_BUF_NOT_ENOUGH.
			if (0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
			} // if

			tsf4g_tdr_csharp.TdrReadBuf readBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo (readBuf, ref sizeInfo);

			return iRet;
		} // getSizeInfo

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_UNKOWN_ERROR for every input; srcBuf and sizeInfo are not touched.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKOWN_ERROR;
		} // getSizeInfo

		#endregion

	}
} // namespace PkgCS
