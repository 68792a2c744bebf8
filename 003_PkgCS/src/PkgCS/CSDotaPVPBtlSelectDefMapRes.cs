/*
 * Serializes the response to the stage-select request: a signed 16-bit nResult followed by an
 * unsigned 16-bit wSelectMatchStageLvl. The byte-array overloads check and wrap the array, then
 * call buffer overloads that clamp cutVer to 1. Those overloads process the two fields in that
 * fixed order and return the first error. load matches unpack except that it first calls
 * disableEndian on the buffer. visualize prints both fields as decimals, and getSizeInfo always
 * reports that it is unsupported.
 */
using tsf4g_tdr_csharp;


using PkgCS;

namespace PkgCS
{
	public class CSDotaPVPBtlSelectDefMapRes : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Comes first in the buffer, ahead of wSelectMatchStageLvl; this class does not interpret
		/// its value.
		/// </summary>
		public short nResult;
		/// <summary>
		/// Carried after nResult; the class only copies it to and from buffers.
		/// </summary>
		public ushort wSelectMatchStageLvl;
		public CSDotaPVPBtlSelectDefMapRes()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Returns TDR_ERR_RECV_BUF for a null or empty array, or when size is larger than the
			// array.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_RECV_BUF;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			// usedSize and buffer are updated only on success, so a partly written buffer is never
			// reported to the caller.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 or anything above 1 becomes 1; no other version exists for this message.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_ERROR_VERSION;
			}
			// If writing nResult fails, wSelectMatchStageLvl is skipped and that error is
			// returned.
			iRet = destBuf.writeInt16(this.nResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt16(this.wSelectMatchStageLvl);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_RECV_BUF;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize reflects the read buffer even when unpack failed partway.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_ERROR_VERSION;
			}
			// Reads mirror pack's order, nResult first and then wSelectMatchStageLvl; swapping
			// them would decode each field from the other's bytes.
			iRet = srcBuf.readInt16(ref this.nResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref this.wSelectMatchStageLvl);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_RECV_BUF;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is applied before the reads; apart from this call, load does the same
			// work as unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_ERROR_VERSION;
			}
			iRet = srcBuf.readInt16(ref this.nResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref this.wSelectMatchStageLvl);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Printed in the same order the fields are packed, each formatted as a decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", this.nResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSelectMatchStageLvl]", "{0:d}", this.wSelectMatchStageLvl);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// buffer must not be null, since GetLength is called on it directly.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_RECV_BUF;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_NOT_SUPPORTED_REFER_TYPE and never sets sizeInfo.
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_REFER_TYPE;
		}
	}
}
