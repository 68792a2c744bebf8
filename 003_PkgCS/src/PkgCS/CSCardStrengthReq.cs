/*
 * Defines a four-field message: a card type byte, two 64-bit unique IDs, and a 16-bit material
 * type. It packs these to bytes, unpacks or loads them back, and prints them as text. Each
 * byte-array method checks its input, wraps it in a TDR reader or writer, and calls the buffer
 * overload. That overload clamps cutVer and handles the fields in a do/while(false) block, where a
 * break skips the remaining fields. load is unpack preceded by a disableEndian call on the reader.
 * getSizeInfo always returns a fixed error.
 */
using PkgCS;
namespace PkgCS{
	using System;
	
	using TdrReadBuf = tsf4g_tdr_csharp.TdrReadBuf;
	using TdrWriteBuf = tsf4g_tdr_csharp.TdrWriteBuf;
	using TdrVisualBuf = tsf4g_tdr_csharp.TdrVisualBuf;
	using TdrError = tsf4g_tdr_csharp.TdrError;
	using TdrBufUtil = tsf4g_tdr_csharp.TdrBufUtil;
	
	public class CSCardStrengthReq : tsf4g_csharp_interface{
		/// <summary>
		/// Both versions are 1, so cutVer always clamps to 1. TDR_ERR_VERSION_LESS_THAN_MIN is
		/// returned only if BASEVERSION is later set above the clamped value.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// Fields travel in this exact order in pack, unpack and load. Their C# widths are 1, 8, 2
		/// and 8 bytes, 19 in total. Reordering them in one method but not the others breaks the
		/// byte layout.
		/// </summary>
		public byte	bCardType;
		public ulong	ullUniqID;
		public ushort	wMaterialType;
		public ulong	ullMaterialUniqID;
		
		
		/// <summary>
		/// Returns TDR_NO_ERROR and sets nothing. Every field remains at its C# default of 0.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		
		// A null array, an empty array, or a size above the array length is rejected with
		// TDR_ERR_INVALID_PARAM.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
	        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
	        // buffer and usedSize change only on success. After a failure, usedSize is the
	        // caller's original value.
	        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            buffer = destBuf.getBeginPtr();
	            usedSize = destBuf.getUsedSize();
	        }
	
	        return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: cutVer 0 or 3 becomes 1, and 1 stays 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			// The do/while(false) block runs once. Each break jumps to the single return with iRet
			// holding the failing code, so fields after the failure are not written.
			do
			{
				iRet = destBuf.writeUInt8(bCardType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = destBuf.writeUInt64(ullUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = destBuf.writeUInt16(wMaterialType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = destBuf.writeUInt64(ullMaterialUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
			}while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	        // Assigned regardless of iRet, so a failed unpack still reports the bytes consumed up
	        // to the failing read.
	        usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			do
			{
				// A failing read leaves earlier fields updated and later fields unchanged, so the
				// object can mix new and old values after an error.
				iRet = srcBuf.readUInt8(ref bCardType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = srcBuf.readUInt64(ref ullUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = srcBuf.readUInt16(ref wMaterialType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = srcBuf.readUInt64(ref ullMaterialUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
			}while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			
		        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

	        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This is the only step not shared with unpack. The reads below match unpack's order
			// and break behavior.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			do
			{
				iRet = srcBuf.readUInt8(ref bCardType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
				iRet = srcBuf.readUInt64(ref ullUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
				iRet = srcBuf.readUInt16(ref wMaterialType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
				iRet = srcBuf.readUInt64(ref ullMaterialUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
			}while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				// bCardType is cast to int and printed as two hex digits. For example, 10 becomes
				// "0x0a" and 255 becomes "0xff".
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCardType]", "0x{0:x2}", (int)bCardType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				// The other three fields use decimal "{0:d}".
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUniqID]", "{0:d}", ullUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaterialType]", "{0:d}", wMaterialType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMaterialUniqID]", "{0:d}", ullMaterialUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				} while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			// An empty array or a size beyond its length returns TDR_ERR_INVALID_PARAM before a
			// reader is built.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns this fixed code without reading srcBuf. sizeInfo is never assigned by either
			// overload.
			return TdrError.ErrorType.TDR_ERR_SET_ERROR_TYPE;
		}
	};
}
