/*
 * Holds a money amount, a one-byte value, and a list of up to 10 uint items, and converts them to
 * and from TDR binary and text. pack and unpack use this order: dwMoney (4 bytes), bHeart (1),
 * dwItemCount (4), then dwItemCount items of 4 bytes each. For example, a count of 2 gives 4 + 1 +
 * 4 + 8 = 17 bytes. load reads the same header after disableEndian but then always reads 10 items,
 * for 49 bytes. visualize prints the scalar fields, then the item list through printArray and
 * sprintf.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS {
public class challengecost : tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	// uint dwMoney               : 0 :   4 
	public uint dwMoney;
	// uint8 bHeart               : 0 :   1 
	public byte bHeart;
	// uint dwItemCount           : 0 :   4 
	public uint dwItemCount;
	// uint ItemList              : dwItemCount:  40 
	public uint[] ItemList;

	public challengecost()
	{
		// The fixed capacity of 10 matches the literal 10 in every check and in the load loop.
		// ItemList starts as 10 zeros.
		ItemList = new uint[10];
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	#region pack
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null, empty or too-short array returns before any buffer is made. buffer and usedSize
		// change only on success.
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_BUFFER_OVERFLOW_FOR_WRITE;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
		  buffer = destBuf.getBeginPtr();
		  usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}
	

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// cutVer 0 or above CURRVERSION becomes CURRVERSION, so with both constants at 1 the
		// BASEVERSION test below never returns.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVER_FOR_METALIB;
		}
		
		// pack field dwMoney
		iRet = destBuf.writeUInt32((UInt32)dwMoney);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// pack field bHeart
		iRet = destBuf.writeUInt8((Byte)bHeart);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// pack field dwItemCount
		iRet = destBuf.writeUInt32((UInt32)dwItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 检查count变量是否大于数组最大值
		if (10 < dwItemCount)
		{
			// A count above 10 stops here after the 9-byte header has already been written to
			// destBuf.
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_ARRAY_MAX_NUM;
		}
		// pack field ItemList
		for (int i0 = 0; i0 < (int)dwItemCount; i0++)
		{
			// Writes items 0 to dwItemCount - 1. A count of 0 writes none, leaving only the 9-byte
			// header.
			iRet = destBuf.writeUInt32((UInt32)ItemList[i0]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}
	#endregion

	#region unpack
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_BUFFER_OVERFLOW_FOR_WRITE;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);			
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		// usedSize is set from srcBuf whether or not unpack succeeded.
		usedSize = (int)srcBuf.getUsedSize();
		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVER_FOR_METALIB;
		}
		
		// unpack field dwMoney
		iRet = srcBuf.readUInt32(ref dwMoney);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// unpack field bHeart
		iRet = srcBuf.readUInt8(ref bHeart);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// unpack field dwItemCount
		iRet = srcBuf.readUInt32(ref dwItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 检查count变量是否大于数组最大值
		if (10 < dwItemCount)
		{
			// dwItemCount keeps the rejected value read from the buffer when this returns.
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_ARRAY_MAX_NUM;
		}
		// unpack field ItemList
		for (int i0 = 0; i0 < (int)dwItemCount; i0++)
		{
			// Items at index dwItemCount and above keep their previous values.
			iRet = srcBuf.readUInt32(ref ItemList[i0]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}
	

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_BUFFER_OVERFLOW_FOR_WRITE;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);			
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = (int)srcBuf.getUsedSize();
		return iRet;
	}

		
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		//  禁止跨平台预处理
		srcBuf.disableEndian();		
		
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVER_FOR_METALIB;
		}
		
		// unpack field dwMoney
		iRet = srcBuf.readUInt32(ref dwMoney);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// unpack field bHeart
		iRet = srcBuf.readUInt8(ref bHeart);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// unpack field dwItemCount
		iRet = srcBuf.readUInt32(ref dwItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// unpack field ItemList
		for (int i0 = 0; i0 < 10; i0++)
		{
			// Reads all 10 items regardless of dwItemCount, and does not check the count against
			// 10.
			iRet = srcBuf.readUInt32(ref ItemList[i0]);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}

	#endregion
		
	#region visualize
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);	

		buffer = destBuf.getVisualBuf();
		
		return iRet;		
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// visualize field dwMoney 
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMoney]", "{0:d}", (UInt32)dwMoney);	
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// visualize field bHeart 
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeart]", "0x{0:x2}", (Byte)bHeart);	
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// visualize field dwItemCount 
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemCount]", "{0:d}", (UInt32)dwItemCount);	
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 检查count变量是否大于数组最大值
		if (10 < dwItemCount)
		{
			// Reached after the three scalar lines are already in destBuf, so they remain in the
			// output.
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_ARRAY_MAX_NUM;
		}
		
		// visualize field ItemList 
		iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ItemList]", (long)dwItemCount);
		// Prints the list label and count; the items that follow are appended after it.
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		for (int i0 = 0; i0 < (int)dwItemCount; i0++)
		{
			// Each item is printed in decimal in index order, for example 5 then 12 for a two-item
			// list.
			iRet = destBuf.sprintf("{0:d}", (UInt32)ItemList[i0]);	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
			
		// Ends the list output with the separator character.
		iRet = destBuf.sprintf("{0}", separator);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;									
	}
	
	#endregion
		
	#region sizeinfo	
	/// <summary>
	/// Validates the array, then defers to the buffer overload, which returns an error without
	/// setting sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_BUFFER_OVERFLOW_FOR_WRITE;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);	
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);			

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		//不支持，暂时不需要
		return TdrError.ErrorType.TDR_ERR_MACRO_NOT_MAP_TO_ANY_CFUN_NOT_SUPPORT_NOT_USUAL_TYPE;
	}
 	#endregion	

}; // end of class challengecost
} // end of namespace PkgCS
