/*
 * Converts a record of two bytes, two ints and two fixed-capacity null-terminated byte strings to
 * and from the tdr buffer types. pack writes the fields in declaration order, and each string goes
 * behind a 4-byte length that is first reserved and then filled in once the string and its
 * terminator are written. unpack reads that same layout and checks each length against the
 * remaining input, the array's capacity and where the zero byte falls. load reads a different,
 * fixed-width layout with no length prefixes, after calling disableEndian on the source buffer.
 * The byte-array overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf and hand off to
 * the buffer overloads.
 */
using System;
using BYTE = System.Byte;
using UCHAR = System.Byte;
using CHAR = System.SByte;
using WORD = System.UInt16;
using UINT = System.UInt32;
using ULONG = System.UInt32;
using SHORT = System.Int16;
using INT = System.Int32;
using LONG = System.Int32;
using DWORD = System.UInt32;
using SIZE_T = System.Int32;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSGetLordCollectRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// pack, unpack and load all clamp cutVer to CURRVERSION when it is 0 or larger, then
        /// reject anything below BASEVERSION; with both set to 1, every cutVer becomes 1 and the
        /// too-small return is never reached.
        /// </summary>
        public static readonly UINT BASEVERSION = 1;
        public static readonly UINT CURRVERSION = 1;

        public byte bLv;
        public byte bVipLv;
        public int iProsperity;
        public byte[] szPlayerName;	/* [null-terminated-string] */
        public byte[] szOpenId;	/* [null-terminated-string] */
        public int iGangId;

        /// <summary>
        /// The string arrays have fixed capacities of 128 and 64 bytes, which pack, unpack and load
        /// all depend on through the constants and GetLength checks below.
        /// </summary>
        public CSGetLordCollectRes ()
        {
            szPlayerName = new byte[128];
            szOpenId = new byte[64];
		}

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

		/// <summary>
		/// On success the caller's buffer is replaced with tBuf.getBeginPtr() and usedSize is set;
		/// on any error both are left as they were.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf tBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref tBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = tBuf.getBeginPtr();
				usedSize = tBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeUInt8(bLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(bVipLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iProsperity);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Remembers where the 4-byte length prefix goes, so it can be written after the string
			// once its size is known.
			int __pos = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int __pos1 = destBuf.getUsedSize();
			int __strlen = TdrTypeUtil.cstrlen(szPlayerName);
			// A cstrlen of 128 or more is refused, so that the string plus its terminator always
			// fits in the 128 bytes that unpack accepts.
			if (__strlen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szPlayerName, __strlen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The terminator is written separately because writeCString is given only the
			// characters before the zero byte.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            // The prefix counts the terminator, so "abc" is stored as length 4 followed by 4
            // bytes, and it is written back at __pos, ahead of the string.
            int __useSize = destBuf.getUsedSize() - __pos1;
			iRet = destBuf.writeUInt32((UINT)__useSize, __pos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int __pos2 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int __pos3 = destBuf.getUsedSize();
			// szOpenId is packed the same way with a limit of 64, so at most 63 characters plus
			// the terminator.
			int __strlen1 = TdrTypeUtil.cstrlen(szOpenId);
			if (__strlen1 >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szOpenId, __strlen1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            int __useSize1 = destBuf.getUsedSize() - __pos3;
			iRet = destBuf.writeUInt32((UINT)__useSize1, __pos2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            // iGangId is the only field after the two variable-length strings, so its offset in
            // the output depends on both string lengths.
            iRet = destBuf.writeInt32(iGangId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref tBuf, cutVer);
			// usedSize is updated even when unpacking fails, showing how far reading got.
			usedSize = tBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref bLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bVipLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iProsperity);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			UINT __count = 0;
			iRet = srcBuf.readUInt32(ref __count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The prefix is checked in order against the remaining input, then the array's
			// capacity, then a minimum of 1, since an empty string still needs its terminator
			// byte.
			if ((int)__count > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)__count > szPlayerName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (__count < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szPlayerName, (int)__count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The declared count must end exactly at the first zero byte: a count of 4 with bytes
			// "ab\0\0" passes the last-byte check, but cstrlen gives 2, so 3 ≠ 4 and it is
			// rejected as a conflict.
			if (0 != szPlayerName[__count - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int __len = TdrTypeUtil.cstrlen(szPlayerName) + 1;
			if (__count != __len)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			UINT __count1 = 0;
			// The second string is checked in the same order, this time against szOpenId's 64-byte
			// capacity.
			iRet = srcBuf.readUInt32(ref __count1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)__count1 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)__count1 > szOpenId.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (__count1 < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szOpenId, (int)__count1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szOpenId[__count1 - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int __len1 = TdrTypeUtil.cstrlen(szOpenId) + 1;
			if (__count1 != __len1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// iGangId is read only after both strings pass their checks, so any string error
			// leaves it with its earlier value.
			iRet = srcBuf.readInt32(ref iGangId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref tBuf, cutVer);
			usedSize = tBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// load uses a fixed-width layout: the two bytes and the int, then exactly 128 and 64 raw
		/// string bytes with no length prefixes and no terminator checks, then iGangId, which
		/// differs from what pack writes.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the buffer before any field is read, so every read in
			// load uses that setting.
			srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref bLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bVipLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iProsperity);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int __count = 128;
			iRet = srcBuf.readCString(ref szPlayerName, __count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int __count1 = 64;
			iRet = srcBuf.readCString(ref szOpenId, __count1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iGangId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Renders the fields into a new TdrVisualBuf and returns its text through buffer, even
		/// when a print step fails partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf sbuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref sbuf, indent, separator);
			buffer = sbuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Byte fields are shown as two hex digits, for example 0x0a for 10, and int fields in
			// decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLv]", "0x{0:x2}", bLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bVipLv]", "0x{0:x2}", bVipLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProsperity]", "{0:d}", iProsperity);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The strings are printed through printString, which is passed the whole byte array.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPlayerName]", szPlayerName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenId]", szOpenId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGangId]", "{0:d}", iGangId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Wraps the array in a TdrReadBuf and hands off to the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UINT sizeInfo)
		{
		    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf tBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(tBuf, ref sizeInfo);
            return iRet;
        }

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UINT sizeInfo)
		{
		    // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, whatever
		    // the buffer holds.
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
