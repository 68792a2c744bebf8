/*
 * Serializes a response made of a 16-bit count followed by up to 200 award entries, and each entry
 * serializes itself through CSPVPRankAwardOneInfo's own methods. pack and unpack write or read
 * wInfoCnt and then handle only the first wInfoCnt entries, rejecting counts above 200. load
 * instead reads the count and then all 200 slots in a fixed-size layout. The constructor fills
 * every slot, so the per-entry calls find an object in each slot unless a caller replaces one.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
public class CSPVPRankAwardInfoRes : tsf4g_csharp_interface 
{
	/// <summary>
	/// Number of meaningful entries in astAwardInfoList. pack, unpack and visualize reject values
	/// above 200.
	/// </summary>
	public UInt16 wInfoCnt;
	public CSPVPRankAwardOneInfo[] astAwardInfoList;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public CSPVPRankAwardInfoRes()
	{
		// Filling all 200 slots up front lets unpack and load write into existing entries instead
		// of allocating new ones for each message.
		astAwardInfoList = new CSPVPRankAwardOneInfo[200];
		for (int i = 0; i < 200; ++ i)
		{
			astAwardInfoList[i] = new CSPVPRankAwardOneInfo();
		}
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			 buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	} 

	public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// The count is written before its range check. A count of 201 therefore leaves the two
		// count bytes in destBuf when the error is returned.
		iRet = destBuf.writeUInt16(wInfoCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		if(200 < wInfoCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// Entries are packed in index order, each with the clamped cutVer. For wInfoCnt 3, slots 0
		// to 2 are written and slots 3 to 199 are ignored.
		for (int i = 0; i < wInfoCnt; i ++)	
		{
			iRet = astAwardInfoList[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{   	
				return iRet;
			}
		} 

		return iRet;
	}

	public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt16(ref wInfoCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		// Checking before the loop keeps i below the array length of 200. A wire count of 300
		// stops here, with wInfoCnt already set to 300.
		if (200 < wInfoCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}   

		for (int i = 0; i < wInfoCnt; ++ i)
		{
			iRet = astAwardInfoList[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{   	
				return iRet;
			}

		}

		return iRet;
	}

	public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt16(ref wInfoCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		// load walks all 200 slots whatever wInfoCnt says, so its input must hold every entry in
		// load's layout. A short input fails partway, after the earlier slots have already been
		// overwritten.
		for (int i = 0; i < 200; i ++)	
		{
			iRet = astAwardInfoList[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{   	
				return iRet;
			}
		} 

		return iRet;
	}

	public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wInfoCnt]", "{0:d}", wInfoCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{   	
			return iRet;
		}

		// The range check comes after wInfoCnt has been printed, so that line is already in
		// destBuf when the error is returned.
		if (200 < wInfoCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < wInfoCnt; ++ i)  
		{
			// Skips any slot that a caller set to null after construction.
			if (null == astAwardInfoList[i])
			{
				continue;
			}

			// Prints an index header for entry i before that entry's own fields.
			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardInfoList]", i, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{   
				return iRet;
			}

			// A negative indent is passed down unchanged. A non-negative indent grows by one, so
			// the entry's fields appear one level deeper than its header.
			if (0 > indent)
			{   
				iRet = astAwardInfoList[i].visualize(ref destBuf, indent, separator);
			}
			else
			{   
				iRet = astAwardInfoList[i].visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{   
				return iRet;
			}

		}

		return iRet;
	}

	// 获取变长元素实际占用空间大小
	public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	} 

	// 获取变长元素实际占用空间大小
	public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
} // end namespace PkgCS
