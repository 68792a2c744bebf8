/*
 * Converts a profile record to and from TDR buffers and prints it as text; the record holds three
 * fixed-capacity byte strings (id, portrait, nickname) and three integers. pack writes each string
 * as a 4-byte length, then its bytes, then a zero terminator. unpack reads that same layout back
 * field by field and checks each length strictly. load reads a different, fixed-width layout in
 * which each string fills its whole capacity. The byte-array overloads only validate their
 * arguments and wrap the array in a reader or writer, so the field order inside the buffer
 * overloads is the wire format.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class detailinfo : tsf4g_csharp_interface 
	{
		/// <summary>
		/// These array sizes are the capacities that pack checks strings against (at most 63, 255
		/// and 127 bytes before the terminator). unpack also uses them as the upper bound for an
		/// incoming length prefix, but it reads the current array's length, so replacing an array
		/// changes only the unpack bound.
		/// </summary>
		public detailinfo ()
		{
			szOpenid = new byte[64];
			szPortrait = new byte[256];
			szNickname = new byte[128];
		}
		
		/// <summary>
		/// Both versions are 1, so every cutVer given to pack, unpack or load resolves to 1: zero
		/// and any larger value are clamped to CURRVERSION before the BASEVERSION check.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte[] szOpenid;
		public Int32 iGender;
		public byte[] szPortrait;
		public byte[] szNickname;
		public uint dwScore;
		public Int32 iRank;
		
		/// <summary>
		/// Does no work and always reports success; the fields keep whatever the constructor or an
		/// earlier unpack or load left in them.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      
      
			return iRet;
		}
		
		/// <summary>
		/// A null or empty array, or a size larger than the array, fails before anything is
		/// written. On success the caller's reference is set to the writer's start array and
		/// usedSize to the bytes written; on any failure both ref arguments keep their old values.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		/// <summary>
		/// For strings of lengths a, b and c the output is 27 + a + b + c bytes: three 4-byte
		/// length prefixes, three terminators, and 4 bytes each for gender, score and rank. With
		/// all strings empty it is 27 bytes. An error returns at once and leaves any bytes already
		/// written in destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
    	if( 0 == cutVer || CURRVERSION < cutVer ) 
    	{
    		cutVer = CURRVERSION;
    	}
    

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The offset is saved before the 4-byte slot is reserved, so the string's length,
			// known only after it is written, can be stored back at this offset.
			Int32 iBeginPos = destBuf.getUsedSize();
			
			iRet = destBuf.reserve(4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			{
				// Measured after the reserve, so the stored length counts the string bytes and
				// terminator but not the prefix itself; for "abc" the prefix holds 4.
				Int32 iBeginPosLPWZ = destBuf.getUsedSize();
				
				Int32 iCount = TdrTypeUtil.cstrlen(szOpenid); 
				

				// The string must leave room for its terminator inside the 64-byte array, so 63 is
				// the longest accepted; the later strings use 256 and 128 the same way.
				if (iCount >= 64)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				iRet = destBuf.writeCString(szOpenid, iCount);
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// The terminator is counted in the length, which is what unpack needs when it
				// checks that the last byte of each string is zero.
				iRet = destBuf.writeUInt8(0);
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				Int32 usedSize = destBuf.getUsedSize() - iBeginPosLPWZ;
				
				iRet = destBuf.writeUInt32((uint)usedSize, iBeginPos); 
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)  
				{
					return iRet;
				}
			}

			iRet = destBuf.writeInt32(iGender);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iBeginPos = destBuf.getUsedSize();
			
			iRet = destBuf.reserve(4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			{
				Int32 iBeginPosLPWZ = destBuf.getUsedSize();
				
				Int32 iCount = TdrTypeUtil.cstrlen(szPortrait); 
				

				if (iCount >= 256)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				iRet = destBuf.writeCString(szPortrait, iCount);
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0);
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				Int32 usedSize = destBuf.getUsedSize() - iBeginPosLPWZ;
				
				iRet = destBuf.writeUInt32((uint)usedSize, iBeginPos); 
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)  
				{
					return iRet;
				}
			}
			
			iBeginPos = destBuf.getUsedSize();
			
			iRet = destBuf.reserve(4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			{
				Int32 iBeginPosLPWZ = destBuf.getUsedSize();
				
				Int32 iCount = TdrTypeUtil.cstrlen(szNickname); 
				

				if (iCount >= 128)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				iRet = destBuf.writeCString(szNickname, iCount);
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				iRet = destBuf.writeUInt8(0);
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				Int32 usedSize = destBuf.getUsedSize() - iBeginPosLPWZ;
				
				iRet = destBuf.writeUInt32((uint)usedSize, iBeginPos); 
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)  
				{
					return iRet;
				}
			}

			iRet = destBuf.writeUInt32(dwScore);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iRank);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// Unlike pack, usedSize is assigned whether or not the read succeeds, so after a failure
		/// it shows how far the reader got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// Reads the fields in the order pack wrote them. A string is accepted only if its prefix
		/// fits both the remaining input and the target array, is at least 1, ends on a zero byte,
		/// and equals cstrlen plus one. A prefix of 4 with bytes "ab", 0, 0 passes the last-byte
		/// test but fails the last one, since 2 + 1 is 3. Fields read before a failure keep their
		/// new values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
    	if( 0 == cutVer || CURRVERSION < cutVer ) 
    	{
    		cutVer = CURRVERSION;
    	}
    

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
      
			uint iSizeInfo = 0;
			
			iRet = srcBuf.readUInt32(ref iSizeInfo);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The remaining-input check comes first, so a truncated buffer reports a short read
			// even when the prefix is also too large for the array.
			if ((Int32)iSizeInfo > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if ((Int32)iSizeInfo > szOpenid.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			// A prefix of 0 is refused because even an empty string carries its terminator.
			if (1 > iSizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString(ref szOpenid, (Int32)iSizeInfo);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (0 !=szOpenid[(Int32)iSizeInfo -1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			Int32 size = TdrTypeUtil.cstrlen(szOpenid) + 1;
			
			if (iSizeInfo != size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readInt32(ref iGender);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iSizeInfo = 0;
			
			iRet = srcBuf.readUInt32(ref iSizeInfo);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ((Int32)iSizeInfo > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if ((Int32)iSizeInfo > szPortrait.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (1 > iSizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString(ref szPortrait, (Int32)iSizeInfo);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (0 !=szPortrait[(Int32)iSizeInfo -1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			size = TdrTypeUtil.cstrlen(szPortrait) + 1;
			
			if (iSizeInfo != size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			iSizeInfo = 0;
			
			iRet = srcBuf.readUInt32(ref iSizeInfo);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ((Int32)iSizeInfo > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if ((Int32)iSizeInfo > szNickname.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (1 > iSizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString(ref szNickname, (Int32)iSizeInfo);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (0 !=szNickname[(Int32)iSizeInfo -1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			size = TdrTypeUtil.cstrlen(szNickname) + 1;
			
			if (iSizeInfo != size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readUInt32(ref dwScore);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iRank);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// Reads a fixed layout of 460 bytes with no length prefixes and no terminator or length
		/// checks: 64 bytes of id, 4 of gender, 256 of portrait, 128 of nickname, then 4 each for
		/// score and rank. disableEndian is called on the caller's reader first, and nothing here
		/// reverses it.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
    	if( 0 == cutVer || CURRVERSION < cutVer ) 
    	{
    		cutVer = CURRVERSION;
    	}
    

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			Int32 iCount = 64; 
			
			iRet = srcBuf.readCString(ref szOpenid, iCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iGender);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iCount = 256; 
			
			iRet = srcBuf.readCString(ref szPortrait, iCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iCount = 128; 
			
			iRet = srcBuf.readCString(ref szNickname, iCount);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt32(ref dwScore);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iRank);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			return iRet;
		}
		
		/// <summary>
		/// The text is assigned to buffer even when a field fails to print, so a failure returns
		/// the lines written up to that point.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
		
		/// <summary>
		/// Writes one labelled line per field in declaration order: strings through printString,
		/// numbers through printVariable with "{0:d}". The first failing field stops the rest.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, @"[szOpenid]", szOpenid);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, @"[iGender]", @"{0:d}", iGender);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, @"[szPortrait]", szPortrait);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, @"[szNickname]", szNickname);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, @"[dwScore]", @"{0:d}", dwScore);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, @"[iRank]", @"{0:d}", iRank);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf and leaves sizeInfo
		/// as the caller passed it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
		  	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
