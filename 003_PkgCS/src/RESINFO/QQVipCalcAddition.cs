/*
 * Holds a one-byte VIP type and a 32-bit percentage, and converts them between objects and the TDR
 * binary and text forms. Each byte-array overload checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and calls the stream overload. The stream overload normalizes cutVer, then reads or
 * writes bVipType followed by dwAdditionPercent, 5 bytes per row (1 plus 4). load works like
 * unpack but first calls disableEndian on the read buffer.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class QQVipCalcAddition : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so every cutVer ends up as 1 and the too-small check cannot fire
		/// unless BASEVERSION is raised.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte bVipType;
		public uint dwAdditionPercent;
		
		public QQVipCalcAddition()
		{
		}

		/// <summary>
		/// Only reports success; the fields keep whatever they held.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer,	int size, ref int usedSize,	uint cutVer)
		{
			// Rejects a null array, an empty array, or a size past the array's end; a size below
			// the array length passes.
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf	destBuf	= new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet	= pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are updated only on success, e.g. usedSize 5 after a good
				// pack; a failed write leaves both as passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,	uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			// A cutVer of 0 means the current version, and newer requests are clamped down: 0
			// becomes 1, 7 becomes 1, and 1 stays 1.
			if ((cutVer == 0) || (CURRVERSION < cutVer) )
				cutVer = CURRVERSION;
		
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		

			iRet = destBuf.writeUInt8(this.bVipType);
			if (0 != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(this.dwAdditionPercent);
			if (0 != iRet)
			{
				return iRet;
			}

		
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, giving the bytes consumed before the error.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			if ((cutVer == 0) || (CURRVERSION < cutVer) )
				cutVer = CURRVERSION;
		
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// Reads go straight into the fields, so if the second read fails, bVipType has already
			// been overwritten.
			iRet = srcBuf.readUInt8(ref this.bVipType);
			if (0 != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwAdditionPercent);
			if (0 != iRet)
			{
				return iRet;
			}

		
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This runs before the version check, so it is applied to srcBuf even when the call
			// returns an error.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			if ((cutVer == 0) || (CURRVERSION < cutVer) )
				cutVer = CURRVERSION;
		
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		
			iRet = srcBuf.readUInt8(ref this.bVipType);
			if (0 != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwAdditionPercent);
			if (0 != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf	destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet	= TdrError.ErrorType.TDR_NO_ERROR;
		
			// x2 prints the byte as two lowercase hex digits, e.g. 10 becomes 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bVipType]", "0x{0:x2}", this.bVipType);
			if (TdrError.ErrorType.TDR_NO_ERROR	!= iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAdditionPercent]", "{0:d}", this.dwAdditionPercent);
			if (TdrError.ErrorType.TDR_NO_ERROR	!= iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns this error without touching sizeInfo, so the byte-array overload
			// returns it too once its buffer checks pass.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
