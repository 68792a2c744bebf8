/*
 * Wraps a single COMDT_MAIL_CONTENT in the TDR pack, unpack, load and visualize interface. The
 * byte-array overloads check the array and wrap it in a TdrWriteBuf or TdrReadBuf. The buffer
 * overloads clamp cutVer and hand it to stContent, so the version range here decides which version
 * the content is serialized as. Every operation reports stContent's error code unchanged.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class CSNewMailNtf : tsf4g_csharp_interface
{
	public  static  readonly  uint    BASEVERSION	 =	       1;
	/// <summary>
	/// CURRVERSION 40 is both the default and the ceiling. cutVer 0 or 55 becomes 40, while 12 is
	/// passed through unchanged to stContent.
	/// </summary>
	public  static  readonly  uint    CURRVERSION	 =	      40;
	public COMDT_MAIL_CONTENT		stContent;

	public CSNewMailNtf()
	{
		// stContent has to exist before construct or any serializer runs, because each of them
		// calls into it.
		stContent = new COMDT_MAIL_CONTENT();
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType		iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// construct delegates to stContent and returns whatever error it reports.
		iRet = stContent.construct();
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		return iRet;
	}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref writeBuf, cutVer);
		// buffer and usedSize are updated only when packing succeeds.
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = writeBuf.getBeginPtr();
			usedSize = writeBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		
		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		iRet = stContent.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
	
		return iRet;
	}

	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref readBuf, cutVer);
		// usedSize is reported even when unpack fails, showing how far reading got.
		usedSize = readBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		
		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		


		iRet = stContent.unpack(ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		return iRet;
	}

	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref readBuf, cutVer);
		usedSize = readBuf.getUsedSize();
		
		
		return iRet;
	}

	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
	{
		// disableEndian is applied to the source buffer before the clamped cutVer and the buffer
		// are forwarded to stContent.load.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		
		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		


		iRet = stContent.load(ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		return iRet;
	}

	public TdrError.ErrorType visualize( ref string		buffer, int indent, char separator)
	{
		TdrVisualBuf visualbuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize( ref visualbuf, indent, separator);
		buffer = visualbuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stContent]", true);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		// A negative indent is passed down unchanged; otherwise the content prints one level
		// deeper, so indent 0 gives 1.
		if (0 > indent)
			iRet = stContent.visualize(ref destBuf, indent, separator);
		else
			iRet = stContent.visualize(ref destBuf, indent+1, separator);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(readBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// There is no size field here, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without
		// touching sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	
}


}
