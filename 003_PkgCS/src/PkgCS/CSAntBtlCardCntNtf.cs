/*
 * Serializes three one-byte counters to and from a TDR byte buffer and renders them as text. The
 * byte[] overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and hand off to the buffer overloads. The buffer overloads normalize cutVer and then
 * move the fields in one fixed order: bHeroCardNormalCnt, bTowerCardNormalCnt,
 * bTowerCardAdditionCnt. Writer and reader must keep that order in step, and the first failing
 * step ends the call with its error code. load matches unpack except that it first calls
 * disableEndian on the read buffer.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class CSAntBtlCardCntNtf : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = ((uint)(1));
		public static readonly uint CURRVERSION = ((uint)(1));
		//元数据
		public byte bHeroCardNormalCnt;
		public byte bTowerCardNormalCnt;
		public byte bTowerCardAdditionCnt;
		public CSAntBtlCardCntNtf()
		{
		}
		/// <summary>
		/// Leaves every field as it is and always reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array, while a size equal
			// to the array length is accepted.
			if((buffer == null) || (buffer.GetLength(0)==0) || (size> buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are updated only on success, so after a failed pack usedSize
				// keeps whatever the caller passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or one above CURRVERSION is treated as CURRVERSION, so 0 and 5 both
			// become 1. Only after that are versions below BASEVERSION refused.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			//host entry
			iRet = destBuf.writeUInt8( bHeroCardNormalCnt );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//host entry
			iRet = destBuf.writeUInt8( bTowerCardNormalCnt );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//host entry
			iRet = destBuf.writeUInt8( bTowerCardAdditionCnt );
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
			// Unlike pack, usedSize is set even when reading fails, and then it reports how far
			// the reader got before the error.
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
			iRet = srcBuf.readUInt8(ref bHeroCardNormalCnt );
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//host entry
			iRet = srcBuf.readUInt8(ref bTowerCardNormalCnt );
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//host entry
			iRet = srcBuf.readUInt8(ref bTowerCardAdditionCnt );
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
			// This call comes before the version check and is the only step that differs from
			// unpack(ref TdrReadBuf, uint).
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
			iRet = srcBuf.readUInt8(ref bHeroCardNormalCnt );
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//host entry
			iRet = srcBuf.readUInt8(ref bTowerCardNormalCnt );
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//host entry
			iRet = srcBuf.readUInt8(ref bTowerCardAdditionCnt );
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
			// The text is copied out even when a field fails to print, so buffer can end up
			// holding a partial listing.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Each byte prints as two lowercase hex digits, so 10 shows as 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroCardNormalCnt]", "0x{0:x2}", bHeroCardNormalCnt );
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTowerCardNormalCnt]", "0x{0:x2}", bTowerCardNormalCnt );
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTowerCardAdditionCnt]", "0x{0:x2}", bTowerCardAdditionCnt );
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		//该数据结构不包含可计算长度的成员
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Once the array passes this check, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO
			// from the overload below.
			if((buffer.GetLength(0)==0) || (size> buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Ignores srcBuf and never writes sizeInfo, so the caller's value is left unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
