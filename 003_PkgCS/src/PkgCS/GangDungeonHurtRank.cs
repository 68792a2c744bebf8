/*
 * Holds the damage ranking of one gang dungeon, a dungeon id, a one-byte flag, a one-byte player
 * count and up to 100 GangDungeonHurtRankPlayer entries, and converts it to and from byte arrays
 * and readable text. The byte[] overloads check the array, wrap it in a TDR read or write buffer
 * and delegate to the buffer overloads. Those overloads normalize cutVer and handle dwDungeonId,
 * bDirty, bPlayerCnt and then the players in that order, stopping at the first error code. pack,
 * unpack and visualize process only the first bPlayerCnt players and refuse counts above 100,
 * while load always reads all 100 slots.
 */
using tsf4g_tdr_csharp;
using PkgCS;

namespace PkgCS
{
	public class GangDungeonHurtRank : tsf4g_csharp_interface
	{
		/// <summary>
		/// Written and read first, as 4 bytes.
		/// </summary>
		public uint dwDungeonId;
		/// <summary>
		/// Carried as one raw byte; no method here gives it any meaning beyond storing, sending and
		/// printing it.
		/// </summary>
		public byte bDirty;
		/// <summary>
		/// A byte can hold up to 255, but pack, unpack and visualize accept only 0 to 100.
		/// </summary>
		public byte bPlayerCnt;
		/// <summary>
		/// Fixed capacity of 100; load indexes all 100 slots, so the array must keep this length.
		/// </summary>
		public GangDungeonHurtRankPlayer[] astPlayers;

		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;

		/**
		  *@brief 构造函数
		  */
		public  GangDungeonHurtRank()
		{
			// Every slot is allocated because pack, unpack and load call methods on the entries
			// without checking for null.
			astPlayers = new GangDungeonHurtRankPlayer[100];
			for( int i=0; i<100; ++i)
			{
				astPlayers[i] = new GangDungeonHurtRankPlayer();
			}
		}

		/**
		  *@brief 自定义构造
		  *@note为结构体变量分配空间
		  *@return 错误码。
		  */
		public TdrError.ErrorType construct()
		{
			// The constructor already allocates everything, so this only reports success.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/**
		  *@brief 网络数据序列化过程，将结构体序列化后存放在外部提供的动态数组内
		  *@param[in,out] buffer 序列化后网络数据流的起始地址
		  *@param[in] size 传入的外部数组的保存, 规定传入的外部数组的大小小于序列化后的网络数据流长度是非法的
		  *@param[in,out] usedSize Pack过程中，从数组开始处使用的空间大小
		  *@param[in] cutver 被截取的版本号。即在pack过程中，仅pack从版本1开始到版本cutver的内存数据
		  *@return 错误码。
		  */
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Bad array arguments give TDR_ERR_INVALID_PARAMETER here.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are updated only on success.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;		
		}
		
		/**
		  *@brief 网络数据序列化过程，将结构体序列化后存放在外部提供的动态数组内
		  *@param[in,out] pDestBuf，输出缓冲区。用于表示序列化后的网络数据流
		  *@param[in] cutver 被截取的版本号。即在pack过程中，仅pack从版本1开始到版本cutver的内存数据
		  *@return 错误码。
		  */
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// With both version constants at 1, every cutVer ends up as 1, so the
			// TDR_ERR_VERSION_MISMATCH branch below cannot fire.
			if (0==cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}
	
			iRet = destBuf.writeUInt32(dwDungeonId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}

			iRet = destBuf.writeUInt8(bDirty);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}

			iRet = destBuf.writeUInt8(bPlayerCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				 return iRet;
			}

			// Counts from 101 to 255 fit in the byte but not in astPlayers, so they are refused
			// with TDR_ERR_LOW_VERSION_COUNT_ERR.
			if (100 < bPlayerCnt)
			{
				return TdrError.ErrorType.TDR_ERR_LOW_VERSION_COUNT_ERR;
			}
			// Players are packed in index order, each right after the previous one, with the
			// normalized cutVer.
			for (int i=0; i<bPlayerCnt; ++i)
			{

				iRet = astPlayers[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					 return iRet;
				}
			}

