/*
 * Serializes a record made of a nested sendticketcd structure followed by one UInt32 field, and
 * renders it as text, using the same TDR buffer calls as the other records. Each buffer overload
 * clamps cutVer to at most CURRVERSION and passes the clamped value to the nested structure's
 * matching method first. It then writes or reads dwHeroHelpFightTime only when cutVer reaches
 * version 4. The nested object is created in the constructor, so every method calls into it
 * directly.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class snsstatusunit  : tsf4g_csharp_interface
{
	public	sendticketcd  stSendticketcd ;
	public	uint  dwHeroHelpFightTime;

	public snsstatusunit() {
		stSendticketcd = new sendticketcd();
	}

	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
	}

	/// <summary>
	/// Uses the same argument checks and result handling as the other records: the buffer reference
	/// and usedSize change only if pack succeeds.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_LACK_BUF;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = pack( ref destBuf, cutVer);

		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) {

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUT_OFF_VERION;
		}

		// The nested structure receives the clamped cutVer, not the caller's raw value. An error
		// from it stops packing before dwHeroHelpFightTime is written.
		iRet = stSendticketcd.pack( ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

		// Example: cutVer 3 skips this write, so the output holds only the nested structure;
		// cutVer 0 becomes 4 and includes it.
		if (VERSION_dwHeroHelpFightTime <= cutVer) {
			iRet = destBuf.writeUInt32(dwHeroHelpFightTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_LACK_BUF;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer) {

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUT_OFF_VERION;
		}

		iRet = stSendticketcd.unpack( ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

		if (VERSION_dwHeroHelpFightTime <= cutVer) {
			iRet = srcBuf.readUInt32( ref dwHeroHelpFightTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}
		else
		{
			// Versions before 4 do not carry the field, so it is reset to 0 instead of keeping the
			// previous value.
			dwHeroHelpFightTime = 0;
		}

		return iRet;
	}

	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_LACK_BUF;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer) {
		// Made before the nested structure's load, which then reads from the same buffer object.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUT_OFF_VERION;
		}

		iRet = stSendticketcd.load( ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

		if (VERSION_dwHeroHelpFightTime <= cutVer) {
			iRet = srcBuf.readUInt32( ref dwHeroHelpFightTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}
		else
		{
			dwHeroHelpFightTime = 0;
		}

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {

		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Prints the nested structure's label through the overload that takes a bool, and its
		// fields are printed after it.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSendticketcd]", (true));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// A negative indent is passed through unchanged. Otherwise the nested fields go one level
		// deeper, so indent 2 gives 3.
		if (0 > indent) {
			iRet = stSendticketcd.visualize( ref destBuf, indent, separator);
		}
		else
		{
			iRet = stSendticketcd.visualize( ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHeroHelpFightTime]", "{0:d}", (dwHeroHelpFightTime));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_LACK_BUF;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);

		return iRet;
	}


	/// <summary>
	/// Always returns TDR_ERR_NO_USE_FUNCTION without touching sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo) 
	{

		return TdrError.ErrorType.TDR_ERR_NO_USE_FUNCTION;
	}
		public static readonly uint BASEVERSION = ((uint)1);
		public static readonly uint CURRVERSION = ((uint)4);
		public static readonly uint VERSION_dwHeroHelpFightTime = ((uint)4);
};

}
