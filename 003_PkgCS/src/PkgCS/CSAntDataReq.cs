/*
 * Serializes a single byte, bTmp, to and from a TDR buffer and can print it as hex. pack, unpack
 * and load each have a byte[] overload that validates the array and a buffer overload that
 * normalizes cutVer and moves the one byte. load differs from unpack only by disabling endian
 * handling on the read buffer first.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class CSAntDataReq : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = ((uint)(1));
		public static readonly uint CURRVERSION = ((uint)(1));
		//元数据
		public byte bTmp;
		public CSAntDataReq()
		{
		}
		/// <summary>
		/// Reports success without changing bTmp.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Refuses a null or empty array and a size larger than the array, while a size equal
			// to the array length passes.
			if((buffer == null) || (buffer.GetLength(0)==0) || (size> buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Only a successful pack updates buffer and usedSize, so a failure leaves them as
				// the caller passed them.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 means the current version, and values above CURRVERSION are cut down to it,
			// so 0 and 3 both become 1.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			//host entry
			iRet = destBuf.writeUInt8( bTmp );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((buffer == null) || (buffer.GetLength(0)==0) || (size> buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Set even on failure, so after an error usedSize shows how much was read before it.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			//host entry
			iRet = srcBuf.readUInt8(ref bTmp );
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((buffer == null) || (buffer.GetLength(0)==0) || (size> buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Runs before the version check, and it is the only step not shared with unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			//host entry
			iRet = srcBuf.readUInt8(ref bTmp );
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			// The text is returned even if printing failed partway.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The byte prints as two lowercase hex digits, so 255 shows as 0xff.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTmp]", "0x{0:x2}", bTmp );
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		//该数据结构不包含可计算长度的成员
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Passing this check only reaches the overload below, which always fails with
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			if((buffer.GetLength(0)==0) || (size> buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// Leaves sizeInfo untouched and does not read srcBuf.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
