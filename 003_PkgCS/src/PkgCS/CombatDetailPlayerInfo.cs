/*
 * Holds a record made of a name, a short gang name, nested position data, two one-byte counts and
 * up to four head-icon entries, and converts it between byte buffers and objects in two ways, plus
 * a readable text dump. pack and unpack use a length-prefixed layout: each string follows a 4-byte
 * size, and only the first bHeadCnt icon entries are written or read. load reads a fixed layout
 * with endian conversion off: the strings take 128 and 32 bytes, and all four icon entries are
 * read whatever the count. Each byte-array overload wraps the array in a buffer object and calls
 * the buffer overload, and every step stops at the first error it returns. The nested PosData and
 * PlayerHeadIconInfo objects are handled by the same call and receive the same cutVer.
 */
namespace PkgCS
{
	public class CombatDetailPlayerInfo : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates every array at its full capacity so reads can fill it in place. All four icon
		/// slots are created here, and load depends on that because it reads into all four.
		/// </summary>
		public CombatDetailPlayerInfo ()
		{
			szName = new byte [128];
			szGangShortName = new byte [32];
			stPosData = new PosData ();
			astHeadIconInfo = new PlayerHeadIconInfo [4];
			for (int i = 0; i < 4; i++) {
				astHeadIconInfo [i] = new PlayerHeadIconInfo ();
			}
		}

		/// <summary>
		/// Resets the nested position data, both counts and every icon slot, returning the first
		/// nested error. The two name arrays keep their contents.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType tmpRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			tmpRet = stPosData.construct ();
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			bPlayerCnt = 0;

			bHeadCnt = 0;

