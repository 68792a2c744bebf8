/*
 * Serializes a response made of a one-byte bType, the union stValue and a signed byte chResulst,
 * in that order, for pack, unpack and load. bType also serves as the union selector: it is written
 * or read first and then passed to stValue, so a reader knows which union member follows before it
 * reaches it. visualize prints all three fields and nests the union under its label. The
 * constructor creates stValue but leaves its selected member unbuilt, and construct does not build
 * it.
 */
using tsf4g_tdr_csharp;

namespace PkgCS{
public class CSTutorialRes : tsf4g_csharp_interface
{
	/// <summary>
	/// Selector for stValue. With the union as it stands, only the value 0 puts any bytes of
	/// stValue on the wire.
	/// </summary>
	public byte bType;
	public CSTutorialData stValue;
	/// <summary>
	/// Written and read after stValue, so its byte offset depends on which union member bType
	/// selects.
	/// </summary>
	public sbyte chResulst;
	
	public   CSTutorialRes ()
	{
		stValue = new CSTutorialData();
	}
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	
	public TdrError.ErrorType pack(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFF_LEN;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Any cutVer of 0 or greater than 1 becomes 1, and that same value is passed down to
		// stValue.
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		} 
		
		if (cutVer < BASEVERSION) {
			return TdrError.ErrorType.TDR_ERR_LOST_VERSION_CONTROL_FIELD_ERROR;
		}
		
		iRet = destBuf.writeUInt8(bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Widened to long because CSTutorialData takes its selector as a long. With bType 0 the
		// bytes are bType, then the packed stGetStrCard, then chResulst. With bType 3, stValue
		// adds nothing and the output is two bytes. A fresh object with bType 0 fails here with
		// TDR_ERR_NO_SELECTED_UNION_ENTRY until stValue.construct(0) has run.
		long selector = bType;
		iRet = stValue.pack(selector, ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt8(chResulst); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFF_LEN;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is assigned whether or not unpack succeeded.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		} 
		
		if (cutVer < BASEVERSION) {
			return TdrError.ErrorType.TDR_ERR_LOST_VERSION_CONTROL_FIELD_ERROR;
		}
		
		// bType must be read before stValue because the union needs it as its selector. Swapping
		// these reads would decode the union with a stale selector.
		iRet = srcBuf.readUInt8(ref bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		long selector = bType;
		iRet = stValue.unpack(selector, ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt8(ref chResulst); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}

	public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFF_LEN;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Apart from this disableEndian call, load follows the same field order as unpack, and
		// stValue.load makes the same call on the shared buffer.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		} 
		
		if (cutVer < BASEVERSION) {
			return TdrError.ErrorType.TDR_ERR_LOST_VERSION_CONTROL_FIELD_ERROR;
		}
		
		iRet = srcBuf.readUInt8(ref bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		long selector = bType;
		iRet = stValue.load(selector, ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt8(ref chResulst); 
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
		
		// bType and chResulst are printed as two hex digits, so a bType of 5 shows as 0x05.
		iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator,  "[bType]", "0x{0:x2}",  bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator,  "[stValue]" , true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		long selector = bType;
		// The union's fields print one level deeper than the [stValue] label unless indent is
		// negative, in which case indent is passed through unchanged.
		if (0 > indent) {
			iRet = stValue.visualize(selector, ref destBuf, indent, separator);
		} else {
			iRet = stValue.visualize(selector, ref destBuf, indent + 1, separator);
		}
		
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator,  "[chResulst]", "0x{0:x2}",  chResulst);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFF_LEN;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns TDR_ERR_INVALID_SIZE_OF and never assigns sizeInfo.
		return TdrError.ErrorType.TDR_ERR_INVALID_SIZE_OF;
	}

}
}
