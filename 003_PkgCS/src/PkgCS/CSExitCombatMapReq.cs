/*
 * Serializes one byte field, bExitType, to and from a TDR buffer, and prints it as text. Each
 * byte-array entry point checks the array and size, wraps the bytes in a TdrWriteBuf, TdrReadBuf
 * or TdrVisualBuf, and delegates to the overload that takes that buffer object. The buffer
 * overloads first clamp cutVer against BASEVERSION and CURRVERSION, then read or write the field.
 * Call construct to get the default exit type of 1, since a fresh instance holds 0.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;
	using PkgCS;

	public class CSExitCombatMapReq : tsf4g_csharp_interface
	{
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Matches the defaultvalue=1 in the field's meta; the field stays 0 until construct
			// runs.
			bExitType = (byte) 1;
			return Ret;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array, e.g. size 8 on a
			// 4-byte array, before any writing.
			if (buffer == null ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType Ret = this.pack(ref dstBuf, cutVer);

			if (Ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Only on success is the buffer reference replaced with the writer's start and
				// usedSize set; on failure both keep the caller's values.
				buffer = dstBuf.getBeginPtr();
				usedSize = dstBuf.getUsedSize();
			}

			return Ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Zero or any version above CURRVERSION becomes CURRVERSION; with both constants at 1,
			// cutVer 0 or 5 turns into 1 and then passes the BASEVERSION check.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The whole message is this single unsigned byte, so a successful pack reports
			// usedSize 1.
			Ret = destBuf.writeUInt8(this.bExitType);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

		
			return Ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType Ret = this.unpack(ref destBuf, cutVer);

			// usedSize is set even when unpack fails, reporting how far the reader got.
			usedSize = destBuf.getUsedSize();
			return Ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			Ret = srcBuf.readUInt8(ref this.bExitType);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

		
			return Ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType Ret = this.load(ref destBuf, cutVer);

			usedSize = destBuf.getUsedSize();
			return Ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The only difference from unpack is this disableEndian call on the reader before
			// anything is read.
			srcBuf.disableEndian();

			TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			Ret = srcBuf.readUInt8(ref this.bExitType);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

		
			return Ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType Ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return Ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Hex with two digits, so the default exit type prints as 0x01.
			Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bExitType]", "0x{0:x2}", this.bExitType);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

		
			return Ret;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// The empty and size checks match pack's, but the result is decided by the overload
			// below.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType Ret = this.getSizeInfo(srcBuf, ref sizeInfo);

			return Ret;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns this error code for every input, so no size is ever written to sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Both the lowest and the current accepted version; the cutVer clamp in pack, unpack and
		/// load works against these two.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		// >>meta: var=bExitType;type=UINT8;defaultvalue=1;
		public byte bExitType;
	}
}
