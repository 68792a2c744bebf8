/*
 * Holds one activity entry and converts it between its fields and TDR byte formats. pack and
 * unpack use a layout where each string is preceded by a 4-byte length, while load reads a layout
 * with fixed-width strings and no prefixes. Every format starts with iDataType, which is then
 * passed as the selector that decides how stActData is written, read and printed, so it must be
 * set before the union is used. Each method stops at the first failing step and returns its error
 * code, leaving any fields already read in place. visualize prints the same fields in the same
 * order as text.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class ActivityDataElem : tsf4g_csharp_interface
	{
		public readonly static uint BASEVERSION = 1;
		/// <summary>
		/// CURRVERSION is the value that a cutVer of 0, or one above it, is clamped to before the
		/// version check in pack, unpack and load.
		/// </summary>
		public readonly static uint CURRVERSION = 23;
		public Int32 iDataType;
		public UnionActivity stActData;
		/// <summary>
		/// szPageUrl and szButton are NUL-terminated byte strings whose capacity includes the
		/// terminator, so pack accepts at most 511 and 31 text bytes.
		/// </summary>
		public Byte[] szPageUrl;
		public Byte[] szButton;
		public Int32 iButtionAction;
		public Int32 iPlatId;

		/// <summary>
		/// Allocates the union and the fixed-capacity string buffers; the integer fields start at
		/// 0.
		/// </summary>
		public ActivityDataElem()
		{
			stActData = new UnionActivity();
			szPageUrl = new Byte[512];
			szButton = new Byte[32];
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Wraps the caller's array in a TdrWriteBuf of size bytes. buffer and usedSize are updated
		/// only when packing succeeds, so on error usedSize keeps its old value.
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
			// A cutVer of 0 selects the newest layout: for example, 0 and 30 both become 23.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
			}

			iRet = destBuf.writeInt32(iDataType);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			// The type code is written ahead of the union so that unpack and load can read it
			// first and pick the same union member.
			long iSelector = iDataType;
			iRet = stActData.pack(iSelector, ref destBuf, cutVer);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			// Reserves a 4-byte slot for the length, writes the text and its terminator, then goes
			// back and fills the slot. For szPageUrl holding "abc", cstrlen gives 3, four bytes
			// are written and 4 is stored in the slot.
			int iExtractLenPos = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			int iCurUsedSize = destBuf.getUsedSize();
			int iNameLen = TdrTypeUtil.cstrlen(szPageUrl);
			// cstrlen must stop before the last byte of the 512-byte buffer, leaving room for the
			// terminator that the length counts.
			if (!(iNameLen < 512))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CHAR_STRING_VALUE;
			}
			iRet = destBuf.writeCString(szPageUrl, iNameLen);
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

			// Same reserve, write and backfill sequence as for szPageUrl, bounded by the 32-byte
			// capacity of szButton.
			int iExtractLenPosPos = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			int iCurUsedSizePos = destBuf.getUsedSize();
			int iNamePosLen = TdrTypeUtil.cstrlen(szButton);
			if (!(iNamePosLen < 32))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CHAR_STRING_VALUE;
			}
			iRet = destBuf.writeCString(szButton, iNamePosLen);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			int usedLenPos = destBuf.getUsedSize() - iCurUsedSizePos;
			iRet = destBuf.writeUInt32((uint)usedLenPos, iExtractLenPosPos);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iButtionAction);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iPlatId);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Unlike pack, this sets usedSize even on failure, telling how far reading got before the
		/// error.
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

		/// <summary>
		/// Reads the layout that pack writes, in the same order and with the same cutVer clamp.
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
				return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
			}

			iRet = srcBuf.readInt32(ref iDataType);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			long iSelector = iDataType;
			iRet = stActData.unpack(iSelector, ref srcBuf, cutVer);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			// Each string's length prefix is checked in turn. It must fit in the bytes left, fit
			// in the field's capacity, and be at least 1 because it counts the terminator.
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
			if ((int)usedLen > szPageUrl.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CHAR_STRING_VALUE;
			}

			if (0 == usedLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szPageUrl, (int)usedLen);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			// After reading, the prefix must match the text: the last byte must be 0 and no
			// earlier 0 may occur. A prefix of 4 over "abc\0" passes; over "a\0c\0" cstrlen gives
			// 1, so 2 differs from 4 and the read fails.
			if (0 != szPageUrl[usedLen - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			long iStrLen3 = TdrTypeUtil.cstrlen(szPageUrl) + 1;
			if (usedLen != iStrLen3)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// szButton gets the same checks, bounded by its 32-byte capacity.
			uint usedLenPos = 0;
			iRet = srcBuf.readUInt32(ref usedLenPos);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			if ((int)usedLenPos > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
			}
			if ((int)usedLenPos > szButton.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_CHAR_STRING_VALUE;
			}

			if (0 == usedLenPos)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szButton, (int)usedLenPos);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			if (0 != szButton[usedLenPos - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			long iStrLenPos3 = TdrTypeUtil.cstrlen(szButton) + 1;
			if (usedLenPos != iStrLenPos3)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readInt32(ref iButtionAction);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPlatId);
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
		/// Reads a different layout from unpack. After disableEndian is called on srcBuf, the
		/// strings are taken as fixed 512- and 32-byte fields with no length prefixes or text
		/// checks.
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

			iRet = srcBuf.readInt32(ref iDataType);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			long iSelector = iDataType;
			iRet = stActData.load(iSelector, ref srcBuf, cutVer);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			Int32 iNumValue3 = 512;
			iRet = srcBuf.readCString(ref szPageUrl, iNumValue3);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			Int32 iNumValuePos3 = 32;
			iRet = srcBuf.readCString(ref szButton, iNumValuePos3);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iButtionAction);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iPlatId);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Renders the element into a new TdrVisualBuf and hands back its text; buffer is assigned
		/// even when an error occurred.
		/// </summary>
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
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDataType]", "{0:d}", iDataType);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stActData]", true);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			// A negative indent is passed through unchanged; otherwise the union's fields are
			// nested one level deeper than this element's.
			long iSelector = iDataType;
			if (0 > indent)
			{
				iRet = stActData.visualize(iSelector, ref destBuf, indent, separator);
			}
			else
			{
				iRet = stActData.visualize(iSelector, ref destBuf, indent + 1, separator);
			}
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPageUrl]", szPageUrl);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szButton]", szButton);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iButtionAction]", "{0:d}", iButtionAction);
			if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlatId]", "{0:d}", iPlatId);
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
