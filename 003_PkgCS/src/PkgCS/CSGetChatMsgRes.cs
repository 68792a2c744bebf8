/*
 * Serializes a response that carries a single signed byte, chResult, to and from TDR buffers. The
 * byte-array entry points check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf and delegate to
 * the buffer overloads. load matches unpack except that it calls disableEndian on the read buffer
 * first. visualize appends the field as text, and failures come back as TdrError codes.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSGetChatMsgRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// This signed one-byte value is the only field that goes on the wire for this type.
		/// </summary>
		public sbyte chResult;

		public CSGetChatMsgRes()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			return result;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size longer than the array, gives
			// TDR_ERR_INVALID_BUFFER_PARAM with nothing written.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
			if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The caller's buffer and usedSize change only when packing succeeds.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return errorType;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION, so a cutVer of 3
			// packs as version 1.
			if (cutVer == 0u || PkgCS.CSGetChatMsgRes.CURRVERSION < cutVer)
			{
				cutVer = PkgCS.CSGetChatMsgRes.CURRVERSION;
			}
			if (PkgCS.CSGetChatMsgRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			// The value is packed with writeInt8 to match its sbyte type; unpack and load read it
			// back with readInt8.
			result = destBuf.writeInt8(this.chResult);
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
			// usedSize is assigned even when unpack fails, so the caller sees the read buffer's
			// position at the point of failure.
			usedSize = srcBuf.getUsedSize();
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || PkgCS.CSGetChatMsgRes.CURRVERSION < cutVer)
			{
				cutVer = PkgCS.CSGetChatMsgRes.CURRVERSION;
			}
			if (PkgCS.CSGetChatMsgRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			result = srcBuf.readInt8(ref this.chResult);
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
			// Calling disableEndian on the read buffer is what sets load apart from unpack; the
			// rest follows the same steps.
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || PkgCS.CSGetChatMsgRes.CURRVERSION < cutVer)
			{
				cutVer = PkgCS.CSGetChatMsgRes.CURRVERSION;
			}
			if (PkgCS.CSGetChatMsgRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
			}
			result = srcBuf.readInt8(ref this.chResult);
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
			// The x2 format uses the sbyte's own width, so a chResult of -1 prints as 0xff and 16
			// prints as 0x10.
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", new object[]
			{
				this.chResult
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
