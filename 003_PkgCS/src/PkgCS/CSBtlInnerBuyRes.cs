/*
 * Serializes a reply that holds a signed result code and an unsigned count through the TDR buffer
 * classes. The byte-array overloads validate the array, wrap it in a TdrWriteBuf or TdrReadBuf and
 * delegate to the buffer overloads. Those normalize the cut version, then move iResult and
 * dwBuyNum in that fixed order. The public fields are the only shared state, so unpack and load
 * overwrite them and a later pack sends whatever they hold.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class CSBtlInnerBuyRes : tsf4g_csharp_interface
	{
		public CSBtlInnerBuyRes ()
		{
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size past its end, returns TDR_ERR_INVALID_PARAMETER
			// before any buffer is built.
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// Only a successful pack copies back the begin pointer and used size; on failure both
			// ref arguments keep their old values.
			if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet; 
		}
		
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// Cut version 0 or above CURRVERSION becomes CURRVERSION, so with both constants at 1
			// a request for 0 or 3 packs as version 1; a value below BASEVERSION would return
			// TDR_ERR_USED_LIB_WITH_UPPER_VERSION.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USED_LIB_WITH_UPPER_VERSION;
			}
			
			// iResult is written before dwBuyNum, and unpack and load read in the same order;
			// changing the order on one side only would make the fields be read back as each
			// other.
			iRet = destBuf.writeInt32( this.iResult);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A failure here returns after the iResult write has already succeeded.
			iRet = destBuf.writeUInt32( this.dwBuyNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, unlike pack, which sets it only on success.
			usedSize = srcBuf.getUsedSize();
			return iRet; 
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USED_LIB_WITH_UPPER_VERSION;
			}
			
			// Reads go straight into the fields, so if the dwBuyNum read fails, iResult has
			// already been overwritten.
			iRet = srcBuf.readInt32(ref this.iResult);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwBuyNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet; 
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Same as unpack except that disableEndian is called on srcBuf before any read.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USED_LIB_WITH_UPPER_VERSION;
			}
			
			iRet = srcBuf.readInt32(ref this.iResult);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwBuyNum);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// Each field becomes one printVariable entry labelled with its bracketed name and
			// formatted as a decimal by {0:d}; output stops at the first error.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuyNum]", "{0:d}", this.dwBuyNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// There is no size field to report, so this returns TDR_ERR_MAX_NUM and never sets
			// sizeInfo.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MAX_NUM;
		}
		
		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;
		public int iResult;
		public uint dwBuyNum;
		
	}
}
