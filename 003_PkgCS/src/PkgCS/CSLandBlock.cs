/*
 * Converts a small record, a one-byte land type followed by a signed 32-bit position, to and from
 * byte buffers, and renders it as labelled text. Each byte-array entry point checks the buffer,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and passes that wrapper to the matching overload. That
 * overload clamps the requested version and then handles the two fields in a fixed order. Only the
 * field values are written, so pack, unpack and load must all visit the fields in the same order.
 * Errors come back as TdrError.ErrorType values, and processing stops at the first failing step.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSLandBlock : tsf4g_csharp_interface
	{
		public byte bLandType;
		public int iLandPostion;
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		public CSLandBlock()
		{
		}

		/// <summary>
		/// Reports success without touching any field, so bLandType and iLandPostion keep whatever
		/// values they already held; CardBaseInfo relies on this call when its data is too old to
		/// carry a land block.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			return result;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. The caller's buffer and
		/// usedSize are replaced only when packing succeeds; on failure usedSize keeps the caller's
		/// value. With one 8-bit and one 32-bit field, a successful pack uses 5 bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
				if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
				{
					// The caller's array reference is replaced by the one the write buffer
					// reports, so callers should use the returned buffer rather than their old
					// reference.
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, means the current version; for example a
			// cutVer of 7 becomes 1.
			if (cutVer == 0u || CSLandBlock.CURRVERSION < cutVer)
			{
				cutVer = CSLandBlock.CURRVERSION;
			}
			if (CSLandBlock.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// Writes the type byte before the position; unpack and load read them back in this
				// same order.
				result = destBuf.writeUInt8(this.bLandType);
				if (TdrError.ErrorType.TDR_NO_ERROR != result)
				{
					result = result;
				}
				else
				{
					result = destBuf.writeInt32(this.iLandPostion);
					if (TdrError.ErrorType.TDR_NO_ERROR != result)
					{
						result = result;
					}
					else
					{
						result = result;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Unlike pack, this sets usedSize whether or not reading succeeded, so after an error it
		/// reports how far the reader got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType result2 = this.unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSLandBlock.CURRVERSION < cutVer)
			{
				cutVer = CSLandBlock.CURRVERSION;
			}
			if (CSLandBlock.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = srcBuf.readUInt8(ref this.bLandType);
				if (TdrError.ErrorType.TDR_NO_ERROR != result)
				{
					result = result;
				}
				else
				{
					result = srcBuf.readInt32(ref this.iLandPostion);
					if (TdrError.ErrorType.TDR_NO_ERROR != result)
					{
						result = result;
					}
					else
					{
						result = result;
					}
				}
			}
			return result;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType result2 = this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		/// <summary>
		/// Follows the same steps as unpack, except that it first calls disableEndian on the read
		/// buffer.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSLandBlock.CURRVERSION < cutVer)
			{
				cutVer = CSLandBlock.CURRVERSION;
			}
			if (CSLandBlock.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = srcBuf.readUInt8(ref this.bLandType);
				if (TdrError.ErrorType.TDR_NO_ERROR != result)
				{
					result = result;
				}
				else
				{
					result = srcBuf.readInt32(ref this.iLandPostion);
					if (TdrError.ErrorType.TDR_NO_ERROR != result)
					{
						result = result;
					}
					else
					{
						result = result;
					}
				}
			}
			return result;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// The text is copied out even when visualizing fails, so the caller can receive
			// partial output alongside an error code.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType errorType = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return errorType;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// The type byte is printed as two-digit hex and the position in decimal; for example,
			// type 5 at position 300 prints as 0x05 and 300.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLandType]", "0x{0:x2}", new object[]
			{
				this.bLandType
			});
			TdrError.ErrorType result;
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				result = errorType;
			}
			else
			{
				errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLandPostion]", "{0:d}", new object[]
				{
					this.iLandPostion
				});
				if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
				{
					result = errorType;
				}
				else
				{
					result = errorType;
				}
			}
			return result;
		}

		/// <summary>
		/// Checks the size against the array and then returns whatever error code the wrapper-based
		/// overload gives.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			TdrError.ErrorType result;
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType sizeInfo2 = this.getSizeInfo(srcBuf, ref sizeInfo);
				result = sizeInfo2;
			}
			return result;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so callers
			// cannot learn a record length this way.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
