/*
 * Describes a set of repair elements on one land block and serializes it with TDR: the block's own
 * encoding comes first, then a one-byte count bCnt, then that many CSRepairElement records. The
 * buffer overloads clamp cutVer, delegate to stLandBlock and then to each element in turn, and
 * stop at the first non-success code. The constructor allocates all 100 element slots up front, so
 * unpack and load fill existing objects in place. load reads the fixed layout of all 100 slots,
 * while pack, unpack and visualize follow bCnt.
 */
using System;

namespace PkgCS
{
	// CSRepairElement
	
	public class CSRepairData : tsf4g_csharp_interface
	{
		public CSLandBlock		stLandBlock;	// 主块Id
		/// <summary>
		/// A byte, so 0 to 255 fits, but counts above 100 are rejected when packing, unpacking or
		/// visualizing.
		/// </summary>
		public byte		bCnt;	// 处理的数量
		/// <summary>
		/// Fixed at 100 entries by the constructor; only the first bCnt are meaningful to pack,
		/// unpack and visualize, and the 100 limit in those methods matches this length.
		/// </summary>
		public CSRepairElement[]		astElements;	// 处理详情
		
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	
		public CSRepairData()
		{
			stLandBlock=new CSLandBlock();
			astElements=new CSRepairElement[100];
			// Filling every slot means astElements[i] is never null right after construction,
			// which the serialization loops rely on since they call into each slot without a null
			// check.
			for (int i = 0; i < 100; i++)
			{
				astElements[i]=new CSRepairElement();
			}
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		
		/// <summary>
		/// Returns TDR_ERR_INVALID_PARAM for a null or empty array or a size beyond its length.
		/// buffer and usedSize are updated only when the whole record packs successfully.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))	
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
		
			tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref srcBuf, cutVer);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
			return ret;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// 0 or anything above CURRVERSION becomes CURRVERSION; with both constants at 1 every
			// input ends as 1, so the BASEVERSION test cannot fail unless the constants change.
			// The clamped value is what stLandBlock and each element receive.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;    
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERSION_TOO_BIG;
			}
	
			ret = stLandBlock.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}    
			
			ret = destBuf.writeUInt8(bCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}   
			
			// bCnt may be up to 255 as a byte but the array holds 100, so 101 or more returns
			// TDR_ERR_LOST_OF_VARRAY_LEN before the loop would index past the end.
			if (100 < bCnt)
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOST_OF_VARRAY_LEN;
			}
	
			// Only the first bCnt elements are written; with bCnt of 3, three 5-byte element
			// records follow the count byte.
			for(int i = 0; i < bCnt; i++)
			{
				ret = astElements[i].pack(ref destBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}    
			}
			
			return ret;
		}	
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))	
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
	
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		
			// usedSize is reported even on failure, giving the bytes consumed before the error.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;    
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERSION_TOO_BIG;
			}
	
			ret = stLandBlock.unpack(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}    
			
			ret = srcBuf.readUInt8(ref bCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}    
			
			// Checked right after reading the count, so a received value above 100 never drives
			// the loop past the 100 slots.
			if (100 < bCnt)
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOST_OF_VARRAY_LEN;
			}
	
			for(int i = 0; i < bCnt; i++)
			{
				ret = astElements[i].unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}    
			}
				
			return ret;
		}	
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))	
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
	
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
	
		public  tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// for data base
			srcBuf.disableEndian();
	
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;    
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERSION_TOO_BIG;
			}
	
			ret = stLandBlock.load(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}    
			
			ret = srcBuf.readUInt8(ref bCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}    
			
			// Unlike unpack, this loop ignores bCnt and reads all 100 element records, so the
			// source must hold the full 100-slot layout after the count byte.
			for(int i = 0; i < 100; i++)
			{
				ret = astElements[i].load(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}   
			}
				
			return ret;
		}	
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
	
		public  tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLandBlock]", true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed through unchanged to the nested block; otherwise the
			// block is printed one level deeper. The element loop below uses the same rule.
			if (0 > indent)
			{
				iRet = stLandBlock.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stLandBlock.visualize(ref destBuf, indent + 1, separator);
			}
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
	
			if (100 < bCnt)
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LOST_OF_VARRAY_LEN;
			}
	
			for(int i = 0; i < bCnt; i++)
			{
				// Slots set to null by a caller are skipped rather than printed.
				if (null == astElements[i])
				{
				    continue;
				}
				
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astElements]", i, true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}   
				if (0 > indent)
				{
					iRet = astElements[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astElements[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
			}
			
	
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))	
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
	
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
	
			return ret;
		}
	
		/// <summary>
		/// Returns TDR_ERR_USER_READ_SIZE_FAILED without reading srcBuf or setting sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_READ_SIZE_FAILED;
		}
	
	}
}
