/*
 * Holds a counted list of up to 100 buildings and converts it to and from tsf4g_tdr_csharp
 * buffers. Each byte-array entry point wraps the array in a library buffer and calls the overload
 * that takes that buffer, so an enclosing type can pass one shared buffer and cursor through
 * nested types. Those overloads first normalize cutVer, then handle the one-byte count bCnt, then
 * delegate to each ComDtBuilding in astBuildings in index order. They stop at the first error
 * code.
 */
using System.Runtime.InteropServices;

namespace PkgCS
{
[StructLayout(LayoutKind.Sequential)]
public class ComDtBuildingList : tsf4g_csharp_interface
{ 
	/// <summary>
	/// Fills all 100 slots with fresh ComDtBuilding objects, so any index below 100 can be
	/// dereferenced later; load depends on this because it touches every slot.
	/// </summary>
	public ComDtBuildingList ()
 	{ 
		astBuildings = new ComDtBuilding[100];
		for (int i=0; i<100; ++i)
		{
		astBuildings[i] = new ComDtBuilding();
		}
	}

	/// <summary>
	/// Does no work and returns TDR_NO_ERROR; the constructor has already allocated every slot.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		return  iRet;
	
}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer  )
	{
		// Rejects a null or empty array and any size larger than the array. For example, a 64-byte
		// array with size 100 returns TDR_ERR_INDEX_OF_ARRARY_OUT_OF_BOUNDS before anything is
		// written.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OF_ARRARY_OUT_OF_BOUNDS;}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack( ref destBuf, cutVer );
		// buffer and usedSize are assigned only on success, so a failed pack leaves the caller's
		// values unchanged.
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
		
		// A cutVer of 0 or above CURRVERSION becomes CURRVERSION. Both 0 and 20 become 13, while 5
		// stays 5 and is passed unchanged to every building.
		if (0 == cutVer || ComDtBuildingList.CURRVERSION < cutVer)
		{
			cutVer = ComDtBuildingList.CURRVERSION;
		}
	
		if (ComDtBuildingList.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_BASE_VERSION;
		}

		// The count byte is written before the bound check. When bCnt is over 100,
		// TDR_ERR_LOOP_DEAD is returned with that byte already in the buffer.
		iRet = destBuf.writeUInt8(bCnt);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (100 < bCnt)  {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOOP_DEAD;
		}
	
		// Only the first bCnt entries are written; with bCnt 3, slots 3 through 99 add nothing to
		// the output.
		for (int i=0; i< bCnt; ++i)
		{
			iRet = astBuildings[i].pack(ref destBuf, cutVer);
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
		// usedSize is set whether or not unpacking succeeded, so after a failure it shows how far
		// reading got.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
		
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,  uint cutVer )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || ComDtBuildingList.CURRVERSION < cutVer)
		{
			cutVer = ComDtBuildingList.CURRVERSION;
		}

		if (ComDtBuildingList.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_BASE_VERSION;
		}

		// bCnt is overwritten from the stream before it is checked. A value over 100 stays in the
		// field, and no building is read.
		iRet = srcBuf.readUInt8( ref bCnt);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (100 < bCnt)  {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOOP_DEAD;
		}
	
		for (int i=0; i< bCnt; ++i)
		{
			iRet = astBuildings[i].unpack(ref srcBuf, cutVer);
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
		// Unlike unpack, load calls disableEndian on the buffer before reading, and the nested
		// load calls read from that same buffer.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || ComDtBuildingList.CURRVERSION < cutVer)
		{
			cutVer = ComDtBuildingList.CURRVERSION;
		}

		if (ComDtBuildingList.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_BASE_VERSION;
		}

		iRet = srcBuf.readUInt8( ref bCnt);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
	
		// Loads all 100 slots whatever bCnt holds, so the input must contain 100 building records
		// after the count byte.
		for (int i=0; i< 100; ++i)
		{
			iRet = astBuildings[i].load(ref srcBuf, cutVer);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}


		return iRet;
	}

	/// <summary>
	/// cutVer is clamped to CURRVERSION 13 and is rejected below BASEVERSION 1.
	/// </summary>
	public static readonly uint BASEVERSION=1;
	public static readonly uint CURRVERSION=13;
	/// <summary>
	/// Number of leading astBuildings entries that pack, unpack and visualize process; a value
	/// above 100 makes them return TDR_ERR_LOOP_DEAD.
	/// </summary>
	public byte bCnt;
	public ComDtBuilding[] astBuildings;




   
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer,int indent, char separator )
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		// The text is copied out even when visualize fails, so a partial dump comes back together
		// with the error code.
		buffer = destBuf.getVisualBuf();
		return iRet;

	}


	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt );
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (100 < bCnt)  {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOOP_DEAD;
		}
	
		for (int i=0; i< bCnt; ++i)
		{
			// Null slots are skipped rather than printed, so the dump can list fewer entries than
			// bCnt.
			if (null == astBuildings[i])
			{
				continue;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBuildings]", i, true);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// A negative indent is passed down unchanged, while 0 or more grows by one per level;
			// indent 0 prints each building at indent 1.
			if (0 > indent)
			{
				iRet = astBuildings[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astBuildings[i].visualize(ref destBuf, indent+1, separator);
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
