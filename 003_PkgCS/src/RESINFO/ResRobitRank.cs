/*
 * Holds a record of seven fixed-width fields (five 32-bit, two 8-bit) that can be written to a TDR
 * buffer, read back, loaded with endian handling turned off, or printed as text. Each byte-array
 * entry point wraps the array in a TdrWriteBuf or TdrReadBuf, calls the buffer-based overload, and
 * then reports how many bytes were used. pack, unpack and load visit the fields in the same order,
 * so one record takes 22 bytes: 5 × 4 + 2 × 1. Every method stops at the first error code that is
 * not TDR_NO_ERROR and returns it.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
	public class ResRobitRank : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version constants are 1, so after clamping cutVer is always 1 and the
		/// TDR_ERR_WRONG_VERSION branch is never taken with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public UInt32 dwID;
		public UInt32 dwStartRank;
		public UInt32 dwEndRank;
		public UInt32 dwHeroTempID;
		public UInt32 dwMapID;
		public byte bHeroNum;
		public byte bLevel;
		public ResRobitRank()
		{
		}
		/// <summary>
		/// Always returns success and changes nothing, so the fields keep their default zero
		/// values.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array; a size of zero with
			// a non-empty array still passes.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_LIB_INVALID_PARAMETER;
			else
			{
				TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType _ret = this.pack(ref srcBuf, cutVer);
				// buffer and usedSize are only updated on success, so after a failed pack usedSize
				// keeps the caller's value.
				if (TdrError.ErrorType.TDR_NO_ERROR == _ret)
				{
					buffer = srcBuf.getBeginPtr();
					usedSize = srcBuf.getUsedSize();
				}
				return _ret;
			}
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or any value above CURRVERSION is replaced by CURRVERSION; for
			// example, both 0 and 5 become 1.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			// The write order here fixes the byte layout and must stay the same as the read order
			// in unpack and load, or the fields will land in the wrong members.
			iRet = destBuf.writeUInt32(this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeUInt32(this.dwStartRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeUInt32(this.dwEndRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeUInt32(this.dwHeroTempID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeUInt32(this.dwMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// The two byte fields take one byte each and are written last, at offsets 20 and 21.
			iRet = destBuf.writeUInt8(this.bHeroNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeUInt8(this.bLevel);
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
				// Unlike pack, usedSize is set even on failure, so it shows how far reading got
				// before the error.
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
			// Fields are filled one at a time, so a read error leaves the earlier fields with new
			// values and the later ones unchanged.
			iRet = srcBuf.readUInt32(ref this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt32(ref this.dwStartRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt32(ref this.dwEndRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt32(ref this.dwHeroTempID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt32(ref this.dwMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8(ref this.bHeroNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8(ref this.bLevel);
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
			// Turning off endian handling before reading is the only thing that sets load apart
			// from unpack; the field order and checks are otherwise the same.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
			iRet = srcBuf.readUInt32(ref this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt32(ref this.dwStartRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt32(ref this.dwEndRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt32(ref this.dwHeroTempID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt32(ref this.dwMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8(ref this.bHeroNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8(ref this.bLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Builds a new visual buffer and copies its text into buffer even when an error cut the
		/// output short.
		/// </summary>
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
			// The 32-bit fields are printed in decimal with their bracketed names as labels.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartRank]", "{0:d}", this.dwStartRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEndRank]", "{0:d}", this.dwEndRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHeroTempID]", "{0:d}", this.dwHeroTempID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapID]", "{0:d}", this.dwMapID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// The byte fields are printed as two hex digits; for example, a bLevel of 10 appears
			// as 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroNum]", "0x{0:x2}", this.bHeroNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "0x{0:x2}", this.bLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// The buffer must not be null, because GetLength is called on it with no null check
			// first.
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
			// Always returns TDR_ERR_WRONG_ALIGN without reading srcBuf or setting sizeInfo, so
			// both getSizeInfo overloads report this error for any input that passes the parameter
			// check.
			return TdrError.ErrorType.TDR_ERR_WRONG_ALIGN;
		}
	}
} // end namespace RESINFO
