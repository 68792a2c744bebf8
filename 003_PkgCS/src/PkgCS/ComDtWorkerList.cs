/*
 * Holds a counted list of at most five ComDtBuildingWorkerNPC entries and converts it to and from
 * tsf4g_tdr_csharp buffers. Byte-array overloads wrap the array in a library buffer and defer to
 * the buffer overloads, which enclosing types call directly with their own buffer. Each buffer
 * overload clamps cutVer, handles the one-byte count bNPCNum, then visits astNPCWorker in index
 * order. It returns the first non-success code it meets.
 */
using System.Runtime.InteropServices;

namespace PkgCS
{
[StructLayout(LayoutKind.Sequential)]
public class ComDtWorkerList : tsf4g_csharp_interface
{ 
	/// <summary>
	/// Allocates exactly five worker objects up front; pack, unpack and visualize reach at most
	/// index 4, and load reaches every index.
	/// </summary>
	public ComDtWorkerList ()
 	{ 
		astNPCWorker = new ComDtBuildingWorkerNPC[5];
		for (int i=0; i<5; ++i)
		{
		astNPCWorker[i] = new ComDtBuildingWorkerNPC();
		}
	}

	/// <summary>
	/// Returns TDR_NO_ERROR without doing anything.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		return  iRet;
	
}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer  )
	{
		// Fails with TDR_ERR_INDEX_OF_ARRARY_OUT_OF_BOUNDS for a null or empty array or for a size
		// that exceeds its length, e.g. size 10 on an 8-byte array.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OF_ARRARY_OUT_OF_BOUNDS;}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack( ref destBuf, cutVer );
		// Writes back buffer and usedSize only when packing succeeds.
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
		
		// With CURRVERSION and BASEVERSION both 1, clamping leaves 1 as the only cutVer that
		// reaches the workers. For example, 0 becomes 1 and 13 becomes 1, which is also what
		// happens when ComDtCityData passes its own version 13.
		if (0 == cutVer || ComDtWorkerList.CURRVERSION < cutVer)
		{
			cutVer = ComDtWorkerList.CURRVERSION;
		}
	
		if (ComDtWorkerList.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_BASE_VERSION;
		}

		// The count byte is written first and checked afterward. If bNPCNum is 6, that byte is
		// already in the buffer when TDR_ERR_LOOP_DEAD is returned.
		iRet = destBuf.writeUInt8(bNPCNum);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (5 < bNPCNum)  {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOOP_DEAD;
		}
	
		// Packs only the first bNPCNum entries; with bNPCNum 2, slots 2 to 4 are left out of the
		// output.
		for (int i=0; i< bNPCNum; ++i)
		{
			iRet = astNPCWorker[i].pack(ref destBuf, cutVer);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}


		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OF_ARRARY_OUT_OF_BOUNDS;}
		 	
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack( ref srcBuf, cutVer);
		// usedSize is updated regardless of the result, so a caller can see how many bytes were
		// consumed before a failure.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
		
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,  uint cutVer )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || ComDtWorkerList.CURRVERSION < cutVer)
		{
			cutVer = ComDtWorkerList.CURRVERSION;
		}

		if (ComDtWorkerList.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_BASE_VERSION;
		}

		// The count from the stream replaces bNPCNum before validation. A count above 5 is kept in
		// the field, and the method returns without reading any worker.
		iRet = srcBuf.readUInt8( ref bNPCNum);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (5 < bNPCNum)  {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOOP_DEAD;
		}
	
		for (int i=0; i< bNPCNum; ++i)
		{
			iRet = astNPCWorker[i].unpack(ref srcBuf, cutVer);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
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
		// Calls disableEndian on the buffer before reading, which the unpack path does not do.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || ComDtWorkerList.CURRVERSION < cutVer)
		{
			cutVer = ComDtWorkerList.CURRVERSION;
		}

		if (ComDtWorkerList.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_BASE_VERSION;
		}

		// Unlike unpack, the count read here is not range-checked.
		iRet = srcBuf.readUInt8( ref bNPCNum);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
	
		// Reads all five worker records whatever bNPCNum is, so the input must carry five records
		// after the count byte.
		for (int i=0; i< 5; ++i)
		{
			iRet = astNPCWorker[i].load(ref srcBuf, cutVer);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}


		return iRet;
	}

	/// <summary>
	/// cutVer is clamped to CURRVERSION 1, and anything below BASEVERSION 1 is rejected.
	/// </summary>
	public static readonly uint BASEVERSION=1;
	public static readonly uint CURRVERSION=1;
	/// <summary>
	/// Number of leading astNPCWorker entries used by pack, unpack and visualize; values above 5
	/// make them return TDR_ERR_LOOP_DEAD.
	/// </summary>
	public byte bNPCNum;
	public ComDtBuildingWorkerNPC[] astNPCWorker;




   
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer,int indent, char separator )
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		// The text is returned even if visualizing stopped on an error, so it may be incomplete.
		buffer = destBuf.getVisualBuf();
		return iRet;

	}


	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// The count is printed as two hex digits before the bound check, so a count of 7 is shown
		// as 0x07 and then TDR_ERR_LOOP_DEAD is returned.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNPCNum]", "0x{0:x2}", bNPCNum );
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (5 < bNPCNum)  {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOOP_DEAD;
		}
	
		for (int i=0; i< bNPCNum; ++i)
		{
			// Null entries produce no output line, so the dump may show fewer workers than
			// bNPCNum.
			if (null == astNPCWorker[i])
			{
				continue;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astNPCWorker]", i, true);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Negative indent values pass to children unchanged; otherwise each nested worker is
			// indented one level deeper than its index line.
			if (0 > indent)
			{
				iRet = astNPCWorker[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astNPCWorker[i].visualize(ref destBuf, indent+1, separator);
			}
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}
		return iRet;
	}

   
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer,int size, ref uint sizeInfo)
	{
		// Only the length relation between size and the array is checked here.
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OF_ARRARY_OUT_OF_BOUNDS;}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf =new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf , ref sizeInfo); 
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,  ref uint sizeInfo)
   	{
		// Always returns TDR_ERR_ERROR_METALIB_TOO_MUCH_COLUMNS_MACRO_NAME without reading srcBuf
		// or setting sizeInfo.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ERROR_METALIB_TOO_MUCH_COLUMNS_MACRO_NAME;
	}
	
};
}
