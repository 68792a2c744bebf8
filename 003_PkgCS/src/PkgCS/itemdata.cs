/*
 * Serializes a count-prefixed list of up to ten integers, iCount followed by the currentcnt slots,
 * through the tsf4g_tdr_csharp buffers. Each byte-array method checks its buffer arguments, wraps
 * the array in a TdrWriteBuf or TdrReadBuf and hands off to its buffer overload. The buffer
 * overload clamps cutVer, then writes or reads iCount and then the slots. pack and unpack carry
 * only the first iCount slots and reject counts outside 0 to 10, while load reads all ten slots.
 * Each buffer call's result is checked, and the first non-success TdrError.ErrorType is returned.
 */
using tsf4g_tdr_csharp;
namespace PkgCS{
	public class itemdata:tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iCount;
		public int[] currentcnt;
		public itemdata()
		{
			// Ten slots is the bound that pack, unpack and visualize test iCount against, and the
			// fixed loop in load fills exactly ten, so this size and those constants must change
			// together.
			currentcnt = new int[10];
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A size larger than the array is rejected before TdrWriteBuf is built. Size zero with
			// a non-empty array still passes this test.
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// This method assigns buffer and usedSize only on success; after an error it
				// leaves the caller's variables as they were.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0, or any value above CURRVERSION, falls back to CURRVERSION. With both
			// constants at 1, cutVer 0, 1 and 7 all end up as 1 before the BASEVERSION test.
			if ((0 == cutVer)||(CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			{
		       // iCount must lie within 0..10 to index currentcnt. For example, iCount 3 emits
		       // currentcnt[0..2] after the count, while 11 returns REFER_SURPASS_COUNT without
		       // writing any element.
		       if ( 0 > iCount ) 
		       { 
		           return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		       } 

		       if ( 10 < iCount ) 
		       { 
		           return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		       }
			
			for (int i = 0; i < iCount; i ++)
			{
				iRet = destBuf.writeInt32(currentcnt[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
		}
		
			return iRet;
		}
		
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is assigned whatever unpack returned, unlike in the pack wrapper.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer)||(CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// iCount is stored into the field before it is range-checked, so a rejected value such
			// as -1 or 11 stays in iCount after the error return. Slots at and past iCount keep
			// their earlier contents.
			iRet = srcBuf.readInt32(ref iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			{
		       if ( 0 > iCount ) 
		       { 
		           return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		       } 

		       if ( 10 < iCount ) 
		       { 
		           return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		       }
			
			for (int i = 0; i < iCount; i ++)
			{
				iRet = srcBuf.readInt32(ref currentcnt[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
		}
		
			return iRet;
		}
		
		public TdrError.ErrorType load( ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer)
		{
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint  cutVer)
		{
			// Called on srcBuf before the first read; unpack makes no such call.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer)||(CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer ) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// There is no 0..10 test on iCount here, and the loop below reads all ten slots
			// whatever iCount holds, so the input must carry the count followed by ten values.
			iRet = srcBuf.readInt32(ref iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			for (int i = 0; i < 10; i ++)
			{
				iRet = srcBuf.readInt32(ref currentcnt[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			};
		
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", 
			iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			{
		       // Same 0..10 bound as pack. For iCount 2 with slots 5 and 7, the loop appends " 5
		       // 7" after the array header and then the separator.
		       if ( 0 > iCount ) 
		       { 
		           return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		       } 

		       if ( 10 < iCount ) 
		       { 
		           return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		       }
			
			
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[currentcnt]", iCount );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			for (int i = 0;i < iCount;i ++)
			{
				iRet = destBuf.sprintf(" {0:d}", currentcnt[i]);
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
		}
		
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// The buffer is checked and wrapped, but the overload below returns
			// HAVE_NOT_SET_SIZEINFO without reading it, so sizeInfo is never written. A bad buffer
			// yields INVALID_BUFFER_PARAMETER instead.
			if ((0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	};
}
