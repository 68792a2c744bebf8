/*
 * Converts a fixed block of 50 per-player gem records to and from TDR binary buffers and can
 * render it as text. Each byte-array entry point (pack, unpack, load) checks the buffer, wraps it
 * in a TdrWriteBuf or TdrReadBuf and hands off to the buffer overload of the same name. That
 * overload clamps the requested version and then walks the 50 elements in index order, stopping at
 * the first error. No count field is written, so the encoded form is the 50 element encodings back
 * to back.
 */
namespace PkgCS
{
	public class PVPMatchSelectGemNode:tsf4g_csharp_interface 
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept.
		/// </summary>
		public readonly static  uint BASEVERSION = 1; 
		public readonly static  uint CURRVERSION = 186; 
		public  PkgCS.PVPMatchPlayerGemData[] astPlayerGemData;
		public PVPMatchSelectGemNode ()
		{ 
			// The array is always 50 long and fully populated, because every serialization loop
			// below indexes all 50 slots without a null check.
			astPlayerGemData = new PVPMatchPlayerGemData[50];
			for (int i=0; i<50; ++i)
			{
				astPlayerGemData[i] = new PVPMatchPlayerGemData();
			}
		} 
		public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			 tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, 
				ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, before any buffer
			// object is built.
			if (null == buffer || 0 == buffer.GetLength(0)||size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf 
				= new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			// The caller's buffer and usedSize change only when the whole pack succeeds; on any
			// error usedSize keeps the value it came in with.
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf,cutVer);
			if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = (int)(destBuf.getUsedSize());
			}
			return ret;
		}

		public  tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION is treated as CURRVERSION: 0 becomes 186, 200
			// becomes 186, and 50 stays 50.
			if (0 == cutVer || CURRVERSION < cutVer)
			{ 
				cutVer = (uint)CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{ 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH; 
			} 
			for (int i=0; i<50; ++i)
			{
				// Every element gets the same clamped cutVer, so all 50 records are encoded at one
				// version.
				ret = astPlayerGemData[i].pack(ref destBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size,
				ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0)||size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf 
				= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf,cutVer);
			// Unlike pack, usedSize is set even when unpacking fails, so it shows how many bytes
			// were read before the error.
			usedSize = (int)(srcBuf.getUsedSize());
			return ret;
		} 
		public  tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{ 
				cutVer = (uint)CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{ 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH; 
			}
			for (int i=0; i<50; ++i)
			{
				ret = astPlayerGemData[i].unpack(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size,
				ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0)||size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf
				= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf,cutVer);
			usedSize = (int)(srcBuf.getUsedSize());
			return ret;
		}
		public  tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// load differs from unpack only in calling disableEndian on the source buffer before
			// reading.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{ 
				cutVer = (uint)CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{ 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH; 
			}
			for (int i=0; i<50; ++i)
			{
				ret = astPlayerGemData[i].load(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
		    tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
		    buffer = destBuf.getVisualBuf();
		    return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			for (int i=0; i<50; ++i)
			{
			    // Null slots are skipped. The constructor fills every slot, so this only matters
			    // if a caller stores null into the array.
			    if (null == astPlayerGemData[i])
			    {
			        continue;
			    }
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
					"[astPlayerGemData]", i, true);
			    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
					return ret;
				}
				// A negative indent is passed to children unchanged; otherwise nested records
				// print one level deeper, so indent 2 gives children 3.
				if (indent < 0)
				{
					ret = astPlayerGemData[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astPlayerGemData[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0)||size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf
				= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
		/// <summary>
		/// Always reports TDR_ERR_INCOMPLETE_SIZEINFO and never writes sizeInfo, so the byte-array
		/// overload returns this status whenever its argument checks pass.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INCOMPLETE_SIZEINFO;
		}
	} 
}
