/*
 * Serializes a message holding one unsigned byte, bAbc, through the TDR buffer types: pack writes
 * it, unpack and load read it, and visualize prints it in hex. The byte-array overloads of pack,
 * unpack and load return TDR_ERR_INVALID_PARAM on a null or empty array or a size larger than the
 * array; otherwise they wrap the array and call the buffer overloads. Those clamp cutVer and
 * return TDR_ERR_USER_BASEVERSION_TOO_BIG if it falls below BASEVERSION. load also calls
 * disableEndian on the reader before anything else.
 */
using System;

namespace PkgCS
{
	// CSRepairData
	
	public class CSMainCity : tsf4g_csharp_interface
	{
		public byte		bAbc;	// 开关 1-主城建设开始，2-建设完成，3-id，4-坐标，5 恢复默认
		
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	
		public CSMainCity()
		{
		}
		
		/// <summary>
		/// There is nothing to initialise, so construct always reports TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		
		public  tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A size of 16 on a 10-byte array, for example, is rejected here before any writer is
			// created.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))	
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
		
			tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref srcBuf, cutVer);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				// buffer and usedSize are replaced only when pack succeeded.
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
			return ret;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Any cutVer of 0 or above 1 becomes 1, and 1 stays 1. With BASEVERSION at 1, the
			// check below passes for every input.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;    
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERSION_TOO_BIG;
			}
	
			// The one wire field, written as a single unsigned byte; unpack and load read it back
			// the same way.
			ret = destBuf.writeUInt8(bAbc);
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
		
			// usedSize is filled even when unpack returned an error.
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
	
			ret = srcBuf.readUInt8(ref bAbc);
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
	
			// The reader's endian setting has already been changed at this point, before the
			// version check can return.
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;    
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASEVERSION_TOO_BIG;
			}
	
			ret = srcBuf.readUInt8(ref bAbc);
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
	
		public  tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	
			// bAbc prints as two hex digits, so 5 shows as 0x05.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAbc]", "0x{0:x2}", bAbc);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			// An empty array, or a size beyond the array's length, returns TDR_ERR_INVALID_PARAM.
			// Otherwise the reader overload's result is returned as is.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))	
			{
			    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
	
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
	
			return ret;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_USER_READ_SIZE_FAILED for every reader, without reading it or
			// setting sizeInfo.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_READ_SIZE_FAILED;
		}
	
	}
	// CSMainCity
	
}
