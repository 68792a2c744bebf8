/*
 * Moves a two-field notification, a 16-bit unsigned wObjectID and an 8-bit bState, between a TDR
 * buffer and the object, and prints it. The fields are written and read in the same order,
 * wObjectID then bState, so one message takes 3 bytes. Byte-array entry points validate the array
 * and size, wrap it in a TdrWriteBuf or TdrReadBuf and call the buffer overload, which clamps
 * cutVer before touching any field. visualize builds text in a TdrVisualBuf and hands back the
 * resulting string.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;
	using PkgCS;

	public class CityStateByMapNtf : tsf4g_csharp_interface
	{
		public TdrError.ErrorType construct()
		{
			// Sets no field, so wObjectID and bState keep whatever they hold, 0 on a new instance.
			TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
			return Ret;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Any of these three conditions returns the parameter error with buffer and usedSize
			// untouched.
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
				// A failed pack leaves buffer and usedSize as they were.
				buffer = dstBuf.getBeginPtr();
				usedSize = dstBuf.getUsedSize();
			}

			return Ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

			// With BASEVERSION and CURRVERSION both 1, a cutVer of 0, 1 or 7 ends up as 1 here.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			Ret = destBuf.writeUInt16(this.wObjectID);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

			// Written after wObjectID; unpack and load must read in this same order.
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

			// Assigned whether or not unpack succeeded.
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

			// If this read fails, bState is not read and keeps its previous value.
			Ret = srcBuf.readUInt16(ref this.wObjectID);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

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
			// Unlike unpack, load calls disableEndian on the reader before reading the two fields.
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

			Ret = srcBuf.readUInt16(ref this.wObjectID);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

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

			// wObjectID prints in decimal and bState in two-digit hex, so a bState of 3 shows as
			// 0x03.
			Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wObjectID]", "{0:d}", this.wObjectID);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

			Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bState]", "0x{0:x2}", this.bState);
			if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
			{
				return Ret;
			}

		
			return Ret;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Same array checks as the other wrappers, but the result comes from the overload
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
			// Returns this error for every input and leaves sizeInfo as the caller passed it.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Bounds used by the cutVer clamp in pack, unpack and load.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		// >>meta: var=wObjectID;type=UINT16;
		public ushort wObjectID;
		// <<meta: var=bState;type=UINT8;
		public byte bState;
	}
}
