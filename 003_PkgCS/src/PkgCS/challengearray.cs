/*
 * Serializes a 16-bit count followed by up to 10 nested challengesimpleinfo records. pack and
 * unpack move the count and then exactly wCount elements. Each element handles itself through its
 * own pack or unpack, using the same buffer and cutVer, so the elements follow the count in a
 * single stream. load reads the count and then all 10 slots whatever the count says, after calling
 * disableEndian. The constructor fills every slot, so all methods can index up to 10 without
 * creating elements.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS {
public class challengearray : tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	// ushort wCount              : 0 :   2 
	public ushort wCount;
	// challengesimpleinfo astArray            : wCount 
	public challengesimpleinfo[] astArray;

	public challengearray()
	{
		// This capacity of 10 matches the literal 10 used in every check and in the load loop.
		// Changing one of them means changing all the others.
		astArray = new challengesimpleinfo[10];
		for (int i = 0; i < 10; i++)
		{
			astArray[i]  = new challengesimpleinfo();
		}		
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	#region pack
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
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
		
		// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. With both version
		// constants at 1, the BASEVERSION test below cannot fail.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVER_FOR_METALIB;
		}
		
		// pack field wCount
		iRet = destBuf.writeUInt16((UInt16)wCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 检查count变量是否大于数组最大值
		if (10 < wCount)
		{
			// A count of 11 or more reaches this return after its two bytes are already in
			// destBuf.
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_ARRAY_MAX_NUM;
		}
		// pack field astArray
		for (int i0 = 0; i0 < (int)wCount; i0++)
		{
			// Elements are appended back to back after the count. For example, wCount 3 writes 2
			// bytes and then elements 0, 1 and 2; slots 3 to 9 are not written.
			iRet = astArray[i0].pack(ref destBuf, cutVer);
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
		// usedSize is set even when unpack fails.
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
		
		// unpack field wCount
		iRet = srcBuf.readUInt16(ref wCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 检查count变量是否大于数组最大值
		if (10 < wCount)
		{
			// wCount keeps the out-of-range value it just read when this returns.
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_ARRAY_MAX_NUM;
		}
		// unpack field astArray
		for (int i0 = 0; i0 < (int)wCount; i0++)
		{
			// Slots at wCount and above keep whatever they held before, since only the first
			// wCount are read.
			iRet = astArray[i0].unpack(ref srcBuf, cutVer);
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
		
		// unpack field wCount
		iRet = srcBuf.readUInt16(ref wCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// unpack field astArray
		for (int i0 = 0; i0 < 10; i0++)
		{
			// Reads all 10 slots with no count check, so the data must hold 10 element records
			// after the count. For example, wCount 2 still consumes 10 records.
			iRet = astArray[i0].load(ref srcBuf, cutVer);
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

		// visualize field wCount 
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCount]", "{0:d}", (UInt16)wCount);	
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 检查count变量是否大于数组最大值
		if (10 < wCount)
		{
			return TdrError.ErrorType.TDR_ERR_OVERFLOW_ARRAY_MAX_NUM;
		}
		
		// visualize field astArray 
		for (int i0 = 0; i0 < (int)wCount; i0++)
		{
			// After the constructor slots are non-null, so this only skips entries that have been
			// set to null since.
			if (null == astArray[i0])
			{
				continue;
			}

			// Prints a header for element i0 before the element's own fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astArray]", i0, true);	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A negative indent is passed through unchanged. A non-negative one grows by one per
			// nesting level, so indent 0 prints elements at level 1.
			if (0 > indent)
			{
				iRet = astArray[i0].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astArray[i0].visualize(ref destBuf, indent + 1, separator);
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}				
		}
		return iRet;									
	}
	
	#endregion
		
	#region sizeinfo	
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

	/// <summary>
	/// Returns this error code without reading srcBuf or setting sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		//不支持，暂时不需要
		return TdrError.ErrorType.TDR_ERR_MACRO_NOT_MAP_TO_ANY_CFUN_NOT_SUPPORT_NOT_USUAL_TYPE;
	}
 	#endregion	

}; // end of class challengearray
} // end of namespace PkgCS
