/*
 * Converts a response to and from the TDR binary form: an Int32 result code followed by a nested
 * achievementdata record. The buffer-level pack, unpack and load handle iResult first, then pass
 * the same buffer and the clamped version to the nested record's method of the same name. The
 * nested record's bytes therefore follow iResult directly. The byte-array overloads only validate
 * and wrap the array around these calls. visualize prints iResult, then a label for the nested
 * record, then that record's own fields one indent level deeper.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSGetAchievementByKeywordRes:tsf4g_csharp_interface
    {
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iResult;
		public achievementdata stAchievementdata;
		/// <summary>
		/// Allocating stAchievementdata here lets pack, unpack, load and visualize call into it
		/// without a null check; if the field is later set to null, those calls throw.
		/// </summary>
		public CSGetAchievementByKeywordRes()
		{
			stAchievementdata = new achievementdata();
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			// The nested record's errors surface here too; when one occurs, buffer and usedSize
			// are left as the caller passed them.
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();

				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The clamped cutVer is what the nested record receives, so a caller's 0 reaches
			// achievementdata as 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
            {
				return  TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
			}
			iRet = destBuf.writeInt32( this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Any error from the nested pack is returned unchanged, ending the pack after iResult
			// has already been written.
			iRet = this.stAchievementdata.pack(ref destBuf, cutVer);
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
			// usedSize is reported whether or not the read succeeded, so after a failure it shows
			// how much the read buffer had consumed.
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
			iRet = srcBuf.readInt32(ref this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The read order must match pack, iResult and then the nested record; swapping either
			// side shifts every later field onto the wrong bytes.
			iRet = this.stAchievementdata.unpack(ref srcBuf, cutVer);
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
			// disableEndian is called on the shared buffer before anything else, including before
			// the nested load below.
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
			iRet = srcBuf.readInt32(ref this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The nested record is read through its own load, not unpack, so both levels follow
			// the load path over the one buffer.
			iRet = this.stAchievementdata.load(ref srcBuf, cutVer);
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
			buffer = destBuf.getVisualBuf();
			return iRet ;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf , indent ,separator, "[iResult]", "{0:d}", this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Only the label for stAchievementdata is printed here; its fields come from the
			// nested visualize call below.
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent ,separator, "[stAchievementdata]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed on unchanged, and a non-negative one grows by one for
			// the nested fields: indent 2 becomes 3, and indent -1 stays -1.
			if (0 > indent)
			{
				iRet = this.stAchievementdata.visualize(ref destBuf,indent , separator);
			}
			else
			{
				iRet = this.stAchievementdata.visualize(ref destBuf,indent +1, separator);
			}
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
