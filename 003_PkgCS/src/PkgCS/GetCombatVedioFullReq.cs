/*
 * Serializes a request that carries a single 64-byte zero-terminated string, szFindUID. pack
 * writes a 4-byte length prefix, then the string bytes and one zero byte, and back-patches the
 * prefix with that byte count; unpack reads the same layout and validates the prefix and
 * terminator. load instead reads a fixed 64-byte block with no prefix, and visualize prints the
 * string as text. Each read or write entry point first clamps the requested version to CURRVERSION
 * and rejects versions below BASEVERSION.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;

	public class GetCombatVedioFullReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// Fixed 64-byte storage. pack accepts at most 63 bytes before the first zero so that the
		/// terminator fits, and unpack and load overwrite the array in place rather than replacing
		/// it.
		/// </summary>
		public byte[] szFindUID;	/* size: 64 */
		public GetCombatVedioFullReq()
		{
			szFindUID = new byte[64];
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			return error;
		}

		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array. On success it returns
		/// the buffer from destBuf.getBeginPtr() and the byte count written; on any error both ref
		/// arguments are left unchanged.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USE_INVALID_PARAM;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType error = pack(ref destBuf, cutVer);
			if (error == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return error;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, means "current". Because BASEVERSION and
			// CURRVERSION are both 1, every call here ends up at version 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_IS_TO_LOW;
			}

			/*get the pointer to sizeInfo member buffer in writeBuf*/;
			// Remembers where the 4-byte length prefix starts and reserves space for it, because
			// the length is known only after the string is written and is patched in at this
			// offset.
			int sizeInfoPosOfBuffer_ = destBuf.getUsedSize();
			error = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			/*get the pointer to szFindUID member buffer in writeBuf*/;
			int szfinduidPosOfBuffer_ = destBuf.getUsedSize();
			int szfinduidSizeInfo = TdrTypeUtil.cstrlen(szFindUID);
			// Example: for "abc", cstrlen is 3 and the check passes; a value of 64 or more leaves
			// no room for the terminator.
			if( szfinduidSizeInfo >= 64 ) 
			{
				return TdrError.ErrorType.TDR_ERR_CSTR_SIZE_INFO_TOO_BIG;
			}
			error = destBuf.writeCString(szFindUID, szfinduidSizeInfo);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// writeCString is given only the visible length, so the zero terminator is written
			// separately and is counted in the prefix.
			error = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// Counts the bytes written since the string started. For "abc" this is 3 + 1 = 4, so
			// the packed form takes 4 + 4 = 8 bytes.
			uint sizeInfoReal =(uint)(destBuf.getUsedSize() - szfinduidPosOfBuffer_);
			/*write szFindUID's sizeinfo to buffer*/;
			error = destBuf.writeUInt32(sizeInfoReal, sizeInfoPosOfBuffer_);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USE_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
			// usedSize is reported even when unpacking fails, so callers can see how far the read
			// got.
			usedSize = srcBuf.getUsedSize();
			return error;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_IS_TO_LOW;
			}
			uint sizeInfo2 = 0;
			error = srcBuf.readUInt32(ref sizeInfo2);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// The prefix must fit both the remaining input and the 64-byte array, and must be at
			// least 1 so that there is room for a terminator.
			if ((int)sizeInfo2 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SRCBUF_LEN_NO_ENOUGH;
			}
			if ((int)sizeInfo2 > szFindUID.GetLength(0))
			{
		  		return TdrError.ErrorType.TDR_ERR_CSTR_SIZE_INFO_TOO_BIG;
			}
			if (1 > sizeInfo2)
			{
				return TdrError.ErrorType.TDR_ERR_CSTR_SIZE_INFO_TOO_SMALL;
			}
			error = srcBuf.readCString(ref szFindUID, (int)sizeInfo2);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// The last byte counted by the prefix must be zero.
			if (0 != szFindUID[sizeInfo2-1])
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CUTSTR;
			}
			// The first zero must be that last byte. For a prefix of 4 with bytes "a\0b\0",
			// cstrlen + 1 is 2, not 4, so the input is rejected.
			int cutsizeinfo2 = TdrTypeUtil.cstrlen(szFindUID) + 1;
			if (sizeInfo2 != cutsizeinfo2)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CUTSTR;
			}
			return error;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USE_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return error;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load reads the raw fixed layout with endian conversion turned off: exactly 64 string
			// bytes and no length prefix, unlike unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_IS_TO_LOW;
			}
			int szfinduidsizeInfo = 64;
			error = srcBuf.readCString(ref szFindUID, szfinduidsizeInfo);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualizeBuf = new TdrVisualBuf();
			TdrError.ErrorType error = visualize(ref visualizeBuf, indent, separator);
			buffer = visualizeBuf.getVisualBuf();
			return error;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints the field under the label [szFindUID], using indent and separator for layout.
			error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFindUID]",szFindUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Unlike pack, unpack and load, this overload does not test for null. For valid
			// arguments it always ends in TDR_ERR_CAN_NOT_GET_SIZEINFO.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USE_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
			return error;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This type exposes no size field, so the size cannot be read from a buffer and this
			// call always fails.
			return TdrError.ErrorType.TDR_ERR_CAN_NOT_GET_SIZEINFO;
		}


		static public readonly uint BASEVERSION = 1;
		static public readonly uint CURRVERSION = 1;
	}

}
