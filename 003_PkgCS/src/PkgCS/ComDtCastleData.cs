/*
 * Serializes a record that holds dwLastHarvestTime and a counted list of region bytes. bRegionCnt
 * says how many of the 100 slots in szOpenRegionID are in use. pack and unpack move only the first
 * bRegionCnt entries and return the index-overflow code once the count passes 100, while load
 * reads all 100 slots whatever the count. The byte-array overloads validate and wrap the array,
 * then call the buffer overloads, and visualize prints the same fields as labelled text. Each
 * method returns at its first failing step.
 */
#region Designer generated code

namespace PkgCS {
public class ComDtCastleData : tsf4g_csharp_interface
{
	public	uint	dwLastHarvestTime;
	public	byte	bRegionCnt;
	public	byte[]	szOpenRegionID;
	public	static readonly uint	BASEVERSION = 1;
	public	static readonly uint	CURRVERSION = 1;
	public ComDtCastleData()
	{
		// The array always has 100 slots. This matches the limit that pack, unpack and visualize
		// enforce on bRegionCnt and the fixed number of entries that load reads.
		szOpenRegionID = new byte[100];
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return error;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// An invalid array here returns TDR_ERR_INVALID_PARAMETER, which is a different code from
		// the buffer-parameter error the ABSkill, BrokenEquipment and Hospital records return for
		// the same check.
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		if(ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		if(cutVer == 0 || CURRVERSION < cutVer)
			cutVer =  CURRVERSION;
		
		// Version errors here use TDR_ERR_VERION_NOT_EXIST_IN_PACKAGE. With both constants at 1,
		// the clamp above always leaves cutVer at 1.
		if(BASEVERSION > cutVer)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_EXIST_IN_PACKAGE;
		
		error = destBuf.writeUInt32(dwLastHarvestTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		error = destBuf.writeUInt8(bRegionCnt);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		// The count byte has already been written when this check runs. A count of 120 therefore
		// leaves 5 bytes in destBuf and returns the overflow error, and the byte-array pack then
		// leaves usedSize unchanged.
		if(100 < (int)bRegionCnt)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_CUSTOM_HREAD_HOOK_ERROR;
		}
		// Only the used entries are written: with bRegionCnt at 3, the record packs to 4 + 1 + 3 =
		// 8 bytes.
		for(int i0 = 0; i0 < bRegionCnt; ++ i0)
		{
			error = destBuf.writeUInt8(szOpenRegionID[i0]);
			if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			   return error;
			}
		}


		return error;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);	
		usedSize = srcBuf.getUsedSize();
		
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		if(cutVer == 0 || CURRVERSION < cutVer)
			cutVer =  CURRVERSION;
		
		if(BASEVERSION > cutVer)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_EXIST_IN_PACKAGE;
		
		error = srcBuf.readUInt32(ref dwLastHarvestTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		error = srcBuf.readUInt8(ref bRegionCnt);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		// The read has already stored the new count when this check fails, so after the error the
		// object holds the out-of-range bRegionCnt.
		if(100 < (int)bRegionCnt)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_CUSTOM_HREAD_HOOK_ERROR;
		}
		// Slots at or past bRegionCnt are not read into and keep their earlier contents.
		for(int i0 = 0; i0 < bRegionCnt; ++ i0)
		{
			error = srcBuf.readUInt8(ref szOpenRegionID[i0]);
			if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			   return error;
			}
		}


		return error;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);	
		usedSize = srcBuf.getUsedSize();
		
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		if(cutVer == 0 || CURRVERSION < cutVer)
			cutVer =  CURRVERSION;
		
		if(BASEVERSION > cutVer)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_EXIST_IN_PACKAGE;
		
		error = srcBuf.readUInt32(ref dwLastHarvestTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		error = srcBuf.readUInt8(ref bRegionCnt);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return error;
		}
		
		// load reads a fixed block of 100 entries after the count. It consumes 4 + 1 + 100 = 105
		// bytes whatever bRegionCnt holds, and it applies no 100 limit to the count.
		for(int i0 = 0; i0 < 100; ++ i0)
		{
			error = srcBuf.readUInt8(ref szOpenRegionID[i0]);
			if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
			   return error;
			}
		}

		return error;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer ,int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType error = this.visualize(ref  destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		
		return error;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastHarvestTime]", "{0:d}", dwLastHarvestTime);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return error;
		
		error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRegionCnt]", "0x{0:x2}", bRegionCnt);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return error;
		

		if(100 < (int)bRegionCnt)
		{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_CUSTOM_HREAD_HOOK_ERROR;
		}
		// printArray receives the label and the count. The entries then follow as back-to-back
		// two-digit hex values with nothing between them, so 1 and 2 print as 0x010x02, and a
		// single separator closes the list.
		error = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szOpenRegionID]", bRegionCnt);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return error;
		
		for(int i0 = 0; i0 < bRegionCnt; ++ i0)
		{
			error = destBuf.sprintf("0x{0:x2}", szOpenRegionID[i0]);
			if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return error;
		}
		error = destBuf.sprintf("{0}", separator);
		if(error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return error;
		

		return error;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{

		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
	
		return ret;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		
		// Always reports TDR_ERR_METALIB_NOT_SUPPORT_SIZEINFO_ERROR and never writes sizeInfo.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_METALIB_NOT_SUPPORT_SIZEINFO_ERROR;
	}

}	// public class ComDtCastleData
} // namespace PkgCS

#pragma warning restore 1591
#endregion Designer generated code
