/*
 * Holds one drop award record of four unsigned fields and converts it between the object and a
 * tsf4g TDR byte buffer. Each byte-array entry point (pack, unpack, load, getSizeInfo) checks the
 * buffer, wraps it in a TdrWriteBuf or TdrReadBuf, and passes it to the buffer overload that does
 * the field work. pack, unpack and load all handle the fields in one fixed order: bType, dwId,
 * dwNum, dwStarlevel. visualize renders the same fields as text.
 */
namespace PkgCS
{
	public class BattleDropAward : tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; both are
		/// 1, so every accepted request ends up at version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bType;
		public uint dwId;
		public uint dwNum;
		public uint dwStarlevel;

        /*default constuctor */

		public BattleDropAward()
		{
		}
		/// <summary>
		/// Has no fields to reset and always returns TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array, such as size 20 on a
            // 16-byte array, before any buffer object is built.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize change only on success; on failure the caller's usedSize
                // keeps whatever it held before.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, so 0 and 7 both become
			// 1; the next check then rejects anything still below BASEVERSION.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/* pack the field: bType */
			iRet = destBuf.writeUInt8(this.bType);
			// Each write ends the method at the first error and passes that code back unchanged,
			// so the fields after a failed one are never written.
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			/* pack the field: dwId */
			iRet = destBuf.writeUInt32(this.dwId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			/* pack the field: dwNum */
			iRet = destBuf.writeUInt32(this.dwNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			/* pack the field: dwStarlevel */
			iRet = destBuf.writeUInt32(this.dwStarlevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// Unlike pack, usedSize is set even when unpack fails, giving the reader's used size
			// at the point it stopped.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			/* unpack the field: bType */
			iRet = srcBuf.readUInt8(ref this.bType);
			// Fields are read straight into this object, so a read that fails midway leaves the
			// earlier fields holding new values and the later ones holding old values.
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			/* unpack the field: dwId */
			iRet = srcBuf.readUInt32(ref this.dwId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			/* unpack the field: dwNum */
			iRet = srcBuf.readUInt32(ref this.dwNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			/* unpack the field: dwStarlevel */
			iRet = srcBuf.readUInt32(ref this.dwStarlevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// load differs from unpack only by calling disableEndian on the reader before reading;
			// the version clamp and the field order are the same.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/* unpack the host var */

			/* unpack the host var: bType */
			iRet = srcBuf.readUInt8(ref this.bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			/* unpack the host var: dwId */
			iRet = srcBuf.readUInt32(ref this.dwId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			/* unpack the host var: dwNum */
			iRet = srcBuf.readUInt32(ref this.dwNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			/* unpack the host var: dwStarlevel */
			iRet = srcBuf.readUInt32(ref this.dwStarlevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// bType prints as two-digit hex, so 5 shows as 0x05, while the three uint fields print
			// in decimal.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", this.bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", this.dwId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNum]", "{0:d}", this.dwNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStarlevel]", "{0:d}", this.dwStarlevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}

		/// <summary>
		/// The buffer is still validated, so a bad buffer yields TDR_ERR_INVALID_BUFFER_PARAMETER
		/// rather than the not-set result of the overload.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This type reports no size information: the call always fails with
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
