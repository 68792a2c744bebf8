using PkgCS;

namespace PkgCS
{
	// struct definition
	// 帮会角色捐献信息请求
	public class CSRoleDonateInfoReq : tsf4g_csharp_interface 
	{
		/// <summary>
		/// This request is a single 2-byte field, so a packed message is 2 bytes and any size of at
		/// least 2 is enough.
		/// </summary>
		public ushort	wIndex;	/** 捐献GangDonate.xml中的Index 必填 值：[0,65535] */

		// 构造函数
		public CSRoleDonateInfoReq()
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		/// <summary>
		/// 网络序 编码函数
		/// 参数:ref byte[] buffer 网络序缓冲区
		/// 参数:int size 网络数据包的预期大小
		/// 参数:ref int usedSize 网络数据包占用大小
		/// 参数:uint cutVer 版本号
		/// 返回值：0 成功； 非0 失败
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Null, empty or oversized-size buffers are rejected up front, leaving buffer and
			// usedSize as the caller passed them.
			if (buffer == null || buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USERBUFF_NOT_ENOUGH;

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}
		/// <summary>
		/// 网络序 编码函数
		/// 参数:ref TdrWriteBuf destBuf 写缓冲区
		/// 参数:uint cutVer 版本
		/// 返回值：0 成功 非0失败
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{	
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Zero or a too-new version falls back to CURRVERSION, so passing 0 always encodes the
			// latest layout.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;



			// The only field; adding one later needs matching changes in pack, unpack, load and
			// visualize, all in the same position.
			ret = destBuf.writeUInt16(wIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;


			return ret;
		}

		/// <summary>
		/// 网络序 解码函数
		/// 参数:ref byte[] buffer 网络序缓冲区
		/// 参数:int size 数据包的预期大小
		/// 参数:ref int usedSize 数据包占用大小
		/// 参数:uint cutVer 版本号
		/// 返回值：0 成功 非0失败
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USERBUFF_NOT_ENOUGH;

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// usedSize is filled in whether or not the read succeeded, showing how many bytes were
			// consumed before any error.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// 网络序 解码函数
		/// 参数:ref TdrReadBuf srcBuf 读缓冲区
		/// 参数:uint cutVer 版本
		/// 返回值：0 成功 非0失败
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{	
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;



			ret = srcBuf.readUInt16(ref wIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			return ret;
		}

		/// <summary>
		/// 主机序 解码函数
		/// 参数:ref byte[] buffer 主机序缓冲区
		/// 参数:int size 数据包的预期大小
		/// 参数:ref int usedSize 数据包占用大小
		/// 参数:uint cutVer 版本号
		/// 返回值：0 成功 非0失败
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USERBUFF_NOT_ENOUGH;

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// 主机序 解码函数
		/// 参数:ref TdrReadBuf srcBuf 读缓冲区
		/// 参数:uint cutVer 版本号
		/// 返回值：0 成功 非0失败
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{	
			// Disabling endian swapping makes this path read host order bytes; it is only valid
			// for data saved on a machine with the same byte order.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;



			ret = srcBuf.readUInt16(ref wIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			return ret;
		}

		/// <summary>
		/// 可视化处理函数。此函数会把值为pod类型的变量转换为字符串打印出来。
		/// 参数:ref string buffer 可视化信息存放的字符串
		/// 参数:int indent 变量的缩进量
		/// 参数:char separator 变量之间的分割符。缺省值为BYTE_SPLIT_COLON(可选值：BYTE_SPLIT_COLON=0, BYTE_SPLIT_VERTICAL=1, BYTE_SPLIT_HYPEN=2, BYTE_SPLIT_SPACE=3, BYTE_SPLIT_NONE=4) 
		/// 返回值：0 成功 负数失败	
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf ();

			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{	
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIndex]", "{0:d}", wIndex);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
		
			

			return ret;
		}

		/// <summary>
		/// 报文大小计算函数。输入一个报文，计算报文的大小。
		/// 参数:byte[] buffer 输入缓冲区
		/// 网络报：元数据＋网络数据
		/// 主机报：元数据＋主机数据
		/// 字符报：元数据＋带'\0'结束符的字符串
		/// 参数:int size 缓冲区的描述长度
		/// 参数:ref uint sizeInfo 指定的类型在内存中所占的字节数
		/// 返回值: 为0成功,非0失败
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// No null check is made on this path, so a null buffer throws rather than returning
			// TDR_ERR_USERBUFF_NOT_ENOUGH.
			if (buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USERBUFF_NOT_ENOUGH;

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Size lookup is unsupported here: the result is always TDR_ERR_INVALID_ARGI and
			// sizeInfo is never written.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_ARGI;
		}

		// static变量
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
	}// end of class CSRoleDonateInfoReq
}
