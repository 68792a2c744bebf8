/*
 * Moves a 10-byte record between object fields and a byte buffer: a 32-bit dwMapUID, a 16-bit
 * wObjectID and a 32-bit dwTime, in that order. Each byte-array method checks its arguments, wraps
 * the array in a TdrWriteBuf or TdrReadBuf and passes it to the matching buffer overload. That
 * overload clamps the requested version and then handles the fields one at a time. Every call
 * reports through a TdrError code and stops at the first field that fails, and visualize turns the
 * three values into indented text.
 */
namespace PkgCS
{
	public class ExitMapNtf : tsf4g_csharp_interface
	{
		public ExitMapNtf() {
		}

		/// <summary>
		/// This field sits at offset 0 and takes 4 bytes.
		/// </summary>
		public uint dwMapUID;
		/// <summary>
		/// This field sits at offset 4 and takes 2 bytes, so its values run from 0 to 65535.
		/// </summary>
		public ushort wObjectID;
		/// <summary>
		/// This field sits at offset 6 and takes 4 bytes, which ends the record at 10 bytes.
		/// </summary>
		public uint dwTime;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// There is nothing to initialise: the three fields keep their default 0 and TDR_NO_ERROR
		/// is returned.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			// size may be smaller than the array, which limits how much of it the write buffer may
			// use, but it may never be larger.
			if (null == buffer || 0 == buffer.GetLength(0) || size >  buffer.GetLength(0)) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER; }

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
				// These are copied back only on success; for a full write, usedSize becomes 10.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// This is the same clamp as in the other methods: 0 or anything above 1 becomes 1
			// before any field is touched.
			if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_ERROR; }

			iRet = destBuf.writeUInt32(this.dwMapUID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

			iRet = destBuf.writeUInt16(this.wObjectID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

			iRet = destBuf.writeUInt32(this.dwTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size >  buffer.GetLength(0)) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER; }
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set from the read buffer whatever unpack returned, so it also tells
			// where a failed read stopped.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_ERROR; }
			iRet = srcBuf.readUInt32( ref this.dwMapUID );
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

			// dwMapUID has already been stored if this read fails, so fields read earlier are
			// kept.
			iRet = srcBuf.readUInt16( ref this.wObjectID );
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }

			iRet = srcBuf.readUInt32( ref this.dwTime );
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

			// disableEndian runs before the version check and before any read; apart from this
			// call, load follows unpack field by field.
			srcBuf.disableEndian();
			if (0 == cutVer || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_ERROR; }
			iRet = srcBuf.readUInt32( ref this.dwMapUID );
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			iRet = srcBuf.readUInt16( ref this.wObjectID );
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
			iRet = srcBuf.readUInt32( ref this.dwTime );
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
				"[dwMapUID]", "{0:d}", dwMapUID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != visualRes) {return visualRes;}

			// All three values print in decimal with the same indent and separator.
			visualRes = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[wObjectID]", "{0:d}", wObjectID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != visualRes) {return visualRes;}

			visualRes = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[dwTime]", "{0:d}", dwTime);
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
		/// Never computes a size: it returns TDR_ERR_WRONG_USAGE_FOR_CURVERION, and sizeInfo keeps
		/// its prior value.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_USAGE_FOR_CURVERION;
		}
	} // public class ExitMapNtf
} // namespace PkgCS
