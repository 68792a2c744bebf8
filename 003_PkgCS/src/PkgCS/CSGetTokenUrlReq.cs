/*
 * Serializes a request carrying a UInt64 ullActId followed by a nested FirstRecharge structure,
 * using the TDR buffer classes. Each byte-array overload of pack, unpack and load validates the
 * array, wraps its first size bytes in a TDR write or read buffer, and delegates to the buffer
 * overload. That overload writes or reads the two fields in one fixed order and passes the clamped
 * version on to FirstRecharge. visualize renders both fields as text, with the nested structure
 * one indent level deeper. getSizeInfo is not supported by this type.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
/**
 *...@brief计费平台SDK 请求购买令牌  		C2S(CS_PROTO_GET_TOKEN_URL_REQ)
 */
	public class CSGetTokenUrlReq:tsf4g_csharp_interface
	{
		/// <summary>
		/// The nested structure is created here because pack, unpack, load and visualize all call
		/// into stFirstRecharge without checking it for null.
		/// </summary>
		public CSGetTokenUrlReq ()
		{
			stFirstRecharge = new FirstRecharge();
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}


		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
		/// replaced only when packing succeeds, so after a failure the caller's usedSize is
		/// unchanged.
		/// </summary>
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

			// Version clamp: 0, or anything above CURRVERSION, becomes CURRVERSION. With both
			// constants at 1, a cutVer of 0, 1 or 7 ends as 1, so the mismatch return below is
			// reached only if the constants change.
			if((0 == cutVer) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;

			// Field order here must match unpack and load: ullActId as a UInt64, then
			// FirstRecharge's own encoding.
			ret = destBuf.writeUInt64(ullActId);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;


			ret = stFirstRecharge.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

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
			// usedSize is set even when unpacking fails, so it reports how far the read got before
			// the error.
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

			ret = srcBuf.readUInt64(ref ullActId);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = stFirstRecharge.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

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
			// Reads the same fields in the same order as unpack; the difference is that
			// disableEndian is called on srcBuf before anything is read.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if((0 == cutVer) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;

			ret = srcBuf.readUInt64(ref ullActId);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = stFirstRecharge.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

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
				                             "[ullActId]",
				                             "{0:d}",
				                             ullActId);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFirstRecharge]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			// A negative indent is passed to the nested structure unchanged rather than
			// incremented, so its fields get no extra indentation.
			if (0 > indent)
			{
				ret = stFirstRecharge.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFirstRecharge.visualize(ref destBuf, indent + 1, separator);
			} 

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
			// Always reports TDR_ERR_USER_INVALID_RULE without reading srcBuf, so sizeInfo is
			// never set for this type.
			return TdrError.ErrorType.TDR_ERR_USER_INVALID_RULE;
		}


		//成员变量
		public UInt64 ullActId = 0;
		public FirstRecharge stFirstRecharge;

		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
	};

}
