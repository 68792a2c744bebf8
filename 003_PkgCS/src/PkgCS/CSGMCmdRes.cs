/*
 * Carries a single signed 32-bit result code for a GM command response. pack and unpack write and
 * read it as one Int32 with no length prefix, so the encoded body is exactly 4 bytes. load reads
 * the same 4 bytes after calling disableEndian on the read buffer. The byte-array overloads
 * validate the array and hand off to the TdrWriteBuf/TdrReadBuf overloads, and visualize prints
 * the value in decimal under the [iResult] label.
 */
namespace PkgCS 
{
	/// <PkgSummary>
	/// GM命令返回
	/// </PkgSummary>
	/// <PkgParam name="iResult">
	/// 结果
	/// </PkgParam>
	/// <PkgAction>response</PkgAction>
	public class CSGMCmdRes : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Result value; no range is checked, so any int, negative values included, is packed as it
		/// stands.
		/// </summary>
		public int                iResult;

		public CSGMCmdRes ()
		{
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,
										int size,
										ref int usedSize,
										uint cutVer)
		{
			// Rejects a null or zero-length array and a size larger than the array, such as size 8
			// over a 4-byte array.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf descBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType terror = pack(ref descBuf, cutVer);
			// On success, usedSize becomes the write buffer's used size, which has grown by 4 for
			// iResult.
			if (terror == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = descBuf.getBeginPtr();
				usedSize = descBuf.getUsedSize();
			}
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
												uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION is treated as CURRVERSION, so requesting version
			// 0 or 9 both pack as version 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// iResult is the only field, so the packed body is this one Int32 with no
			// version-dependent parts.
			terror = destBuf.writeInt32(iResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			return terror;
		}	

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, 
										int size, 
										ref int usedSize, 
										uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType terror = unpack(ref srcBuf, cutVer);
			// usedSize is copied whether or not the read succeeded.
			usedSize = srcBuf.getUsedSize();
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, 
												uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terror = srcBuf.readInt32(ref iResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,
										int size,
										ref int usedSize,
										uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType terror = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
												uint cutVer)
		{
			// disableEndian runs before the version check, so it affects the passed buffer even if
			// the version is rejected; unpack does not call it.
			srcBuf.disableEndian();
			
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terror = srcBuf.readInt32(ref iResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,
			int indent,
			char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf srcVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType terror = visualize(ref srcVisualBuf, indent, separator);
			buffer = srcVisualBuf.getVisualBuf();
			return terror;
		}

		//将签出的内容流入目标缓冲区
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
													int indent,
													char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// The {0:d} format prints iResult in decimal, so a result of -1 appears as -1.
			terror = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, 
													int size, 
													ref uint sizeInfo )
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType terror = getSizeInfo(srcBuf, ref sizeInfo);
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, 
													ref uint sizeInfo )
		{
			// This message has no size-info field, so the call always fails with
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
