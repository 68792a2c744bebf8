/*
 * Holds a resource type byte and a signed count, and converts them to and from the TDR binary form
 * or a text dump. Each operation has two forms. The byte-array form checks the array, wraps it in
 * a TdrReadBuf or TdrWriteBuf and calls the buffer form, which does the field work on a buffer
 * that enclosing structures can share. pack writes and unpack or load read in one fixed order,
 * bResType then iResNum, so a change to one routine must be mirrored in the others.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class ResConsume : tsf4g_csharp_interface
	{
		public byte bResType;	/* 资源类型 */
		public int iResNum;	/* 资源数量 */

#region 宏以及常数区域

/// BEGIN GENROUTINGS
		public static readonly uint BASEVERSION = 1,
		CURRVERSION = 1;

		public ResConsume() 
		{
		}

		//! 清理结构体（或联合）的内存
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			// Nothing is reset: the fields keep their values and the result is always
			// TDR_NO_ERROR.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		//! 按照cutVer给出的版本进行pack打包，从主机序转为网络字节序，将host中数据写入到buff中去
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is refused before any buffer
			// is built, and usedSize is then left unchanged.
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
				
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet= pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are taken from the write buffer only on success; on failure
				// both keep the caller's values.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


			// Version clamp: cutVer 0 or 7 becomes CURRVERSION (1), and a value still below
			// BASEVERSION is refused before anything is written.
			if (0 == cutVer ||  cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if (cutVer < BASEVERSION)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORT;

			// Writes one unsigned byte and then a 32-bit signed integer, 5 bytes in all; the first
			// failing write ends the method with its code.
			iRet = destBuf.writeUInt8(bResType);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeInt32(iResNum);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		//! 按照cutVer给出的版本进行unpack打包，
		//! 从网络字节序转为主机序，将 buff 中得数据写入到host中去
		//! @param cutVer 要解包的版本，
		//! @return 解包成功返回TDR_NO_ERROR；反之返回错误码。
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			// usedSize is assigned even when unpack fails, and bResType may already hold the new
			// value if only iResNum failed, so callers check the returned code first.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				
				
			if (0 == cutVer ||  cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if (cutVer < BASEVERSION)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORT;

			iRet = srcBuf.readUInt8(ref bResType);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iResNum);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		//! 加载
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Calls disableEndian on the read buffer first; apart from this call, load reads
			// exactly as unpack does.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

				
			if (0 == cutVer ||  cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if (cutVer < BASEVERSION)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORT;

			iRet = srcBuf.readUInt8(ref bResType);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iResNum);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		//! 按照host中的数据，将数据转换为string
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
		   tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		   tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
		   // buffer gets whatever text was collected, even if printing a field failed.
		   buffer = visualBuf.getVisualBuf();

		   return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


			// bResType prints as two-digit hex, so 10 shows as 0x0a; iResNum prints in decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResType]", "0x{0:x2}", bResType);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResNum]", "{0:d}", iResNum);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		//! 按照buf中的数据，得到info中的数据。  把size个字节的信息打到info中
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Size info is not supported here: once the wrapper's array checks pass, the result is
			// always TDR_ERR_SIZEINFO_NOT_SUPPORTED and sizeInfo is not touched.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_NOT_SUPPORTED;
		}
#endregion
/// END GENROUTINGS


	}				
}
