/*
 * Converts a two-field request and a one-byte field (ullUniqID, bGemPos, dwGemID) to and from TDR
 * buffers, and renders the fields as text. Each byte-array entry point checks the array, wraps it
 * in a TdrWriteBuf or TdrReadBuf, and passes it to the buffer overload. That overload clamps the
 * version and handles the fields in one fixed order. pack writes the fields, unpack and load read
 * them back in the same order, and load differs only in calling disableEndian first.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSGemEmbedReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so after the clamp in pack, unpack and load
		/// every cutVer becomes 1 and the version-mismatch return is never reached.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1u;
		public static readonly UInt32 CURRVERSION = 1u;
		public UInt64 ullUniqID;
		/// <summary>
		/// A single byte, so 0–255; visualize prints it as two hex digits.
		/// </summary>
		public byte bGemPos;
		public UInt32 dwGemID;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}


		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// Rejects a null or empty array and a size larger than the array, e.g. size 20 with a
			// 16-byte array; a smaller size is passed on to the write buffer.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// buffer and usedSize change only on success; after a failure the caller's values are
			// left as they were.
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

			// cutVer 0 or above CURRVERSION becomes CURRVERSION, e.g. 0→1 and 7→1.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;

			// The order ullUniqID, bGemPos, dwGemID is the wire layout that unpack and load read
			// back, so changing it in one place misaligns every later field; the first failed
			// write stops the rest.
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

				
			iRet = destBuf.writeUInt32(dwGemID);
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
			// usedSize is set even when unpack fails, so it shows how far reading got.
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

			// On a failed read, the fields already read keep their new values and the later ones
			// keep their old values.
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

				
			iRet = srcBuf.readUInt32(ref dwGemID);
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
			// This call is the only difference from unpack, and it runs before the version check.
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

				
			iRet = srcBuf.readUInt32(ref dwGemID);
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
			// buffer gets the text even on failure, holding whatever was printed before the error.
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

				
			// bGemPos is printed in hex, e.g. 10 becomes 0x0a; the other fields are printed in
			// decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGemPos]", "0x{0:x2}", bGemPos);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGemID]", "{0:d}", dwGemID);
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
			// Always returns TDR_ERR_INVALID_PARAMETER and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
	}
}
