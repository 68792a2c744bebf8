/*
 * Serializes a report upload request made of an Int32 length, iBufflen, and a fixed 2048-byte
 * array, szStrData, of which only the first iBufflen bytes are meaningful. pack and unpack use a
 * length-prefixed layout: the Int32 followed by exactly iBufflen single bytes, with iBufflen
 * required to lie in 0..2048. load instead reads the length and then all 2048 bytes, so the two
 * read paths consume different amounts of input. The byte-array overloads wrap the array in a TDR
 * buffer and delegate to the buffer overloads. visualize prints the length and then the used bytes
 * in decimal.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
/**
 *...@brief举报上传请求   C2S(CS_PROTO_SAVE_REPORT_REQ)
 */
	public class CSSaveReportReq:tsf4g_csharp_interface
	{
		public CSSaveReportReq ()
		{
			// The array is allocated once at its maximum size, and unpack and load write into it
			// in place, so bytes past iBufflen keep whatever they held before.
			szStrData = new byte[2048];

		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}


		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if((null == buffer)|| (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_PARAM_OUT_OF_RANGE;
			}
			TdrWriteBuf stTmpWBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref stTmpWBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{					
				buffer = stTmpWBuf.getBeginPtr();
				usedSize = stTmpWBuf.getUsedSize();
			}
			return iRet;
		}


		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if((0 == cutVer) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;

			// The length is written before its range check, so with iBufflen 5000 the write buffer
			// already holds the length when GREAT_THAN_MAX is returned. The byte-array wrapper
			// then leaves buffer and usedSize untouched.
			ret = destBuf.writeInt32(iBufflen);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > iBufflen)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_NUM_LESS_THAN_MIN;
			}

			if (2048 < iBufflen)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_NUM_GREAT_THAN_MAX;
			}

			// Example: iBufflen 5 emits the 4-byte length plus szStrData[0] through szStrData[4],
			// 9 bytes in all.
			for(int i = 0; i < iBufflen; i++)
			{
				ret = destBuf.writeUInt8(szStrData[i]);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
			}

			return ret;

		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if((null == buffer)|| (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_PARAM_OUT_OF_RANGE;
			}
			TdrReadBuf stTmpRBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref stTmpRBuf, cutVer);
			usedSize = stTmpRBuf.getUsedSize();
			return iRet;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if((0 == cutVer) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;

			ret = srcBuf.readInt32(ref iBufflen);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// The range check runs before the loop, so a length such as -1 or 3000 returns an
			// error before any index into szStrData is attempted.
			if (0 > iBufflen)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_NUM_LESS_THAN_MIN;
			}

			if (2048 < iBufflen)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_NUM_GREAT_THAN_MAX;
			}

			for(int i = 0; i < iBufflen; i++)
			{
				ret = srcBuf.readUInt8(ref szStrData[i]);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
			}

			return ret;

		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_PARAM_OUT_OF_RANGE;
			}
			TdrReadBuf stTmpRBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref stTmpRBuf, cutVer);
			usedSize = stTmpRBuf.getUsedSize();
			return iRet;
		}


		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if((0 == cutVer) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;

			ret = srcBuf.readInt32(ref iBufflen);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Reads the full fixed array regardless of iBufflen, so 4 + 2048 = 2052 bytes are
			// consumed. iBufflen is kept as read, without the 0..2048 check that unpack applies.
			for(int i = 0; i < 2048; i++)
			{
				ret = srcBuf.readUInt8(ref szStrData[i]);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
			}

			return ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf stTmpBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref stTmpBuf, indent, separator);
			buffer = stTmpBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				                             "[iBufflen]",
				                             "{0:d}",
				                             iBufflen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			// These checks run before printArray so the loop below never indexes past the
			// 2048-byte array.
			if (0 > iBufflen)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_NUM_LESS_THAN_MIN;
			}

			if (2048 < iBufflen)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_NUM_GREAT_THAN_MAX;
			}

			ret = TdrBufUtil.printArray(ref destBuf, indent, separator,"[szStrData]", iBufflen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// Each byte is printed in decimal after a space; a single separator follows the whole
			// array.
			for(int i = 0; i < iBufflen; i++)
			{
				ret = destBuf.sprintf(" {0:d}", szStrData[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					return ret;
			}

			ret = destBuf.sprintf("{0}", separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;


			return ret;
		}


		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_PARAM_OUT_OF_RANGE;
			}

			TdrReadBuf stTmpRBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(stTmpRBuf, ref sizeInfo);
			return iRet;

		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// Always returns TDR_ERR_USER_INVALID_RULE, leaving sizeInfo as it was passed in.
			return TdrError.ErrorType.TDR_ERR_USER_INVALID_RULE;
		}


		//成员变量
		public Int32  iBufflen; //长度
		public byte[] szStrData; //举报原因链接

		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
	};

}
