/*
 * Holds a response made of a result code, a count, up to ten BattleEndAward entries and a
 * RaidsByDiamondData block, and converts it to and from the TDR byte stream. The constructor
 * allocates all ten award objects and the diamond block, so the pack, unpack, load and visualize
 * paths can index them without creating anything. The byte-array versions validate the array and
 * call the buffer versions. Those clamp cutVer and pass that same value down to each nested
 * object's own pack, unpack or load. bCount decides how many awards pack, unpack and visualize
 * handle, while load reads all ten slots.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSProvingRaidsRes : tsf4g_csharp_interface
	{
		//// 内存raw原数据 ////
		/// <summary>
		/// 单次扫荡的
		/// </summary>
		public int iRet;		/* 单次扫荡的出错码 */
		public byte bCount;		/* 实际扫荡次数 */
		/// <summary>
		/// The capacity is fixed at 10 by the constructor. Only the first bCount entries are used
		/// by pack, unpack and visualize.
		/// </summary>
		public BattleEndAward[] astRaidsEndAward;		/* 最终奖励(规则一样的进行统计) */
		public RaidsByDiamondData stRaidsByDiamondData;
		////总成员数 : 4////

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 120;
		/// <summary>
		/// stRaidsByDiamondData is on the wire only when the effective cutVer is 120 or more.
		/// </summary>
		public static readonly uint VERSION_stRaidsByDiamondData = 120;

		//// 构造函数 ////
		public CSProvingRaidsRes()
		{
			
			// The length 10 here must change together with the literal 10 in the count checks and
			// in load's loop.
			astRaidsEndAward = new BattleEndAward[10];
			for (int i = 0; i < 10; ++i)
			{
				// Each slot is filled so the nested calls have an object to work on. visualize
				// skips null entries, which appear only if a caller assigns null into the public
				// array.
				astRaidsEndAward[i] = new BattleEndAward();
			}
		
			stRaidsByDiamondData= new RaidsByDiamondData();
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
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_PARAMETER_INVALID;
			}
			TdrWriteBuf bufWrite = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref bufWrite, cutVer);

			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are updated only when the pack succeeds.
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
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// 如果版本号为0或者大于当前版本号,则使用当前版本号
			if (cutVer == 0 || CSProvingRaidsRes.CURRVERSION < cutVer)
			{
				// Example: a cutVer of 0 becomes 120. A cutVer of 100 is kept, so each award is
				// packed at version 100 and the diamond block is left out.
				cutVer = (uint)(CSProvingRaidsRes.CURRVERSION);
			}
		

			//检查需要处理的结构版本是否大于结构起始版本
			if (CSProvingRaidsRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}
		
			

			//计算写入int iRet,自动检查写缓冲大小
			ret = destBuf.writeInt32 (iRet);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			
			

			//计算写入unsigned char bCount,自动检查写缓冲大小
			ret = destBuf.writeUInt8 (bCount);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			
			

			// The count byte is already in destBuf when this check runs. A count of 11 or more
			// stops the pack here with TDR_ERR_SET_REFER_NUM_ERR, and no awards are written.
			if(10 < bCount)
			{
				return TdrError.ErrorType.TDR_ERR_SET_REFER_NUM_ERR;
			}
			
			// Only the first bCount awards are written, each with the same cutVer. For example,
			// bCount 3 writes slots 0 to 2, and slots 3 to 9 are not sent.
			for (int i = 0; i < bCount; i++)
			{
				ret = astRaidsEndAward[i].pack(ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			
			
			// The diamond block comes last, after the awards, and only when cutVer >= 120. unpack
			// and load expect it in this position.
			if(! (CSProvingRaidsRes.VERSION_stRaidsByDiamondData > cutVer)) 

			{
			
			
			ret = stRaidsByDiamondData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			}

			
			return ret;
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
		
			// usedSize is taken from the reader whether or not the nested unpack succeeded.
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
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// 如果版本号为0或者大于当前版本号,则使用当前版本号
			if (cutVer == 0 || CSProvingRaidsRes.CURRVERSION < cutVer)
			{
				cutVer = (uint)(CSProvingRaidsRes.CURRVERSION);
			}
		

			//检查需要处理的结构版本是否大于结构起始版本
			if (CSProvingRaidsRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}

			

		
			

			//计算读取int iRet,自动检查读缓冲大小
			ret = srcBuf.readInt32 (ref iRet);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			

			

			//计算读取unsigned char bCount,自动检查读缓冲大小
			ret = srcBuf.readUInt8 (ref bCount);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			

			

			// A received count above 10 is rejected before any award is read, which keeps the loop
			// within the ten allocated slots.
			if(10 < bCount)
			{
				return TdrError.ErrorType.TDR_ERR_SET_REFER_NUM_ERR;
			}
			
			for (int i = 0; i < bCount; i++)
			{
				// Awards are read into the existing objects, so slots at or beyond bCount keep
				// whatever they held before.
				ret = astRaidsEndAward[i].unpack(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			
			

			
			if(! (CSProvingRaidsRes.VERSION_stRaidsByDiamondData > cutVer)) 

			{
			
			
			ret = stRaidsByDiamondData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			}
			else
			{
				// For streams below version 120 the diamond block is not read. Its construct
				// method is called instead, and any error it reports is returned.
				ret = stRaidsByDiamondData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
						}

			
			return ret;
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
			// disableEndian is applied to srcBuf before anything is read, and the nested load
			// calls receive this same srcBuf.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// 如果版本号为0或者大于当前版本号,则使用当前版本号
			if (cutVer == 0 || CSProvingRaidsRes.CURRVERSION < cutVer)
			{
				cutVer = (uint)(CSProvingRaidsRes.CURRVERSION);
			}
		

			//检查需要处理的结构版本是否大于结构起始版本
			if (CSProvingRaidsRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}

			

		
			

			//计算读取int iRet,自动检查读缓冲大小
			ret = srcBuf.readInt32 (ref iRet);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			

			

			//计算读取unsigned char bCount,自动检查读缓冲大小
			ret = srcBuf.readUInt8 (ref bCount);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			

			

			// Unlike unpack, this loop reads all ten award slots whatever bCount holds, so the
			// loaded stream carries ten award records back to back.
			for (int i = 0; i < 10; i++)
			{
				ret = astRaidsEndAward[i].load(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			
			

			
			if(! (CSProvingRaidsRes.VERSION_stRaidsByDiamondData > cutVer)) 

			{
			
			
			ret = stRaidsByDiamondData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			}
			else
			{
				ret = stRaidsByDiamondData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
						}

			
			return ret;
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
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iRet]", "{0:d}",iRet);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[bCount]", "0x{0:x2}",bCount);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		
			// visualize applies the same limit of 10. A count above it ends the output after the
			// count line and returns TDR_ERR_SET_REFER_NUM_ERR.
			if(10 < bCount)
			{
				return TdrError.ErrorType.TDR_ERR_SET_REFER_NUM_ERR;
			}
			
			for (int i = 0; i < bCount; i++)
			{
				if (null == astRaidsEndAward[i])
				{
					continue;
				}
				else
				{
					// Prints the [astRaidsEndAward] label with index i before the award's own
					// fields.
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astRaidsEndAward]",i,true);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
		
					// A negative indent is passed to nested objects unchanged. Otherwise nested
					// fields go one level deeper; for example, indent 2 becomes 3.
					if (0 > indent)
					{
						ret = astRaidsEndAward[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						ret = astRaidsEndAward[i].visualize(ref destBuf, indent+1, separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
					
				}
			}
			
			// The diamond block is printed whatever version the object was read with, since
			// visualize takes no cutVer.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stRaidsByDiamondData]",true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stRaidsByDiamondData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stRaidsByDiamondData.visualize(ref destBuf, indent+1, separator);
			}
			
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

		
		
			return ret;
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
