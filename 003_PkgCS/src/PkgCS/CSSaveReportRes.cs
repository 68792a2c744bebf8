/*
 * Serializes a report upload response holding a single Int32, iNumb, through the TDR buffer
 * classes. The byte-array overloads of pack, unpack and load check the array and size, wrap it in
 * a TDR write or read buffer, and delegate to the buffer overloads. Those overloads clamp the
 * version and then write or read iNumb. unpack and load read the same field and differ only in
 * that load calls disableEndian on the read buffer first. visualize prints iNumb in decimal, and
 * getSizeInfo is unsupported.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
/**
 *...@brief举报上传响应  C2S(CS_PROTO_SAVE_REPORT_RES)
 */
	public class CSSaveReportRes:tsf4g_csharp_interface
	{
		/// <summary>
		/// There is nothing to allocate: iNumb is a value type that defaults to 0.
		/// </summary>
		public CSSaveReportRes ()
		{

		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}


		/// <summary>
		/// Fails with PARAM_OUT_OF_RANGE when buffer is null or empty or size exceeds its length,
		/// e.g. size 8 on a 4-byte array. buffer and usedSize are updated only after a successful
		/// pack.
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

			// A cutVer of 0, or one above 1, is reduced to CURRVERSION 1. Since BASEVERSION is
			// also 1, the version mismatch return is not reached with the current constants.
			if((0 == cutVer) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;

			ret = destBuf.writeInt32(iNumb);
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
			// usedSize is assigned even when the read fails, so it shows how many bytes were
			// consumed before the error.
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

			ret = srcBuf.readInt32(ref iNumb);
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
			// This is called before the version check, so disableEndian has already been applied
			// to srcBuf even when the method returns early.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if((0 == cutVer) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;
			if(BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERISON_MISMATCH;

			ret = srcBuf.readInt32(ref iNumb);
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
				                             "[iNumb]",
				                             "{0:d}",
				                             iNumb);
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

		/// <summary>
		/// Ignores srcBuf and always fails with TDR_ERR_USER_INVALID_RULE, so sizeInfo is never
		/// set.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_USER_INVALID_RULE;
		}


		//成员变量
		public Int32  iNumb;

		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
	};

}
