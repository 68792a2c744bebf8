/*
 * ConsumeConfig holds a one-byte type and a 32-bit count, and converts them to and from a TDR byte
 * stream. The byte-array overloads of pack, unpack and load wrap the caller's array in a TDR
 * buffer, call the buffer overloads and report how many bytes were used. Every buffer overload
 * first settles the version, then handles bType followed by dwNum, so the write and read order
 * must stay matched. load differs from unpack only in turning off endian handling before reading,
 * and visualize renders both fields as text.
 */
namespace RESINFO
{
public class ConsumeConfig : tsf4g_csharp_interface{
	public byte bType;
	public uint dwNum;

	/// <summary>
	/// Both bounds are 1, so version 1 is the only one any call accepts once the requested version
	/// has been clamped.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public ConsumeConfig(){
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType  construct(){
		tsf4g_tdr_csharp.TdrError.ErrorType _iRet=0;

		return _iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref  byte[] buffer, int size, ref int usedSize, uint cutVer){
		// A null or empty array, or a size larger than the array, returns -19 before any buffer is
		// built.
		if(null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
			return (tsf4g_tdr_csharp.TdrError.ErrorType)(-19);
		}
		tsf4g_tdr_csharp.TdrWriteBuf destBuf= new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType _iRet=pack(ref destBuf, cutVer);
		if(_iRet ==0 ){
			// The array and usedSize are only updated on success, so a failed pack leaves the
			// caller's values as they were.
			buffer =destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return _iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer){
		tsf4g_tdr_csharp.TdrError.ErrorType _iRet = 0;
		// Zero or any value above CURRVERSION is clamped down: a request of 0 or 5 becomes 1.
		if(cutVer == 0 || CURRVERSION<cutVer){
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer) {
			return (tsf4g_tdr_csharp.TdrError.ErrorType)(-9);
		}
		// bType is written first as one byte and dwNum next as four bytes, so a packed record
		// takes 5 bytes.
		_iRet= destBuf.writeUInt8(this.bType);
		if(_iRet != 0)
		{
			return _iRet;
		}
		_iRet= destBuf.writeUInt32(this.dwNum);
		if(_iRet != 0)
		{
			return _iRet;
		}
		return _iRet;

	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref  byte[] buffer, int size, ref int usedSize,uint cutVer){
		if(null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
			return (tsf4g_tdr_csharp.TdrError.ErrorType)(-19);
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType _iRet=unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpacking fails, so it shows how far the read got.
		usedSize = srcBuf.getUsedSize();
		return _iRet;

	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer){
		tsf4g_tdr_csharp.TdrError.ErrorType _iRet = 0;
		if(cutVer == 0 || CURRVERSION < cutVer){
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer){
			return (tsf4g_tdr_csharp.TdrError.ErrorType)(-9);
		}
		_iRet= srcBuf.readUInt8(ref this.bType);
		if(_iRet != 0)
		{
			return _iRet;
		}
		_iRet= srcBuf.readUInt32(ref this.dwNum);
		if(_iRet != 0)
		{
			return _iRet;
		}
		return _iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize ,uint cutVer){
		if(null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
			return (tsf4g_tdr_csharp.TdrError.ErrorType)(-19);
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType _iRet=load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return _iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer){
		// Endian handling is switched off on the read buffer before either field is read; the
		// remaining steps match unpack.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType _iRet = 0;
		if(cutVer == 0 || CURRVERSION <cutVer){
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer ){
			return (tsf4g_tdr_csharp.TdrError.ErrorType)(-9);
		}
		_iRet= srcBuf.readUInt8(ref this.bType);
		if(_iRet != 0)
		{
			return _iRet;
		}
		_iRet= srcBuf.readUInt32(ref this.dwNum);
		if(_iRet != 0)
		{
			return _iRet;
		}
		return _iRet;
	}

	public  tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref  string buffer, int indent, char separator)

	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	public  tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,int indent, char separator)

	{
		tsf4g_tdr_csharp.TdrError.ErrorType _iRet = 0;

		// bType prints as two hex digits, so a value of 5 appears as 0x05, while dwNum prints in
		// decimal.
		_iRet= tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bType]", "0x{0:x2}", bType);
		if(_iRet != 0)
		{
			return _iRet;
		}
		_iRet= tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwNum]", "{0:d}", dwNum);
		if(_iRet != 0)
		{
			return _iRet;
		}
		return _iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo){
		if(buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
			return (tsf4g_tdr_csharp.TdrError.ErrorType)(-19);
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;

	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo){
		// Returns -25 on every call without reading srcBuf, so sizeInfo is never set.
		return	(tsf4g_tdr_csharp.TdrError.ErrorType)(-25);
	}
}
}
