/*
 * Encodes and decodes a one-byte message through the tsf4g TDR interface, with bReserve as its
 * only field. pack writes that byte into a TdrWriteBuf, and unpack and load read it back into the
 * field; load first calls disableEndian on the read buffer. The array overloads validate the
 * array, wrap it and delegate, while visualize prints the field as hex. The field is shared state,
 * so an unpack or load overwrites whatever value pack would send next.
 */
namespace PkgCS
{
	public class CSDotaPVPDailyResetReq : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		/// <summary>
		/// The only field; it takes one byte on the wire, so a successful pack adds one byte to the
		/// buffer.
		/// </summary>
		public byte	bReserve;

		public CSDotaPVPDailyResetReq ()
		{
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			return ret;

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			// Rejects a null array, an empty array, or a size past the array end with
			// TDR_ERR_INVALID_PARAMETER, which is a different code from the empty message types.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
			
			// The buffer and usedSize are copied back to the caller only when the byte was
			// written.
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
			uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;
			
			// A cut version of 0 or above CURRVERSION is treated as the current version, so 0 and
			// 4 both become 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			// cutVer is 1 after the clamp and BASEVERSION is 1, so this branch is taken only if
			// BASEVERSION is set higher than CURRVERSION.
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
			}
			
			// pack, unpack and load must handle fields in the same order; with one field, a write
			// error is passed straight back.
			ret = destBuf.writeUInt8(bReserve);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
			
			// usedSize is taken from the read buffer even when reading the byte failed.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
			}

			// On a read error bReserve may keep its earlier value, and the error is returned.
			ret = srcBuf.readUInt8(ref bReserve);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer)
		{
			// disableEndian runs before the version check, so it takes effect even when the
			// version is refused.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
			}
			
			// Reads the same single byte as unpack.
			ret = srcBuf.readUInt8(ref bReserve);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);

			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
			int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			// The byte prints as two lowercase hex digits after 0x: a value of 5 gives 0x05, and
			// 200 gives 0xc8.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bReserve]","0x{0:x2}", bReserve);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,
			int size, ref uint sizeInfo)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			// Reached only after the array check passes; the buffer overload then decides the
			// result.
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
    	
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Every call returns this error, so no size can be read from this type's buffers.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_INVALID_ON_READ;
		}
		
    }
}
