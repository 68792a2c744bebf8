/*
 * Serializes a one-byte request payload through the TDR buffer library. The byte[] overloads of
 * pack, unpack and load check the array, wrap it in a write or read buffer, and hand off to the
 * buffer overloads. Those overloads settle the cut version and then move the single field. load
 * follows the same path as unpack but first calls disableEndian on the reader. visualize renders
 * the field as text, and getSizeInfo reports an error code rather than a size.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
  public  class CSBlackListReq : tsf4g_csharp_interface
    {
		/// <summary>
		/// Lowest layout version accepted; a cut version below it makes pack, unpack and load
		/// return TDR_ERR_USED_FOR_IO_CUTVER_NOT_MATCH.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Newest layout version; a cut version of 0 or above this value is replaced by it.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Sole payload field, written and read as one unsigned byte; no other state takes part in
		/// serialization.
		/// </summary>
		public byte bReserve;
		public CSBlackListReq()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			// Rejects a null or empty array and a size larger than the array before any buffer is
			// built.
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Output parameters are assigned only on success, so after a failure the caller's
				// buffer and usedSize keep their earlier values.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: cutVer 0 or 7 becomes 1, and cutVer 1 is kept.
			if ( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_USED_FOR_IO_CUTVER_NOT_MATCH;
			}
			iRet = destBuf.writeUInt8(this.bReserve);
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
			// usedSize is set even when unpacking fails, reporting how far the reader got.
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
			iRet = srcBuf.readUInt8(ref this.bReserve);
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
			// This call is the only difference from unpack, and it comes before the version
			// checks, so it runs even when load then returns early.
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
			iRet = srcBuf.readUInt8(ref this.bReserve);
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
			// Prints the byte under the [bReserve] label using a two-digit hexadecimal format.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", this.bReserve );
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
			// Returns this error code for every input and leaves sizeInfo unchanged, so the byte[]
			// overload also ends with it whenever its own checks pass.
			return TdrError.ErrorType.TDR_ERR_USER_INVALID_PAREMETER;
		}
	}
}
