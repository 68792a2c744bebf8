/*
 * Serializes a share-ticket send response whose only field is a 32-bit result code. pack and
 * unpack wrap a caller's byte array in a TDR write or read buffer and move the four iResult bytes;
 * load reads the same four bytes after calling disableEndian on the read buffer. visualize prints
 * the field as decimal text. The size query always returns an error code.
 */
using System;

namespace PkgCS
{

public class CSShareTicketSendRes: tsf4g_csharp_interface {
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// The only payload field, so every packed record is exactly 4 bytes.
	/// </summary>
	public int iResult;
	public CSShareTicketSendRes() {
	}
	/// <summary>
	/// Performs no reset, so iResult keeps its current value, which is 0 on a new instance.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer )
	{
		// size may be smaller than the array but not larger; an empty or null buffer is rejected
		// before any write.
		if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_SRC_BUFFER;
		}

		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack( ref destBuf, cutVer );

		if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are updated only on success; on failure the caller's values stay
			// unchanged.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}
	/**
       按照cut版本号将一个tagCSShareTicketSendRes结构体pack为网络字节序的二进制流。
       <p>USERGUIDE:
       在CutVer为0或CSShareTicketSendRes对应元数据版本号的情况下，该方法会将CSShareTicketSendRes的所有成员
       按照元数据描述打包为网络字节序的二进制流。</p>
       <p>如果CutVer小于CSShareTicketSendRes对应元数据的版本号，那么可能会导致流向较低版本兼容的模块中的某些对象
       因为对象数量对应的Union的选择器的值未打包进二进制流缓冲区，而导致该对象在较低版本“丢失”(解析为null)。</p>
       @param[out] destBuf 用于记录输出的二进制流的写缓冲区。
       @param cutVer 版本裁剪指示器。
       @return 成功返回TDR_NO_ERROR，失败返回错误码。
    */
	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		/* 检查CSShareTicketSendRes的版本指示符是否合法 */
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
		}
		
		ret = destBuf.writeInt32 (iResult);

		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer )
	{
		if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_SRC_BUFFER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack( ref srcBuf, cutVer );
		// usedSize is written even on failure, such as when fewer than 4 bytes were available.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	/**
       从一个网络字节序的二进制流缓冲区中，按照cut版本号Unpack一个CSShareTicketSendRes结构体。
       <p>USERGUIDE:
       在CutVer为0或CSShareTicketSendRes对应元数据版本号的情况下，该方法会将CSShareTicketSendRes的所有成员
       按照元数据描述从二进制流中Unpack出来。
       </p>
       <p>如果CutVer小于CSShareTicketSendRes对应元数据的版本号，那么可能会导致流向较低版本兼容的模块中的某些对象
       因为对象数量对应的Union的选择器的值未从二进制流缓冲区，而该字段在较低版本中”被丢失”(被解析为null)。
       </p>
       @param[in] srcBuf 用于存储输入的二进制流的读缓冲区。
       @param[in] cutVer 版本裁剪指示器。
       @return 成功返回TDR_NO_ERROR，失败返回错误码。
    */
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		/* 检查CSShareTicketSendRes的版本指示符是否合法 */
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
		}

		ret = srcBuf.readInt32 (ref iResult);

		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load(  ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer ) {
		if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_SRC_BUFFER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load( ref srcBuf, cutVer );
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer )
	{
		// disableEndian is called on the read buffer before the version check and the read of
		// iResult.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		/* 检查CSShareTicketSendRes的版本指示符是否合法 */
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
		}
		ret = srcBuf.readInt32 (ref iResult);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	}

	/**
       将一个CSShareTicketSendRes结构体采用自描述的可视化格式输出到可视化的writebuf缓冲区。
       <p>USERGUIDE:
       所谓自描述的可视化格式，即为每个成员通过元数据获取到变量名。
       </p>
       @param[out] destBuf 输出缓冲区，可视化格式为ASCII码。
       @param[in] indent 可视化时的缩进，用于格式化输出。缺省为0。
       @param[in] separator 可视化时打印的分隔符，缺省为'\0'。
       @return TDR_NO_ERROR 成功，其他失败。
    */
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(  ref string buffer, int indent, char separator) {
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize( ref destBuf, indent, separator);
		// The text is copied out even if printing failed.
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator )
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", new object[1]{(object)iResult});
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}
	/**
       获取序列化成指定缓冲区的字节数。
       @param[in] buffer 输入缓冲区
       @param[in] size 缓冲区大小
       @param[out] sizeInfo 缓冲区需求大小
    */
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref UInt32 sizeInfo ) {
		if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_SRC_BUFFER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo( srcBuf, ref sizeInfo );
		return ret;
	}
	/// <summary>
	/// Always returns TDR_ERR_IS_INVALID_OPERATION_BY_NO_MACRO and leaves sizeInfo unchanged, even
	/// though the packed size is always 4.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo )
	{
		/* 这类型的操作比较耗CPU，直接返回错误码 */
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_IS_INVALID_OPERATION_BY_NO_MACRO;
	}
}
}
