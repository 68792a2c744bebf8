/*
 * Carries one 64-byte, zero-terminated identifier and serializes it through the TDR buffer types.
 * pack emits a 4-byte length followed by the characters and a zero byte, and unpack accepts only
 * that layout back, checking that the length fits and that the string ends exactly where the
 * length says. load reads a plain C string of at most 64 bytes with no length in front. Each
 * byte-array overload validates the array and size and then builds a reader or writer for the
 * matching buffer overload. visualize prints the field with a label.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;
	
	public class CSDelBlackReq : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);
		/// <summary>
		/// The constructor sizes this field at 64 bytes. pack sends at most 63 characters, because
		/// it needs the C-string length to stay below 64.
		/// </summary>
		public byte[] szBlackId;
		public CSDelBlackReq() {
			szBlackId = new byte[(int)64];
		}
		public TdrError.ErrorType construct() {
			TdrError.ErrorType eErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			return eErrorCode;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Only a successful pack updates the caller's buffer reference and usedSize.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType eErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			// Both version constants are 1, so any cutVer ends up as 1 and the compatibility check
			// is never reached with these values.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_NOT_COMPATABLE;
			}
			// opBasic marks where the 4-byte length will go, and reserve skips over it. The length
			// is filled in after the string is written.
			int opBasic = destBuf.getUsedSize();
			eErrorCode = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			int iBeginPos1000 = destBuf.getUsedSize();
			int iStrlen1000 = TdrTypeUtil.cstrlen(szBlackId);
			if (!(iStrlen1000 < 64))
			{
				return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_COUNT;
			}
			eErrorCode = destBuf.writeCString(szBlackId,iStrlen1000);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			eErrorCode = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			// The entry length counts the characters plus the terminator. An empty id therefore
			// writes 1, and the record is 5 bytes.
			int iEntryLen1000 = destBuf.getUsedSize() - iBeginPos1000;
			eErrorCode = destBuf.writeUInt32((uint)iEntryLen1000,opBasic);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			return eErrorCode;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			// The reader's position is copied to usedSize whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType eErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_NOT_COMPATABLE;
			}
			uint sizeInfo1000 = 0;
			eErrorCode = srcBuf.readUInt32(ref sizeInfo1000);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			// The length must be no more than the bytes left and no more than 64. It must also be
			// at least 1, since even an empty string carries its terminator.
			if ((int)sizeInfo1000 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_LESS_DATA_REMAIN;
			}
			if ((int)sizeInfo1000 > szBlackId.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_COUNT;
			}
			if (1 > sizeInfo1000)
			{
				return TdrError.ErrorType.TDR_ERR_EXCEED_MIN_COUNT;
			}
			eErrorCode = srcBuf.readCString(ref szBlackId,(int)sizeInfo1000);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			// The declared last byte must be zero, and no earlier zero may appear. With a length
			// of 3, "ab\0" passes while "\0b\0" fails because its length 0 is not 3 - 1.
			if (0 != szBlackId[sizeInfo1000-1])
			{
				return TdrError.ErrorType.TDR_ERR_BUF_NOT_ZERO_TERM;
			}
			int iStrlen1000 = TdrTypeUtil.cstrlen(szBlackId);
			if (sizeInfo1000 != iStrlen1000+1)
			{
				return TdrError.ErrorType.TDR_ERR_BUF_NOT_ZERO_TERM;
			}
			return eErrorCode;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer) {
			// load reads without a length prefix, calling disableEndian on the reader first and
			// reading up to 64 bytes into the field.
			srcBuf.disableEndian();
			TdrError.ErrorType eErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_NOT_COMPATABLE;
			}
			int iMaxCount1000 = 64;
			eErrorCode = srcBuf.readCString(ref szBlackId,iMaxCount1000);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			return eErrorCode;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType eErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			eErrorCode = TdrBufUtil.printString(ref destBuf,indent,separator,"[szBlackId]",szBlackId);
			if (TdrError.ErrorType.TDR_NO_ERROR != eErrorCode)
			{
				return eErrorCode;
			}
			return eErrorCode;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo) {
			// This overload returns the uninitialized-size-info error unconditionally and leaves
			// sizeInfo untouched.
			return TdrError.ErrorType.TDR_ERR_UNINITIALIZE_SIZEINFO;
		}
	}
}
