using System.Runtime.InteropServices;
using tsf4g_tdr_csharp;


namespace PkgCS
{
/// <summary>
/// Request to swap one daily quest; its only field, iNumb, goes on the wire as a single 32-bit
/// integer.
/// </summary>
public class CSDailyQuestChangeReq : tsf4g_csharp_interface
{
	public CSDailyQuestChangeReq()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		return _error;
	}

	/**
	* @brief 按cutver版本打包Buf功能
	*
	* @return 成功返回TDR_NO_ERROR，失败返回错误码
	* @param buffer 待打包Buf，若指定引用该函数的包长为0，则自动分配内存.
	* @param size Buf的大小，不得为0
	* @param usedSize Buf已经占用的大小，不能为NULL. ERRORCODE:
	* TDR_ERR_NULL_POINTER_EXCEPTION <br>TDR_ERR_RUNTIME_ERROR <br> TDR_ERR_SHORT_BUF_EXCEPTION <br>
	*/
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// An empty array or a size larger than the array is reported as a null-pointer error, not
		// as a short-buffer error.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NULL_POINTER_EXCEPTION;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType _error = pack (ref destBuf, cutVer);

		if (_error == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// The write buffer may hand back a different array, so the caller's reference is
			// replaced, and only when packing succeeded.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return _error;
	}

	/**
	* @brief 按cutver版本的打包Buf功能
	*
	* @return 成功返回TDR_NO_ERROR，失败返回错误码
	* @param destBuf 写Buf缓冲区
	* ERRORCODE:<br> TDR_ERR_NULL_POINTER_EXCEPTION <br>TDR_ERR_SHORT_BUF_EXCEPTION <br>
 	*/
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{	
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		// A cutVer of 0, or one above CURRVERSION, is treated as the current version, so callers
		// can pass 0 to mean "latest".
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		// With BASEVERSION and CURRVERSION both 1, every cutVer ends up as 1 here, so this branch
		// cannot yet fire; it matters only once the two constants differ.
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_TYPE_INFO;
		}

		_error = destBuf.writeInt32 (iNumb);
 		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
	
