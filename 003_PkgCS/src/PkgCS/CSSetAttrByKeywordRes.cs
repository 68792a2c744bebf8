/*
 * Converts a response to and from the TDR binary form: an Int32 result code followed by a nested
 * CSAttrdata. The buffer-level pack, unpack and load process iResult first, then hand the same
 * buffer and the clamped version to stAttrdata's method of the same name. The attribute bytes
 * therefore sit directly after the result code. The byte-array wrappers validate and wrap the
 * caller's array, and visualize prints the result, a label, and then the nested fields one indent
 * level deeper.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSSetAttrByKeywordRes:tsf4g_csharp_interface
    {
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iResult;
		public CSAttrdata stAttrdata;
		public CSSetAttrByKeywordRes()
		{
			// The nested CSAttrdata is created up front because every serialization and print
			// method calls into it without checking for null.
			stAttrdata = new CSAttrdata();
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
			// The write buffer is bounded by size, which has already been checked against the
			// array length.
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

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
			// Clamping happens once at this level, and the clamped value is what stAttrdata.pack
			// sees: a caller's 0 or 3 reaches it as 1.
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
			// An error from the nested pack ends the pack; the byte-array overload then leaves the
			// caller's buffer and usedSize unchanged.
			iRet = this.stAttrdata.pack(ref destBuf, cutVer);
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
			// usedSize is set regardless of the outcome, so on a nested failure it reflects what
			// the read buffer had consumed up to that point.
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
			// iResult must be read before stAttrdata to mirror the write order in pack.
			iRet = srcBuf.readInt32(ref this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// If the nested unpack fails, iResult already holds the newly read value.
			iRet = this.stAttrdata.unpack(ref srcBuf, cutVer);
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
			// disableEndian is applied to the shared buffer before the version check and before
			// stAttrdata.load reads from it.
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
			iRet = this.stAttrdata.load(ref srcBuf, cutVer);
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
			// iResult is printed at the caller's indent; only the nested fields below move one
			// level deeper.
			iRet = TdrBufUtil.printVariable(ref destBuf , indent ,separator, "[iResult]", "{0:d}", this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// This call prints only the stAttrdata label; the nested visualize supplies the field
			// lines.
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent ,separator, "[stAttrdata]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent passes through unchanged, while indent 0 becomes 1 and indent 4
			// becomes 5 for the nested fields.
			if (0 > indent)
			{
				iRet = this.stAttrdata.visualize(ref destBuf,indent , separator);
			}
			else
			{
				iRet = this.stAttrdata.visualize(ref destBuf,indent +1, separator);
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
			// The first size bytes are wrapped and passed to the TdrReadBuf overload below.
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
