/*
 * Serializes a record made of a 32-byte zero-terminated string szHeadIcon, then two bytes and an
 * unsigned 32-bit number. pack and unpack use a length-prefixed string form. load calls
 * disableEndian and then reads a fixed layout: the full 32 string bytes with no prefix. The
 * byte-array overloads check the array and pass to the buffer overloads, visualize prints every
 * field, and getSizeInfo reports that no size information is set.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class ArmyGroup : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// A 32-byte C string allocated in the constructor. Its text ends at the first zero byte,
		/// so at most 31 characters fit.
		/// </summary>
		public byte[] szHeadIcon;
		public byte bID;
		public byte bLevel;
		public uint dwSoldierNum;
		
		public ArmyGroup()
		{
			szHeadIcon = new byte[32];
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer,	int size, ref int usedSize,	uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf	destBuf	= new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet	= pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,	uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			if ((cutVer == 0) || (CURRVERSION < cutVer) )
				cutVer = CURRVERSION;
		
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		
			// Remembers where the length prefix goes and reserves its 4 bytes, so the real length
			// can be written there after the string is written.
			Int32 iSortPos_szHeadIcon = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR    != iRet)
			{
				return iRet;
			}
			Int32 iStartUsedSize_szHeadIcon	= destBuf.getUsedSize();
			int	nStrLen_szHeadIcon = (int)TdrTypeUtil.cstrlen(this.szHeadIcon);
			// Rejects 32 or more characters, because the terminator must still fit in the 32-byte
			// array.
			if (nStrLen_szHeadIcon >= 32)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			iRet = destBuf.writeCString(this.szHeadIcon, nStrLen_szHeadIcon);
			if (0 != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (0 != iRet)
			{
				return iRet;
			}
			// The prefix counts the string plus its terminator. For example, ab writes 2 bytes and
			// a zero, so 3 is written back at the reserved position.
			uint real_pack_szHeadIcon = (uint)(destBuf.getUsedSize() - iStartUsedSize_szHeadIcon);
			iRet = destBuf.writeUInt32(real_pack_szHeadIcon, iSortPos_szHeadIcon);
			if (0 != iRet)
			{
				return iRet;
			}


			// The remaining fields follow the string with no prefix: bID and bLevel as one byte
			// each, then dwSoldierNum as a 32-bit unsigned value.
			iRet = destBuf.writeUInt8(this.bID);
			if (0 != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(this.bLevel);
			if (0 != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt32(this.dwSoldierNum);
			if (0 != iRet)
			{
				return iRet;
			}

		
			return iRet;
		}
		
		/// <summary>
		/// usedSize is assigned even when unpacking fails.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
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
		
			UInt32 iStartUsedSize_szHeadIcon = 0;
			iRet = srcBuf.readUInt32(ref iStartUsedSize_szHeadIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR	!= iRet)
			{
				return iRet;
			}
			// The length prefix must fit in what is left of the buffer and in the 32-byte array,
			// and it must be at least 1 for the terminator; 0 and 33 are both rejected.
			if ((int)iStartUsedSize_szHeadIcon > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)iStartUsedSize_szHeadIcon > this.szHeadIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > iStartUsedSize_szHeadIcon)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref this.szHeadIcon, (int)(iStartUsedSize_szHeadIcon));
			if (0 != iRet)
			{
				return iRet;
			}
			// The last byte read must be zero, and no earlier zero may appear. A length of 3
			// holding a, 0, 0 gives cstrlen 1, and 1 + 1 differs from 3, so it fails with
			// TDR_ERR_STR_LEN_CONFLICT.
			if (0 != this.szHeadIcon[(int)iStartUsedSize_szHeadIcon - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int	nStrLen_szHeadIcon = (int)TdrTypeUtil.cstrlen(this.szHeadIcon) + 1;
			if (iStartUsedSize_szHeadIcon != nStrLen_szHeadIcon)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			iRet = srcBuf.readUInt8(ref this.bID);
			if (0 != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bLevel);
			if (0 != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref this.dwSoldierNum);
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
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			if ((cutVer == 0) || (CURRVERSION < cutVer) )
				cutVer = CURRVERSION;
		
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		
			// load reads exactly 32 string bytes with no length prefix and no terminator check, so
			// this layout differs from what pack writes.
			int iStartUsedSize_szHeadIcon = 32;
			iRet = srcBuf.readCString(ref this.szHeadIcon, iStartUsedSize_szHeadIcon);
			if (0 != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bID);
			if (0 != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bLevel);
			if (0 != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwSoldierNum);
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
		
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHeadIcon]", this.szHeadIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR	!= iRet)
			{
				return iRet;
			}
			// bID and bLevel print as two hex digits (10 prints as 0x0a), while dwSoldierNum
			// prints in decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bID]", "0x{0:x2}", this.bID);
			if (TdrError.ErrorType.TDR_NO_ERROR	!= iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "0x{0:x2}", this.bLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR	!= iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSoldierNum]", "{0:d}", this.dwSoldierNum);
			if (TdrError.ErrorType.TDR_NO_ERROR	!= iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// The array checks come before the buffer overload, which always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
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
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
