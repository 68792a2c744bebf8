/*
 * Serializes one gem record, a 32-bit dwID followed by a 16-bit wNum, to and from a flat byte
 * stream, and renders it as text. Each operation has two overloads. The outer one checks a raw
 * byte array, wraps it in a TdrWriteBuf or TdrReadBuf limited to size bytes, and hands off. The
 * inner one does the field-by-field work on that wrapper, so a containing structure can run many
 * records through one shared buffer position. Every step returns a TdrError.ErrorType and stops at
 * the first code that is not TDR_NO_ERROR.
 */
using tsf4g_tdr_csharp;
namespace  PkgCS
{
	public class Gem: tsf4g_csharp_interface
	{
		/// <summary>
		/// These two constants bound the cutVer accepted by pack, unpack and load; with both at 1,
		/// every requested version ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// The record is laid out as dwID then wNum, 6 bytes in all, and pack, unpack and load must
		/// keep that same field order.
		/// </summary>
		public uint dwID;
		public ushort wNum;

		/// <summary>
		/// Nothing is set up here; both fields stay at the C# default of zero until a read or the
		/// caller fills them.
		/// </summary>
		public Gem()
		{
		}
		/// <summary>
		/// 负责类成员的初始化
		/// </summary>
		/// <returns>TdrError.ErrorType.TDR_NO_ERROR 初始化成功<\n>
		///         TdrError.ErrorType                    初始化失败</returns>
		public TdrError.ErrorType construct()	
		{
			// construct does no work and always reports success.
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
			// A size larger than the array is rejected, while a smaller one only limits the
			// wrapper to the first size bytes; for example, a 16-byte array with size 6 has room
			// for exactly one Gem.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			// The wrapper overload below does the version handling and the actual writes.
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are reassigned only on success, so after a failed pack
				// usedSize keeps whatever value the caller passed in.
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
			// A cutVer of 0 means the current version, and anything newer than CURRVERSION is
			// lowered to it: 0 becomes 1, 5 becomes 1, and 1 stays 1.
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			// With BASEVERSION equal to CURRVERSION this check cannot trip after the clamp above;
			// it only matters if the two constants differ.
			if (cutVer < BASEVERSION) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// On a write error the method returns at once, so any bytes already written stay in
			// destBuf and wNum is not written.
			rErr = destBuf.writeUInt32((uint)(dwID));
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
			}
			rErr = destBuf.writeUInt16((ushort)(wNum));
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
			// usedSize is set even when unpack fails, so it then shows how far the reader got
			// before the error.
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
			// Reads go straight into the fields, so a failure on wNum leaves dwID already
			// overwritten and wNum with its old value.
			rErr = srcBuf.readUInt32(ref dwID);
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
			}
			rErr = srcBuf.readUInt16(ref wNum);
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
			// This disableEndian call on the reader, made before any field is read, is the only
			// difference from unpack.
			srcBuf.disableEndian();
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			rErr = srcBuf.readUInt32(ref dwID);
			if (rErr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rErr;
			}
			rErr = srcBuf.readUInt16(ref wNum);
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
			// The text is taken out even if visualize failed, so the caller gets any partial
			// output together with the error code.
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
			// Each field is printed under its bracketed name with the decimal format "{0:d}",
			// using the caller's indent and separator unchanged.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwID]", "{0:d}", dwID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wNum]", "{0:d}", wNum);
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
			// Same length rules as the other outer overloads, although the result below never
			// depends on the buffer contents.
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
			// No size field is defined, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
			// without reading and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}// class Gem
}
