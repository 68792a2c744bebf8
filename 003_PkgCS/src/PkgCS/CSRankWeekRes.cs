/*
 * Serializes a result code, a count and two parallel lists of up to four rank and signature
 * entries to and from TDR buffers, and prints them as text. The byte[] overloads wrap the caller's
 * array and delegate to the buffer overloads, which stop at the first non-success code. bCount
 * governs both lists in pack, unpack and visualize, and the signature list is carried only when
 * the effective cutVer is at least VERSION_astSignatureList, while load walks all four slots of
 * each list. On older versions the reading paths call construct on the signature entries instead
 * of reading them.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS{

public class CSRankWeekRes : tsf4g_csharp_interface 
{ 
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// CURRVERSION equals VERSION_astSignatureList, so a default cutVer of 0, clamped to 139,
	/// carries both lists.
	/// </summary>
	public static readonly uint CURRVERSION = 139;
	public static readonly uint VERSION_astSignatureList = 139;
	public Int32 iResult;
	/// <summary>
	/// One count serves both arrays: bCount 3 means three rank entries followed by three signature
	/// entries.
	/// </summary>
	public byte bCount;
	public CSRankWeekData[] astRankList;
	public SignatureData[] astSignatureList;

	public CSRankWeekRes()
	{
		// Both arrays are filled with fresh objects here so later code can index any of the four
		// slots.
		astRankList = new CSRankWeekData[4];
		for (int i = 0;i < 4;i++)
		{
			astRankList[i] = new CSRankWeekData();
		}
		astSignatureList = new SignatureData[4];
		for (int i = 0;i < 4;i++)
		{
			astSignatureList[i] = new SignatureData();
		}
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		return (TdrError.ErrorType) ret;
	}
	
	public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return (TdrError.ErrorType) TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize change only on success.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return (TdrError.ErrorType)ret;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{ 
		
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or above 139 becomes 139; a value such as 100 stays as it is and leaves
		// the signature list out.
		if (cutVer == 0 || CURRVERSION < cutVer)
        {
		  cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
		ret = destBuf.writeInt32(iResult);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		ret = destBuf.writeUInt8(bCount);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		
		// The count is checked after it has been written, so this error return still leaves
		// iResult and bCount in destBuf.
		if (4 < bCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}
		
		for (int i=0; i<bCount; i++)
		{
			ret = astRankList[i].pack(ref destBuf, cutVer);
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
		}
	
	
		// Signatures follow all the rank entries rather than being interleaved with them; for
		// cutVer 100 the message ends after the rank list.
		if (VERSION_astSignatureList <= cutVer)
		{
		
		// Repeats the bound check for the second list, which uses the same bCount.
		if (4 < bCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}
		
		for (int i=0; i<bCount; i++)
		{
			ret = astSignatureList[i].pack(ref destBuf, cutVer);
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
		}
	
		}
		
	return ret;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return (TdrError.ErrorType) TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpack fails partway.
		usedSize = srcBuf.getUsedSize();
	 	return ret;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{ 
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
        {
		  cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
		ret = srcBuf.readInt32(ref iResult);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		ret = srcBuf.readUInt8(ref bCount);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		// Refuses a count above 4 before any entry is read, keeping both loops inside the arrays.
		if (4 < bCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}
		for (int i=0; i<bCount; i++)
		{
			ret = astRankList[i].unpack(ref srcBuf, cutVer);
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
		}
	
		if (VERSION_astSignatureList <= cutVer)
		{
		
		if (4 < bCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}
		for (int i=0; i<bCount; i++)
		{
			ret = astSignatureList[i].unpack(ref srcBuf, cutVer);
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
		}
	
		}
		else
		{
		// For cutVer below 139 the first bCount signature entries get construct called on them
		// instead of being read, so nothing is consumed from srcBuf for them.
		if (4 < bCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}
		for (int i=0; i<bCount; i++)
		{
			ret = astSignatureList[i].construct();
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
		}
		}
		
	return ret;
	}
	
	
	public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return (TdrError.ErrorType) TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
	 	return ret;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{ 
		// load calls disableEndian first and ignores bCount when sizing: it reads exactly four
		// rank entries and, from version 139, four signature entries.
		srcBuf.disableEndian();
		 
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
        {
		  cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
		ret = srcBuf.readInt32(ref iResult);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		ret = srcBuf.readUInt8(ref bCount);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		for (int i=0; i<4; i++)
		{
			ret = astRankList[i].load(ref srcBuf, cutVer);
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
		}
		
		if (VERSION_astSignatureList <= cutVer)
		{
		
		for (int i=0; i<4; i++)
		{
			ret = astSignatureList[i].load(ref srcBuf, cutVer);
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
		}
	
		}
		else
		{
		// Below version 139 all four signature slots get construct called, not only the first
		// bCount.
		for (int i=0; i<4; i++)
		{
			ret = astSignatureList[i].construct();
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
		}
		}
		
	return ret;
	}
	
	
	public TdrError.ErrorType visualize(ref string buffer,  Int32 indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
 		return ret;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,  Int32 indent, char separator)
	{ 
		
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		// bCount is printed as two hex digits, so 3 shows as 0x03.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "0x{0:x2}", bCount);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		
		if (4 < bCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}
		for (int i=0; i<bCount; i++)
		{
			
			if (null == astRankList[i])
			{
				continue;
			}
		
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRankList]", i, true);
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
			// A negative indent is passed to entries unchanged; otherwise entries are printed one
			// level deeper.
			if (0 > indent)
			{
				ret = astRankList[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = astRankList[i].visualize(ref destBuf, indent + 1, separator);
			}
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
		}
	
	
		// Signatures are printed for the first bCount slots whatever version was used to read
		// them.
		if (4 < bCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}
		for (int i=0; i<bCount; i++)
		{
			
			if (null == astSignatureList[i])
			{
				continue;
			}
		
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSignatureList]", i, true);
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = astSignatureList[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = astSignatureList[i].visualize(ref destBuf, indent + 1, separator);
			}
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
		}
	
	return ret;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return (TdrError.ErrorType) TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		// Ends in the buffer overload, which always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without
		// setting sizeInfo.
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
	 	return ret;
	}
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}}
