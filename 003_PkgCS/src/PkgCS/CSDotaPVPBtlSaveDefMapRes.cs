/*
 * Serializes the response to the map-save request: a signed 16-bit result code followed by a
 * DotaPVPMatchNode map configuration. The byte-array overloads validate the array and wrap it in a
 * TdrWriteBuf or TdrReadBuf. The buffer overloads clamp cutVer, handle nResult themselves and then
 * delegate to stMapCfg with the clamped version. pack, unpack and load stop at the first failing
 * field and return that error. visualize prints nResult, then a header for stMapCfg followed by
 * the node's own fields.
 */
using tsf4g_tdr_csharp;


using PkgCS;

namespace PkgCS
{
	public class CSDotaPVPBtlSaveDefMapRes : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 198;
		/// <summary>
		/// Written before stMapCfg and read back in the same order; nothing here interprets its
		/// value.
		/// </summary>
		public short nResult;
		public DotaPVPMatchNode stMapCfg;
		/// <summary>
		/// Creates stMapCfg so the serialize and print methods can call into it; nResult keeps its
		/// default of 0.
		/// </summary>
		public CSDotaPVPBtlSaveDefMapRes()
		{
			stMapCfg = new DotaPVPMatchNode();
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Fails with TDR_ERR_RECV_BUF for a null or empty array, or when size exceeds the
			// array's length.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_RECV_BUF;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			// The caller's buffer and usedSize change only on success, so a failed pack leaves
			// them as they were.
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
			// Clamps cutVer: 0 or anything above 198 becomes 198, so once the base check passes,
			// stMapCfg is packed with a version from 1 to 198.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_ERROR_VERSION;
			}
			// nResult goes first; if this write fails, stMapCfg is not packed at all.
			iRet = destBuf.writeInt16(this.nResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// unpack and load read the fields in this same order, so reordering them here would
			// break decoding.
			iRet = this.stMapCfg.pack(ref destBuf, cutVer);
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
			// usedSize is taken from the read buffer whether unpack succeeded or not.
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
			iRet = srcBuf.readInt16(ref this.nResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = this.stMapCfg.unpack(ref srcBuf, cutVer);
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
			// Calling this on the buffer before any read is the only thing that makes load differ
			// from unpack.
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
			iRet = this.stMapCfg.load(ref srcBuf, cutVer);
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
			// The {0:d} format prints the signed result as a plain decimal, so a negative code
			// keeps its minus sign.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", this.nResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapCfg]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent reaches the nested node unchanged; a non-negative one is increased
			// by one, so 0 becomes 1.
			if (indent < 0)
			{
				iRet = this.stMapCfg.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stMapCfg.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// buffer must be non-null, since GetLength is called on it directly.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_RECV_BUF;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_NOT_SUPPORTED_REFER_TYPE without setting sizeInfo.
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_REFER_TYPE;
		}
	}
}
