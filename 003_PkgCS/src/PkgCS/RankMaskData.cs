/*
 * Holds a list of up to 10 friend names plus a 64-bit timeout and converts it to and from TDR byte
 * formats. iCount says how many of the 10 preallocated 64-byte slots are in use. pack, unpack and
 * visualize touch only the first iCount slots and reject counts outside 0 to 10, while load reads
 * all 10 slots at fixed width whatever iCount holds. Strings in the pack/unpack layout carry a
 * 4-byte length prefix that counts the terminator. Each method returns the first error it meets.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class RankMaskData : tsf4g_csharp_interface
	{
		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;
		public Int32 iCount;
		public Byte[][] aszFriends;
		public UInt64 ullTimeout;

		/// <summary>
		/// Preallocates all 10 name slots so unpack and load can read into them by index without
		/// allocating.
		/// </summary>
		public RankMaskData()
		{
			aszFriends = new Byte[10][];
			for (int i0 = 0; i0 < 10; i0++)
			{
				aszFriends[i0] = new Byte[64];
			}
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// On success, buffer is reassigned from the write buffer and usedSize gets the bytes
		/// written; on failure both keep their old values.
		/// </summary>
		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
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
				return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
			}

			iRet = destBuf.writeInt32(iCount);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			// The count is range-checked because the loop below indexes aszFriends, which has 10
			// slots. For example, iCount 3 writes slots 0 to 2 and leaves the other 7 out of the
			// output.
			if (0 > iCount)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_ARRAY_SIZE;
			}

			if (10 < iCount)
			{
				return TdrError.ErrorType.TDR_ERR_OVERFLOW_ARRAY_MAX_SIZE;
			}

			for (int i0 = 0; i0 < iCount; i0++)
			{
				// Each name is written with a reserved 4-byte length that is filled in after the
				// text and terminator: "bob" gives 3 text bytes plus a 0, so 4 is stored.
				int iExtractLenPos = destBuf.getUsedSize();
				iRet = destBuf.reserve(4);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}

				int iCurUsedSize = destBuf.getUsedSize();
				int iNameLen = TdrTypeUtil.cstrlen(aszFriends[i0]);
				// Text must be at most 63 bytes so the terminator still fits in the 64-byte slot.
				if (!(iNameLen < 64))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_CHAR_STRING_VALUE;
				}
				iRet = destBuf.writeCString(aszFriends[i0], iNameLen);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}

				iRet = destBuf.writeUInt8(0);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}

				int usedLen = destBuf.getUsedSize() - iCurUsedSize;
				iRet = destBuf.writeUInt32((uint)usedLen, iExtractLenPos);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}
			}
			iRet = destBuf.writeUInt64(ullTimeout);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// usedSize is set even when unpacking fails, showing how far the read got.
		/// </summary>
		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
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
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
			}

			iRet = srcBuf.readInt32(ref iCount);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			// Same 0 to 10 bound as pack, checked before any slot is indexed.
			if (0 > iCount)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_ARRAY_SIZE;
			}

			if (10 < iCount)
			{
				return TdrError.ErrorType.TDR_ERR_OVERFLOW_ARRAY_MAX_SIZE;
			}

			for (int i0 = 0; i0 < iCount; i0++)
			{
				// Each prefix must fit in the bytes left and in the 64-byte slot, and be nonzero
				// since it counts the terminator. After reading, the slot must end in 0 with no
				// earlier 0, so the prefix equals cstrlen + 1.
				uint usedLen = 0;
				iRet = srcBuf.readUInt32(ref usedLen);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}
				if ((int)usedLen > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
				}
				if ((int)usedLen > aszFriends[i0].GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_CHAR_STRING_VALUE;
				}

				if (0 == usedLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				iRet = srcBuf.readCString(ref aszFriends[i0], (int)usedLen);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}
				if (0 != aszFriends[i0][usedLen - 1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				long iStrLen0 = TdrTypeUtil.cstrlen(aszFriends[i0]) + 1;
				if (usedLen != iStrLen0)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			// Slots at or beyond iCount are not read and keep whatever they held before.
			iRet = srcBuf.readUInt64(ref ullTimeout);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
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

		/// <summary>
		/// Reads a fixed-width layout: after disableEndian is called, all 10 slots are read as 64
		/// bytes each regardless of iCount, which is stored as read.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
			}

			iRet = srcBuf.readInt32(ref iCount);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			for (int i0 = 0; i0 < 10; i0++)
			{
				Int32 NumValue0 = 64;
				iRet = srcBuf.readCString(ref aszFriends[i0], NumValue0);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}
			}
			iRet = srcBuf.readUInt64(ref ullTimeout);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			// The count is checked before printing, so an out-of-range iCount stops output after
			// its own line.
			if (0 > iCount)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_ARRAY_SIZE;
			}

			if (10 < iCount)
			{
				return TdrError.ErrorType.TDR_ERR_OVERFLOW_ARRAY_MAX_SIZE;
			}

			for (int i0 = 0; i0 < iCount; i0++)
			{
				// Each name is printed with its index, so entries appear as separate numbered
				// lines under the same label.
				iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[aszFriends]", i0, aszFriends[i0]);
				if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}

			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTimeout]", "{0:d}", ullTimeout);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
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
			return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
		}

	}
}
