/*
 * Combines a ComDtBuildingList and a ComDtWorkerList into one record and serializes them back to
 * back in a single tsf4g_tdr_csharp buffer. Every operation handles stBuildingList first and
 * stWorkers second, passing the same buffer object. The second member therefore starts where the
 * first one's bytes end, and reading only lines up if the order matches writing. The byte-array
 * overloads wrap the caller's array, run the buffer overload and report the consumed length.
 */
using System.Runtime.InteropServices;

namespace PkgCS
{
[StructLayout(LayoutKind.Sequential)]
public class ComDtCityData : tsf4g_csharp_interface
{ 
	/// <summary>
	/// Both members are created here and never replaced by this class, so the serializing methods
	/// can call them without null checks.
	/// </summary>
	public ComDtCityData ()
 	{ 
		stBuildingList = new ComDtBuildingList();
		stWorkers = new ComDtWorkerList();
	}

	/// <summary>
	/// Returns TDR_NO_ERROR without touching either member.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		return  iRet;
	
}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer  )
	{
		// A null or empty array, or a size beyond the array length, fails with
		// TDR_ERR_INDEX_OF_ARRARY_OUT_OF_BOUNDS before any buffer is built.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OF_ARRARY_OUT_OF_BOUNDS;}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack( ref destBuf, cutVer );
		// On failure the caller's buffer and usedSize stay as they were; only success copies back
		// the begin pointer and used byte count.
		if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	} 
	
	public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,  uint cutVer )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		// cutVer is normalized to this class's CURRVERSION before being handed on, and each member
		// clamps it again to its own range. For example, 0 becomes 13 here, stays 13 for the
		// building list and drops to 1 inside ComDtWorkerList.
		if (0 == cutVer || ComDtCityData.CURRVERSION < cutVer)
		{
			cutVer = ComDtCityData.CURRVERSION;
		}
	
		if (ComDtCityData.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_BASE_VERSION;
		}

		// If the building list fails, workers are never written, and the buffer holds only the
		// building bytes written so far.
		iRet = stBuildingList.pack(ref destBuf, cutVer);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		iRet = stWorkers.pack(ref destBuf, cutVer);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OF_ARRARY_OUT_OF_BOUNDS;}
		 	
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack( ref srcBuf, cutVer);
		// usedSize is reported even after an error, counting bytes consumed by whichever member
		// stopped.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
		
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,  uint cutVer )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || ComDtCityData.CURRVERSION < cutVer)
		{
			cutVer = ComDtCityData.CURRVERSION;
		}

		if (ComDtCityData.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_BASE_VERSION;
		}

		// Must read in the same member order that pack writes, because both members pull from one
		// cursor.
		iRet = stBuildingList.unpack(ref srcBuf, cutVer);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		iRet = stWorkers.unpack(ref srcBuf, cutVer);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		return iRet;		
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer  )
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OF_ARRARY_OUT_OF_BOUNDS;}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = load( ref srcBuf, cutVer );
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
	{
		// Calls disableEndian on the buffer before either member loads; each member's own load
		// then calls it again on the same buffer.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || ComDtCityData.CURRVERSION < cutVer)
		{
			cutVer = ComDtCityData.CURRVERSION;
		}

		if (ComDtCityData.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_BASE_VERSION;
		}

		// The building list load reads 100 building records whatever its count says, so the worker
		// bytes must follow all of them.
		iRet = stBuildingList.load(ref srcBuf, cutVer);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		iRet = stWorkers.load(ref srcBuf, cutVer);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		return iRet;
	}

	/// <summary>
	/// cutVer values above 13 or equal to 0 are replaced with 13; values under 1 are rejected.
	/// </summary>
	public static readonly uint BASEVERSION=1;
	public static readonly uint CURRVERSION=13;
	public ComDtBuildingList stBuildingList;
	public ComDtWorkerList stWorkers;




   
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer,int indent, char separator )
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		// The string is filled from the visual buffer even if visualize returned an error.
		buffer = destBuf.getVisualBuf();
		return iRet;

	}


	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Each member's header line is printed at the caller's indent, and its contents one level
		// deeper.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBuildingList]", true);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// A negative indent is passed to the member unchanged; otherwise it grows by one, so
		// indent 2 prints the list's fields at 3.
		if (0 > indent)
		{
		 	iRet = stBuildingList.visualize(ref destBuf, indent, separator);
		}
		else
		{
		 	iRet = stBuildingList.visualize(ref destBuf, indent+1, separator);
		}
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// Workers are printed only if the building list printed without error.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWorkers]", true);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (0 > indent)
		{
		 	iRet = stWorkers.visualize(ref destBuf, indent, separator);
		}
		else
		{
		 	iRet = stWorkers.visualize(ref destBuf, indent+1, separator);
		}
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

   
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer,int size, ref uint sizeInfo)
	{
		// Checks only the array length against size before building the read buffer.
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OF_ARRARY_OUT_OF_BOUNDS;}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf =new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf , ref sizeInfo); 
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,  ref uint sizeInfo)
   	{
		// Always returns TDR_ERR_ERROR_METALIB_TOO_MUCH_COLUMNS_MACRO_NAME, leaving sizeInfo
		// untouched.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ERROR_METALIB_TOO_MUCH_COLUMNS_MACRO_NAME;
	}
	
};
}
