/*
 * Serializes a two-field request, a one-byte chat type followed by a 32-bit index, to and from TDR
 * buffers. Each byte-array entry point checks the buffer, wraps it in a TdrWriteBuf or TdrReadBuf
 * and hands off to the overload that does the field work. load matches unpack except that it calls
 * disableEndian on the read buffer first. visualize renders the fields as text, and the field
 * steps return the first error code they meet instead of throwing.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSGetChatMsgReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// Written and read first, as an unsigned byte, and shown in hex by visualize.
		/// </summary>
		public byte bChatType;

		/// <summary>
		/// Follows bChatType on the wire as an unsigned 32-bit value, and is shown in decimal.
		/// </summary>
		public uint dwIndex;

		public CSGetChatMsgReq()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			return result;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size past the array's length, is refused before any
			// buffer is built; a size equal to the length is allowed.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
			if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are written back only on success; on any error the caller's
				// array reference and usedSize stay as they were.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return errorType;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means the current version, and a value above CURRVERSION is capped to
			// it: with CURRVERSION at 1, inputs 0, 1 and 7 all end as 1.
			if (cutVer == 0u || PkgCS.CSGetChatMsgReq.CURRVERSION < cutVer)
			{
				cutVer = PkgCS.CSGetChatMsgReq.CURRVERSION;
			}
			// A version older than BASEVERSION yields TDR_ERR_INVALID_VERSION before anything is
			// written.
			if (PkgCS.CSGetChatMsgReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			// The field order here must match unpack and load: the byte first, then the 32-bit
			// index.
			result = destBuf.writeUInt8(this.bChatType);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			result = destBuf.writeUInt32(this.dwIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.unpack(ref srcBuf, cutVer);
			// usedSize is set whatever the result, so after a failed read it holds what the read
			// buffer reports as used at that point.
			usedSize = srcBuf.getUsedSize();
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || PkgCS.CSGetChatMsgReq.CURRVERSION < cutVer)
			{
				cutVer = PkgCS.CSGetChatMsgReq.CURRVERSION;
			}
			if (PkgCS.CSGetChatMsgReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			result = srcBuf.readUInt8(ref this.bChatType);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			result = srcBuf.readUInt32(ref this.dwIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			return result;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return result;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Calling disableEndian before any field is read is the one difference from unpack;
			// the version handling and field order are the same.
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || PkgCS.CSGetChatMsgReq.CURRVERSION < cutVer)
			{
				cutVer = PkgCS.CSGetChatMsgReq.CURRVERSION;
			}
			if (PkgCS.CSGetChatMsgReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			result = srcBuf.readUInt8(ref this.bChatType);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			result = srcBuf.readUInt32(ref this.dwIndex);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			return result;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf tdrVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType result = this.visualize(ref tdrVisualBuf, indent, separator);
			buffer = tdrVisualBuf.getVisualBuf();
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// Printed as two hex digits with a 0x prefix, so a chat type of 5 shows as 0x05.
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bChatType]", "0x{0:x2}", new object[]
			{
				this.bChatType
			});
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwIndex]", "{0:d}", new object[]
			{
				this.dwIndex
			});
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			return result;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.getSizeInfo(tdrReadBuf, ref sizeInfo);
			return result;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
		}

		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;
	}
}
