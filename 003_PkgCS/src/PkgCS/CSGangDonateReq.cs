using PkgCS;

namespace PkgCS
{
	// struct definition
	// 联盟捐献接口
	public class CSGangDonateReq : tsf4g_csharp_interface 
	{
		/// <summary>
		/// The request packs to 3 bytes: this 2-byte index, then the 1-byte type; pack, unpack and
		/// load must keep that order or the peer reads the fields shifted.
		/// </summary>
		public ushort	wIndex;	/** 捐献GangDonate.xml中的Index 必填 值：[0,65535] */
		/// <summary>
		/// Carried as a raw byte; nothing here checks it against the donation type constants, so
		/// any value 0 to 255 is written and read as is.
		/// </summary>
		public byte	bType;	/** 捐献类型 值：CS_GD_MONEY|CS_GD_VCOIN */

		// 构造函数
		public CSGangDonateReq()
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
			// A null or empty buffer, or a size larger than the array, fails before any write, so
			// usedSize and buffer are left untouched on this path.
			if (buffer == null || buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USERBUFF_NOT_ENOUGH;

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				// The buffer and usedSize are only replaced on success; on a mid-write failure the
				// caller keeps its old usedSize and must not trust the partial bytes.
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

			// A version of 0 or one newer than this class knows is treated as the current version,
			// so callers may pass 0 to mean "latest".
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			// With BASEVERSION and CURRVERSION both 1, no field is version-gated yet; a future
			// field added behind a newer version must be skipped when cutVer is below it.
			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;



			// Each write stops at the first error and returns it, so a short buffer yields an
			// error rather than a truncated packet that looks complete.
			ret = destBuf.writeUInt16(wIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = destBuf.writeUInt8(bType);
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
			// usedSize is set even when decoding fails, telling the caller how far the read got
			// before the error.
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
					ret = srcBuf.readUInt8(ref bType);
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
			// Host order load turns off byte swapping on the read buffer, so it must only be fed
			// bytes written in the local machine's order, not network packets.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;



			ret = srcBuf.readUInt16(ref wIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = srcBuf.readUInt8(ref bType);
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

			// The index prints as decimal while the byte fields below print as two-digit hex, so a
			// type of 1 appears as 0x01 in the dump.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIndex]", "{0:d}", wIndex);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
			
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
			// Unlike the other entry points this does not test for null, so a null buffer reaches
			// GetLength and throws instead of returning an error code.
			if (buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USERBUFF_NOT_ENOUGH;

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Size lookup is not supported for this message: it always returns
			// TDR_ERR_INVALID_ARGI and never sets sizeInfo.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_ARGI;
		}

		// static变量
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Raising CURRVERSION alone changes nothing on the wire; the field reads and writes must
		/// be gated on cutVer for older peers to keep working.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
		
	}// end of class CSGangDonateReq
}
