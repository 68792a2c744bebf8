/*
 * Serializes one record made of a byte flag, a 32-bit int and a nested CardItem to and from TDR
 * buffers, and renders it as text. The byte-array overloads of pack, unpack and load check the
 * array, wrap it in a TdrWriteBuf or TdrReadBuf and hand off to the buffer overloads. Those
 * overloads clamp cutVer, then handle bUsing, iUpdType and stCardItem in that fixed order,
 * stopping at the first error. CardItem receives the clamped version, so the nested record is
 * written and read at the outer record's version. visualize prints the two scalars and then the
 * nested item one indent level deeper.
 */
using PkgCS;
namespace PkgCS{
	using System;
	
	using TdrReadBuf = tsf4g_tdr_csharp.TdrReadBuf;
	using TdrWriteBuf = tsf4g_tdr_csharp.TdrWriteBuf;
	using TdrVisualBuf = tsf4g_tdr_csharp.TdrVisualBuf;
	using TdrError = tsf4g_tdr_csharp.TdrError;
	using TdrBufUtil = tsf4g_tdr_csharp.TdrBufUtil;
	public class CSCardUpd : tsf4g_csharp_interface{
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Highest version this record knows; every method below treats a cutVer of 0 or above 44
		/// as 44.
		/// </summary>
		public static readonly uint CURRVERSION = 44;
		
		public byte	bUsing;
		public int	iUpdType;
		public CardItem stCardItem;
		
		/// <summary>
		/// Allocates the nested item up front so pack, unpack, load and visualize can call into it
		/// without a null check.
		/// </summary>
		public CSCardUpd(){
			stCardItem = new CardItem();
		}
		/// <summary>
		/// Returns success without resetting any field, so values already set stay as they are.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		
		// The size must fit inside the array: with a 16-byte array, size 20 is rejected before any
		// write, while size 16 or less goes on.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
		}
		
	        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
	        // buffer and usedSize are written back only on success, so after a failed pack the
	        // caller's usedSize keeps its earlier value.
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
			// Clamps the requested version: 0, or anything above CURRVERSION, becomes CURRVERSION,
			// so cutVer 0 and cutVer 100 both pack as version 44.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}
			
			// The do/while(false) block lets each failed write break out and return that error;
			// bytes written before the failure remain in the buffer.
			do
			{
				iRet = destBuf.writeUInt8(bUsing);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = destBuf.writeInt32(iUpdType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				// The nested item is packed with the already clamped cutVer and follows the 1-byte
				// flag and the 4-byte int.
				iRet = stCardItem.pack(ref destBuf, cutVer);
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
	        // usedSize is set even when unpacking failed, so it then reports how far reading got
	        // before the error.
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
				// Read order must mirror pack (flag, int, then nested item); reordering either
				// side breaks round trips.
				iRet = srcBuf.readUInt8(ref bUsing);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = srcBuf.readInt32(ref iUpdType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
	
				iRet = stCardItem.unpack(ref srcBuf, cutVer);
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
			// Unlike unpack, load calls disableEndian on the reader before reading, and since
			// srcBuf is passed by ref the change applies to the caller's reader.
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
				iRet = srcBuf.readUInt8(ref bUsing);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
				iRet = srcBuf.readInt32(ref iUpdType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
				// The nested item is also read with load, keeping the same reader setting for the
				// whole record.
				iRet = stCardItem.load(ref srcBuf, cutVer);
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
				// bUsing is printed as two-digit hex, so a value of 10 shows as 0x0a; iUpdType
				// below prints in decimal.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUsing]", "0x{0:x2}", (int)bUsing);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUpdType]", "{0:d}", iUpdType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				// Emits the label for the nested item before its own fields are printed.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCardItem]", true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				
				// A negative indent is passed through unchanged; otherwise the nested fields are
				// printed one level deeper, so indent 2 becomes 3.
				if (0 > indent)
				{
					iRet = stCardItem.visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = stCardItem.visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				} while(false);
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only length and size are checked here before handing off to the overload below,
			// which returns a fixed code.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// Returns TDR_ERR_SET_ERROR_TYPE without reading srcBuf, so sizeInfo is left untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_SET_ERROR_TYPE;
		}
	};
}
