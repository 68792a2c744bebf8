using PkgCS;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	/// <summary>
	/// Login reward list: a count followed by that many award items, with a fixed capacity of ten.
	/// </summary>
	public class RedLoginReward : tsf4g_csharp_interface
	{
		///<summary>构造函数，对每个变量赋一个合适的初值</summary>
		public RedLoginReward()
		{
			iCount = 0;
			// All ten slots are created up front so that unpack and load can decode into existing
			// objects. Slots at or above iCount keep whatever they held before.
			astReward = new AwardItem[10];
			for (int i = 0; i < 10; i++)
			{
				astReward[i] = new AwardItem();
			}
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


			// The count is written before it is range-checked, so on a bad count its four bytes
			// are already in the stream when the error returns.
			iRet = destBuf.writeInt32(iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// iCount must be from 0 to 10. Outside that range the count is refused instead of
			// indexing astReward out of bounds.
			if (0 > iCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only the first iCount entries are encoded, so the message size depends on the count.
			// With 0 the message holds just the four count bytes.
			for (int i=0; i<iCount; i++)
			{
				// Each entry is encoded with the clamped cutVer of this structure, a value from 1
				// to 23.
				iRet = astReward[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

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


			// The count is stored in iCount before it is checked, so after a range error the
			// object holds the rejected value.
			iRet = srcBuf.readInt32(ref iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// This check keeps the loop below within the ten pre-allocated slots, whatever count
			// arrives from the stream.
			if (0 > iCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Entries past the decoded count are not touched and keep values from earlier use of
			// this object.
			for (int i=0; i<iCount; i++)
			{
				iRet = astReward[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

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


			// Unlike unpack, load neither range-checks the count nor limits the loop to it,
			// because the file record always holds all ten slots.
			iRet = srcBuf.readInt32(ref iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// Exactly ten entries are read every time, so the file record's size does not depend
			// on iCount.
			for (int i=0; i<10; i++)
			{
				iRet = astReward[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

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


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// Same 0 to 10 bound as pack and unpack. The count line is already in the buffer when
			// this check fails.
			if (0 > iCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only the first iCount slots are printed, and a null slot is skipped without output.
			for (int i=0; i<iCount; i++)
			{
				if (null == astReward[i]) continue;

				// Prints the array name with index i as a heading line for the nested entry that
				// follows.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astReward]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				// A negative indent is passed down unchanged, while a non-negative one goes one
				// level deeper for the nested entry.
				if (0 > indent)
				{
					iRet = astReward[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astReward[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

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
			// This structure declares no size field, so this overload always reports that no size
			// info is set.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


		//变量成员
		public int iCount;
		public AwardItem[] astReward;

		//结构基础版本
		public static readonly uint BASEVERSION = 1;
		//结构当前版本
		public static readonly uint CURRVERSION = 23;
	}
}
