/*
 * Serializes three unsigned 32-bit values, dwResId, dwFighting and dwTime, in that fixed order,
 * using the TDR buffer classes. The byte-array overloads of pack, unpack and load check the array,
 * wrap it in a TDR write or read buffer and delegate to the buffer overloads. Those overloads
 * clamp the requested version and then write or read the three fields, stopping at the first
 * error. visualize prints the same fields in decimal in the same order.
 */
using System.Net.Sockets;


namespace PkgCS
{
	public class CSPatient : tsf4g_csharp_interface
	{
		public CSPatient ()
		{
		}

		/// <summary>
		/// The three fields are written as 32-bit values in declaration order, so a successful pack
		/// uses 12 bytes; adding or reordering fields changes the layout that unpack and load
		/// expect.
		/// </summary>
		public uint dwResId;
		public uint dwFighting;
		public uint dwTime;

		/// <summary>
		/// Returns success without changing any field, so the three values keep whatever they
		/// already hold.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, and a size larger than the array's length, before any
			// buffer object is built.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are assigned only when packing succeeds; after a failure the
				// caller's usedSize is left as it was.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION. With both
			// constants at 1, a request for version 3 is packed as version 1, and the mismatch
			// branch below cannot be reached while BASEVERSION is 1.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}


			// Writing stops at the first failing field and returns its error, so the three writes
			// must succeed in order for the record to be complete.
			iRet = destBuf.writeUInt32(this.dwResId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwFighting);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}
			iRet = destBuf.writeUInt32(this.dwTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}


			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize takes the read buffer's count whether or not unpack succeeded, unlike pack,
			// which sets it only on success.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}


			// Fields are read in the same order pack writes them. If a read fails, fields read
			// earlier keep their new values and later ones keep their old ones.
			iRet = srcBuf.readUInt32(ref this.dwResId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwFighting);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}


			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Calling disableEndian on the read buffer before reading is the only step that
			// differs from unpack; the three fields and their order are the same.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}


			iRet = srcBuf.readUInt32(ref this.dwResId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwFighting);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}


			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			// The text is assigned even when the inner visualize fails, so buffer may hold only
			// the lines printed before the error.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}


		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// The {0:d} format prints each value in plain decimal, so a dwResId of 1001 shows as
			// 1001 under the [dwResId] label.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResId]", "{0:d}", this.dwResId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFighting]", "{0:d}", this.dwFighting);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTime]", "{0:d}", this.dwTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}


			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{


			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENT;
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	}
}