		return _error;
		
		
	}

	/**
	* @brief 按cutver版本定义域unpackBuf缓冲解包的功能
	*
	* @return 成功返回TDR_NO_ERROR，失败返回错误码
	* @param buffer unpackBuf缓冲区
	* @param size unpackBuf缓冲区的大小
	* @param usedSize unpackBuf已经占用的大小，不能为NULL.
	* ERRORCODE:<br> TDR_ERR_NULL_POINTER_EXCEPTION <br>TDR_ERR_BAD_VAR_TYPE_EXCEPTION <br> TDR_ERR_SHORT_BUF_EXCEPTION <br>
	* NOTE:This function will not check the range of unpacked value, if you want, you must check the value manually.
	*/
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{

		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NULL_POINTER_EXCEPTION;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType error = unpack (ref srcBuf, cutVer);

		// usedSize is set even when unpacking fails, so it then shows how far reading got before
		// the error.
		usedSize = srcBuf.getUsedSize();

		return error;
	}


	/**
	* @brief 按cutver版本定义域读取缓冲区的功能
	*
	* @return 成功返回TDR_NO_ERROR，失败返回错误码
	* @param srcBuf srcBuf读缓冲区
	* ERRORCODE:<br> TDR_ERR_NULL_POINTER_EXCEPTION <br>TDR_ERR_BAD_VAR_TYPE_EXCEPTION <br> TDR_ERR_SHORT_BUF_EXCEPTION <br>
	* NOTE:This function will not check the range of unpacked value, if you want, you must check the value manually.
	*/
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{	
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_TYPE_INFO;
		}

		// No range check is made on the value read; callers must check iNumb themselves.
		_error = srcBuf.readInt32 (ref iNumb);
 		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
	
		return _error;
		
		
	}

	/**
	* @brief 按cutver版本定义域载入文件缓冲的功能
	*
	* @return 成功返回TDR_NO_ERROR，失败返回错误码
	* @param buffer 载入文件缓冲区
	* @param size 载入文件缓冲区的大小
	* @param usedSize 载入文件缓冲已经占用的大小，不能为NULL.
	* ERRORCODE:<br> TDR_ERR_NULL_POINTER_EXCEPTION <br>TDR_ERR_BAD_VAR_TYPE_EXCEPTION <br> TDR_ERR_SHORT_BUF_EXCEPTION <br>
	*/
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{

		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NULL_POINTER_EXCEPTION;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType error = load (ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return error;
	}


	/**
	* @brief 按cutver版本定义域读取配置文件的功能
	*
	* @return 成功返回TDR_NO_ERROR，失败返回错误码
	* @param srcBuf 载入文件的读缓冲区
	* ERRORCODE:<br> TDR_ERR_NULL_POINTER_EXCEPTION <br>TDR_ERR_BAD_VAR_TYPE_EXCEPTION <br> TDR_ERR_SHORT_BUF_EXCEPTION <br>
	*/
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Data files are read without endian conversion, unlike unpack, so a buffer written by
		// pack should go through unpack rather than load.
		srcBuf.disableEndian();
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_TYPE_INFO;
		}

		_error = srcBuf.readInt32 (ref iNumb);
 		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;
		}
	
		return _error;
		
		
	}

	/**
	* @brief 定义域缓冲区的可视化打印功能
	*
	* @return 成功返回0，失败返回错误码
	* @param buffer 可视化打印目标String
	* @param indent 可视化打印的每行的缩进量
	* @param separator 可视化打印的分割符，一般为换行符
	* ERRORCODE:<br> TDR_ERR_NULL_POINTER_EXCEPTION <br>TDR_ERR_VSNPRINTF_RUNTIME_EXCEPTION <br> TDR_ERR_SHORT_BUF_EXCEPTION <br>
	*/
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType _error = visualize (ref destBuf, indent, separator);

		// The text is copied out even if printing failed, so the caller gets whatever was written
		// before the error.
		buffer = destBuf.getVisualBuf();

		return _error;
	}

	/**
	* @brief 定义域缓冲区的可视化打印功能
	*
	* @return 成功返回0，失败返回错误码
	* @param destBuf 可视化目标缓冲区
	* @param indent 可视化打印的每行的缩进量
	* @param separator 可视化打印的分割符，一般为换行符
	* ERRORCODE:<br> TDR_ERR_NULL_POINTER_EXCEPTION <br>TDR_ERR_VSNPRINTF_RUNTIME_EXCEPTION <br> TDR_ERR_SHORT_BUF_EXCEPTION <br>
	*/
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{	
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

		_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNumb]", "{0:d}", iNumb);
		if (TdrError.ErrorType.TDR_NO_ERROR != _error)
		{
			return _error;	
		}
	
		return _error;
		
	}

	/**
	* @brief 从utf8或file的二进制缓冲中获取包的大小信息
	*
	* @return 成功返回0，失败返回错误码
	* @param buffer 目标包buffer
	* @param size 载入文件缓冲区的大小
	* @param sizeInfo 获取大小的缓冲区
	* ERRORCODE:<br> TDR_ERR_NULL_POINTER_EXCEPTION <br> TDR_ERR_SHORT_BUF_EXCEPTION <br>
	*/
	public TdrError.ErrorType getSizeInfo([In]byte[] buffer, int size, ref uint sizeInfo)
	{
		// These argument checks run before the call below, so a bad buffer gives a null-pointer
		// error, not TDR_ERR_NO_SIZE_INFO.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NULL_POINTER_EXCEPTION;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType error = getSizeInfo (srcBuf, ref sizeInfo);

		return error;
	}

	/**
	* @brief 从utf8或file的二进制缓冲中获取包的大小信息
	*
	* @return 成功返回0，失败返回错误码
	* @param srcBuf 包缓冲区
	* @param sizeInfo 获取大小的缓冲区
	* ERRORCODE:<br> TDR_ERR_NULL_POINTER_EXCEPTION <br> TDR_ERR_SHORT_BUF_EXCEPTION <br>
	*/
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// This message carries no size prefix, so its size cannot be read from a buffer and this
		// always returns TDR_ERR_NO_SIZE_INFO.
		return TdrError.ErrorType.TDR_ERR_NO_SIZE_INFO;

	}
	/// <summary>
	/// BASEVERSION is the oldest wire version accepted and CURRVERSION the newest; cutVer is
	/// clamped between them.
	/// </summary>
	public static readonly uint BASEVERSION = 1U;
	public static readonly uint CURRVERSION = 1U;
	public int iNumb;
}

}
