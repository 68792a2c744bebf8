/*
 * Moves one unsigned byte, bState, between a TDR buffer and the object and prints it as hex. The
 * byte-array methods check the array and size, wrap it in a reader or writer and call the matching
 * buffer overload. Those overloads clamp cutVer to the range set by BASEVERSION and CURRVERSION,
 * then read or write the single byte. load differs from unpack only in calling disableEndian on
 * the reader first.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;
	using PkgCS;

	public class MainCityStateNtf : tsf4g_csharp_interface
	{
		public TdrError.ErrorType construct()
		{
			// Leaves bState alone; a new instance holds 0.
			TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
			return Ret;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// An empty array, or a size of 10 against an 8-byte array, is rejected before a writer
			// exists.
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
				// The writer's start replaces the caller's buffer reference only on success,
				// together with usedSize, which is 1 for this message.
				buffer = dstBuf.getBeginPtr();
				usedSize = dstBuf.getUsedSize();
			}

			return Ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Zero or a version above CURRVERSION turns into CURRVERSION, so 0 and 3 both become
			// 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			Ret = destBuf.writeUInt8(this.bState);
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

			// usedSize reflects the reader's position even when unpack returned an error.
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

			// bState is changed only through this read; on error the reader's code is returned as
			// is.
			Ret = srcBuf.readUInt8(ref this.bState);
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

			// Reads the same single byte as unpack, after the disableEndian call above.
			Ret = srcBuf.readUInt8(ref this.bState);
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

			// Prints the field name and the value in two-digit hex, e.g. 0x02.
			Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bState]", "0x{0:x2}", this.bState);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

		
			return Ret;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// A size equal to the array length is allowed; only larger sizes fail.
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
			// No size is computed; every call gets this error.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Lowest and current versions accepted by the clamp.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		// >>meta: var=bState;type=UINT8;
		public byte bState;
	}
}
