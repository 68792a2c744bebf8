/*
 * Carries a single Int32, iPageid, through TDR packing, unpacking, loading and text display. Each
 * byte-array overload checks the array, wraps it in a read or write buffer and calls the buffer
 * overload of the same name, which normalizes cutVer and then writes or reads the one field.
 * BASEVERSION and CURRVERSION are both 1, so any cutVer becomes 1 and the version check cannot
 * fail. getSizeInfo reads nothing and returns a fixed error code.
 */
namespace PkgCS
{
	public class CSDotaPVPPageReq : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		/// <summary>
		/// The only field on the wire, written and read as a signed 32-bit value.
		/// </summary>
		public int	iPageid;

		public CSDotaPVPPageReq ()
		{
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			// Nothing needs setting up, so construct returns the enum value 0 at once.
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			return ret;

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size beyond the array length, yields
			// TDR_ERR_INVALID_PARAMETER before any buffer is made.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The caller's buffer and usedSize are updated only if packing succeeded.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
			uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;
			
			// cutVer 0, or any value above 1, becomes 1; for example 0 becomes 1 and 3 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
			}
			
			// Writes the page id as the record's whole body.
			ret = destBuf.writeInt32(iPageid);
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
			
			// usedSize is reported back whether or not unpack succeeded.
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

			ret = srcBuf.readInt32(ref iPageid);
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
			// Endian handling is turned off on the read buffer before reading; otherwise load
			// matches unpack step for step.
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
			
			ret = srcBuf.readInt32(ref iPageid);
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

			// The produced text is copied out even when the inner visualize returns an error.
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
			int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			// Prints the page id in decimal under the label [iPageid].
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPageid]","{0:d}", iPageid);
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
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
    	
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_SIZEINFO_INVALID_ON_READ without touching srcBuf.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_INVALID_ON_READ;
		}
		
    }

}
