/*
 * Converts a one-field request, the Int32 iKeyword, to and from the TDR binary form, and renders
 * it as text. Each byte-array overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf
 * and delegates to the overload that takes that buffer. The buffer overload clamps the requested
 * version and then writes or reads the field. unpack and load read the same single Int32, but load
 * first calls disableEndian on the read buffer.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSGetAchievementByKeywordReq:tsf4g_csharp_interface
    {
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept; with
		/// both set to 1, every request ends up at version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iKeyword;
		public CSGetAchievementByKeywordReq()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array, so the writer is
			// never told it has more room than the array holds.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are assigned only on success; on any error the caller keeps
				// its old array reference and usedSize.
				buffer = destBuf.getBeginPtr();

				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Zero, or anything newer than CURRVERSION, falls back to CURRVERSION: cutVer 0 and
			// cutVer 7 both become 1, and 1 stays 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
            {
				return  TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
			}
			iRet = destBuf.writeInt32( this.iKeyword);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet= this.unpack(ref srcBuf,cutVer);
			// Unlike pack, unpack sets usedSize even when the read fails, to whatever the read
			// buffer reports as used.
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
				return  TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
			}
			iRet = srcBuf.readInt32(ref this.iKeyword);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet= this.load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian runs before the version check, so it is applied to the caller's buffer
			// even when this method returns TDR_ERR_NOT_SUPPORTED_VERSION.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
            {
				return  TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
			}
			iRet = srcBuf.readInt32(ref this.iKeyword);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		

		
		public TdrError.ErrorType visualize(ref string buffer, int indent , char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = this.visualize(ref destBuf,indent , separator);
			// The text is copied out even when printing fails, so buffer may hold only the lines
			// written before the error.
			buffer = destBuf.getVisualBuf();
			return iRet ;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf , indent ,separator, "[iKeyword]", "{0:d}", this.iKeyword);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{

			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_NULL_POINTER;
		}

    }		
}
