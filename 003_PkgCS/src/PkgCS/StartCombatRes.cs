/*
 * Serializes a single result byte, bResult. pack, unpack and load each normalize cutVer, check it
 * against the version constants and then write or read that one byte; load turns off endian
 * conversion first. The byte-array overloads check the caller's array and hand off to the
 * buffer-based ones. visualize prints the byte in hex, and getSizeInfo reports that the type has
 * no variable-size header.
 */
namespace PkgCS
{
	public class StartCombatRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both constants are 1, so after normalization cutVer is always 1 and the BASEVERSION
		/// check cannot fail.
		/// </summary>
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		/// <summary>
		/// This byte is the whole payload, so a successful pack uses exactly one byte of the
		/// buffer.
		/// </summary>
		public byte bResult;

		public StartCombatRes()
		{
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
			return errCode;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, and a size larger than the array.
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NULL_OR_SIZE_NOT_MATCH_FOR_STRUCT;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = pack(ref destBuf, cutVer);
			if (errCode == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK)
			{
				// buffer and usedSize change only when packing succeeds; on error they keep the
				// caller's values.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
			// A cutVer of 0 means the current version, and a higher one such as 3 is lowered to
			// CURRVERSION, giving 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_META_NOT_MATCH_FOR_VERSION;
			}
			
			
			// A single byte is written, so the only failure left here comes from the write buffer
			// itself.
			errCode = destBuf.writeUInt8(bResult);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NULL_OR_SIZE_NOT_MATCH_FOR_STRUCT;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = unpack(ref srcBuf, cutVer);
			// usedSize is set even on failure, so the caller can see how many bytes were consumed.
			usedSize = srcBuf.getUsedSize();
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_META_NOT_MATCH_FOR_VERSION;
			}
			
			
			errCode = srcBuf.readUInt8(ref bResult);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			return errCode;
		}
	
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NULL_OR_SIZE_NOT_MATCH_FOR_STRUCT;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{ 
			// load goes through the same single-byte read as unpack, after turning off endian
			// conversion on the reader.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_META_NOT_MATCH_FOR_VERSION;
			}
			
			
			errCode = srcBuf.readUInt8(ref bResult);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}

			return errCode;
		} 
		
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = visualize(ref destBuf, indent, separator);
	        buffer = destBuf.getVisualBuf();
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK;
		
			// Printed as two hex digits, so a result of 1 shows as 0x01.
			errCode = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "0x{0:x2}", bResult);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERRNO_OK == errCode))
			{
				return errCode;
			}
	
			return errCode;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only the array length and size are checked; the result below does not depend on the
			// buffer contents.
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_BUF_NULL_OR_SIZE_NOT_MATCH_FOR_VARIABLE_STRUCT;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType errCode = getSizeInfo(srcBuf, ref sizeInfo);
			return errCode;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This type has no variable-length header, so this always returns
			// TDR_ERR_NOT_VARIABLE_STRUCT and never sets sizeInfo.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_VARIABLE_STRUCT;
		}
	}
}