			for (int i = 0; i < 4; i++) {
				tmpRet = astHeadIconInfo [i].construct ();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
					return tmpRet;
				}
			}

			return tmpRet;
		}

		/// <summary>
		/// Fails on a null or empty array or on a size larger than the array. Only on success are
		/// buffer and usedSize replaced from the write buffer; on failure both are left untouched.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) { 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType tmpRet = pack (ref destBuf, cutVer);
			if (tmpRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			return tmpRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType tmpRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION. With both versions at
			// 1, inputs of 0, 1 and 5 all become 1, so the BASEVERSION check below cannot fail for
			// these values.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			int iCurUserSizePos = 0;
			int iCurLen = 0;

			// Records where the 4-byte size slot starts and reserves it. The string is written
			// first, and its measured size is then written back into this slot.
			iCurUserSizePos = destBuf.getUsedSize ();

			tmpRet = destBuf.reserve (4);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			iCurLen = destBuf.getUsedSize ();

			// cstrlen counts the bytes before the first zero. The count must stay below 128 so
			// that the terminator still fits in the 128-byte field; a 127-byte name is accepted
			// and gives a written size of 128.
			int iSize_szName = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szName);

			if (!(iSize_szName < 128)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			tmpRet = destBuf.writeCString (szName, iSize_szName);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			tmpRet = destBuf.writeUInt8 (0x0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			int iStrSize = 0;

			// The size covers the string plus the terminator written just above. For example,
			// "Bob" is 3 bytes plus 1, so 4 is stored in the slot.
			iStrSize = destBuf.getUsedSize () - iCurLen;
			tmpRet = destBuf.writeUInt32 ((uint)iStrSize, iCurUserSizePos);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			// The second string follows the same reserve, write and backfill pattern, with a limit
			// of 32.
			iCurUserSizePos = destBuf.getUsedSize ();

			tmpRet = destBuf.reserve (4);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			iCurLen = destBuf.getUsedSize ();

			int iSize_szGangShortName = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szGangShortName);

			if (!(iSize_szGangShortName < 32)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			tmpRet = destBuf.writeCString (szGangShortName, iSize_szGangShortName);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			tmpRet = destBuf.writeUInt8 (0x0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			iStrSize = destBuf.getUsedSize () - iCurLen;
			tmpRet = destBuf.writeUInt32 ((uint)iStrSize, iCurUserSizePos);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}


			// The nested position data is written inline right after the strings, without a size
			// prefix of its own.
			tmpRet = stPosData.pack (ref destBuf, cutVer);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}


			tmpRet = destBuf.writeUInt8 (bPlayerCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			tmpRet = destBuf.writeUInt8 (bHeadCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			// Both count bytes are already in the buffer when this check fails, so the error comes
			// back with a partly written buffer.
			if (4 < bHeadCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only the first bHeadCnt entries are packed. For example, with a count of 2, slots 2
			// and 3 are not written.
			for (int i = 0; i < bHeadCnt; i++) {
				tmpRet = astHeadIconInfo [i].pack (ref destBuf, cutVer);

				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
					return tmpRet;
				}
			}


			return tmpRet;
		}


		/// <summary>
		/// usedSize is set even when unpacking fails, so it shows how far reading got.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) { 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType tmpRet = unpack (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return tmpRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType tmpRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			uint iCurUserSize = 0;
			int iSize_szName = 0;
			int iCurLen = 0;

			// Before the string is read, its size prefix must fit in the remaining input, must not
			// exceed the 128-byte array, and must be at least 1 to leave room for the terminator.
			tmpRet = srcBuf.readUInt32 (ref iCurUserSize);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			if (iCurUserSize > srcBuf.getLeftSize ()) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (iCurUserSize > szName.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > iCurUserSize) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			tmpRet = srcBuf.readCString (ref szName, (int)iCurUserSize);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			// The last byte must be zero, and cstrlen plus 1 must equal the size, which rules out
			// an embedded zero. For example, size 4 with "Bo\0\0" gives 2 + 1 = 3, which does not
			// match 4, so the read fails.
			if (0 != szName [iCurUserSize - 1]) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iSize_szName = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szName) + 1;
			if (iCurUserSize != iSize_szName) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// Reuses iCurUserSize for the second string, checked the same way against the 32-byte
			// array.
			tmpRet = srcBuf.readUInt32 (ref iCurUserSize);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			if (iCurUserSize > srcBuf.getLeftSize ()) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (iCurUserSize > szGangShortName.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > iCurUserSize) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			tmpRet = srcBuf.readCString (ref szGangShortName, (int)iCurUserSize);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			if (0 != szGangShortName [iCurUserSize - 1]) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iCurLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen (szGangShortName) + 1;
			if (iCurUserSize != iCurLen) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			tmpRet = stPosData.unpack (ref srcBuf, cutVer);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}


			tmpRet = srcBuf.readUInt8 (ref bPlayerCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			tmpRet = srcBuf.readUInt8 (ref bHeadCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			// The count is checked after both count fields have been overwritten, so a count above
			// 4 returns an error with those fields already changed.
			if (4 < bHeadCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < bHeadCnt; i++) {
				tmpRet = astHeadIconInfo [i].unpack (ref srcBuf, cutVer);

				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
					return tmpRet;
				}
			}


			return tmpRet;
		}

		/// <summary>
		/// Same wrapper pattern as unpack: usedSize is reported even on failure.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) { 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType tmpRet = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return tmpRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian conversion is switched off on the read buffer before any field is read.
			srcBuf.disableEndian ();
			tsf4g_tdr_csharp.TdrError.ErrorType tmpRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The strings are read with the fixed widths 128 and 32, with no size prefix and no
			// terminator or length checks as in unpack.
			int iSize_szName = 128;
			tmpRet = srcBuf.readCString (ref szName, iSize_szName);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			int iSize_szGangShortName = 32;
			tmpRet = srcBuf.readCString (ref szGangShortName, iSize_szGangShortName);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			tmpRet = stPosData.load (ref srcBuf, cutVer);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}


			tmpRet = srcBuf.readUInt8 (ref bPlayerCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			tmpRet = srcBuf.readUInt8 (ref bHeadCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			// Reads all four entries no matter what bHeadCnt holds, and the count is not
			// range-checked on this path.
			for (int i = 0; i < 4; i++) {
				tmpRet = astHeadIconInfo [i].load (ref srcBuf, cutVer);

				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
					return tmpRet;
				}
			}


			return tmpRet;
		}


		/// <summary>
		/// buffer receives the text even when an error stops printing partway, so it then holds
		/// only the lines printed before the error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf ();
			tsf4g_tdr_csharp.TdrError.ErrorType tmpRet = visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return tmpRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType tmpRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			tmpRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szName]", szName);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			tmpRet = tsf4g_tdr_csharp.TdrBufUtil.printString (ref destBuf, indent, separator, "[szGangShortName]", szGangShortName);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			tmpRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[stPosData]", true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}
			// A negative indent is passed unchanged to nested objects; otherwise each nesting
			// level adds one, so indent 0 becomes 1 for the position data.
			if (0 > indent) {
				tmpRet = stPosData.visualize (ref destBuf, indent, separator);
			} else {
				tmpRet = stPosData.visualize (ref destBuf, indent + 1, separator);
			}

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			tmpRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bPlayerCnt]", "{0:d}", bPlayerCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			tmpRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bHeadCnt]", "{0:d}", bHeadCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
				return tmpRet;
			}

			// Both counts are printed before this check, so a count above 4 ends the output right
			// after them.
			if (4 < bHeadCnt) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < bHeadCnt; i++) {
				// Null slots are skipped. The constructor fills all four slots, so a slot is null
				// only if it was replaced with null later.
				if (null == astHeadIconInfo [i]) {
					continue;
				}

				tmpRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astHeadIconInfo]", i, true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
					return tmpRet;
				}
				if (0 > indent) {
					tmpRet = astHeadIconInfo [i].visualize (ref destBuf, indent, separator);
				} else {
					tmpRet = astHeadIconInfo [i].visualize (ref destBuf, indent + 1, separator);
				}

				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tmpRet) {
					return tmpRet;
				}
			}


			return tmpRet;
		}

		/// <summary>
		/// Rejects an empty array or a size larger than the array, then returns whatever the
		/// overload below gives.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType tRet = getSizeInfo (srcBuf, ref sizeInfo);
			return tRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns the not-set error and never assigns sizeInfo, so the wrapper above
			// also ends with this error for any acceptable buffer.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Both versions are 1, and they drive the cutVer clamping and minimum check in pack,
		/// unpack and load.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Fixed capacities: 128 bytes for szName and 32 for szGangShortName, each including the
		/// terminating zero.
		/// </summary>
		public byte[] szName;
		public byte[] szGangShortName;
		public PosData stPosData;
		public byte bPlayerCnt;
		/// <summary>
		/// Number of astHeadIconInfo entries used by pack, unpack and visualize; values above 4 are
		/// rejected there.
		/// </summary>
		public byte bHeadCnt;
		public PlayerHeadIconInfo[] astHeadIconInfo;

	}
}
