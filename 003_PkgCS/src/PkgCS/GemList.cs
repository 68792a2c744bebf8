/*
 * Holds a counted list of Gem records in a fixed array of 480 slots and serializes it as a 16-bit
 * count followed by the packed gems. It calls each Gem's inner pack, unpack, load or visualize on
 * the one shared buffer, so the stream position runs on from record to record. pack, unpack and
 * visualize handle only the first wGemNum entries and reject counts above 480, while load reads
 * all 480 slots whatever the count. The outer byte-array overloads check and wrap the array as
 * Gem's do, and every path stops at the first error code.
 */
using tsf4g_tdr_csharp;
namespace  PkgCS
{
	public class GemList: tsf4g_csharp_interface
	{
		/// <summary>
		/// Same version bounds as Gem; both at 1, so any cutVer becomes 1 after the clamp, and the
		/// same value is passed on to every Gem.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// wGemNum tells how many leading entries of astGem are in use; pack, unpack and visualize
		/// accept only 0 to 480.
		/// </summary>
		public ushort wGemNum;
		public Gem[] astGem;

		/// <summary>
		/// All 480 slots get a fresh Gem up front, so the loops can index astGem directly and the
		/// readers fill existing objects in place.
		/// </summary>
		public GemList()
		{
			astGem = new Gem[480];
			for (int i = 0; i < 480; ++ i)
		    {
				astGem[i] = new Gem();
		    }
		}
		/// <summary>
		/// 负责类成员的初始化
		/// </summary>
		/// <returns>TdrError.ErrorType.TDR_NO_ERROR 初始化成功<\n>
		///         TdrError.ErrorType                    初始化失败</returns>
		public TdrError.ErrorType construct()	
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// 将类成员变量打包为二进制流
		/// </summary>
		/// <param name="buffer">用于存储目的二进制流的空间</param>
		/// <param name="size">buffer的最大长度</param>
		/// <param name="usedSize">目的缓冲区已用空间长度</param>
		/// <param name="cutVer">打包时指定的版本</param>
		/// <returns>TdrError.ErrorType.TDR_NO_ERROR 打包成功<\n>
		///         TdrError.ErrorType                   打包失败</returns>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)	
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				// buffer and usedSize change only on success; a failed pack leaves usedSize as the
				// caller passed it.
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		/// <summary>
		/// 将类成员变量打包为二进制流
		/// </summary>
		/// <param name="destBuf">用来保存二进制流的空间</param>
		/// <param name="cutVer">打包时指定的版本</param>
		/// <returns>TdrError.ErrorType.TDR_NO_ERROR pack成功</returns>
		///         TdrError.ErrorType               pack失败</returns>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType rErr = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count is written before it is checked against 480, so an over-limit count fails
			// after the two count bytes have gone into destBuf.
			rErr = destBuf.writeUInt16((ushort)(wGemNum));
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
			}
			if (wGemNum > 480)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// For example, wGemNum 3 packs to 2 + 3 × 6 = 20 bytes, and wGemNum 0 packs only the
			// 2-byte count.
			for (int i = 0; i < wGemNum; ++ i)  
			{
				rErr = (astGem[i].pack)(ref destBuf, cutVer);
				if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return rErr;
				}
			}
			return rErr;
		}
		/// <summary>
		/// 将二进制流解包至类变量
		/// </summary>
		/// <param name="buffer">用来存储源二进制流的存储空间</param>
		/// <param name="size">buffer的最大长度</param>
		/// <param name="usedSize">源缓冲区已用空间长度</param>
		/// <param name="cutVer">打包时指定的版本</param>
		/// <returns>TdrError.ErrorType.TDR_NO_ERROR unpack成功</returns>
		///         TdrError.ErrorType                  unpack失败</returns>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{		
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is reported on failure too, showing how far the reader got.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// 将二进制流解包至类变量
		/// </summary>
		/// <param name="srcBuf">用来存储源二进制流的存储空间</param>
		/// <param name="cutVer">打包时指定的版本</param>
		/// <returns>TdrError.ErrorType.TDR_NO_ERROR unpack成功</returns>
		///         TdrError.ErrorType               unpack失败</returns>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType rErr = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			rErr = srcBuf.readUInt16(ref wGemNum);
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
			}
			// The check comes right after the count is read and before any gem is touched, so a
			// count of 481 fails with wGemNum already overwritten but astGem unchanged.
			if (wGemNum > 480)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only the first wGemNum slots are read; slots past the count keep their earlier
			// values, so reading a shorter list does not clear the tail.
			for (int i = 0; i < wGemNum; ++ i)  
			{
				rErr = (astGem[i].unpack)(ref srcBuf, cutVer);
				if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return rErr;
				}
			}
			return rErr;
		}
		/// <summary>
		/// 从二进制流中载入类变量
		/// </summary>
		/// <param name="buffer">用来存储源二进制流的空间</param>
		/// <param name="size">buffer的最大长度</param>
		/// <param name="usedSize">源缓冲区已用空间长度</param>
		/// <param name="cutVer">打包时指定的版本</param>
		/// <returns>TdrError.ErrorType.TDR_NO_ERROR 载入成功</returns>
		///         TdrError.ErrorType               载入失败</returns>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{		
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// 从二进制流中载入类变量
		/// </summary>
		/// <param name="srcBuf">用来存储源二进制流的空间</param>
		/// <param name="cutVer">打包时指定的版本</param>
		/// <returns>TdrError.ErrorType.TDR_NO_ERROR 载入成功</returns>
		///         TdrError.ErrorType               载入失败</returns>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType rErr = TdrError.ErrorType.TDR_NO_ERROR;
			// Each Gem.load below calls disableEndian again on this same reader before reading its
			// own fields.
			srcBuf.disableEndian();
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			rErr = srcBuf.readUInt16(ref wGemNum);
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
			}
			// Unlike unpack, this loop covers all 480 slots whatever the count, and the count is
			// not checked against 480. load therefore reads a fixed block of 2 + 480 × 6 = 2882
			// bytes and returns at the first slot whose read fails.
			for (int i = 0; i < 480; ++ i)  
			{
				rErr = (astGem[i].load)(ref srcBuf, cutVer);
				if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return rErr;
				}
			}
			return rErr;
		}
		/// <summary>
		/// 将类变量内容转换为字符串形式
		/// </summary>
		/// <param name="buffer">用来保存目的字符串的内存</param>
		/// <param name="indent">缩进长度控制，小于0表示结构平铺输出，>=0表示结构缩进输出</param>
		/// <param name="separator">输出元素之间插入的分隔符</param>
		/// <returns>TdrError.ErrorType.TDR_NO_ERROR 转换成功<\n>
		///         TdrError.ErrorType               转换失败</returns>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			// The text is returned even on error, so a failed call still yields whatever was
			// printed before the failing element.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// 将类变量内容转换为字符串形式，输出到目的缓冲区中
		/// </summary>
		/// <param name="destBuf">用来保存目的字符串的空间</param>
		/// <param name="indent">缩进长度控制，小于0表示结构平铺输出，>=0表示结构缩进输出</param>
		/// <param name="separator">输出元素之间插入的分隔符</param>
		/// <returns>TdrError.ErrorType.TDR_NO_ERROR 转换成功<\n>
		///         TdrError.ErrorType               转换失败</returns>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wGemNum]", "{0:d}", wGemNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Same 480 bound as pack, checked only after the count itself has been printed.
			if (wGemNum > 480)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < wGemNum; ++ i)  
			{
				// The constructor fills every slot, so this skip only applies if a caller has
				// stored null into astGem.
				if ( null == astGem[i])
				{
					continue;
				}
				// An "[astGem]" heading carrying the index i is printed before that gem's own
				// fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astGem]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				// A negative indent means flat output and is passed through unchanged; otherwise
				// each gem's fields go one level deeper, so indent 0 prints them at 1.
				if (indent < 0)
				{
					iRet = (astGem[i].visualize)(ref destBuf, indent, separator);
				}
				else
				{
					iRet = (astGem[i].visualize)(ref destBuf, indent+1, separator);
				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		/// <summary>
		/// 根据打包的二进制流，取该二进制流的selector域的值
		/// </summary>
		/// <param name="buffer">用来存储源二进制流的存储空间</param>
		/// <param name="size">buffer的最大长度</param>
		/// <param name="sizeInfo">selector域的值</param>
		/// <returns>TdrError.ErrorType.TDR_NO_ERROR 取selector值成功</returns>
		///         TdrError.ErrorType               取selector值失败</returns>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// 根据打包的二进制流，取该二进制流的selector域的值
		/// </summary>
		/// <param name="srcBuf">用来存储源二进制流的存储空间</param>
		/// <param name="sizeInfo">selector域的值</param>
		/// <returns>TdrError.ErrorType.TDR_NO_ERROR 取selector值成功</returns>
		///         TdrError.ErrorType               取selector值失败</returns>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field is defined here either, so this always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}// class GemList
}
