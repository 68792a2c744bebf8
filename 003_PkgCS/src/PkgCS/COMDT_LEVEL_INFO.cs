/*
 * Serializes one fixed-size level record of three unsigned fields: a 32-bit id, a one-byte star
 * value and a 32-bit finish count. pack writes them in that order, and unpack and load read them
 * back in the same order, load after calling disableEndian; visualize prints each field as a
 * labelled line. With no arrays or strings there are no count checks, and COMDT_DUNGEON_INFO calls
 * these methods once per level through a shared buffer.
 */
using tsf4g_tdr_csharp;
namespace  PkgCS
{
	public class COMDT_LEVEL_INFO: tsf4g_csharp_interface
	{
		/// <summary>
		/// With BASEVERSION and CURRVERSION both 1, every accepted cutVer becomes 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Written and read as 4 bytes at offset 0 of the record, and printed in decimal.
		/// </summary>
		public uint dwResID;
		/// <summary>
		/// One byte at offset 4, printed as two hex digits, e.g. 3 → 0x03.
		/// </summary>
		public byte bStar;
		/// <summary>
		/// Four bytes at offset 5, which makes a packed record 9 bytes long.
		/// </summary>
		public uint dwFinishCnt;

		/// <summary>
		/// Leaves all three fields at 0, so a new object packs as nine zero bytes.
		/// </summary>
		public COMDT_LEVEL_INFO()
		{
		}
		/// <summary>
		/// 负责类成员的初始化
		/// </summary>
		/// <returns>TdrError.ErrorType.TDR_NO_ERROR 初始化成功<\n>
		///         TdrError.ErrorType                    初始化失败</returns>
		public TdrError.ErrorType construct()	
		{
			// No member needs setup, so this returns TDR_NO_ERROR every time.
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
			// A null array, an empty array, or a size larger than the array is refused before a
			// TdrWriteBuf is created.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// buffer and usedSize change only on success; packing one record into a fresh buffer
			// sets usedSize to 9.
			if ( TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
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
			// cutVer 0 means the current version, and any higher value is clamped down to it, e.g.
			// 5 → 1.
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// This field order must match unpack and load; each write returns early on failure,
			// leaving the earlier fields in destBuf.
			rErr = destBuf.writeUInt32((uint)(dwResID));
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
			}
			rErr = destBuf.writeUInt8((byte)(bStar));
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
			}
			rErr = destBuf.writeUInt32((uint)(dwFinishCnt));
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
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
			// Set even after a failed read, reporting how many bytes were consumed.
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
			// Fields are assigned as they are read, so a short buffer can leave dwResID updated
			// while bStar and dwFinishCnt keep their old values.
			rErr = srcBuf.readUInt32(ref dwResID);
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
			}
			rErr = srcBuf.readUInt8(ref bStar);
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
			}
			rErr = srcBuf.readUInt32(ref dwFinishCnt);
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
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
			// Called before the version check, so it applies to srcBuf even when load returns
			// early.
			srcBuf.disableEndian();
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Reads the same 9-byte sequence as unpack; the only difference between the two is the
			// disableEndian call.
			rErr = srcBuf.readUInt32(ref dwResID);
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
			}
			rErr = srcBuf.readUInt8(ref bStar);
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
			}
			rErr = srcBuf.readUInt32(ref dwFinishCnt);
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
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
			// printVariable adds one line per field; the first failed print ends the output,
			// leaving the earlier lines in destBuf.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwResID]", "{0:d}", dwResID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bStar]", "0x{0:x2}", bStar);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwFinishCnt]", "{0:d}", dwFinishCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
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
			// An empty array, or a size past the array's end, returns
			// TDR_ERR_INVALID_BUFFER_PARAMETER before the reader is built.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			// The reader is built, but the overload below never reads from it.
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
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}// class COMDT_LEVEL_INFO
}
