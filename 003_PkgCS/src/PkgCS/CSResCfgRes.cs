/*
 * Holds a count chInfoNum and a fixed array of 20 CSResCfgInfo records, and converts them to and
 * from TDR byte buffers as a signed count byte followed by element records. Byte-array overloads
 * wrap the caller's array in a reader or writer and delegate to the buffer overloads. These
 * normalise the version, handle the count, then call each element's method of the same kind on the
 * shared buffer. pack, unpack and visualize touch only the first chInfoNum elements and require
 * the count to be 0 to 20, while load reads the count and then all 20 elements. unpack leaves
 * slots past the new count as they were.
 */
namespace PkgCS
{
public class CSResCfgRes : tsf4g_csharp_interface
{
	/// <summary>
	/// Fills all 20 slots with fresh records so the loops below can index any slot without null
	/// checks; chInfoNum starts at 0, so a fresh object packs as just its count.
	/// </summary>
	public CSResCfgRes()
	{
		astCSResCfgInfo = new CSResCfgInfo[20];
		for (int i=0; i<20; ++i) 
		{
			astCSResCfgInfo[i] = new CSResCfgInfo();
		}
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType construct() 
	{ 
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret; 
	}
	
	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before building the writer.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	
		tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		
		// buffer and usedSize are updated only on success; on error the caller keeps its old
		// values.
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

		// Version 0 or anything above CURRVERSION becomes 1, the only version defined, so the
		// following BASEVERSION check cannot fail after this clamp.
		if ((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_UNKOWN_VERSION;
		}

		// The count goes out first so a reader knows how many element records follow.
		ret = destBuf.writeInt8(chInfoNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		// Valid counts are 0 to 20, the array length; sbyte allows -128 to 127, so a count of 25
		// returns TDR_ERR_INDEX_LARGER_THAN_UP_LIMIT before any element is written.
		if(0 > chInfoNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_SMALL_THAN_LOW_LIMIT;
		}
		if(20 < chInfoNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_LARGER_THAN_UP_LIMIT;
		}
		// Only the first chInfoNum slots are written: with a count of 3, slots 0 to 2 are packed
		// and slots 3 to 19 are skipped.
		for (int i=0; i<chInfoNum; ++i)
		{
			ret = astCSResCfgInfo[i].pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	
		tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		
		// usedSize is set even when unpack fails, showing how many bytes the reader consumed.
		usedSize = srcBuf.getUsedSize();
		 return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
	{ 
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_UNKOWN_VERSION;
		}

		ret = srcBuf.readInt8(ref chInfoNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		// The count is stored before it is checked, so after a rejected count chInfoNum already
		// holds that value and no element has been read.
		if(0 > chInfoNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_SMALL_THAN_LOW_LIMIT;
		}
		if(20 < chInfoNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_LARGER_THAN_UP_LIMIT;
		}
		// Elements read from the same reader in turn, so element i starts where element i-1 ended.
		for (int i=0; i<chInfoNum; ++i)
		{
			ret = astCSResCfgInfo[i].unpack(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	
		tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		
		usedSize = srcBuf.getUsedSize();
		 return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
	{ 
		// Turns off the reader's endian handling before any read; each element's load then uses
		// this same reader.
		srcBuf.disableEndian();

		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_UNKOWN_VERSION;
		}

		ret = srcBuf.readInt8(ref chInfoNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		// Unlike unpack, this loop covers all 20 slots whatever chInfoNum holds and does not
		// range-check the count, so the input must contain 20 element records after the count
		// byte.
		for (int i=0; i<20; ++i)
		{
			ret = astCSResCfgInfo[i].load(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf printBuffer = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType result = visualize(ref printBuffer, indent, separator);
		buffer = printBuffer.getVisualBuf();
		return result;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// Prints the count as two hex digits, so a count of 20 shows as 0x14.
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chInfoNum]", "0x{0:x2}", chInfoNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		if(0 > chInfoNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_SMALL_THAN_LOW_LIMIT;
		}
		if(20 < chInfoNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_LARGER_THAN_UP_LIMIT;
		}
		for (int i=0; i<chInfoNum; ++i)
		{
			// Null slots are skipped with no output; the constructor fills every slot, so this
			// matters only if a caller has stored null in one.
			if (null == astCSResCfgInfo[i])
				continue;

			// Passes the index i so each printed element is labelled with its position.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCSResCfgInfo]", i, true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// A negative indent is passed through unchanged; otherwise each element prints one
			// level deeper, so indent 0 gives 1.
			if (0 > indent)
			{
				ret = astCSResCfgInfo[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = astCSResCfgInfo[i].visualize(ref destBuf, indent+1, separator);
			}
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	
		tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		
		return ret;
	}

	/// <summary>
	/// Always returns TDR_ERR_USER_COULD_NOT_GET_SIZE_FROM_VARIABLE without reading srcBuf, so the
	/// byte-array overload can only report argument errors or this result.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 
	{ 
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_COULD_NOT_GET_SIZE_FROM_VARIABLE;
	}

	public sbyte chInfoNum;
	public CSResCfgInfo[] astCSResCfgInfo;

	/// <summary>
	/// Both versions are 1, so every method here works only with layout 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
}; // end of struct CSResCfgRes

} // end of namespace PkgCS
