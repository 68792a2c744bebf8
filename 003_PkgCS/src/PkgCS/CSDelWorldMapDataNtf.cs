/*
 * Converts a record holding a 32-bit map id and a 16-bit object id to and from the tsf4g TDR
 * binary format, and renders it as text. Each byte-array overload wraps the caller's array in a
 * TdrWriteBuf or TdrReadBuf and passes it to the matching buffer overload. That overload clamps
 * the requested cut version, then moves dwMapUID followed by wObjectUID, six bytes in all.
 * getSizeInfo always reports that no size information is defined.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class CSDelWorldMapDataNtf : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so after the clamp in pack, unpack and load every cutVer becomes 1
		/// and the field list never varies by version.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint dwMapUID;
		public ushort wObjectUID;

		public CSDelWorldMapDataNtf()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			return errorType;
		}

		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array. buffer and usedSize are
		/// written back only when packing succeeds, so on error the caller sees them unchanged.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
			if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return errorType;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION means the current version; for example, cutVer 5
			// becomes 1.
			if (cutVer == 0u || CSDelWorldMapDataNtf.CURRVERSION < cutVer)
			{
				cutVer = CSDelWorldMapDataNtf.CURRVERSION;
			}
			if (CSDelWorldMapDataNtf.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Field order must match unpack and load: 4 bytes of dwMapUID, then 2 bytes of
			// wObjectUID.
			errorType = destBuf.writeUInt32(this.dwMapUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = destBuf.writeUInt16(this.wObjectUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			return errorType;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, reporting how far reading got.
			usedSize = srcBuf.getUsedSize();
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSDelWorldMapDataNtf.CURRVERSION < cutVer)
			{
				cutVer = CSDelWorldMapDataNtf.CURRVERSION;
			}
			if (CSDelWorldMapDataNtf.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			errorType = srcBuf.readUInt32(ref this.dwMapUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = srcBuf.readUInt16(ref this.wObjectUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			return errorType;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return result;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load first calls disableEndian on the read buffer; the fields and
			// their order are otherwise the same.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSDelWorldMapDataNtf.CURRVERSION < cutVer)
			{
				cutVer = CSDelWorldMapDataNtf.CURRVERSION;
			}
			if (CSDelWorldMapDataNtf.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			errorType = srcBuf.readUInt32(ref this.dwMapUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = srcBuf.readUInt16(ref this.wObjectUID);
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			return errorType;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf tdrVisualBuf = new TdrVisualBuf();
			// The text is handed out through buffer even if a field failed to print, so it may be
			// partial.
			TdrError.ErrorType result = this.visualize(ref tdrVisualBuf, indent, separator);
			buffer = tdrVisualBuf.getVisualBuf();
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// Both fields print in decimal, each labelled with its bracketed field name.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapUID]", "{0:d}", new object[]
			{
				this.dwMapUID
			});
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wObjectUID]", "{0:d}", new object[]
			{
				this.wObjectUID
			});
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				return errorType;
			}
			return errorType;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.getSizeInfo(srcBuf, ref sizeInfo);
			return result;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field is defined for this record, so this always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
