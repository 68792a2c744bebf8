/*
 * Converts a one-field record, a single signed byte, to and from TDR buffers in the same layout as
 * the matching request record. pack, unpack and load each transfer only that byte, and each
 * byte-array overload validates the array, wraps it and forwards to its buffer overload. Invalid
 * arguments yield TDR_ERR_INVALID_PARAMETER and a too-low version yields TDR_ERR_VERSION_MISMATCH.
 */
using System;

using tsf4g_tdr_csharp;


namespace PkgCS
{
	public class CSRTPvpTowerSelectConfirmRes : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public SByte		chResult;	//确认结果
		public CSRTPvpTowerSelectConfirmRes()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		/// <summary>
		/// buffer and usedSize are replaced only when packing succeeds. A null, empty or too-short
		/// buffer is refused before anything is written.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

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

			// A cutVer of 0, or one larger than CURRVERSION, falls back to CURRVERSION, so cutVer
			// 9 is packed as version 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;

			iRet = destBuf.writeInt8(chResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Assigned whether or not unpacking succeeded, so after an error it gives the read
			// position reached.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;

			iRet = srcBuf.readInt8(ref chResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Apart from disableEndian, this reads exactly what unpack reads: one signed byte.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;

			iRet = srcBuf.readInt8(ref chResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}


		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);

			buffer = visualBuf.getVisualBuf();

			return iRet;

		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			// Formats the byte as two lowercase hex digits, so 10 prints as 0x0a and -2 as 0xfe.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", new object[] { chResult });			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}


		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0) ))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}


		/// <summary>
		/// Returns TDR_ERR_NOTSUPPORT_INFO_IN_CS unconditionally, leaving sizeInfo untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_NOTSUPPORT_INFO_IN_CS;
		}

	}
}