			return iRet;
		}

		/**
		  *@brief 解包过程，将外部传入的缓存数组的内容反序列化的结构体内
		  *@param[in,out] buffer 网络数据流的起始地址
		  *@param[in] size 外部提供的缓存数组大小
		  *@param[in,out] usedSize Unpack过程中，从数组开始处使用的空间大小
		  *@param[in] cutver 被截取的版本号。即在Unpack过程中，仅Unpack从版本1开始到版本cutver的内存数据
		  *@return 错误码。
		  */
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, showing how far reading got.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/**
		  *@brief 解包过程，将外部传入的缓存数组的内容反序列化的结构体内
		  *@param[in,out] pstSrcBuf 存放了网络序列数据的缓冲区，从buffPtr开始到buffEndPtr都有效，数据范围是左开右闭
		  *@param[in] cutver 被截取的版本号。即在Unpack过程中，仅Unpack从版本1开始到版本cutver的内存数据
		  *@return 错误码。
		  */
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0==cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}
			
			// Fields are read straight into the object, so a later failure leaves it partly
			// updated.
			iRet = srcBuf.readUInt32(ref dwDungeonId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bDirty);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bPlayerCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A stream count such as 150 is rejected before any player is read, though bPlayerCnt
			// already holds 150.
			if (100 < bPlayerCnt)
			{
				return TdrError.ErrorType.TDR_ERR_LOW_VERSION_COUNT_ERR;
			}
			for (int i=0; i<bPlayerCnt; ++i)
			{

				iRet = astPlayers[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		/**
		  *@brief 按照平台默认方式，从外部导入数据
		  *@param[in,out] buffer 网络数据流的起始地址
		  *@param[in] size 外部提供的缓存数组大小
		  *@param[in,out] usedSize Load过程中，从数组开始处使用的空间大小
		  *@param[in] cutver 被截取的版本号。即在Load过程中，仅Load从版本1开始到版本cutver的内存数据
		  *@return 错误码。
		  */
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref destBuf, cutVer);
			usedSize = destBuf.getUsedSize();
			return iRet;
		}

		/**
		  *@brief 从导入数据流中加载数据，该函数不会处理网络序
		  *@param[in,out] pstDestBuf，指向导入数据流的缓冲区的起始地址
		  *@param[in] cutver 被截取的版本号。即在load过程中，仅Load从版本1开始到版本cutver的内存数据
		  *@return 错误码。
		  */
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Byte-order handling is switched off on the read buffer before any field is read;
			// nested player loads repeat this on the same buffer.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0==cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}
			
			iRet = srcBuf.readUInt32(ref dwDungeonId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bDirty);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bPlayerCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// All 100 players are read whatever bPlayerCnt says, so bPlayerCnt 0 still reads 100
			// entries and the input must hold them all.
			for (int i=0; i<100; ++i)
			{

				iRet = astPlayers[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		/**
		  *@brief 将结构体内存数据按照指定格式可视化打印到指定缓冲区
		  *@param[in,out] buffer 输出缓冲区的起始地址
		  *@param[in] indent 内存数据打印格式控制参数, 打印数据名前填补的空格数
		  *@param[in] separator 内存数据打印格式控制参数, 可视化数据中数据元素间的分割符
		  *@return 错误码, 如果转换成功则为TDR_NO_ERROR。
		  */
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			// The text is copied out even if visualizing fails, so partial output can come back.
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		/**
		  *@brief 将结构体内存数据按照指定格式可视化打印到指定缓冲区
		  *@param[in,out] pDestBuf 输出缓冲区用于表示内存数据可视化后的字符串
		  *@param[in] indent   内存数据打印格式控制参数, 打印数据名前填补的空格数
		  *@param[in] separator  内存数据打印格式控制参数, 可视化数据中数据元素间的分割符
		  *@return 错误码, 如果转换成功则为TDR_NO_ERROR。
		  */
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDungeonId]", "{0:d}", dwDungeonId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			// bDirty and bPlayerCnt print as two-digit hex, so 12 appears as 0x0c.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDirty]", "0x{0:x2}", bDirty);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPlayerCnt]", "0x{0:x2}", bPlayerCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The count line is already printed when a count over 100 stops the output here.
			if (100 < bPlayerCnt)
			{
				return TdrError.ErrorType.TDR_ERR_LOW_VERSION_COUNT_ERR;
			}
			for (int i=0; i<bPlayerCnt; ++i)
			{
				// A slot set to null through the public array is skipped.
				if (null == astPlayers[i])
				{
					continue;
				}
				
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPlayers]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed on unchanged; otherwise players print one level
				// deeper, so indent 0 gives players at 1.
				if (0 > indent)
				{
					iRet = astPlayers[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astPlayers[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/**
		  *@brief 根据网络信息，获取局部数据的split table表的大小信息。
		  *@param[in] buffer 网络数据流的起始地址
		  *@param[in] size 外部提供的缓存数组大小
		  *@param[in,out] sizeInfo 保存split table表的大小
		  *@return 错误码。
		  */
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Refuses an empty array or a size beyond its length before wrapping it.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/**
		  *@brief 根据网络信息，获取局部数据的split table表的大小信息。
		  *@param[in,out] pSrcBuf 将要导入的缓冲区的起始地址
		  *@param[in,out] sizeInfo 保存split table表的大小
		  *@return 错误码。
		  */
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_USER_CONVERT_NOPACK_TYPE_FAIL for every input and leaves sizeInfo
			// untouched.
			return TdrError.ErrorType.TDR_ERR_USER_CONVERT_NOPACK_TYPE_FAIL;
		}
	}
}
