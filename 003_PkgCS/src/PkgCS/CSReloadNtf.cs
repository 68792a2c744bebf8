/*
 * Carries a single 32-bit integer, iNumb, between memory and TDR byte buffers: pack writes it,
 * unpack and load read it back, and visualize prints it as text. Each byte-array overload
 * validates the array, wraps it in a TdrWriteBuf or TdrReadBuf and delegates to the buffer
 * overload, which clamps cutVer before touching any data. load differs from unpack only in calling
 * disableEndian on the reader first. getSizeInfo is not supported for this type.
 */
namespace PkgCS
{
	using System;
	using tsf4g_tdr_csharp;
	public class CSReloadNtf : tsf4g_csharp_interface
	{
		public CSReloadNtf()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array and a size larger than the array. On success, buffer and
		/// usedSize are taken from the writer; on any error both are left as the caller passed
		/// them.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

			TdrError.ErrorType iRet = pack(ref destBuf,  cutVer);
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

			// A cutVer of 0 or above CURRVERSION means the current version; with both constants at
			// 1, inputs 0, 1 and 7 all become 1, so the BASEVERSION check below only fires if the
			// constants change.
			if( (cutVer == 0) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			}

			iRet = destBuf.writeInt32(iNumb);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;

			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,  cutVer);
			// usedSize is set even when unpack fails, reporting what the reader consumed before
			// the error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if( (cutVer == 0) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			}

			iRet = srcBuf.readInt32(ref iNumb);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;

			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,  cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is applied to the caller's reader before the version check and is not
			// undone here, so it also holds for later reads the caller makes with the same srcBuf.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if( (cutVer == 0) || (CURRVERSION < cutVer) )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			}

			iRet = srcBuf.readInt32(ref iNumb);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;

			}

			return iRet;
		}

		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
			TdrVisualBuf visual_buf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visual_buf, indent, separator );
			buffer = visual_buf.getVisualBuf();

			return iRet;
		}



		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNumb]", "{0:d}", iNumb);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_PLATFORM_NOT_SUPPORT_ERROR without reading srcBuf or setting
		/// sizeInfo, so the byte-array overload above only adds its argument check.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_PLATFORM_NOT_SUPPORT_ERROR;
		}


		/// <summary>
		/// Written and read as a 32-bit signed integer; it is the type's only field on the wire.
		/// </summary>
		public int iNumb;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	}
}
