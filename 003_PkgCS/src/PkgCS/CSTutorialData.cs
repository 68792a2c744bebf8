/*
 * Holds a union whose active member is chosen by a selector the caller supplies, not by a field of
 * its own. Only selector 0 has a member, stGetStrCard. Each operation acts on stGetStrCard when
 * the selector is 0; any other selector writes, reads and prints nothing and returns success. The
 * byte-array overloads wrap the array and pass it to the buffer overloads. stGetStrCard starts
 * null, so construct(0) or a successful unpack or load must run before pack or visualize with
 * selector 0 can succeed.
 */
using tsf4g_tdr_csharp;

namespace PkgCS{
public class CSTutorialData
{
	public  CSTutorialGetStrCard stGetStrCard;
	
	public   CSTutorialData ()
	{
		stGetStrCard = null;
		
	}
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	
	/// <summary>
	/// For selector 0, creates stGetStrCard if it is missing and initializes it. An existing
	/// instance is reused and reinitialized rather than replaced.
	/// </summary>
	public TdrError.ErrorType construct(long selector)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (0==selector) {
			if (null == stGetStrCard) {
				stGetStrCard = new CSTutorialGetStrCard ();
			}
			iRet = stGetStrCard.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	
		return iRet;
	}
	
	public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFF_LEN;
		}
	
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	
		TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);
		// buffer and usedSize change only when packing succeeds.
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
	
		return iRet;
	}
	
	public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
	{
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		}
	
		if (cutVer < BASEVERSION) {
			return TdrError.ErrorType.TDR_ERR_LOST_VERSION_CONTROL_FIELD_ERROR;
		}
	
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// With selector 0 the member must already exist. pack never creates it and returns
		// TDR_ERR_NO_SELECTED_UNION_ENTRY instead.
		if (0==selector) {
			if (null==stGetStrCard)
			{
				return TdrError.ErrorType.TDR_ERR_NO_SELECTED_UNION_ENTRY;
			}
			iRet = stGetStrCard.pack(ref destBuf,cutVer); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	return iRet;}
	
	public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFF_LEN;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
		// usedSize is assigned even when unpack returns an error.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		}
	
		if (cutVer < BASEVERSION) {
			return TdrError.ErrorType.TDR_ERR_LOST_VERSION_CONTROL_FIELD_ERROR;
		}
	
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0==selector) {
			// Unpacking creates the member on demand, so a freshly constructed union can be filled
			// straight from the buffer.
			if (null == stGetStrCard) {
				stGetStrCard = new CSTutorialGetStrCard ();
			}
			iRet = stGetStrCard.unpack(ref srcBuf, cutVer); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	return iRet;}
	
	public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFF_LEN;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
	
		// Works like unpack except that disableEndian is called on the buffer first. Because the
		// call comes before the version check, it runs even when that check returns early.
		srcBuf.disableEndian();
	
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		}
	
		if (cutVer < BASEVERSION) {
			return TdrError.ErrorType.TDR_ERR_LOST_VERSION_CONTROL_FIELD_ERROR;
		}
	
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0==selector) {
			if (null == stGetStrCard) {
				stGetStrCard = new CSTutorialGetStrCard ();
			}
			iRet = stGetStrCard.load(ref srcBuf, cutVer); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	return iRet;}
	
	/// <summary>
	/// This string-building overload is private; other code reaches visualize through the
	/// TdrVisualBuf overload.
	/// </summary>
	private TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	
	public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (0==selector) {
			if (null==stGetStrCard)
			{
				return TdrError.ErrorType.TDR_ERR_NO_SELECTED_UNION_ENTRY;
			}
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator,  "[stGetStrCard]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed to the member unchanged. Otherwise the member prints one
			// level deeper than its [stGetStrCard] label, so indent 2 becomes 3.
			if (0 > indent) {
				iRet = stGetStrCard.visualize(ref destBuf, indent, separator);
			}
			else{
				iRet = stGetStrCard.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}
	


	}
}
