/*
 * Serializes a response that carries the same prefixed, zero-terminated 64-byte string as the
 * request, followed by a nested PvpFightLogInfo record. pack, unpack and load each handle the
 * string first and then hand the same buffer and the clamped version to the nested record, so the
 * record's bytes follow the string in the stream. visualize prints the string, then a header and
 * the nested record indented one level deeper. Versions run from 1 to 44, and the clamped value is
 * passed down unchanged.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;

	public class GetCombatVedioFullRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// 64-byte zero-terminated buffer. As in pack below, at most 63 bytes may come before the
		/// first zero.
		/// </summary>
		public byte[] szFindUID;	/* size: 64 */
		/// <summary>
		/// Nested record created in the constructor. Its pack, unpack, load and visualize are
		/// called in sequence after the string.
		/// </summary>
		public PvpFightLogInfo stCombatBaseData;	
		public GetCombatVedioFullRes()
		{
			szFindUID = new byte[64];
			stCombatBaseData = new PvpFightLogInfo();
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			return error;
		}

		/// <summary>
		/// On success, returns the buffer from getBeginPtr() and the total bytes written, covering
		/// both the string and the nested record; on error the ref arguments are left untouched.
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
			// A cutVer of 0 or above 44 becomes 44, and anything below 1 is rejected. A caller
			// passing 0 therefore packs the nested record at version 44.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_IS_TO_LOW;
			}

			/*get the pointer to sizeInfo member buffer in writeBuf*/;
			// Reserves the 4-byte length slot, which is filled in only after the terminator has
			// been written.
			int sizeInfoPosOfBuffer_ = destBuf.getUsedSize();
			error = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			/*get the pointer to szFindUID member buffer in writeBuf*/;
			int szfinduidPosOfBuffer_ = destBuf.getUsedSize();
			int szfinduidSizeInfo = TdrTypeUtil.cstrlen(szFindUID);
			if( szfinduidSizeInfo >= 64 ) 
			{
				return TdrError.ErrorType.TDR_ERR_CSTR_SIZE_INFO_TOO_BIG;
			}
			error = destBuf.writeCString(szFindUID, szfinduidSizeInfo);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// Example: for "r1", this is 2 bytes plus the terminator, which is 3, giving a 7-byte
			// prefix and string before the nested record begins.
			uint sizeInfoReal =(uint)(destBuf.getUsedSize() - szfinduidPosOfBuffer_);
			/*write szFindUID's sizeinfo to buffer*/;
			error = destBuf.writeUInt32(sizeInfoReal, sizeInfoPosOfBuffer_);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// The nested record starts right after the patched string, so it must be written only
			// after the back-patch, and unpack must read it in the same position.
			error = stCombatBaseData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;
		}

		/// <summary>
		/// Rejects a null, empty or undersized buffer. usedSize is then set from the read buffer
		/// whether or not unpacking succeeds.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USE_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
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
			// The prefix is checked against the remaining input, against the 64-byte capacity, and
			// for a minimum of 1 before any string bytes are read.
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
			// The string is accepted only if its last counted byte is zero and no earlier zero
			// cuts it short; otherwise the result is TDR_ERR_INVALID_CUTSTR.
			if (0 != szFindUID[sizeInfo2-1])
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CUTSTR;
			}
			int cutsizeinfo2 = TdrTypeUtil.cstrlen(szFindUID) + 1;
			if (sizeInfo2 != cutsizeinfo2)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CUTSTR;
			}
			// The nested record is decoded from wherever the string ended, using the clamped
			// version.
			error = stCombatBaseData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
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
			// load turns off endian conversion and reads a fixed 64-byte string with no prefix,
			// then the nested record's own load layout.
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
			error = stCombatBaseData.load(ref srcBuf, cutVer);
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
			error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFindUID]",szFindUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// Prints a header line for the nested record before its fields.
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCombatBaseData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// A negative indent is passed to the nested record as is; otherwise the nested fields
			// are printed one level deeper.
			if (0 > indent)
			{
				error = stCombatBaseData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				error = stCombatBaseData.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// For valid arguments this always returns TDR_ERR_CAN_NOT_GET_SIZEINFO, because the
			// overload below never reads a size.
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
			return TdrError.ErrorType.TDR_ERR_CAN_NOT_GET_SIZEINFO;
		}


		static public readonly uint BASEVERSION = 1;
		/// <summary>
		/// The upper bound that a cutVer of 0, or any larger request, is clamped to in pack, unpack
		/// and load.
		/// </summary>
		static public readonly uint CURRVERSION = 44;
	}

}
