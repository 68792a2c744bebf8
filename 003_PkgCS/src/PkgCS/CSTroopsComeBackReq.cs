/*
 * Holds a three-field request (bBackType, wMapObjID, bTroopPos) and converts it to and from TDR
 * buffers or readable text. The byte-array overloads of pack, unpack and load check the array,
 * wrap it in a TdrWriteBuf or TdrReadBuf, and call the buffer overloads. Those overloads first
 * clamp cutVer and then move the three fields in one fixed order. visualize prints the fields as
 * text, and getSizeInfo only returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	///<summary> CSTroopsComeBackReq
	///</summary>
	public class CSTroopsComeBackReq : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bBackType;
		public ushort wMapObjID;
		public byte bTroopPos;

		public CSTroopsComeBackReq()
		{
		}

		/// <summary>
		/// There is nothing to initialise here. The fields keep their zero defaults and the result
		/// is always TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType pack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer
		)
		{
			// A null or empty array, or a size larger than the array, is rejected before any
			// write; size becomes the writable limit of the TdrWriteBuf.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			// buffer and usedSize are updated only on success, so a failed pack leaves the
			// caller's usedSize as it was.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION; for example, 0
			// and 7 both become 1. While both versions are 1, the next check only catches a cutVer
			// below BASEVERSION.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// This write order fixes the byte layout. It must stay identical to the read order in
			// unpack and load, or a round trip puts values into the wrong fields.
			iRet = destBuf.writeUInt8(this.bBackType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt16(this.wMapObjID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt8(this.bTroopPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType unpack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer
		)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

			// usedSize is set even when unpacking fails, so it shows how far the reader got.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The version clamping here is the same as in pack.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readUInt8(ref this.bBackType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt16(ref this.wMapObjID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt8(ref this.bTroopPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load calls disableEndian on the reader before it reads anything; the
			// field order afterwards is the same.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readUInt8(ref this.bBackType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt16(ref this.wMapObjID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt8(ref this.bTroopPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType visualize(
			ref string buffer,
			int indent,
			char separator
		)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			TdrVisualBuf destBuf = new TdrVisualBuf();

			iRet = this.visualize(ref destBuf, indent, separator);

			// The string is returned even if printing stopped early, so it may hold only the
			// fields printed before the failure.
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(
			ref TdrVisualBuf destBuf,
			int indent,
			char separator
		)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The byte fields print as two hex digits, so a bBackType of 5 shows as 0x05, while
			// wMapObjID prints in decimal. The first failing print ends the output.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBackType]", "0x{0:x2}", this.bBackType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMapObjID]", "{0:d}", this.wMapObjID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTroopPos]", "0x{0:x2}", this.bTroopPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// The array length and size are checked, but the result always comes from the overload
			// below.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so sizeInfo is
			// never changed.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
