/*
 * Serializes one repair element, a 32-bit resource id followed by a one-byte type, to and from TDR
 * buffers, five bytes in that order. The byte-array overloads check the array, wrap it in a reader
 * or writer and hand off to the buffer overloads, which clamp cutVer and then process dwResId
 * before bType, returning the first non-success code. CSRepairData calls the buffer overloads once
 * per element, so the field order here fixes the layout of each element record inside a repair
 * message.
 */
using System;

namespace PkgCS
{
	// CSOpenRegion
	
	public class CSRepairElement : tsf4g_csharp_interface
	{
		public UInt32		dwResId;	// 资源ID
		/// <summary>
		/// No range check is made; any byte value 0 to 255 is packed and unpacked as is.
		/// </summary>
		public byte		bType;	// 采集类型 1-粮食, 2-牛肉, 3-木材
		
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	
		public CSRepairElement()
		{
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		
		/// <summary>
		/// Fails with TDR_ERR_INVALID_PARAM for a null or empty array or a size over its length;
		/// buffer and usedSize change only after a successful pack.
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
			// A cutVer of 0 or above CURRVERSION is treated as CURRVERSION; with both constants at
			// 1, any input becomes 1 and the BASEVERSION error cannot be reached with the current
			// constants.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;    
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERSION_TOO_BIG;
			}
	
			// dwResId goes first, then bType; unpack and load read in the same order, so
			// reordering these writes breaks every reader.
			ret = destBuf.writeUInt32(dwResId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}    
			
			ret = destBuf.writeUInt8(bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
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
		
			// Set even when unpack fails, so the caller sees how many bytes were consumed before
			// the error.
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
	
			ret = srcBuf.readUInt32(ref dwResId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}    
			
			ret = srcBuf.readUInt8(ref bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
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
	
			// Same reads as unpack; the only difference is the disableEndian call on srcBuf above,
			// which is not undone before returning.
			ret = srcBuf.readUInt32(ref dwResId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}    
			
			ret = srcBuf.readUInt8(ref bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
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
	
		/// <summary>
		/// Writes one labelled line per field at the given indent, stopping at the first error from
		/// printVariable.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResId]", "{0:d}", dwResId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			
			// bType is shown as two hex digits, so a type of 3 prints as 0x03, while dwResId above
			// uses decimal.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
		/// Returns TDR_ERR_USER_READ_SIZE_FAILED unconditionally and leaves sizeInfo untouched; the
		/// byte-array overload above only adds its argument check first.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_READ_SIZE_FAILED;
		}
	
	}
}
