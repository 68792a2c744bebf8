/*
 * Holds a GM command as a zero-terminated byte string in a fixed 256-byte array and moves it to
 * and from the wire in two formats. pack and unpack use a 4-byte length prefix that counts the
 * string plus its terminator; the prefix slot is reserved first and back-filled once the string is
 * written. load instead reads the full 256 bytes with no prefix. The byte-array overloads validate
 * the array and hand off to the TdrWriteBuf/TdrReadBuf overloads, and visualize prints the string
 * under the [szCmd] label.
 */
namespace PkgCS 
{
	/// <PkgSummary>
	/// GM命令
	/// </PkgSummary>
	/// <PkgParam name="szCmd">
	/// 命令字符串
	/// </PkgParam>
	/// <PkgAction>request</PkgAction>
	public class CSGMCmdReq : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Fixed 256-byte command buffer whose text ends at the first zero byte, so at most 255
		/// bytes of text fit.
		/// </summary>
		public byte[]             szCmd;

		public CSGMCmdReq ()
		{
			szCmd = new byte[256];
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,
										int size,
										ref int usedSize,
										uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf descBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType terror = pack(ref descBuf, cutVer);
			if (terror == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are written back only after a successful pack.
				buffer = descBuf.getBeginPtr();
				usedSize = descBuf.getUsedSize();
			}
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
												uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 or anything above CURRVERSION is clamped to CURRVERSION, so with both
			// constants at 1 every call proceeds as version 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Remembers where the 4-byte length slot begins, so writeUInt32 can fill it once the
			// string's packed size is known.
			int iLenPos = destBuf.getUsedSize();
			terror = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			int iCurLenUsed = destBuf.getUsedSize();

			//	szCmd string
			int iStringLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szCmd);
			// A string of 256 or more bytes leaves no room for the terminator in a 256-byte field,
			// so it is refused before the string is written.
			if (!(iStringLen < 256))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			terror = destBuf.writeCString(szCmd,iStringLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			// The terminator is written separately because writeCString is given only the text
			// length.
			terror = destBuf.writeUInt8(0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			
			// The packed length covers the text and its terminator. For "help", cstrlen is 4, 5
			// bytes follow the slot, and 5 is stored at iLenPos.
			int iCurPackLen = destBuf.getUsedSize()-iCurLenUsed;
			terror = destBuf.writeUInt32((uint)(iCurPackLen), iLenPos);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			return terror;
		}	

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, 
										int size, 
										ref int usedSize, 
										uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType terror = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, 
												uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			uint uiLen = 0;
			terror = srcBuf.readUInt32(ref uiLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			// The prefix must fit in the bytes still unread and in szCmd, and it must be at least
			// 1 so that a terminator exists. A prefix of 0 or 300 is refused before any string
			// bytes are read.
			if ((int)uiLen > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)uiLen > szCmd.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > uiLen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			//	szCmd string
			terror = srcBuf.readCString(ref szCmd, (int)uiLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}
			// The last byte read must be zero, and, with cstrlen counting up to the first zero, no
			// earlier zero may appear. With prefix 5, 'h','e','l','p',0 passes, while
			// 'h',0,'l','p',0 gives cstrlen 1 plus 1, which is not 5, so it fails.
			if (0 != szCmd[(int)uiLen-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			int iStringLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szCmd) +1 ; 
			if (uiLen != iStringLen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,
										int size,
										ref int usedSize,
										uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType terror = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
												uint cutVer)
		{
			srcBuf.disableEndian();
			
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// load ignores any length prefix and reads the whole 256-byte field as it sits in the
			// buffer.
			int iStringLen = 256;
			terror = srcBuf.readCString(ref szCmd,  iStringLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,
			int indent,
			char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf srcVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType terror = visualize(ref srcVisualBuf, indent, separator);
			buffer = srcVisualBuf.getVisualBuf();
			return terror;
		}

		//将签出的内容流入目标缓冲区
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
													int indent,
													char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			terror = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szCmd]", szCmd);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, 
													int size, 
													ref uint sizeInfo )
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType terror = getSizeInfo(srcBuf, ref sizeInfo);
			return terror;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, 
													ref uint sizeInfo )
		{
			// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO; the length prefix that pack writes is
			// not exposed through this call.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
