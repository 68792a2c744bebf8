/*
 * Moves a record of two Int32 values, iXPos and iYPos, and one byte, bIsFriend, through the
 * tsf4g_tdr_csharp buffers in that fixed order. Each byte-array entry point validates its
 * arguments, wraps the array in a TdrWriteBuf or TdrReadBuf and delegates to the matching buffer
 * overload. pack writes the three fields, while unpack and load read them back in the same order.
 * visualize prints one labelled line per field. getSizeInfo yields no size for this type.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class lbsinfo : tsf4g_csharp_interface 
	{
		public lbsinfo ()
		{
		}
		
		/// <summary>
		/// Both bounds are 1, so every cutVer passed to pack, unpack or load is normalised to 1
		/// before the range test.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iXPos;
		public Int32 iYPos;
		public byte bIsFriend;
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      
      
			return iRet;
		}
		
		public TdrError.ErrorType pack( ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer )
		{
			// Rejects a null or empty array, and a size beyond the array's length, before any
			// buffer object is created.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Only a successful pack replaces the caller's buffer reference and sets usedSize.
				buffer = destBuf.getBeginPtr();
				
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
    	// cutVer 0 selects the newest layout, and larger values are capped too; for example,
    	// cutVer 5 becomes CURRVERSION, which is 1.
    	if( 0 == cutVer || CURRVERSION < cutVer ) 
    	{
    		cutVer = CURRVERSION;
    	}
    

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			

			// The write order iXPos, iYPos, bIsFriend is the wire layout. unpack and load read in
			// the same order, so any reordering here needs matching edits in both.
			iRet = destBuf.writeInt32(iXPos);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iYPos);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(bIsFriend);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			
			// Assigned whether unpack succeeds or fails, unlike the pack wrapper, which sets
			// usedSize only on success.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
    	if( 0 == cutVer || CURRVERSION < cutVer ) 
    	{
    		cutVer = CURRVERSION;
    	}
    

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
      

			iRet = srcBuf.readInt32(ref iXPos);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iYPos);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A failed read returns at once, so bIsFriend keeps its previous value if either
			// position read fails first.
			iRet = srcBuf.readUInt8(ref bIsFriend);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This call on srcBuf before reading is the only difference from unpack; the fields,
			// widths and order are identical.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
    	if( 0 == cutVer || CURRVERSION < cutVer ) 
    	{
    		cutVer = CURRVERSION;
    	}
    

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			

			iRet = srcBuf.readInt32(ref iXPos);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iYPos);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bIsFriend);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			// buffer receives the accumulated text even when visualize stops early with an error
			// code.
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, @"[iXPos]", @"{0:d}", iXPos);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, @"[iYPos]", @"{0:d}", iYPos);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The byte is shown as two hex digits, so 1 prints as 0x01 and 255 as 0xff, while the
			// two positions use decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, @"[bIsFriend]", @"0x{0:x2}", bIsFriend);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
		{
			// Validates and wraps the buffer, but the overload below returns HAVE_NOT_SET_SIZEINFO
			// without touching sizeInfo, so callers get no size from this type.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
	}
}
