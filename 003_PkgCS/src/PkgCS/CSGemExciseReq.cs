/*
 * Converts a request holding ullUniqID and a one-byte bGemPos to and from TDR buffers, and prints
 * both fields as text. Byte-array entry points check the array, wrap it in a read or write buffer,
 * and call the buffer overloads. Those overloads normalise cutVer and process ullUniqID, then
 * bGemPos. load reads like unpack after calling disableEndian, and getSizeInfo always ends in an
 * error.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSGemExciseReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both constants are 1, so normalising cutVer leaves exactly 1 and version mismatch cannot
		/// be returned.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1u;
		public static readonly UInt32 CURRVERSION = 1u;
		public UInt64 ullUniqID;
		/// <summary>
		/// One byte wide, covering 0–255, and shown in hex by visualize.
		/// </summary>
		public byte bGemPos;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}


		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// A size greater than the array, e.g. 8 with a 4-byte array, returns wrong-parameter
			// before any buffer is built.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// On failure neither buffer nor usedSize is touched.
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// For example, cutVer 0 and cutVer 2 are both treated as 1.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;

			// The write order is the byte layout unpack and load expect; a failing write returns
			// at once and skips bGemPos.
			iRet = destBuf.writeUInt64(ullUniqID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

				
			iRet = destBuf.writeUInt8(bGemPos);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Set after unpack returns, whatever its result.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}


		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;

			// If reading bGemPos fails, ullUniqID already holds the new value.
			iRet = srcBuf.readUInt64(ref ullUniqID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

				
			iRet = srcBuf.readUInt8(ref bGemPos);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}



		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, UInt32 cutVer) 
		{
			// Runs before the version check and before any field is read; it is the one step that
			// sets load apart from unpack.
			srcBuf.disableEndian();		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;

			iRet = srcBuf.readUInt64(ref ullUniqID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

				
			iRet = srcBuf.readUInt8(ref bGemPos);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}



		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			// Receives the printed text even when a field fails to print.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUniqID]", "{0:d}", ullUniqID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

				
			// "0x{0:x2}" pads to two hex digits, e.g. 255 prints as 0xff.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGemPos]", "0x{0:x2}", bGemPos);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// sizeInfo stays as the caller passed it, and the result is always
			// TDR_ERR_INVALID_PARAMETER.
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
	}
}
