/*
 * Carries one signed byte, chResult, between that field and a byte buffer, following the same
 * shape as CSRoleDonateTimeClearReq. The pack, unpack and load wrappers check the array, build a
 * TDR buffer over its first size bytes and delegate to core overloads. The core overloads clamp
 * cutVer and then write or read the byte. visualize prints the field in hex, and getSizeInfo
 * returns a fixed error code without reading anything.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;

	public class CSRoleDonateTimeClearRes : tsf4g_csharp_interface
	{
		public CSRoleDonateTimeClearRes()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size past the array's end, returns the invalid-parameter
			// code here. CSRoleDonateTimeClearReq returns its buffer-size code in the same case.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			// The caller's buffer and usedSize change only when the core pack succeeds.
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0, or anything above CURRVERSION, becomes CURRVERSION, so cutVer 3 encodes as
			// version 1. The lower-limit error needs a clamped value below BASEVERSION, which
			// cannot occur while both constants are 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_LESSTHAN_LOWERLIMIT_ERROR;
			}
			iRet = destBuf.writeInt8(chResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}


		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			// usedSize is reported whether or not the read succeeded.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_LESSTHAN_LOWERLIMIT_ERROR;
			}
			// Reads the single byte into chResult, replacing any earlier value.
			iRet = srcBuf.readInt8(ref this.chResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Turns off endian handling on the caller's srcBuf before reading. The one-byte
			// chResult comes out the same either way.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_LESSTHAN_LOWERLIMIT_ERROR;
			}
			iRet = srcBuf.readInt8(ref this.chResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}



		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints chResult as 0x followed by two hex digits.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", chResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}


		/// <summary>
		/// Builds a read buffer over the array and delegates, but the delegate never reads the
		/// buffer.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}


		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns this fixed error code and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_METALIB_GET_VERION_ERROR;
		}

		/// <summary>
		/// This is the only field on the wire, although it is declared after the methods.
		/// </summary>
		public sbyte chResult;
	};
};
