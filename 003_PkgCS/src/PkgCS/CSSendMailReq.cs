/*
 * Converts a mail-send request between its in-memory fields and a byte stream, and prints it as
 * readable text. bType is written first and is then passed as the selector to both unions, so this
 * one byte decides which variant of the destination and content gets written or read. The
 * byte-array overloads check the buffer and hand off to the TdrWriteBuf and TdrReadBuf overloads,
 * which do the field work in a fixed order. unpack expects the theme with a length prefix. load
 * reads a fixed 64-byte theme with no prefix, so bytes made by pack must be read back with unpack.
 */
using tsf4g_tdr_csharp;
namespace PkgCS {
public class CSSendMailReq : tsf4g_csharp_interface
{
	/// <summary>
	/// Serialized before everything else and reused as the selector for stDestId and stContent. In
	/// MailReceiverUnion, 4 and 5 pick the personal and league receivers, and any other value picks
	/// a one-byte placeholder.
	/// </summary>
	public byte	bType;
	/// <summary>
	/// Fixed 64-byte buffer holding a zero-terminated theme. pack accepts at most 63 bytes before
	/// the first zero, so the terminator still fits.
	/// </summary>
	public byte[] szTheme;
	public MailReceiverUnion	stDestId;
	public MAIL_DETEAIL_UNION	stContent;
	public CSSendMailReq()
	{
		szTheme = new byte[(int)(64)];
		stDestId = new MailReceiverUnion();
		stContent = new MAIL_DETEAIL_UNION();
	}
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// The cutVer passed to pack, unpack and load is clamped first: 0, or anything above
	/// CURRVERSION, becomes 40, and anything below BASEVERSION is refused. For example, 0 becomes
	/// 40, 100 becomes 40, and 25 stays 25.
	/// </summary>
	public static readonly uint CURRVERSION = 40;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Selector 0 sends both unions down their default branch. For MailReceiverUnion that
		// branch only zeroes bReserve.
		bType = 0;
		long selectorbType = this.bType;
		iRet = this.stDestId.construct(selectorbType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		long selectorbType1 = this.bType;
		iRet = this.stContent.construct(selectorbType1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PTR;
		}
		// On success the wrapper passes back the buffer and the bytes used. On failure, usedSize
		// keeps whatever the caller passed in.
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_ARG_VERSION_TOO_LOW;
		}
		iRet = destBuf.writeUInt8(this.bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int iBeforepack72054;
		iBeforepack72054 = destBuf.getUsedSize();
		// Four bytes are reserved for the theme length, which is only known after the string is
		// written. The offset in iBeforepack72054 is kept so the length can be filled in later.
		iRet = destBuf.reserve(sizeof(uint));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int iBeforepack72054Old;
		iBeforepack72054Old = destBuf.getUsedSize();
		// Counts the bytes before the first zero. A count of 64 or more would leave no room for
		// the terminator inside the 64-byte field, so it is rejected.
		int iReservedLengthOld = TdrTypeUtil.cstrlen(this.szTheme);
		if (iReservedLengthOld >= 64)
		{
			return TdrError.ErrorType.TDR_ERR_HOSTLEN_GREAT_THAN_REFER;
		}
		iRet = destBuf.writeCString(this.szTheme, iReservedLengthOld);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The terminator is written separately, so the stored length includes it. For example,
		// theme "abc" gives cstrlen 3, so three bytes plus a zero are written and 4 is filled into
		// the reserved slot.
		iRet = destBuf.writeUInt8((byte)0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int iSizeAfterWriteLengthOld;
		iSizeAfterWriteLengthOld = destBuf.getUsedSize() - iBeforepack72054Old;
		iRet = destBuf.writeUInt32((uint)iSizeAfterWriteLengthOld, iBeforepack72054);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The unions carry no tag of their own, so a reader has to read bType before it can decode
		// them.
		long selectorbType = this.bType;
		iRet = this.stDestId.pack(selectorbType, ref destBuf,cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		long selectorbType1 = this.bType;
		iRet = this.stContent.pack(selectorbType1, ref destBuf,cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PTR;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_ARG_VERSION_TOO_LOW;
		}
		iRet = srcBuf.readUInt8(ref this.bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		uint iBeforeunpack72054 = 0;
		iRet = srcBuf.readUInt32(ref iBeforeunpack72054);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The length prefix is checked three ways before reading: it must fit in the remaining
		// input, it must fit in the 64-byte szTheme, and it must be at least 1 to hold the
		// terminator.
		if (iBeforeunpack72054 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SRCBUF_NOT_ENOUGH_FOR_HOSTLEN;
		}
		if (iBeforeunpack72054 > this.szTheme.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_HOSTLEN_GREAT_THAN_REFER;
		}
		if (1 > iBeforeunpack72054)
		{
			return TdrError.ErrorType.TDR_ERR_HOSTLEN_BELOW_MIN_LEN;
		}
		iRet = srcBuf.readCString(ref this.szTheme,(int)(iBeforeunpack72054));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The last byte read must be the terminator, and no zero may appear before it. With length
		// 4, the bytes "ab\0\0" pass the first check, but cstrlen+1 is 3, so the field is
		// rejected.
		if (0 != this.szTheme[iBeforeunpack72054 - 1])
		{
			return TdrError.ErrorType.TDR_ERR_MISMATCH_FIELD_LEN;
		}
		int iStrLenszTheme = TdrTypeUtil.cstrlen(this.szTheme)+1;
		if (iBeforeunpack72054 != iStrLenszTheme)
		{
			return TdrError.ErrorType.TDR_ERR_MISMATCH_FIELD_LEN;
		}
		long selectorbType = this.bType;
		iRet = this.stDestId.unpack(selectorbType, ref srcBuf,cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		long selectorbType1 = this.bType;
		iRet = this.stContent.unpack(selectorbType1, ref srcBuf,cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PTR;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Unlike unpack, load reads a layout with no length prefix: one byte of bType, then 64
		// bytes into szTheme, then each union through its own load.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_ARG_VERSION_TOO_LOW;
		}
		iRet = srcBuf.readUInt8(ref this.bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int iReservedLength = 64;
		iRet = srcBuf.readCString(ref this.szTheme, iReservedLength);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		long selectorbType = this.bType;
		iRet = this.stDestId.load(selectorbType, ref srcBuf,cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		long selectorbType1 = this.bType;
		iRet = this.stContent.load(selectorbType1, ref srcBuf,cutVer);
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
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", this.bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTheme]", this.szTheme);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDestId]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		long selectorbType = this.bType;
		// A negative indent is passed down unchanged. Otherwise the union's output is indented one
		// level deeper than the header line printed before it.
		if ( 0 > indent)
		{
			iRet = this.stDestId.visualize(selectorbType, ref destBuf, indent, separator);
		}
		else
		{
			iRet = this.stDestId.visualize(selectorbType, ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stContent]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		long selectorbType1 = this.bType;
		if ( 0 > indent)
		{
			iRet = this.stContent.visualize(selectorbType1, ref destBuf, indent, separator);
		}
		else
		{
			iRet = this.stContent.visualize(selectorbType1, ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PTR;
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);

		return iRet;
	}
	/// <summary>
	/// Always returns TDR_ERR_GETINFO_FROM_DATA_UNSUPPORTED_TYPE, so the byte-array overload
	/// returns the same code once its buffer checks pass.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_GETINFO_FROM_DATA_UNSUPPORTED_TYPE;
	}
};
}
