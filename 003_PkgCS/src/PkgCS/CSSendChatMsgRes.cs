/*
 * Serializes a response that carries a single signed-byte result code. Callers either pass a raw
 * array to pack, unpack or load, which check it and wrap it in a TDR buffer, or pass a buffer
 * directly, as an enclosing message would. Each buffer overload first settles the cut version and
 * then writes or reads chIResult as one signed byte. load also calls disableEndian on the reader
 * beforehand. visualize builds a text dump through TdrVisualBuf and hands back the resulting
 * string.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
  public  class CSSendChatMsgRes : tsf4g_csharp_interface
    {
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Sole payload field, a signed byte ranging from -128 to 127; writeInt8 and readInt8 keep
		/// the sign.
		/// </summary>
		public sbyte chIResult;
		public CSSendChatMsgRes()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			// Argument check shared by the three byte[] entry points; it returns
			// TDR_ERR_INVALID_PARAMETER without touching usedSize.
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The buffer reference is taken back from the writer, and usedSize reports the
				// bytes it wrote.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means the newest layout, and any request above CURRVERSION is capped
			// to it, so afterwards cutVer lies between 1 and CURRVERSION.
			if ( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			// Rejects versions older than the first layout; no bytes have been written yet at this
			// point.
			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_USED_FOR_IO_CUTVER_NOT_MATCH;
			}
			iRet = destBuf.writeInt8(this.chIResult);
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Reported whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_USED_FOR_IO_CUTVER_NOT_MATCH;
			}
			iRet = srcBuf.readInt8(ref this.chIResult);
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The only step that sets load apart from unpack; the field read that follows is the
			// same readInt8.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_USED_FOR_IO_CUTVER_NOT_MATCH;
			}
			iRet = srcBuf.readInt8(ref this.chIResult);
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Shown in hexadecimal under the [chIResult] label rather than as a signed decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chIResult]", "0x{0:x2}", this.chIResult );
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Fixed error result; sizeInfo keeps whatever value the caller passed in.
			return TdrError.ErrorType.TDR_ERR_USER_INVALID_PAREMETER;
		}
	}
}
