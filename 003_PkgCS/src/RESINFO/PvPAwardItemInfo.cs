/*
 * Holds an award entry of three unsigned 32-bit values, dwID, dwMinCount and dwMaxCount, and
 * converts it to and from TDR buffers. pack, unpack and load all handle the three fields in that
 * order at 4 bytes each, so one entry always takes 12 bytes. The byte[] overloads check the array,
 * wrap it in a read or write buffer and defer to the buffer overloads. visualize prints the three
 * values in decimal. No method here compares dwMinCount with dwMaxCount.
 */
namespace RESINFO
{

	public class PvPAwardItemInfo : tsf4g_csharp_interface
	{
		public uint dwID;
		public uint dwMinCount;
		public uint dwMaxCount;

		public PvPAwardItemInfo()
		{
		}
	   public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
	   {
	      // Nothing needs setting up, so construct only returns TDR_NO_ERROR.
	      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	       return ret;
	   }

	    /// <summary>
	    /// Both versions are 1, so every accepted cutVer ends up as 1.
	    /// </summary>
	    public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 1;
	    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        // size may be less than the array length but not more; a null or empty array is
	        // rejected before any buffer is built.
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

	        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	        tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
	        // buffer and usedSize change only on success; after a full pack usedSize is 12.
	        if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            buffer = destBuf.getBeginPtr();
	            usedSize = destBuf.getUsedSize();
	        }
	        return ret;
	    }

	    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	    {
		   tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	        // A cutVer of 0 means the current version, and larger values are clamped down; for
	        // example, 3 becomes 1.
	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // This write order fixes the layout that unpack and load rely on.
	        ret = destBuf.writeUInt32((dwID));
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = destBuf.writeUInt32((dwMinCount));
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = destBuf.writeUInt32((dwMaxCount));
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

	        return ret;
	    }

	    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

	        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	        tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

	        // usedSize reports the bytes consumed so far even when the read fails.
	        usedSize = srcBuf.getUsedSize();
	        return ret;
	    }

	    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
		   tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // The fields are read in the order pack writes them; any failure returns at once and
	        // leaves the remaining fields unchanged.
	        ret = srcBuf.readUInt32(ref dwID);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = srcBuf.readUInt32(ref dwMinCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = srcBuf.readUInt32(ref dwMaxCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

	        return ret;
	    }


	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

	        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	        tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);

	        usedSize = srcBuf.getUsedSize();
	        return ret;
	    }

	    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
	        // disableEndian is applied before any read, so all three values are read the same way;
	        // this is the only difference from unpack.
	        srcBuf.disableEndian();
		   tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = srcBuf.readUInt32(ref dwID);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = srcBuf.readUInt32(ref dwMinCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        ret = srcBuf.readUInt32(ref dwMaxCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

	        return ret;
	    }

	    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
	        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
	        tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
	        buffer = destBuf.getVisualBuf();
	        return ret;
	    }


	    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	    {
		   tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Values print in decimal through {0:d}. The first print that fails returns at once
			// and leaves the earlier lines in destBuf.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMinCount]", "{0:d}", dwMinCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxCount]", "{0:d}", dwMaxCount);
	        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	        return ret;
	    }

	    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	    {
	        // Once the parameter check passes, the overload below always yields
	        // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	        return getSizeInfo(src, ref sizeInfo);
	    }

	    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	    {
	        // This returns the code without touching srcBuf or sizeInfo, since the 12-byte layout
	        // holds no size field.
	        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }

	}
}
