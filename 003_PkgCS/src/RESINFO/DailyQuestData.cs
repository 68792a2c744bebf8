/*
 * Holds one daily quest record in fixed-size public fields and converts it to and from byte
 * streams through the tsf4g_tdr_csharp buffer types. pack writes the fields in declaration order:
 * all five Para values, only the first iItemArrCnt item ids and counts, and a length-prefixed,
 * NUL-terminated description. unpack reads that same layout back and checks the count and the
 * string length against the fixed array sizes. load reads a different layout after calling
 * disableEndian on the buffer: all five item slots are read whatever the count, and the
 * description is a fixed 256-byte block. visualize renders the fields as labelled text, and each
 * byte-array overload wraps the array and passes the work to the buffer-based overload.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class DailyQuestData : tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer that every pack, unpack and load accepts. A
		/// cutVer of 0 or above CURRVERSION becomes CURRVERSION, and one below BASEVERSION is
		/// rejected; with both at 1, every call runs at version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iID;
		public int iType;
		public int iMaxTryTimes;
		public int iChangePrice;
		public int iMaxFiniType;
		public int iMoney;
		public int iHeart;
		public int iDiamond;
		public int iLevel;
		/// <summary>
		/// Always five entries; pack, unpack, load and visualize move all five no matter what they
		/// hold.
		/// </summary>
		public int[] Para;
		/// <summary>
		/// Number of leading ItemId and ItemCnt entries that pack, unpack and visualize handle;
		/// those methods return an error unless it is between 0 and 5.
		/// </summary>
		public int iItemArrCnt;
		public int[] ItemId;
		public int[] ItemCnt;
		/// <summary>
		/// NUL-terminated bytes in a 256-byte array; pack measures up to the first zero byte, so
		/// the text may hold at most 255 bytes before its terminator.
		/// </summary>
		public byte[] szDescription;

		/// <summary>
		/// Allocates the arrays at the sizes the serializers index up to (5 and 256); a shorter
		/// array put in their place would make those loops run past its end.
		/// </summary>
		public DailyQuestData()
		{
			Para = new int[5];
			ItemId = new int[5];
			ItemCnt = new int[5];
			szDescription = new byte[256];
		}

		/// <summary>
		/// Does no work and reports success; fields keep the values the constructor gave them.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. On success buffer is
		/// replaced by destBuf.getBeginPtr() and usedSize gets the bytes written; on failure
		/// usedSize is left as it was.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}

		/// <summary>
		/// Appends the fields to destBuf in a fixed order and returns the first error a write
		/// reports; bytes written before that error stay in the buffer.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Normalises cutVer: 0 or 7 both become CURRVERSION, so a caller can pass 0 to mean
			// the current version.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Nine scalar fields are written as Int32 values, one after another, in this order;
			// unpack reads them back in the same order.
			ret = destBuf.writeInt32(iID);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iMaxTryTimes);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iChangePrice);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iMaxFiniType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iMoney);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iHeart);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iDiamond);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			for (Int32 i = 0; i < 5; i++)
			{
				ret = destBuf.writeInt32(Para[i]);

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			// The count is written before it is range-checked, so with a count of 6 it is already
			// in the buffer when the error comes back.
			ret = destBuf.writeInt32(iItemArrCnt);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			if (0 > iItemArrCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (5 < iItemArrCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Ids and counts go out as two separate runs, not as pairs: with iItemArrCnt 2 the
			// order is ItemId[0], ItemId[1], ItemCnt[0], ItemCnt[1].
			for (Int32 i = 0; i < iItemArrCnt; i++)
			{
				ret = destBuf.writeInt32(ItemId[i]);

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			if (0 > iItemArrCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (5 < iItemArrCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (Int32 i = 0; i < iItemArrCnt; i++)
			{
				ret = destBuf.writeInt32(ItemCnt[i]);

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			// Notes where a 4-byte length slot starts and reserves it; once the string is written,
			// its byte count is filled in at that offset.
			Int32 szDescription_BegOff = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(UInt32));

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			Int32 szDescription_Off = destBuf.getUsedSize();
			// cstrlen counts the bytes before the first zero; a result of 256 means the array
			// holds no terminator at all.
			Int32 szDescription_Len = TdrTypeUtil.cstrlen(szDescription);
			if (szDescription_Len >= 256)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szDescription, szDescription_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The terminator is written separately because writeCString is given the length
			// without it.
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The stored size counts the terminator but not the prefix: "abc" writes 3 bytes plus
			// a zero, so the slot gets 4.
			Int32 szDescription_Size = destBuf.getUsedSize() - szDescription_Off;

			ret = destBuf.writeUInt32((uint)szDescription_Size, szDescription_BegOff);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// usedSize is set whether or not unpacking succeeds, so after a failure it shows how far
		/// reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// Reads the layout that pack writes and returns the first error; fields read before that
		/// error keep their new values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iID);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iMaxTryTimes);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iChangePrice);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iMaxFiniType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iMoney);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iHeart);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iDiamond);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			for (Int32 i = 0; i < 5; i++)
			{
				ret = srcBuf.readInt32(ref Para[i]);

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			// The count is range-checked before it indexes ItemId or ItemCnt. Entries past the
			// count are not read and keep whatever they held before.
			ret = srcBuf.readInt32(ref iItemArrCnt);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			if (0 > iItemArrCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (5 < iItemArrCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (long i = 0; i < iItemArrCnt; i++)
			{
				ret = srcBuf.readInt32(ref ItemId[i]);

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			if (0 > iItemArrCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (5 < iItemArrCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (long i = 0; i < iItemArrCnt; i++)
			{
				ret = srcBuf.readInt32(ref ItemCnt[i]);

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			// Length prefix of the description, including its terminator, as written by pack.
			uint szDescription_Size = 0;

			ret = srcBuf.readUInt32(ref szDescription_Size);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Checked in this order: enough bytes left in the source, then no more than the
			// 256-byte array can hold, then at least 1 byte for the terminator.
			if ((int)szDescription_Size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szDescription_Size > szDescription.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > szDescription_Size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			// Copies exactly szDescription_Size bytes; any bytes of szDescription beyond that keep
			// their earlier content.
			ret = srcBuf.readCString(ref szDescription, (int)szDescription_Size);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The last byte must be zero, and the first zero must be that last byte. "abc\0" with
			// size 4 passes, while "ab\0c\0" with size 5 fails because cstrlen gives 2 and 2 + 1
			// is not 5.
			if (0 != szDescription[szDescription_Size - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			Int32 i1 = TdrTypeUtil.cstrlen(szDescription) + 1;
			if (szDescription_Size != i1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			return ret;
		}

		/// <summary>
		/// Same checks and usedSize handling as the byte-array unpack, but it reads the load
		/// layout.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian handling is turned off on srcBuf before any field is read.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iID);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iMaxTryTimes);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iChangePrice);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iMaxFiniType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iMoney);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iHeart);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iDiamond);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			for (Int32 i = 0; i < 5; i++)
			{
				ret = srcBuf.readInt32(ref Para[i]);

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			// In this layout the count does not bound the reads that follow: five ItemId values
			// and then five ItemCnt values are always read, each run in full.
			ret = srcBuf.readInt32(ref iItemArrCnt);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			for (Int32 i = 0; i < 5; i++)
			{
				ret = srcBuf.readInt32(ref ItemId[i]);

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			for (Int32 i = 0; i < 5; i++)
			{
				ret = srcBuf.readInt32(ref ItemCnt[i]);

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The description is read as a fixed 256-byte block with no length prefix, and no
			// terminator check is made afterwards.
			Int32  szDescription_Size = 256;

			ret = srcBuf.readCString(ref szDescription, szDescription_Size);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}
		/// <summary>
		/// Builds the text in a new TdrVisualBuf; buffer is assigned even when an error stops the
		/// output part way.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return ret;
		}

		/// <summary>
		/// Writes one labelled entry per field through printVariable, using indent and separator,
		/// and stops at the first error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxTryTimes]", "{0:d}", iMaxTryTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChangePrice]", "{0:d}", iChangePrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxFiniType]", "{0:d}", iMaxFiniType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoney]", "{0:d}", iMoney);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeart]", "{0:d}", iHeart);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiamond]", "{0:d}", iDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Arrays are written as a printArray header, then each element with a leading space,
			// then the separator. Para {1,2,3,4,5} gives the header, " 1 2 3 4 5", and the
			// separator.
			ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[Para]", 5);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			for (long i = 0; i < 5; i++)
			{
				ret = destBuf.sprintf(" {0:d}", Para[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			ret = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemArrCnt]", "{0:d}", iItemArrCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// An out-of-range count ends the output here; the lines already written for the
			// earlier fields stay in destBuf.
			if (0 > iItemArrCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (5 < iItemArrCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only the first iItemArrCnt ids are shown; with a count of 0 the header is followed
			// straight by the separator.
			ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ItemId]", iItemArrCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			for (long i = 0; i < iItemArrCnt; i++)
			{
				ret = destBuf.sprintf(" {0:d}", ItemId[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			ret = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			if (0 > iItemArrCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (5 < iItemArrCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ItemCnt]", iItemArrCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			for (long i = 0; i < iItemArrCnt; i++)
			{
				ret = destBuf.sprintf(" {0:d}", ItemCnt[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			ret = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The description is printed through printString from the byte array as it stands.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", szDescription);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Wraps the array in a TdrReadBuf, rejecting an empty array or a size larger than it, and
		/// passes the work to the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so no size
		/// can be read for this type.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
