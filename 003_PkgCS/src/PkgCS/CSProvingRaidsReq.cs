/*
 * Carries a request holding a level, a degree, a count, an item id and a diamond flag, and
 * converts it to and from the TDR byte stream. The byte-array versions of pack, unpack and load
 * validate the array, wrap it in a TdrWriteBuf or TdrReadBuf, and call the buffer versions. The
 * buffer versions clamp cutVer and then handle the fields in a fixed order: dwLevel, bDegree,
 * bCount, wItemID, and bUseDiamondInstead only when cutVer is at least 120. The writes carry no
 * field names, so readers must keep exactly this order and use the same cutVer as the writer.
 * visualize prints every field regardless of version.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSProvingRaidsReq : tsf4g_csharp_interface
	{
		//// 内存raw原数据 ////
		public uint dwLevel;		/* 发起扫荡的战场等级,不做版本号控制 */
		public byte bDegree;		/* 0: 3星; 1: 1星 */
		/// <summary>
		/// In this request bCount is plain data: pack does not use it to size or bound anything.
		/// </summary>
		public byte bCount;		/* 扫荡几次 */
		public ushort wItemID;		/* 发起扫荡时消耗的道具ID */
		public byte bUseDiamondInstead;		/* 魔币不足的时候,是否用钻石代替: 1: 是; 0: 否 */
		////总成员数 : 5////

		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// CURRVERSION 120 is the highest version this class handles. A cutVer of 0, or any cutVer
		/// above 120, is treated as 120.
		/// </summary>
		public static readonly uint CURRVERSION = 120;
		/// <summary>
		/// bUseDiamondInstead is on the wire only when the effective cutVer is 120 or more. A
		/// version-119 message is therefore 8 bytes (4+1+1+2) and a version-120 message is 9 bytes.
		/// </summary>
		public static readonly uint VERSION_bUseDiamondInstead = 120;

		//// 构造函数 ////
		public CSProvingRaidsReq()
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
			// This is the same argument check used by unpack and load. A null array, an empty
			// array, or a size above the array length returns TDR_ERR_PARAMETER_INVALID before any
			// buffer object is built.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_PARAMETER_INVALID;
			}
			TdrWriteBuf bufWrite = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref bufWrite, cutVer);

			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// On success the buffer reference is replaced by the writer's start array and
				// usedSize is set. On failure both stay as passed in.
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
			if (cutVer == 0 || CSProvingRaidsReq.CURRVERSION < cutVer)
			{
				// Example: a cutVer of 0 or 300 becomes 120. A cutVer of 60 stays 60, and
				// bUseDiamondInstead is later left out of the output.
				cutVer = (uint)(CSProvingRaidsReq.CURRVERSION);
			}
		

			//检查需要处理的结构版本是否大于结构起始版本
			if (CSProvingRaidsReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}
		
			

			//计算写入unsigned int dwLevel,自动检查写缓冲大小
			iRet = destBuf.writeUInt32 (dwLevel);
	
			// Each write is checked before the next one. The first failing field ends the pack,
			// and the fields after it are not written.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			

			//计算写入unsigned char bDegree,自动检查写缓冲大小
			iRet = destBuf.writeUInt8 (bDegree);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			

			//计算写入unsigned char bCount,自动检查写缓冲大小
			iRet = destBuf.writeUInt8 (bCount);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			

			//计算写入unsigned short wItemID,自动检查写缓冲大小
			iRet = destBuf.writeUInt16 (wItemID);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			// The negated test means cutVer >= 120. unpack and load test the same constant, so
			// changing VERSION_bUseDiamondInstead moves the flag's appearance for writer and
			// readers together.
			if(! (CSProvingRaidsReq.VERSION_bUseDiamondInstead > cutVer)) 

			{
			//计算写入unsigned char bUseDiamondInstead,自动检查写缓冲大小
			iRet = destBuf.writeUInt8 (bUseDiamondInstead);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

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
		
			// usedSize is taken from the reader even when the nested unpack returned an error.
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
			if (cutVer == 0 || CSProvingRaidsReq.CURRVERSION < cutVer)
			{
				// Clamping mirrors pack. A stream written with a given cutVer is read back
				// field-for-field only if the same cutVer is passed here, because the byte count
				// depends on it.
				cutVer = (uint)(CSProvingRaidsReq.CURRVERSION);
			}
		

			//检查需要处理的结构版本是否大于结构起始版本
			if (CSProvingRaidsReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}

			

		
			

			//计算读取unsigned int dwLevel,自动检查读缓冲大小
			iRet = srcBuf.readUInt32 (ref dwLevel);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			

			

			//计算读取unsigned char bDegree,自动检查读缓冲大小
			iRet = srcBuf.readUInt8 (ref bDegree);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			

			

			//计算读取unsigned char bCount,自动检查读缓冲大小
			iRet = srcBuf.readUInt8 (ref bCount);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			

			

			//计算读取unsigned short wItemID,自动检查读缓冲大小
			iRet = srcBuf.readUInt16 (ref wItemID);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			

			
			// Below version 120 no byte is read for the flag, so the next read in srcBuf is not
			// consumed here.
			if(! (CSProvingRaidsReq.VERSION_bUseDiamondInstead > cutVer)) 

			{
			//计算读取unsigned char bUseDiamondInstead,自动检查读缓冲大小
			iRet = srcBuf.readUInt8 (ref bUseDiamondInstead);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			

			}
			else
			{
				// The reset means an object reused for an older-version message reports the flag
				// as 0, instead of keeping the value from an earlier unpack.
				bUseDiamondInstead = 0;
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
			// After disableEndian, load repeats unpack step for step, including the reset of
			// bUseDiamondInstead when cutVer is below 120.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// 如果版本号为0或者大于当前版本号,则使用当前版本号
			if (cutVer == 0 || CSProvingRaidsReq.CURRVERSION < cutVer)
			{
				cutVer = (uint)(CSProvingRaidsReq.CURRVERSION);
			}
		

			//检查需要处理的结构版本是否大于结构起始版本
			if (CSProvingRaidsReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}

			

		
			

			//计算读取unsigned int dwLevel,自动检查读缓冲大小
			iRet = srcBuf.readUInt32 (ref dwLevel);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			

			

			//计算读取unsigned char bDegree,自动检查读缓冲大小
			iRet = srcBuf.readUInt8 (ref bDegree);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			

			

			//计算读取unsigned char bCount,自动检查读缓冲大小
			iRet = srcBuf.readUInt8 (ref bCount);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			

			

			//计算读取unsigned short wItemID,自动检查读缓冲大小
			iRet = srcBuf.readUInt16 (ref wItemID);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			

			
			if(! (CSProvingRaidsReq.VERSION_bUseDiamondInstead > cutVer)) 

			{
			//计算读取unsigned char bUseDiamondInstead,自动检查读缓冲大小
			iRet = srcBuf.readUInt8 (ref bUseDiamondInstead);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			

			}
			else
			{
				bUseDiamondInstead = 0;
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
		
			// buffer receives the visual text even when visualize returns an error.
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
		
			// dwLevel and wItemID print in decimal and the byte fields in two-digit hex. For
			// example, bCount 3 prints as 0x03 and wItemID 1001 prints as 1001.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwLevel]", "{0:d}",dwLevel);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[bDegree]", "0x{0:x2}",bDegree);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[bCount]", "0x{0:x2}",bCount);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[wItemID]", "{0:d}",wItemID);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// bUseDiamondInstead is printed whatever cutVer was used to read the object. After an
			// older-version unpack it therefore shows the reset value 0x00.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[bUseDiamondInstead]", "0x{0:x2}",bUseDiamondInstead);
		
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
