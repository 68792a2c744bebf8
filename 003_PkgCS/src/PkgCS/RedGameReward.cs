using PkgCS;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	/// <summary>
	/// Match reward rates: battle type and score, experience and money rates, each a signed 32-bit
	/// value. The record is 4*4 = 16 bytes in this fixed order.
	/// </summary>
	public class RedGameReward : tsf4g_csharp_interface
	{
		///<summary>构造函数，对每个变量赋一个合适的初值</summary>
		public RedGameReward()
		{
			iBattleType = 0;
			iScoreRate = 0;
			iExpRate = 0;
			iMoneyRate = 0;
		}

		///<summary>成员变量构造函数，对每个变量赋一个合适的初值</summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		///<summary>打包函数，将本类的对象内容按TDR协议编码格式转换到输出流中，支持TDR_METALIB_CURRENT_VERSION之前任何版本的网络编码。
		/// @param[out] buffer  输出的字节数组缓冲区
		/// @param[in] size     缓冲区可用的字节数
		/// @param[out] usedSize 函数成功调用后，返回编码实际占用的缓冲区字节数
		/// @param[in] cutVer  指定的pack版本号, 0代表不进行版本裁剪
		/// @retval 0 成功
		/// @retval 非0 失败，错误码定义见Error_c.h中以TDR_ERR_ERROR_BASE开始的宏</summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			//创建输出流
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			//调用pack(ref TdrWriteBuf destBuf, uint cutVer)函数执行打包操作
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			//检查执行是否正常，如果返回值等于0则说明函数正常执行，外部对象的除了buffer外的成员被更新
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				//TdrWriteBuf类内部buffer不一定指向输入的buffer，兼容内部分配buffer空间的情形， 外部buffer需要更新
				buffer = destBuf.getBeginPtr();
				//检查已使用的缓冲区大小
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		///<summary>打包函数，将本类的对象内容按TDR协议编码格式转换到输出流中，支持TDR_METALIB_CURRENT_VERSION之前任何版本的网络编码。
		/// @param[in] destBuf  输出流
		/// @param[in] cutVer  指定的pack版本号, 0代表不进行版本裁剪
		/// @retval 0 成功
		/// @retval 非0 失败，错误码定义见Error_c.h中以TDR_ERR_ERROR_BASE开始的宏</summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			//版本裁剪，封包时cutVer=0代表不进行裁剪
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			//如果cutVer低于最低支持的版本，则返回非法参数错误码
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// The write order here must match the read order in unpack and load. Changing one
			// without the others shifts every later field.
			iRet = destBuf.writeInt32(iBattleType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeInt32(iScoreRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeInt32(iExpRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeInt32(iMoneyRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		///<summary>解包函数，将输入流中的内容按TDR协议解码格式转换到类的对象中。
		/// @param[in] buffer  输入的字节数组缓冲区
		/// @param[in] size     缓冲区可用的字节数
		/// @param[out] usedSize 函数成功调用后，返回解码实际占用的缓冲区字节数
		/// @param[in] cutVer  指定的unpack版本号, 0代表不进行版本裁剪
        /// @retval 0 成功
		/// @retval 非0 失败，错误码定义见Error_c.h中以TDR_ERR_ERROR_BASE开始的宏</summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			//创建输入流
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			//调用unpack(ref TdrReadBuf srcBuf, uint cutVer)函数执行解包操作
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			//检查已使用的缓冲区大小，无论函数是否成功调用成功，外部对象成员都将被更新
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		///<summary>解包函数，将输入流中的内容按TDR协议解码格式转换到类的对象中。
		/// @param[in]  srcBuf  输入流
		/// @param[in] cutVer  指定的unpack版本号, 0代表不进行版本裁剪
		/// @retval 0 成功
		/// @retval 非0 失败，错误码定义见Error_c.h中以TDR_ERR_ERROR_BASE开始的宏</summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			//版本裁剪，解包时cutVer=0代表不进行裁剪
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			//如果cutVer低于最低支持的版本，则返回非法参数错误码
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// A read failure leaves earlier fields updated and later ones unchanged.
			iRet = srcBuf.readInt32(ref iBattleType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iScoreRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iExpRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iMoneyRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		///<summary>解包函数，将输入流中的内容按TDR协议解码格式转换到类的对象中。
		/// @param[in] buffer  输入的字节数组缓冲区
		/// @param[in] size     缓冲区可用的字节数
		/// @param[out] usedSize 函数成功调用后，返回解码实际占用的缓冲区字节数
		/// @param[in] cutVer  指定的unpack版本号, 0代表不进行版本裁剪
		/// @retval 0 成功
		/// @retval 非0 失败，错误码定义见Error_c.h中以TDR_ERR_ERROR_BASE开始的宏</summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			//创建输入流
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			//调用load(ref TdrReadBuf srcBuf, uint cutVer)函数执行解包操作
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			//检查已使用的缓冲区大小，无论函数是否成功调用成功，外部对象成员都将被更新
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		///<summary>解包函数，将输入流中的内容按TDR协议解码格式转换到类的对象中。
		/// @param[in]  srcBuf  输入流
		/// @param[in] cutVer  指定的unpack版本号, 0代表不进行版本裁剪
		/// @retval 0 成功
		/// @retval 非0 失败，错误码定义见Error_c.h中以TDR_ERR_ERROR_BASE开始的宏</summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			//0表示高位在前，非0表示低位在前
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			//版本裁剪，解包时cutVer=0代表不进行裁剪
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			//如果cutVer低于最低支持的版本，则返回非法参数错误码
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32(ref iBattleType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iScoreRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iExpRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iMoneyRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		///<summary>可视化函数，将类的对象成员按固定格式显示到字符串中
		/// @param[out] buffer  输出字符串缓冲区
		/// @param[in] indent   是否打印出name值的名称，0-代表是，非0-代表否
		/// @param[in] separator 分隔符，如果是0值，代表无分隔符，否则用分割符把字段进行分割
		/// @retval 0 成功
		/// @retval 非0 失败，错误码定义见Error_c.h中以TDR_ERR_ERROR_BASE开始的宏</summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			//调用visualize(ref TdrVisualBuf destBuf, int indent, char separator)函数执行可视化操作
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();
			return iRet;
		}


		///<summary>可视化函数，将类的对象成员按固定格式显示到字符串中
		/// @param[in] destBuf  输出显示的流对象
		/// @param[in] indent   是否打印出name值的名称，0-代表是，非0-代表否
		/// @param[in] separator 分隔符，如果是0值，代表无分隔符，否则用分割符把字段进行分割
		/// @retval 0 成功
		/// @retval 非0 失败，错误码定义见Error_c.h中以TDR_ERR_ERROR_BASE开始的宏</summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			// All four values are printed as signed decimals in declaration order.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleType]", "{0:d}", iBattleType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScoreRate]", "{0:d}", iScoreRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExpRate]", "{0:d}", iExpRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoneyRate]", "{0:d}", iMoneyRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}


		///<summary>获取函数，获取本结构按照TDR描述文件将本结构打包后需要的网络缓冲区将本结构打包后需要的网络缓冲区</summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			//创建输入流
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			//调用getSizeInfo(ref TdrReadBuf srcBuf, out uint sizeInfo)函数执行获取操作
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		///<summary>获取函数，按照输入流中的内容，获取本结构将本结构打包后需要的网络缓冲区大小
		/// @param[in]  srcBuf  输入流
		/// @param[out] sizeInfo 网络缓冲区大小
		/// @retval 0 成功
		/// @retval 非0 失败，错误码定义见Error_c.h中以TDR_ERR_ERROR_BASE开始的宏</summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This record declares no size field, so this overload always reports that no size
			// info is set.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


		//变量成员
		public int iBattleType;
		public int iScoreRate;
		public int iExpRate;
		public int iMoneyRate;

		//结构基础版本
		public static readonly uint BASEVERSION = 1;
		//结构当前版本
		public static readonly uint CURRVERSION = 1;
	}
}
