/*
 * Holds the reply to a gang donation request and converts it between objects, TDR network-order
 * bytes, host-order bytes and readable text. pack, unpack and load each walk the seven fields in
 * one fixed order, dwTime through bState, so that sequence defines the byte layout and all three
 * must change together. The byte-array overloads check the array and delegate to the TdrWriteBuf
 * or TdrReadBuf overloads, which clamp cutVer to the class constants before touching any field.
 * Every field step stops at the first error and returns it.
 */
using PkgCS;

namespace PkgCS
{
	// 联盟捐献的返回
	public class CSGangDonateRes : tsf4g_csharp_interface 
	{
		/// <summary>
		/// Declaration order matches encoded order. The four 4-byte values sit at offsets 0, 4, 8
		/// and 12, wIndex at 16, chResult at 18 and bState at 19, for 20 bytes in total.
		/// </summary>
		public uint	dwTime;	/** 今天已经捐献的次数 值：[0,4294967295] */
		public uint	dwLockTime;	/** 锁定时间 值：[0,4294967295] */
		public uint	dwExp;	/** 个人经验 值：[0,4294967295] */
		public uint	dwExploit;	/** 个人功勋 值：[0,4294967295] */
		public ushort	wIndex;	/** 捐献GangDonate.xml中的Index 值：[0,65535] */
		/// <summary>
		/// This field is a signed byte, so it goes through the Int8 calls rather than the UInt8
		/// calls used for bState.
		/// </summary>
		public sbyte	chResult;	/** 捐献结果 值：CS_GD_RESULT_FAIL|CS_GD_RESULT_SUC|CS_GD_RESULT_CRT|CS_GD_RESULT_CRT_END */
		public byte	bState;	/** 捐献状态 值：CS_GD_SPEREQ|CS_GD_SPERES|CS_DG_DATA */

		// 构造函数
		public CSGangDonateRes()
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
			// A null or empty array, or a size above the array length, fails with
			// TDR_ERR_USERBUFF_NOT_ENOUGH before any buffer is made. A size below 20 passes this
			// check but makes a later write fail inside pack.
			if (buffer == null || buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USERBUFF_NOT_ENOUGH;

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			// buffer and usedSize are updated only on success. After a failed write, the caller's
			// array reference and usedSize keep their old values.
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

			// A cutVer of 0 or greater than CURRVERSION is replaced by CURRVERSION. With both
			// constants at 1 every input ends as 1, so TDR_ERR_WRONG_VERSION can only come back if
			// the constants are changed.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;



			// Writes run in declaration order. The first failing write returns its error, and the
			// fields already written stay in destBuf.
			ret = destBuf.writeUInt32(dwTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = destBuf.writeUInt32(dwLockTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = destBuf.writeUInt32(dwExp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = destBuf.writeUInt32(dwExploit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = destBuf.writeUInt16(wIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					// writeInt8 carries chResult's sign bit, so -1 goes out as the single byte
					// 0xFF.
					ret = destBuf.writeInt8(chResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = destBuf.writeUInt8(bState);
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
			// usedSize is set from the reader whether unpack succeeded or not.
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



			// Reads mirror pack's order exactly. On a 10-byte input, dwTime and dwLockTime are
			// filled, the dwExp read fails, and dwExploit through bState are not touched by this
			// call.
			ret = srcBuf.readUInt32(ref dwTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = srcBuf.readUInt32(ref dwLockTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = srcBuf.readUInt32(ref dwExp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = srcBuf.readUInt32(ref dwExploit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = srcBuf.readUInt16(ref wIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = srcBuf.readInt8(ref chResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = srcBuf.readUInt8(ref bState);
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
			// load reads the same 20-byte layout as unpack but in host byte order. disableEndian
			// runs before the version check, so the reader is switched even when an error is
			// returned.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION;



			ret = srcBuf.readUInt32(ref dwTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = srcBuf.readUInt32(ref dwLockTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = srcBuf.readUInt32(ref dwExp);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = srcBuf.readUInt32(ref dwExploit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = srcBuf.readUInt16(ref wIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = srcBuf.readInt8(ref chResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
					ret = srcBuf.readUInt8(ref bState);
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
		/// <summary>
		/// Prints each field in declaration order under its bracketed name. The 4-byte and 2-byte
		/// values use decimal, and the two 1-byte values use two-digit hex, so a bState of 10
		/// appears as 0x0a.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{	
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTime]", "{0:d}", dwTime);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLockTime]", "{0:d}", dwLockTime);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp]", "{0:d}", dwExp);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExploit]", "{0:d}", dwExploit);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIndex]", "{0:d}", wIndex);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", chResult);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bState]", "0x{0:x2}", bState);
			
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
			// Once the length checks pass, the result comes entirely from the overload below, so
			// it is always TDR_ERR_INVALID_ARGI.
			if (buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USERBUFF_NOT_ENOUGH;

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// sizeInfo is left unchanged and the reader is not used.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_ARGI;
		}

		// static变量
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Both version bounds are 1. Raising CURRVERSION is what would let a cutVer above 1 pass
		/// through unclamped.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
		
	}// end of class CSGangDonateRes
}
