/*
 * Serializes a record of a level number, a client end time and a nested SecRoundEndData to and
 * from TDR byte buffers, and renders it as text. Each of pack, unpack and load has two forms: one
 * takes a raw byte array and wraps it in a TdrWriteBuf or TdrReadBuf, and the other walks the
 * fields in a fixed order, stops at the first error code, and hands the nested struct the same
 * buffer and the same adjusted cutVer. The two read paths differ: load turns off endian conversion
 * on the buffer before it reads, and unpack does not.
 */
namespace PkgCS
{
	public class CSSecEndData : tsf4g_csharp_interface 
	{
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Upper bound for cutVer: a cutVer of 0, or any value above 177, is replaced by 177 before
		/// fields are read or written.
		/// </summary>
		public static readonly uint CURRVERSION = 177;
		public ushort	wLevel;
		public ulong	tClientEndTime;
		public SecRoundEndData	stSecRoundEndData = new SecRoundEndData();
		public CSSecEndData()
		{
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
			{
				tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				return ret;
			}
		/// <summary>
		/// Checks the array, packs into a TdrWriteBuf over its first size bytes, and copies the
		/// result back only on success. On any error, buffer and usedSize keep the caller's values.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack( ref destBuf, cutVer );
			if( ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				// The write buffer may hand back a different array than the one passed in, so the
				// caller's reference is replaced.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType	ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the newest layout; anything above CURRVERSION is lowered to it.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The order here (2-byte wLevel, 8-byte tClientEndTime, then the nested struct) is the
			// layout on the wire, and unpack and load read in this same order; if one is
			// reordered, the others must match. The first 10 bytes always come from the two
			// scalars.
			ret = destBuf.writeUInt16(wLevel);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = destBuf.writeUInt64(tClientEndTime);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The nested struct writes into the same buffer right after the 10 scalar bytes, under
			// the same adjusted cutVer, so any fields it gates by version follow this call's
			// cutVer.
			ret = stSecRoundEndData.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

	
			return ret;
		}
		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails. It then shows how many bytes
		/// were consumed before the failing field.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return tdr_ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType	ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt16(ref wLevel);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readUInt64(ref tClientEndTime);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = stSecRoundEndData.unpack(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

	
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return tdr_ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Reads the same layout as unpack, but with endian conversion turned off on the shared
			// buffer first. The nested load therefore reads with that setting too.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType	ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt16(ref wLevel);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			ret = srcBuf.readUInt64(ref tClientEndTime);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = stSecRoundEndData.load(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

	
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize( ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		/// <summary>
		/// Writes each field as a labelled line: wLevel as a decimal, tClientEndTime as a
		/// date-time, and then a header line for the nested struct, followed by its own fields.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[wLevel]", "{0:d}", wLevel) ;
			if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printTdrDateTime(ref destBuf, indent, separator, "[tClientEndTime]", tClientEndTime) ;
			if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stSecRoundEndData]", true) ;
			if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// A negative indent is passed through unchanged; otherwise the nested fields are
			// indented one level deeper than this struct's.
			if( indent < 0 )
				ret = stSecRoundEndData.visualize(ref destBuf, indent, separator);
			else
				ret = stSecRoundEndData.visualize(ref destBuf, indent+1, separator);
			if( ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
	
			return ret;
		}
		/// <summary>
		/// Rejects an empty array, or a size larger than the array, before building a read buffer;
		/// otherwise the result is whatever the buffer overload returns.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
            if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo( srcBuf, ref sizeInfo );
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field is defined for this struct, so this returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
	
 }
