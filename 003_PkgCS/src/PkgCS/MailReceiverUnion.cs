/*
 * Holds a mail receiver as a union whose active member is chosen by a selector from the caller,
 * not by a tag of its own: 4 uses stPersonal, 5 uses stLeague, and any other value uses the single
 * byte bReserve. CSSendMailReq passes its bType as that selector, so the value given to pack must
 * also be given to the later unpack or load. Members start as null. construct, unpack and load
 * create them on demand, while pack and visualize return TDR_ERR_UNION_NOT_CONSTRUCT for a missing
 * member.
 */
using tsf4g_tdr_csharp;
namespace PkgCS {
public class MailReceiverUnion
{
	/// <summary>
	/// Written and read only when the selector is neither 4 nor 5, so such receivers take up
	/// exactly one byte in the stream.
	/// </summary>
	public byte	bReserve;
	public MailPersonalDst	stPersonal;
	public MailLeagueDst	stLeague;
	/// <summary>
	/// Both members start as null. Switching selectors later creates the new member but does not
	/// clear the old one, which stays in place unused.
	/// </summary>
	public MailReceiverUnion()
	{
		stPersonal = null;
		stLeague = null;
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// With selector 4, stPersonal is created if absent and then constructed. With selector 0, only
	/// bReserve is zeroed and any existing members are left as they were.
	/// </summary>
	public TdrError.ErrorType construct(long selector)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(4 ==  selector)
		{
			if (null == this.stPersonal)
			{
				this.stPersonal = new MailPersonalDst();
			}
			iRet = this.stPersonal.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(5 ==  selector)
		{
			if (null == this.stLeague)
			{
				this.stLeague = new MailLeagueDst();
			}
			iRet = this.stLeague.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			this.bReserve = 0;
		}
		return iRet;
	}
	public TdrError.ErrorType pack(long selector, ref byte[] buffer,int size,ref int usedSize, uint cutVer)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PTR;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(selector, ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
	{
		// BASEVERSION and CURRVERSION are both 1, so a cutVer arriving from CSSendMailReq, such as
		// 40, is clamped to 1 before it reaches the members.
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_ARG_VERSION_TOO_LOW;
		}
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Only the chosen member's bytes are written; nothing records which branch was taken.
		if(4 ==  selector)
		{
			// pack never creates members. A selector of 4 with stPersonal still null fails instead
			// of writing defaults, so construct, unpack or load has to run first.
			if (null == this.stPersonal)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_NOT_CONSTRUCT;
			}
			iRet = this.stPersonal.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(5 ==  selector)
		{
			if (null == this.stLeague)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_NOT_CONSTRUCT;
			}
			iRet = this.stLeague.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = destBuf.writeUInt8(this.bReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}
	public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PTR;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(selector, ref srcBuf, cutVer);
		// usedSize is set whether or not unpack succeeded.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_ARG_VERSION_TOO_LOW;
		}
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(4 ==  selector)
		{
			// An existing member object is reused rather than replaced; a new one is allocated
			// only when the field is null.
			if (null == this.stPersonal)
			{
				this.stPersonal = new MailPersonalDst();
			}
			iRet = this.stPersonal.unpack(ref srcBuf,  cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(5 ==  selector)
		{
			if (null == this.stLeague)
			{
				this.stLeague = new MailLeagueDst();
			}
			iRet = this.stLeague.unpack(ref srcBuf,  cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = srcBuf.readUInt8(ref this.bReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}
	public TdrError.ErrorType load(long selector, ref byte[] buffer,int size,ref int usedSize, uint cutVer)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PTR;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.load(selector, ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Same branch choice and lazy allocation as unpack, but each member goes through its own
		// load after the buffer's disableEndian call.
		srcBuf.disableEndian();
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_ARG_VERSION_TOO_LOW;
		}
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(4 ==  selector)
		{
			if (null == this.stPersonal)
			{
				this.stPersonal = new MailPersonalDst();
			}
			iRet = this.stPersonal.load(ref srcBuf,  cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(5 ==  selector)
		{
			if (null == this.stLeague)
			{
				this.stLeague = new MailLeagueDst();
			}
			iRet = this.stLeague.load(ref srcBuf,  cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = srcBuf.readUInt8(ref this.bReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}
	TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize(selector, ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// The printed branch follows the selector, so it must match the one used to fill the
		// union; asking for an unbuilt member returns TDR_ERR_UNION_NOT_CONSTRUCT.
		if(4 ==  selector)
		{
			if (null == this.stPersonal)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_NOT_CONSTRUCT;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPersonal]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed down unchanged; otherwise the member's fields are
			// printed one level deeper than its header line.
			if ( 0 > indent)
			{
				iRet = this.stPersonal.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stPersonal.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else if(5 ==  selector)
		{
			if (null == this.stLeague)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_NOT_CONSTRUCT;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLeague]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ( 0 > indent)
			{
				iRet = this.stLeague.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stLeague.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", this.bReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}
};
}
