/*
 * Holds one gang dungeon record, a 64-byte zero-terminated string and two 32-bit numbers, and
 * converts it to and from byte arrays and readable text. pack writes the string as a 32-bit size,
 * then its bytes and a terminating zero, then dwDungeonId and dwBeginTime. unpack reads that
 * layout and checks the size against the bytes left, the array length and the terminator position.
 * load instead asks readCString for a fixed 64 bytes with no size in front, so packed and loaded
 * streams have different layouts. The byte[] overloads wrap the array and delegate to the buffer
 * overloads.
 */
namespace PkgCS {
	public class GangDungeonContext : tsf4g_csharp_interface 
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Fixed 64-byte buffer; the text ends at the first zero byte, so pack accepts at most 63
		/// characters.
		/// </summary>
		public byte[]	szOpenId;
		public uint	dwDungeonId;
		public uint	dwBeginTime;
		public GangDungeonContext()
		{
			// Allocated here so that pack, unpack and load always have a 64-byte array to read
			// from or fill.
			this.szOpenId = new byte[64];
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;

			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);	
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize change only when packing succeeds.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;
			// With both version constants at 1, every cutVer ends up as 1, so the too-small branch
			// below cannot fire.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return iRet;
			}
			
			
			// The position for the string's size is remembered and 4 bytes are reserved there,
			// because the size is only known after the string is written.
			int cpiSizePosSzOpenId = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			int cpiBeginPosSzOpenId = destBuf.getUsedSize();
			// The length excludes the terminator; 64 or more leaves no room for the terminator
			// inside the 64-byte field, so it is refused.
			int strLenSzOpenId = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenId);
			if (strLenSzOpenId >= 64)
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				return iRet;
			}
			iRet = destBuf.writeCString(szOpenId, strLenSzOpenId);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The terminator is written explicitly after the text bytes.
			iRet = destBuf.writeUInt8(0);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Size counts from just after the reserved slot, so it includes the terminator; "abc"
			// gives 3 bytes plus one zero, so 4 is written back into the reserved slot.
			int cpiCurSizeSzOpenId = destBuf.getUsedSize() - cpiBeginPosSzOpenId;
			iRet = destBuf.writeUInt32((uint)cpiCurSizeSzOpenId, cpiSizePosSzOpenId);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// The two numbers follow the string in declaration order.
			iRet = destBuf.writeUInt32(dwDungeonId);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwBeginTime);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);	
			// usedSize is set even after a failed unpack.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return iRet;
			}
			uint cpiCurSizeSzOpenId = 0;
			// The 32-bit size written by pack comes first and covers the text plus its terminator.
			iRet = srcBuf.readUInt32(ref cpiCurSizeSzOpenId);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The size may not claim more bytes than remain in the buffer.
			if ((int)cpiCurSizeSzOpenId > srcBuf.getLeftSize())
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				return iRet;
			}
			
			// Nor more than the 64-byte array can hold, so a size of 65 is refused.
			if ((int)cpiCurSizeSzOpenId > szOpenId.GetLength(0))
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				return iRet;
			}
			
			// A size of 0 is refused, since at least the terminator must be present; this also
			// keeps the index size-1 below valid.
			if (1 > cpiCurSizeSzOpenId)
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				return iRet;
			}
			
			iRet = srcBuf.readCString(ref szOpenId,(int)cpiCurSizeSzOpenId);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// The last byte read must be the terminator.
			if (0 != szOpenId[cpiCurSizeSzOpenId-1])
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				return iRet;
			}

			// The first zero must also be the last byte: 'a','b','c',0 with size 4 gives 3+1=4 and
			// passes, while 'a',0,'c',0 gives 1+1=2 and fails.
			int strLenSzOpenId = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenId)+1;
			if (cpiCurSizeSzOpenId != strLenSzOpenId)
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwDungeonId);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwBeginTime);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);	
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Byte-order handling is switched off on the read buffer before any field is read.
			srcBuf.disableEndian();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return iRet;
			}
			// A fixed 64 bytes are requested with no size read first and none of unpack's
			// terminator checks.
			int cpiCurSizeSzOpenId = 64;
			iRet = srcBuf.readCString(ref szOpenId,(int)cpiCurSizeSzOpenId);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwDungeonId);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwBeginTime);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,int indent,char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;
		
			// The string is printed first, then both numbers as decimals.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenId]", this.szOpenId);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwDungeonId]",  "{0:d}", this.dwDungeonId);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwBeginTime]",  "{0:d}", this.dwBeginTime);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			return iRet;
		}


		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Refuses an empty array or a size beyond its length before wrapping it.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}


		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo untouched.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
