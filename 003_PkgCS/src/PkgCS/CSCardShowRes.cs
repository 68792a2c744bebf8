/*
 * Converts a response holding one signed 32-bit field, iReserve, to and from TDR binary buffers
 * and a readable text form. Byte-array overloads validate the array and size, wrap them in a
 * TdrWriteBuf or TdrReadBuf, and pass them to the buffer overloads. Those overloads clamp cutVer
 * and then move the single field. pack writes it, unpack and load read it back, and visualize
 * prints it.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSCardShowRes : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public int iReserve;

		public CSCardShowRes ()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// A null or empty array, or a size larger than the array, is rejected before any writing.
		/// buffer and usedSize are updated only when pack succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if ( buffer == null 
				|| buffer.GetLength(0) == 0 
				|| size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_TDRBUFF_BUFFER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size ); 

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if ( iRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION, so 0 and 9 both
			// become 1; a value below BASEVERSION would then be refused.
			if (cutVer == 0 || CSCardShowRes.CURRVERSION < cutVer)
			{
				cutVer = CSCardShowRes.CURRVERSION;
			}

			if (CSCardShowRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;
			}


			// The wire form is this one int32 alone, so pack, unpack and load must keep the same
			// single field.
			iRet = destBuf.writeInt32( this.iReserve );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if ( buffer == null 
				|| buffer.GetLength(0) == 0 
				|| size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_TDRBUFF_BUFFER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size );

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer );

			// Copied from srcBuf whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CSCardShowRes.CURRVERSION < cutVer)
			{
				cutVer = CSCardShowRes.CURRVERSION;
			}

			if (CSCardShowRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;
			}


			iRet = srcBuf.readInt32(ref iReserve );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if ( buffer == null 
				|| buffer.GetLength(0) == 0 
				|| size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_TDRBUFF_BUFFER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size );

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer );

			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Differs from unpack only by calling disableEndian on srcBuf before the read.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;


			if (cutVer == 0 || CSCardShowRes.CURRVERSION < cutVer)
			{
				cutVer = CSCardShowRes.CURRVERSION;
			}

			if (CSCardShowRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;
			}


			iRet = srcBuf.readInt32(ref iReserve );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator )
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet= this.visualize(ref visualBuf, indent, separator );

			buffer = visualBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;

			// Printed in decimal through printVariable with the given indent and separator.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iReserve]","{0:d}",this.iReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}


		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo )
		{
			if ( buffer.GetLength(0) == 0 
				|| size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_TDRBUFF_BUFFER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size );

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_NO_PREDEFINE_SIZEINFO_UNPACK without touching sizeInfo. The
		/// byte-array overload can therefore only report a buffer error or this code.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_NO_PREDEFINE_SIZEINFO_UNPACK;
		} 
	}

}
