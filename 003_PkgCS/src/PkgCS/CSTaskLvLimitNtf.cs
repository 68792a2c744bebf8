/*
 * Carries one 32-bit unsigned field, dwUnUsed, through the TDR buffer interface. pack writes it,
 * unpack and load read it back, visualize prints it as text, and getSizeInfo reports no size. Each
 * byte-array overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and passes it to
 * the buffer overload, which does the version check and reads or writes the field. construct has
 * nothing to initialize and returns success.
 */
using tsf4g_tdr_csharp;

namespace PkgCS{
public class CSTaskLvLimitNtf : tsf4g_csharp_interface
{
	public uint dwUnUsed;
	
	public   CSTaskLvLimitNtf ()
	{
		
	}
	
	/// <summary>
	/// Both version bounds are 1, so the version checks below turn any cutVer passed in into 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	
	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
	/// assigned only when packing succeeds, so on failure the caller's values stay as they were.
	/// </summary>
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
		
		// A cutVer of 0 or above CURRVERSION means the current version. For example, cutVer 0 or 7
		// becomes 1, which then passes the BASEVERSION check.
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		} 
		
		if (cutVer < BASEVERSION) {
			return TdrError.ErrorType.TDR_ERR_LOST_VERSION_CONTROL_FIELD_ERROR;
		}
		
		iRet = destBuf.writeUInt32(dwUnUsed); 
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
		
		iRet = srcBuf.readUInt32(ref dwUnUsed); 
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
		// load reads the same field as unpack; the only difference is this disableEndian call on
		// the buffer before reading.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		} 
		
		if (cutVer < BASEVERSION) {
			return TdrError.ErrorType.TDR_ERR_LOST_VERSION_CONTROL_FIELD_ERROR;
		}
		
		iRet = srcBuf.readUInt32(ref dwUnUsed); 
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
		
		// Prints the field in decimal under the label [dwUnUsed].
		iRet = TdrBufUtil.printVariable( ref destBuf,  indent,  separator,  "[dwUnUsed]", "{0:d}",  dwUnUsed);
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
		// Always returns TDR_ERR_INVALID_SIZE_OF without reading the buffer, and leaves sizeInfo
		// unchanged.
		return TdrError.ErrorType.TDR_ERR_INVALID_SIZE_OF;
	}

}
}
