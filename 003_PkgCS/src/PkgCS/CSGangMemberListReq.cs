/*
 * Serializes a request whose only field is the unsigned 32-bit dwUniqueId to and from byte
 * buffers, and renders it as text. Each byte-array entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf and passes it to the overload taking that reader or writer. That
 * overload settles the cut version and then moves the four bytes of dwUniqueId. pack and unpack
 * are the matching pair, while load reads the same single field after calling disableEndian on the
 * reader.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class CSGangMemberListReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cut version that pack, unpack and load accept;
		/// both are 1, so every call that gets past the version check encodes version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint dwUniqueId;
		public CSGangMemberListReq()
		{
		}
		/// <summary>
		/// There is nothing to reset: dwUniqueId keeps its current value and the result is
		/// TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// A null or empty array, or a size larger than the array, is rejected with
		/// TDR_ERR_INVALID_PARAMETER before anything is written. buffer and usedSize are replaced
		/// only when packing succeeds, so after a failure the caller's usedSize is left as it was.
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
			// A cut version of 0 means the current one, and a version newer than this type knows
			// is clamped down to it: cutVer 0 and cutVer 7 both become 1.
			if( cutVer == 0 || cutVer > CURRVERSION)
			{
			cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer)
			{
			return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}
			//1. 写入基本变量(包括数组)dwUniqueId
			iRet = destBuf.writeUInt32(dwUniqueId);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// usedSize is set even when unpacking fails, and then reports how many bytes the reader
		/// consumed before it stopped.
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
			//1. 设置基本变量(包括数组)dwUniqueId
			iRet = srcBuf.readUInt32(ref dwUniqueId);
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
		/// Reads the same four bytes as unpack, but only after calling disableEndian on the reader.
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
			//1. 设置基本变量(包括数组)dwUniqueId
			iRet = srcBuf.readUInt32(ref dwUniqueId);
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
			//1. 输出基本变量(包括数组)dwUniqueId
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwUniqueId]","{0:d}",dwUniqueId);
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
		/// This type defines no size-info field, so the call always returns
		/// TDR_ERR_NOT_IMPLEMENTED_METALIB and leaves sizeInfo untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED_METALIB;
		}
	}
}
