/*
 * Holds a record of one 32-bit unsigned field and three single-byte fields, packs it into and
 * reads it from TDR byte buffers, and prints it as text. The byte-array overloads check the array,
 * wrap it and hand off to the buffer overloads. Those overloads normalize cutVer and then move
 * dwID followed by the three bytes, always in that order. load matches unpack except that it first
 * calls disableEndian on the read buffer.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
	public class ResRobitHeroTemp : tsf4g_csharp_interface
	{
		/// <summary>
		/// With both constants at 1, any cutVer (0, 1 or larger) is normalized to 1 before use.
		/// </summary>
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public UInt32 dwID;
		/// <summary>
		/// The byte fields hold 0 to 255 and are printed in hex by visualize.
		/// </summary>
		public byte bHeroLevel;
		public byte bHeroQuaily;
		public byte bHeroStar;
		public ResRobitHeroTemp()
		{
		}
		/// <summary>
		/// Does nothing and always returns TDR_NO_ERROR; the fields stay at their C# defaults of 0.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Bad buffers are reported here with TDR_ERR_LIB_INVALID_PARAMETER and a rejected
			// cutVer with TDR_ERR_WRONG_VERSION. Callers that compare error codes should use these
			// exact values.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_LIB_INVALID_PARAMETER;
			else
			{
				TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType _ret = this.pack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR == _ret)
				{
					// Only on success are buffer and usedSize replaced; on failure both are left
					// as passed in.
					buffer = srcBuf.getBeginPtr();
					usedSize = srcBuf.getUsedSize();
				}
				return _ret;
			}
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			// Example: cutVer 3 is clamped to 1, and 1 is not below BASEVERSION 1, so this return
			// is not taken.
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			// This order of one UInt32 and then three UInt8 values must match unpack and load
			// exactly, since only raw values are written.
			iRet = destBuf.writeUInt32(this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeUInt8(this.bHeroLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeUInt8(this.bHeroQuaily);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeUInt8(this.bHeroStar);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_LIB_INVALID_PARAMETER;
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType _ret = this.unpack(ref srcBuf, cutVer);
				// usedSize is set even when unpacking fails, so it shows how far reading got.
				usedSize = srcBuf.getUsedSize();
				return _ret;
			}
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			// Reads store directly into the fields. A failure partway leaves the earlier fields
			// updated and the later ones unchanged.
			iRet = srcBuf.readUInt32(ref this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8(ref this.bHeroLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8(ref this.bHeroQuaily);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8(ref this.bHeroStar);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_LIB_INVALID_PARAMETER;
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType _ret = this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return _ret;
			}
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This call runs before the version check, so it happens even when a version error is
			// returned.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			iRet = srcBuf.readUInt32(ref this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8(ref this.bHeroLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8(ref this.bHeroQuaily);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8(ref this.bHeroStar);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType _ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return _ret;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// Example: bHeroLevel 10 prints as 0x0a, while dwID above is printed in plain decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroLevel]", "0x{0:x2}", this.bHeroLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroQuaily]", "0x{0:x2}", this.bHeroQuaily);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroStar]", "0x{0:x2}", this.bHeroStar);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_LIB_INVALID_PARAMETER;
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType _ret = this.getSizeInfo(srcBuf, ref sizeInfo);
				return _ret;
			}
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_WRONG_ALIGN without reading srcBuf; sizeInfo keeps whatever
			// the caller passed.
			return TdrError.ErrorType.TDR_ERR_WRONG_ALIGN;
		}
	}
} // end namespace RESINFO
