/*
 * Serializes an activity record of a few scalar fields plus up to seven nested CSActAwardItem
 * entries, and renders it as text. The byte-array overloads wrap the array in a TDR buffer and
 * delegate to the buffer overloads. Those read or write the scalars, then walk astReward, passing
 * the resolved cutVer down to each item. The layout depends on the version: bRewardDirect is
 * present only from version 59 on. dwRewardCount decides how many items pack, unpack and visualize
 * handle, while load always handles seven. The constructor fills every astReward slot, so the
 * serializers index the array without null checks.
 */
namespace PkgCS{
using System;

public class CSActivityData:tsf4g_csharp_interface{
	public  static readonly System.UInt32 BASEVERSION = 1;
	public	System.UInt32 dwId;
	public	System.Int32 iType;
	public	System.Byte bRewardUseMail;
	/// <summary>
	/// On the wire only when the resolved cutVer is at least VERSION_bRewardDirect; reads of older
	/// versions set it to 0.
	/// </summary>
	public	System.Byte bRewardDirect;
	/// <summary>
	/// Sets the upper bound of cutVer: 0, or anything above 59, is treated as 59, and BASEVERSION 1
	/// is the floor.
	/// </summary>
	public  static readonly System.UInt32 CURRVERSION = 59;
	/// <summary>
	/// The number of astReward entries that pack, unpack and visualize touch; it must be 0 to 7 for
	/// them to succeed.
	/// </summary>
	public	System.UInt32 dwRewardCount;
	/// <summary>
	/// Fixed capacity of seven. The 7 in the constructor and in the count checks and the load loop
	/// below must match this length.
	/// </summary>
	public  CSActAwardItem[] astReward = new CSActAwardItem[7];
	public  static readonly System.UInt32 VERSION_bRewardDirect = 59;

	public CSActivityData()
	{
		// Every slot gets its own instance, so nested pack, unpack and load calls can dereference
		// any slot from 0 to 6.
		for(int i = 0 ; i < 7 ; i++ )
		{
			astReward[i] = new CSActAwardItem();
		}
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType construct(){
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}


	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref System.Byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
	{
		if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet  = pack(ref destBuf, cutVer);
		if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, System.UInt32 cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// The same clamp as in the item class, but here up to 59, so cutVer 0 selects the layout
		// that includes bRewardDirect.
		if (0 == cutVer || CSActivityData.CURRVERSION < cutVer)
		{
			cutVer = CSActivityData.CURRVERSION;
		}

		if (CSActivityData.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}

		iRet = destBuf.writeUInt32(dwId);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = destBuf.writeInt32(iType);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = destBuf.writeUInt8(bRewardUseMail);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		// With cutVer 58 the byte is skipped and the count follows bRewardUseMail directly. With
		// 59, or cutVer 0 which resolves to 59, the byte is written between them.
		if (cutVer >= CSActivityData.VERSION_bRewardDirect) {
			iRet = destBuf.writeUInt8(bRewardDirect);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}

		iRet = destBuf.writeUInt32(dwRewardCount);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		// The check comes after the write, so a count of 8 fails with the count already in
		// destBuf. The byte-array overload then leaves buffer and usedSize unchanged.
		if (dwRewardCount > 7)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CALC_REFER_COUNT_ERR;

		for (int i0 = 0; i0 < dwRewardCount; ++i0)
		{
			// cutVer here is the resolved value, such as 59, which each item clamps to its own
			// version 1.
			iRet = astReward[i0].pack(ref destBuf, cutVer);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref System.Byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
	{
		if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet  = unpack(ref srcBuf, cutVer);
		usedSize =  srcBuf.getUsedSize() ;
		
		return iRet;
	}


	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CSActivityData.CURRVERSION < cutVer)
		{
			cutVer = CSActivityData.CURRVERSION;
		}

		if (CSActivityData.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}

		iRet = srcBuf.readUInt32(ref dwId);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iType);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readUInt8(ref (bRewardUseMail));
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		// Older layouts carry no such byte, so the field is reset to 0 instead of keeping a value
		// from an earlier read.
		if (cutVer >= CSActivityData.VERSION_bRewardDirect) {
			iRet = srcBuf.readUInt8(ref (bRewardDirect));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else
			bRewardDirect = 0;

		iRet = srcBuf.readUInt32(ref dwRewardCount);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		// Checked before the loop, so a count above seven read from input never indexes past the
		// last slot.
		if (dwRewardCount > 7)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CALC_REFER_COUNT_ERR;

		// Only the first dwRewardCount slots are read. With a count of 3, for example, slots 3 to
		// 6 keep whatever they held before.
		for (int i0 = 0; i0 < dwRewardCount; ++i0)
		{
			iRet = astReward[i0].unpack(ref srcBuf, cutVer);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
	{
		if(buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet  = load(ref srcBuf, cutVer);
		usedSize =  srcBuf.getUsedSize() ;
		
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer)
	{
		// Unlike unpack, calls disableEndian on srcBuf before reading; the field order is
		// otherwise the same.
		srcBuf.disableEndian();
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CSActivityData.CURRVERSION < cutVer)
		{
			cutVer = CSActivityData.CURRVERSION;
		}

		if (CSActivityData.BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}

		iRet = srcBuf.readUInt32(ref dwId);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iType);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readUInt8(ref (bRewardUseMail));
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		if (cutVer >= CSActivityData.VERSION_bRewardDirect) {
			iRet = srcBuf.readUInt8(ref (bRewardDirect));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else
			bRewardDirect = 0;

		iRet = srcBuf.readUInt32(ref dwRewardCount);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		// Reads all seven item records whatever dwRewardCount says, so this input must hold seven
		// records. The count is stored as read and not compared with 7.
		for (int i0 = 0; i0 < 7; ++i0)
		{
			iRet = astReward[i0].load(ref srcBuf, cutVer);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}

		return iRet;
	}



	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref System.String buffer,int  indent,System.Char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet  = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,int  indent,System.Char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRewardUseMail]", "0x{0:x2}", bRewardUseMail);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRewardDirect]", "0x{0:x2}", bRewardDirect);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRewardCount]", "{0:d}", dwRewardCount);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		// Reached only after the scalar fields have been printed, so a bad count returns the error
		// together with partial text.
		if (dwRewardCount > 7)
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CALC_REFER_COUNT_ERR;

		for ( int i0=0; i0<dwRewardCount; ++i0)
		{
			// The array is public and a slot may be set to null. Such a slot is skipped, with no
			// index header printed.
			if (astReward[i0] == null)
			{
				continue;
			}

			// Prints an index header for entry i0 before its fields.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astReward]",i0,true);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			// A negative indent is passed through unchanged. Otherwise nested fields go one level
			// deeper, so indent 2 prints the item's fields at 3.
			if(indent < 0)
			{
				iRet = astReward[i0].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astReward[i0].visualize(ref destBuf, indent+1, separator);
			}
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Ends in the buffer overload, which always returns TDR_ERR_NOT_SUPPORTED. The result is
	/// therefore that or TDR_ERR_INVALID_PARAM, and sizeInfo is never assigned.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(System.Byte[] buffer, int size, ref System.UInt32 sizeInfo)
	{
		if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref System.UInt32 sizeInfo)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED;
	}
}
}
