/*
 * Converts a reply made of ullUniqID and a signed iResult to and from TDR buffers, and prints it
 * as text. Byte-array overloads check the array and wrap it, then delegate to buffer overloads
 * that clamp the version and handle ullUniqID before iResult. load reads the same layout as unpack
 * but first calls disableEndian on the reader. getSizeInfo checks its arguments and then always
 * reports an error.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSGemEmbedRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so any cutVer, including 0, ends up as 1 and the mismatch branch
		/// never returns.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1u;
		public static readonly UInt32 CURRVERSION = 1u;
		public UInt64 ullUniqID;
		/// <summary>
		/// Signed, unlike ullUniqID, so it is written and read with the Int32 calls and may be
		/// negative.
		/// </summary>
		public int iResult;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}


		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// The call fails with wrong-parameter for null, an empty array, or a size above the
			// array length; a size of 0 on a non-empty array passes this check.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// The ref buffer and usedSize are only overwritten when packing succeeds.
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

			// Maps 0 and anything above 1 to 1; e.g. cutVer 3 is packed as version 1.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;

			// ullUniqID goes first and iResult second; unpack and load must keep this order to
			// read the bytes back correctly.
			iRet = destBuf.writeUInt64(ullUniqID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

				
			iRet = destBuf.writeInt32(iResult);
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
			// Assigned whether or not unpack succeeded.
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

			// If the iResult read fails, ullUniqID has already been overwritten.
			iRet = srcBuf.readUInt64(ref ullUniqID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

				
			iRet = srcBuf.readInt32(ref iResult);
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
			// Called before the version check, so the reader is changed even though the mismatch
			// return cannot occur.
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

				
			iRet = srcBuf.readInt32(ref iResult);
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
			// The string is assigned on both success and failure.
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

				
			// Printed in decimal, e.g. -1 appears as -1.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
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
			// A stub result: sizeInfo is never written, and every call gets
			// TDR_ERR_INVALID_PARAMETER.
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
	}
}
