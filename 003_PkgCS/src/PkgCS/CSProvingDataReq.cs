/*
 * Defines a one-byte message, bTmp, and converts it to and from the TDR byte stream of the
 * tsf4g_tdr_csharp library. The byte-array versions of pack, unpack and load check the array, wrap
 * it in a TdrWriteBuf or TdrReadBuf, and call the buffer version. The buffer version settles the
 * version number and then moves the single byte. visualize renders the field as text through a
 * TdrVisualBuf. A successful pack writes exactly one byte, so a size of one is enough for it.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSProvingDataReq : tsf4g_csharp_interface
	{
		//// 内存raw原数据 ////
		public byte bTmp;		/* 为了调用宏定义 */
		////总成员数 : 1////

		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so every cutVer the buffer methods accept ends
		/// up as 1, and the layout never varies.
		/// </summary>
		public static readonly uint CURRVERSION = 1;

		//// 构造函数 ////
		public CSProvingDataReq()
		{
		}

		///初始化函数
		public TdrError.ErrorType  construct()
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			return error;
		}

		//// 序列化pack函数 ////
		/*
		*  @brief  序列化成可变长网络包,用于网络传输和写入文件等，字节序已经转换为网络字节序
		*  @param[out] buffer，用于保存结构内数据信息
		*  @param[in] size，指定buff的长度
		*  @param[out] usedSize, 该结构在buff中的真正长度
		*  @param[in] cutVer 要序列化的版本号，如果为0则使用结构体的当前版本号
		*  @return 成功返回TDR_NO_ERROR,否则返回错误码
		*  @warning 在序列化调用之前至少应该调用构造
		*/
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Returns TDR_ERR_PARAMETER_INVALID for a null array, an empty array, or a size above
			// the array length, before any writer is created. A smaller size is passed to
			// TdrWriteBuf as its limit.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_PARAMETER_INVALID;
			}
			TdrWriteBuf bufWrite = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref bufWrite, cutVer);

			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are reassigned only on success, so a failed pack leaves the
				// caller's values as they were.
				buffer = bufWrite.getBeginPtr();
				usedSize = bufWrite.getUsedSize();
			}

			return iRet;
		}

		/*
		*  @brief  序列化成可变长网络包,用于网络传输和写入文件等，字节序已经转换为网络字节序
		*  @param[out] destBuf, 用来保存结构元素内容信息
		*  @param[in] cutVer 要序列化的版本号，如果为0则使用结构体的当前版本号
		*  @return 成功返回TDR_NO_ERROR,否则返回错误码
		*  @warning 在序列化调用之前至少应该调用构造函数构造
		*/
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// 如果版本号为0或者大于当前版本号,则使用当前版本号
			if (cutVer == 0 || CSProvingDataReq.CURRVERSION < cutVer)
			{
				// Worked example: a cutVer of 0 or 5 becomes 1 here, and a cutVer of 1 is kept.
				cutVer = (uint)(CSProvingDataReq.CURRVERSION);
			}
		

			//检查需要处理的结构版本是否大于结构起始版本
			if (CSProvingDataReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}
		
			

			//计算写入unsigned char bTmp,自动检查写缓冲大小
			iRet = destBuf.writeUInt8 (bTmp);
	
			// Any error from the write is returned as is. Since this is the only field, nothing
			// later is skipped.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			return iRet;
		}

		//// 反序列化unpack函数 ////
		/*
		*  @brief  从可变长网络包中反序列化出结构的元素值, 字节序已经转换为本机可以识别的字节序
		*  @param[in] buffer，从中获取结构内数据信息
		*  @param[in] size，指定buff的长度
		*  @param[out] usedSize, 该结构在buff中的真正长度
		*  @param[in] cutVer，通过指定版本号来控制可以反序列化出哪些元素值
		*  @return 成功返回TDR_NO_ERROR,否则返回错误码
		*/
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_PARAMETER_INVALID;
			}
			TdrReadBuf bufRead = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref bufRead, cutVer);
		
			// usedSize is assigned whether or not the nested unpack succeeded, unlike pack, which
			// leaves it untouched on failure.
			usedSize = bufRead.getUsedSize();
		
			return iRet;
		}

		/*
		*  @brief  从可变长网络包中反序列化结构信息, 字节序已经转换为本机可以识别的字节序
		*  @param[in] srcBuf，从中获取结构内数据信息
		*  @param[in] cutVer，通过指定版本号来控制可以反序列化出哪些元素值
		*  @return 成功返回TDR_NO_ERROR,否则返回错误码
		*/
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// 如果版本号为0或者大于当前版本号,则使用当前版本号
			if (cutVer == 0 || CSProvingDataReq.CURRVERSION < cutVer)
			{
				cutVer = (uint)(CSProvingDataReq.CURRVERSION);
			}
		

			//检查需要处理的结构版本是否大于结构起始版本
			if (CSProvingDataReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}

			

		
			

			//计算读取unsigned char bTmp,自动检查读缓冲大小
			iRet = srcBuf.readUInt8 (ref bTmp);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			return iRet;
		}

		//// 磁盘文件load函数 ////
		/*
		*  @brief  从byte数组文件反序列化出结构的元素值, 字节序已经转换为本机可以识别的字节序
		*  @param[in] buffer，从中获取结构内数据信息
		*  @param[in] size，指定buff的长度
		*  @param[out] usedSize, 该结构在buff中的真正长度
		*  @param[in] cutVer，通过指定版本号来控制可以反序列化出哪些元素值
		*  @return 成功返回TDR_NO_ERROR,否则返回错误码
		*/
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_PARAMETER_INVALID;
			}
		
			TdrReadBuf bufRead = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref bufRead, cutVer);
		
			usedSize = bufRead.getUsedSize();
		
			return iRet;
		}
		/*
		*  @brief  从网络TdrReadBuf文件反序列化, 字节序已经转换为本机可以识别的字节序
		*  @param[in] srcBuf，从中获取结构内数据信息
		*  @param[in] cutVer，通过指定版本号来控制可以反序列化出哪些元素值
		*  @return 成功返回TDR_NO_ERROR,否则返回错误码
		*/
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load differs from unpack only in this disableEndian call on srcBuf, made before any
			// read. Version handling and field order are the same in both.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// 如果版本号为0或者大于当前版本号,则使用当前版本号
			if (cutVer == 0 || CSProvingDataReq.CURRVERSION < cutVer)
			{
				cutVer = (uint)(CSProvingDataReq.CURRVERSION);
			}
		

			//检查需要处理的结构版本是否大于结构起始版本
			if (CSProvingDataReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}

			

		
			

			//计算读取unsigned char bTmp,自动检查读缓冲大小
			iRet = srcBuf.readUInt8 (ref bTmp);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			return iRet;
		}

		/*  @brief  将结构体的内容以可视化的方式打印出来
		*  @param[in] buffer, 将可视化的结果保存在buffer缓冲区
		*  @param[in] indent, 用于控制缩进
		*  @param[in] separator, 用于分隔打印每个元素
		*/
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf bufWrite = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref bufWrite, indent, separator);
		
			// buffer receives the text from the visual buffer even when visualize reports an
			// error.
			buffer = bufWrite.getVisualBuf();
		
			return iRet;
		}

		/*  @brief  将结构体的内容以可视化的方式打印出来
		*  @param[in] destBuf, 将可视化的结果保存在destBuf缓冲区
		*  @param[in] indent, 用于控制缩进
		*  @param[in] separator, 用于分隔打印每个元素
		*/
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			// bTmp prints as two-digit hex under the label [bTmp]. For example, the value 10
			// prints as 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[bTmp]", "0x{0:x2}",bTmp);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
		
			return iRet;
		}

		
		
		

		/// 类似函数getSizeInfo，读取数据流来获取结构体大小
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_PARAMETER_INVALID;
			}
		
			TdrReadBuf bufRead = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(bufRead, ref sizeInfo);
		
			return iRet;
		}

		/// 类似函数getSizeInfo，读取数据流来获取结构体大小
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_IO_GET_LENGTH_ERR;
		}
		 
		
	}
}
