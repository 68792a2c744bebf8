/*
 * Serializes a response whose only field is the signed byte chResult, so pack, unpack and load
 * each move exactly one byte once the version check passes. The byte-array overloads check the
 * array, wrap it in a TDR reader or writer and call the overload that takes the buffer object.
 * visualize builds its text through a TdrVisualBuf and hands the result back as a string.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class CSGangMemberListRes : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// This is the response's single signed byte, written with writeInt8 and read back with
		/// readInt8.
		/// </summary>
		public sbyte chResult;
		public CSGangMemberListRes()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// A null or empty array, or a size larger than the array, returns
		/// TDR_ERR_INVALID_PARAMETER. On success usedSize is 1, the one byte of chResult. On
		/// failure buffer and usedSize stay unchanged.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null                             ||
			  buffer.GetLength(0) == 0                    ||
			  size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The version is normalized before anything is written. A cutVer of 0 or above
			// CURRVERSION becomes 1, so for example cutVer 3 encodes version 1.
			if( cutVer == 0 || cutVer > CURRVERSION)
			{
			cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer)
			{
			return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}
			//1. 写入基本变量(包括数组)chResult
			iRet = destBuf.writeInt8(chResult);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// usedSize is copied from the reader whether or not unpacking succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null                             ||
			  buffer.GetLength(0) == 0                    ||
			  size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || cutVer > CURRVERSION)
			{
			cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer)
			{
			return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}
			//1. 设置基本变量(包括数组)chResult
			iRet = srcBuf.readInt8(ref chResult);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null                             ||
			  buffer.GetLength(0) == 0                    ||
			  size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// load reads the same single byte as unpack, but it first calls disableEndian on the
		/// reader.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || cutVer > CURRVERSION)
			{
			cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer)
			{
			return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}
			//1. 设置基本变量(包括数组)chResult
			iRet = srcBuf.readInt8(ref chResult);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			//1. 输出基本变量(包括数组)chResult
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[chResult]","0x{0:x2}",chResult);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( buffer.GetLength(0) == 0                    ||
			  size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// No size-info field exists, so the call always returns TDR_ERR_NOT_IMPLEMENTED_METALIB.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED_METALIB;
		}
	}
}
