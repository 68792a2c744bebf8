/*
 * Keeps one zero-terminated byte string of up to 511 bytes in a fixed 512-byte array and moves it
 * between that array and TDR buffers. pack writes a 4-byte length, then the string bytes, then a
 * closing zero. unpack reads that layout back and checks the length against the buffer, the array
 * and where the string really ends. load reads a fixed 512-byte field with no length prefix, after
 * calling disableEndian on the buffer. Each byte-array overload checks the array, wraps it in a
 * TDR buffer and hands off to the buffer overload, which does the work.
 */
namespace PkgCS
{
	public class MAIL_SYS_NOTICE : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = ((uint)(1));
		public static readonly uint CURRVERSION = ((uint)(1));
		public byte[] szContent;
		
		public MAIL_SYS_NOTICE ()
		{
			// Both codecs depend on this 512-byte size: pack refuses strings of 512 or more bytes,
			// and unpack refuses a length larger than this array.
			this.szContent = new byte[512];
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
		{
			// Returns success without touching szContent, so the bytes already in the array stay
			// as they are.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
			}

			public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
			// The array must be non-null, non-empty and at least size long. buffer and usedSize
			// are written back only when packing succeeds, so a failed call leaves usedSize
			// unchanged.
			if ((null == buffer) || ((int)(0) == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf_inner=new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf_inner,cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			        buffer = destBuf_inner.getBeginPtr();
			        usedSize = destBuf_inner.getUsedSize();
			}
			return iRet;
			}

			public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) 
			{
				tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				// A cutVer of 0 or above CURRVERSION means the current version. Because
				// BASEVERSION and CURRVERSION are both 1, every accepted cutVer ends up as 1.
				if (((uint)(0)==cutVer) || (CURRVERSION<cutVer))
				{
					cutVer=CURRVERSION;
				}
				if (BASEVERSION>cutVer)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
			{
				// Remembers where the 4-byte length goes and reserves room for it, then writes the
				// string after it. The length is filled in afterwards, once the string's size is
				// known.
				int iCurPos = destBuf.getUsedSize();
				iRet = destBuf.reserve(4); 
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				int iCurPos2 = destBuf.getUsedSize();
				int iActualSize = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szContent);
				// A 512-byte string plus its closing zero would need 513 bytes, which is more than
				// the array holds.
				if (iActualSize >= 512)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				iRet = destBuf.writeCString(szContent, iActualSize);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(((byte)(0))); 
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// The stored length counts the string bytes plus the closing zero. Example: "abc"
				// gives cstrlen 3 and four bytes after the prefix, so the stored length is 4 and
				// eight bytes are used in all.
				int iHostSize = destBuf.getUsedSize() - iCurPos2;
				// Writes into the slot reserved at iCurPos, not at the current end of the buffer.
				iRet = destBuf.writeUInt32((uint)iHostSize,iCurPos);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
			}

			public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
			if ((null == buffer) || ((int)(0) == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf_inner=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf_inner,cutVer);
			// usedSize is set even when unpacking fails, to the number of bytes read before
			// reading stopped.
			usedSize = srcBuf_inner.getUsedSize();
			return iRet;
			}

			public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
			{
				tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				if (((uint)(0)==cutVer) || (CURRVERSION<cutVer))
				{
					cutVer=CURRVERSION;
				}
				if (BASEVERSION>cutVer)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
			{
				uint dwHostSize = 0;
				iRet = srcBuf.readUInt32(ref dwHostSize);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// The length must fit in the bytes left in srcBuf and in szContent, and must be at
				// least 1 so the closing zero can be checked.
				if((int)(dwHostSize) > srcBuf.getLeftSize())
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				if ((int)(dwHostSize) > szContent.GetLength(0))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				if (1u > dwHostSize)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				iRet = srcBuf.readCString(ref szContent, (int)(dwHostSize));
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// The last byte read must be zero, and cstrlen plus one must equal the length, so
				// no zero may appear earlier. Example: length 4 with bytes a,0,c,0 gives cstrlen
				// 1, and 1 + 1 = 2 is not 4, so the result is a conflict.
				if (0 != szContent[(int)dwHostSize - 1])
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				int iActualLen1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szContent) + 1;
				if (dwHostSize != iActualLen1)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}
			return iRet;
			}

			public tsf4g_tdr_csharp.TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
			if ((null == buffer) || ((int)(0) == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf_inner=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf_inner,cutVer);
			usedSize = srcBuf_inner.getUsedSize();
			return iRet;
			}

			public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
			{
				// Calls disableEndian on srcBuf before any read, which unpack does not do.
				srcBuf.disableEndian();

				tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				if (((uint)(0)==cutVer) || (CURRVERSION<cutVer))
				{
					cutVer=CURRVERSION;
				}
				int iCurSize;
				if (BASEVERSION>cutVer)
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
			{
				// Reads a fixed 512 bytes with no length prefix, so this layout is not the one
				// pack writes.
				iCurSize = (int)512;
				iRet = srcBuf.readCString(ref szContent, iCurSize);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
			}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf inner_vbuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref inner_vbuf,indent, separator);
			// The text is copied out even when visualize fails, so it may be partial.
			buffer = inner_vbuf.getVisualBuf();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) 
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szContent]", szContent);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				return iRet;
			}
			public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if ((int)(0) == buffer.GetLength(0) || (size > buffer.GetLength(0)))
				{
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				tsf4g_tdr_csharp.TdrReadBuf srcBuf_inner=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
				tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf_inner, ref sizeInfo);
				return iRet;
			}
			public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
			{
				// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
	}

}
