/*
 * Holds a raid entry made of a 32-bit stage ID and two single-byte values, and converts it to and
 * from buffers through TDR readers and writers. pack, unpack and load all handle the same fixed
 * 6-byte layout in field order: 4 bytes of stage ID, then one byte each of difficulty and count.
 * load differs from unpack only in changing the reader's endian setting first. The buffer-level
 * overloads check the array and size, wrap it and call the stream-level versions, and visualize
 * renders the three fields as labelled text.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
	//  RaidInfo
	public class RaidInfo : tsf4g_csharp_interface {
		/// <summary>
		/// Both versions are 1, so every cutVer, including 0, clamps to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public uint dwStageID;
		public byte bDifficulty;
		public byte bCount;
		/// <summary>
		/// Fields keep their default of zero, so an untouched instance packs as six zero bytes.
		/// </summary>
		public RaidInfo() {
		}

		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// A successful pack sets usedSize to 6 and replaces buffer with the writer's start array;
		/// on failure both keep their old values.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer  = destBuf.getBeginPtr();
				usedSize  = destBuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// The write order of dwStageID, bDifficulty and then bCount must match the read order in
		/// unpack and load, or round trips break.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// pack field dwStageID
			iRet = destBuf.writeUInt32( dwStageID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// pack field bDifficulty
			iRet = destBuf.writeUInt8( bDifficulty);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// pack field bCount
			iRet = destBuf.writeUInt8( bCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return (iRet);
		}

		/// <summary>
		/// usedSize is set even on failure, for example 4 when the stage ID was read but the bytes
		/// ran out.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads the three fields in pack order; a short buffer stops at the first field that
		/// cannot be read, leaving the earlier fields already overwritten.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// unpack field dwStageID
			iRet = srcBuf.readUInt32(ref dwStageID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// unpack field bDifficulty
			iRet = srcBuf.readUInt8(ref bDifficulty);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// unpack field bCount
			iRet = srcBuf.readUInt8(ref bCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Same argument checks and usedSize reporting as the buffer-level unpack.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			// The endian setting is changed on the caller's reader before the version check, so it
			// stays changed even when load returns early.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// load the field in  key order *****/

			// load field dwStageID
			iRet = srcBuf.readUInt32(ref dwStageID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// load field bDifficulty
			iRet = srcBuf.readUInt8(ref bDifficulty);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// load field bCount
			iRet = srcBuf.readUInt8(ref bCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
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
			// dwStageID prints in decimal, while the two byte fields print as two-digit hex: a
			// bDifficulty of 10 shows as 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStageID]", @"{0:d}", dwStageID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDifficulty]", @"0x{0:x2}", bDifficulty);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", @"0x{0:x2}", bCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Wraps the array only to call the overload below, which never reports a size.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			// Always fails with TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
