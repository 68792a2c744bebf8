/*
 * Carries a count plus a ten-slot int array, and converts it to and from TDR byte buffers and
 * text. pack and unpack use a variable-length form: the 4-byte count, then count entries of 4
 * bytes each. The count is limited to 0..10 so that it can index the array. load reads a fixed
 * form instead: the count followed by all ten slots, 44 bytes in total. The byte[] overloads
 * validate the array and delegate to the buffer overloads, which stop at the first failing read or
 * write.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class skinlockdata: tsf4g_csharp_interface 
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public int iCount;
	/// <summary>
	/// pack, unpack and visualize use only the first iCount slots; the length of 10 set in the
	/// constructor matches the upper limit those methods enforce.
	/// </summary>
	public int[] locklist;
	public skinlockdata()
	{
		// The array is allocated here rather than in construct, so all ten slots exist before
		// unpack or load writes into them.
		locklist = new int[10];
	}
	/// <summary>
	/// Returns success without clearing iCount or locklist.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null ==  buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack( ref srcBuf, cutVer);
		// On failure the caller's buffer and usedSize are left unchanged.
		if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		return iRet;
		
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Worked case: cutVer 0 or 4 becomes 1, and 1 stays 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}


		// The count is written before its range check, so a rejected count still leaves its 4
		// bytes in destBuf; the byte[] wrapper then returns the error without updating usedSize.
		iRet = destBuf.writeInt32(iCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (0 > iCount) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_LOWER_LIMIT;
		}
		else if (10 < iCount) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_GREAT_THAN_UPPER_LIMIT;
		}
		// Example: iCount 3 writes locklist[0..2], giving 4 + 3 × 4 = 16 bytes; iCount 0 writes
		// the count alone.
		for (int i0=0; i0<iCount; ++i0)
		{
			iRet = destBuf.writeInt32(locklist[i0]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
		}
		
		return iRet;

	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null ==  buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
		// usedSize is set even when unpack fails.
		usedSize = srcBuf.getUsedSize();
		return iRet;
		
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}


		iRet = srcBuf.readInt32( ref iCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// iCount is overwritten before this check, so a rejected count such as 11 stays in the
		// field after the error return; the check keeps the loop below from indexing past slot 9.
		if (0 > iCount) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_LOWER_LIMIT;
		}
		else if (10 < iCount) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_GREAT_THAN_UPPER_LIMIT;
		}
		for (int i0=0; i0<iCount; ++i0)
		{
			// Slots at or above iCount are not read and keep their earlier contents.
			iRet = srcBuf.readInt32( ref locklist[i0]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
		}
		
		return iRet;

	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null ==  buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
		
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}


		iRet = srcBuf.readInt32( ref iCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// All ten slots are read whatever iCount holds, so load consumes 4 + 10 × 4 = 44 bytes, a
		// fixed size unlike the variable length that pack produces.
		for (int i0=0; i0<10; ++i0)
		{
			iRet = srcBuf.readInt32( ref locklist[i0]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
		}
		
		return iRet;

	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf srcBuf = new TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize( ref srcBuf, indent, separator);
	    buffer = srcBuf.getVisualBuf();
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		// iCount is printed before its range check, so an out-of-range count still appears in the
		// text before the error return.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (0 > iCount) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_LOWER_LIMIT;
		}
		else if (10 < iCount) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_GREAT_THAN_UPPER_LIMIT;
		}
		// printArray writes the array header with iCount as the length, and the loop below then
		// appends the entries.
		iRet = TdrBufUtil.printArray(ref destBuf, indent, separator,"[locklist]",(long)(iCount));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		for (int i0=0; i0<iCount; ++i0)
		{
			// Example: iCount 2 with slots 4 and 9 appends " 4 9" after the header; the separator
			// character follows.
			iRet = destBuf.sprintf(" {0:d}", locklist[i0]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
		}
		
		iRet = destBuf.sprintf("{0}", separator);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;

	}
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo) 
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo (tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 
	{
		// Fixed error code; srcBuf is not read.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_METALIB_UNKOWN_SIZEINFO;
	}
};
}
