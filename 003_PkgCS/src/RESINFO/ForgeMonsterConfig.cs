/*
 * Holds one record of five fixed-capacity byte strings (szIcon, szName, szFrame, szType, szDesc)
 * and a 16-bit wLevel, and moves it between this object and byte buffers through the tsf4g TDR
 * helpers. pack and unpack use a length-prefixed layout: each string is a UInt32 byte count
 * followed by its bytes and a terminating zero. load reads a different layout, with endian
 * conversion turned off and no length prefixes. visualize writes the fields as text. Each byte[]
 * overload wraps the caller's array in a TdrReadBuf or TdrWriteBuf and hands it to the matching
 * buffer overload, so the field order in pack, unpack, load and visualize must stay the same.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class ForgeMonsterConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version constants are 1, so after the clamping in pack, unpack and load every
		/// cutVer becomes 1, and the "version too low" branch cannot be reached.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte[] szIcon;
		public byte[] szName;
		public byte[] szFrame;
		public UInt16 wLevel;
		public byte[] szType;
		public byte[] szDesc;
		/// <summary>
		/// The array sizes set here are the capacities that pack and unpack check against. Each
		/// string must keep room for a terminating zero, so it can hold at most capacity minus one
		/// text bytes.
		/// </summary>
		public ForgeMonsterConfig()
		{
			szIcon = new byte[32];
			szName = new byte[32];
			szFrame = new byte[32];
			szType = new byte[16];
			szDesc = new byte[128];
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Refuses a null or empty buffer, or a size larger than the array. buffer and usedSize are
		/// only updated when packing succeeds, so on failure the caller's usedSize is left as it
		/// was.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		/// <summary>
		/// Wire order is szIcon, szName, szFrame, wLevel, szType, szDesc. Any check that fails
		/// returns at once, so the buffer may already hold some of the record.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_TOO_LOWER_ERROR;
			}
			// Remembers where the 4-byte length slot starts. The slot is reserved before the
			// string is written because the length is only known after the string and its
			// terminator are in the buffer.
			int szIcon_begin = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szIcon_dataBegin = destBuf.getUsedSize();
			// cstrlen counts bytes up to the first zero. Requiring fewer than 32 means at least
			// one zero byte lies inside the array, so the string has a terminator.
			int szIcon_actualSize = TdrTypeUtil.cstrlen(szIcon);
			if (!(szIcon_actualSize <32))
			{
				return TdrError.ErrorType.TDR_ERR_GT_ARRAY_MAX_NUM_ERROR;
			}
			iRet = destBuf.writeCString(szIcon, szIcon_actualSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The terminator is written explicitly because writeCString is given only the counted
			// text bytes.
			iRet = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The stored length includes the terminator. For example, szIcon holding "Wolf" gives
			// cstrlen 4, then 4 bytes plus a zero are written, so 5 goes into the slot, and the
			// field takes 9 bytes in all.
			uint cstr_szIcon_size_ = (uint)(destBuf.getUsedSize() - szIcon_dataBegin);
			// Writes the length back into the slot reserved earlier, at that absolute offset,
			// rather than at the current write position.
			iRet = destBuf.writeUInt32(cstr_szIcon_size_, szIcon_begin);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szName_begin = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szName_dataBegin = destBuf.getUsedSize();
			int szName_actualSize = TdrTypeUtil.cstrlen(szName);
			if (!(szName_actualSize <32))
			{
				return TdrError.ErrorType.TDR_ERR_GT_ARRAY_MAX_NUM_ERROR;
			}
			iRet = destBuf.writeCString(szName, szName_actualSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint cstr_szName_size_ = (uint)(destBuf.getUsedSize() - szName_dataBegin);
			iRet = destBuf.writeUInt32(cstr_szName_size_, szName_begin);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szFrame_begin = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szFrame_dataBegin = destBuf.getUsedSize();
			int szFrame_actualSize = TdrTypeUtil.cstrlen(szFrame);
			if (!(szFrame_actualSize <32))
			{
				return TdrError.ErrorType.TDR_ERR_GT_ARRAY_MAX_NUM_ERROR;
			}
			iRet = destBuf.writeCString(szFrame, szFrame_actualSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint cstr_szFrame_size_ = (uint)(destBuf.getUsedSize() - szFrame_dataBegin);
			iRet = destBuf.writeUInt32(cstr_szFrame_size_, szFrame_begin);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// wLevel is written as a bare UInt16 with no prefix, between szFrame and szType.
			iRet = destBuf.writeUInt16(wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szType_begin = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szType_dataBegin = destBuf.getUsedSize();
			int szType_actualSize = TdrTypeUtil.cstrlen(szType);
			// szType has a 16-byte capacity, so its text may be at most 15 bytes.
			if (!(szType_actualSize <16))
			{
				return TdrError.ErrorType.TDR_ERR_GT_ARRAY_MAX_NUM_ERROR;
			}
			iRet = destBuf.writeCString(szType, szType_actualSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint cstr_szType_size_ = (uint)(destBuf.getUsedSize() - szType_dataBegin);
			iRet = destBuf.writeUInt32(cstr_szType_size_, szType_begin);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szDesc_begin = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szDesc_dataBegin = destBuf.getUsedSize();
			int szDesc_actualSize = TdrTypeUtil.cstrlen(szDesc);
			// szDesc has a 128-byte capacity, so its text may be at most 127 bytes.
			if (!(szDesc_actualSize <128))
			{
				return TdrError.ErrorType.TDR_ERR_GT_ARRAY_MAX_NUM_ERROR;
			}
			iRet = destBuf.writeCString(szDesc, szDesc_actualSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint cstr_szDesc_size_ = (uint)(destBuf.getUsedSize() - szDesc_dataBegin);
			iRet = destBuf.writeUInt32(cstr_szDesc_size_, szDesc_begin);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// usedSize is set even when unpacking fails, so it then shows how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Reads the layout written by pack. Fields are overwritten one at a time, so a failure
		/// partway leaves the earlier fields already replaced with decoded values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_TOO_LOWER_ERROR;
			}
			UInt32 cstr_szIcon_size_ = 0;
			iRet = srcBuf.readUInt32(ref cstr_szIcon_size_);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The declared length is checked against the bytes left in the buffer before anything
			// is copied, so a bad prefix cannot read past the end.
			if ((int)cstr_szIcon_size_> srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_SIZE;
			}
			// The declared length may not exceed the array capacity: up to 32 for szIcon,
			// including the terminator.
			if ((int)cstr_szIcon_size_ > szIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_GT_ARRAY_MAX_NUM_ERROR;
			}
			// A length of 0 is rejected. A valid string always carries at least its terminator,
			// and the check also keeps the index length minus 1, used below, from going negative.
			if (1 > cstr_szIcon_size_)
			{
				return TdrError.ErrorType.TDR_ERR_LT_ARRAY_MIN_NUM_ERROR;
			}
			iRet = srcBuf.readCString(ref szIcon, (int)cstr_szIcon_size_);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The last copied byte must be the terminator that pack wrote.
			if (0 != szIcon[cstr_szIcon_size_-1])
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			// cstrlen plus one must equal the declared length, which rejects an embedded zero. For
			// example, a length of 5 with bytes "Wo", zero, "f", zero gives cstrlen 2, so 3 does
			// not equal 5 and the call fails.
			int szIcon_actualSize1 = TdrTypeUtil.cstrlen(szIcon) + 1;
			if (cstr_szIcon_size_ != szIcon_actualSize1)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			UInt32 cstr_szName_size_ = 0;
			iRet = srcBuf.readUInt32(ref cstr_szName_size_);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)cstr_szName_size_> srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_SIZE;
			}
			if ((int)cstr_szName_size_ > szName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_GT_ARRAY_MAX_NUM_ERROR;
			}
			if (1 > cstr_szName_size_)
			{
				return TdrError.ErrorType.TDR_ERR_LT_ARRAY_MIN_NUM_ERROR;
			}
			iRet = srcBuf.readCString(ref szName, (int)cstr_szName_size_);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szName[cstr_szName_size_-1])
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			int szName_actualSize2 = TdrTypeUtil.cstrlen(szName) + 1;
			if (cstr_szName_size_ != szName_actualSize2)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			UInt32 cstr_szFrame_size_ = 0;
			iRet = srcBuf.readUInt32(ref cstr_szFrame_size_);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)cstr_szFrame_size_> srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_SIZE;
			}
			if ((int)cstr_szFrame_size_ > szFrame.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_GT_ARRAY_MAX_NUM_ERROR;
			}
			if (1 > cstr_szFrame_size_)
			{
				return TdrError.ErrorType.TDR_ERR_LT_ARRAY_MIN_NUM_ERROR;
			}
			iRet = srcBuf.readCString(ref szFrame, (int)cstr_szFrame_size_);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szFrame[cstr_szFrame_size_-1])
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			int szFrame_actualSize3 = TdrTypeUtil.cstrlen(szFrame) + 1;
			if (cstr_szFrame_size_ != szFrame_actualSize3)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			// wLevel has no prefix and no range check. Any 16-bit value is accepted.
			iRet = srcBuf.readUInt16(ref wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			UInt32 cstr_szType_size_ = 0;
			iRet = srcBuf.readUInt32(ref cstr_szType_size_);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)cstr_szType_size_> srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_SIZE;
			}
			if ((int)cstr_szType_size_ > szType.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_GT_ARRAY_MAX_NUM_ERROR;
			}
			if (1 > cstr_szType_size_)
			{
				return TdrError.ErrorType.TDR_ERR_LT_ARRAY_MIN_NUM_ERROR;
			}
			iRet = srcBuf.readCString(ref szType, (int)cstr_szType_size_);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szType[cstr_szType_size_-1])
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			int szType_actualSize4 = TdrTypeUtil.cstrlen(szType) + 1;
			if (cstr_szType_size_ != szType_actualSize4)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			UInt32 cstr_szDesc_size_ = 0;
			iRet = srcBuf.readUInt32(ref cstr_szDesc_size_);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)cstr_szDesc_size_> srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_SIZE;
			}
			if ((int)cstr_szDesc_size_ > szDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_GT_ARRAY_MAX_NUM_ERROR;
			}
			if (1 > cstr_szDesc_size_)
			{
				return TdrError.ErrorType.TDR_ERR_LT_ARRAY_MIN_NUM_ERROR;
			}
			iRet = srcBuf.readCString(ref szDesc, (int)cstr_szDesc_size_);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szDesc[cstr_szDesc_size_-1])
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			int szDesc_actualSize5 = TdrTypeUtil.cstrlen(szDesc) + 1;
			if (cstr_szDesc_size_ != szDesc_actualSize5)
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			return iRet;
		}
		/// <summary>
		/// Same argument checks as unpack. usedSize is likewise written whatever the result.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Turns off endian conversion on the read buffer and reads each string with its full array
		/// capacity as the size, without length prefixes. The field order is the same as in pack.
		/// This reads a different format from unpack and must not be fed pack output.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before any read, so wLevel is also taken without byte-order conversion.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_TOO_LOWER_ERROR;
			}
			// These limits repeat the constructor's array sizes. If a capacity changes there, it
			// must change here too.
			int szIcon_maxActualSize = 32;
			iRet = srcBuf.readCString(ref szIcon, szIcon_maxActualSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szName_maxActualSize = 32;
			iRet = srcBuf.readCString(ref szName, szName_maxActualSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szFrame_maxActualSize = 32;
			iRet = srcBuf.readCString(ref szFrame, szFrame_maxActualSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szType_maxActualSize = 16;
			iRet = srcBuf.readCString(ref szType, szType_maxActualSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szDesc_maxActualSize = 128;
			iRet = srcBuf.readCString(ref szDesc, szDesc_maxActualSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Always creates a fresh TdrVisualBuf and returns its text through buffer, even when a
		/// field fails to print.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// Prints one labelled entry per field, in the same order as the wire layout, and stops at
		/// the first print error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFrame]", szFrame);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// wLevel is printed as a decimal number. The strings are passed as raw byte arrays for
			// printString to render.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szType]", szType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Wraps the array in a TdrReadBuf and passes it to the buffer overload, which produces the
		/// result.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(destBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_UNKOWN_ERROR;
		}
	}
}
