/*
 * Holds one record made of eight unsigned integer fields and three 64-byte zero-terminated byte
 * strings, and converts it to and from binary buffers through the TDR library. pack writes the
 * integers in declaration order, then writes each string behind a 4-byte length that is filled in
 * once the string and its terminator have been written. unpack reads that same layout and checks
 * every length against the remaining input, the 64-byte array and the position of the zero
 * terminator. load expects a different layout: it turns off the buffer's endian handling and reads
 * each string as a fixed 64-count slot with no length prefix. visualize renders every field as
 * labelled text, and each byte[] overload wraps the caller's array in a read or write buffer
 * before delegating.
 */
using tsf4g_tdr_csharp;
namespace RESINFO
{
	public class AnabasisConfig: tsf4g_csharp_interface
	{
		public uint dwId;	
		public ushort wType;	
		public ushort wStepId;	
		public uint dwLevelId;	
		public uint dwBuffId;	
		public uint dwAwardId;	
		public uint dwAwardType;	
		public uint dwFightLv;	
		/// <summary>
		/// Each icon array is 64 bytes and holds zero-terminated text; pack accepts at most 63
		/// bytes before the first zero so the terminator still fits.
		/// </summary>
		public byte[] szBossIcon;
		public byte[] szBoxIcon;
		public byte[] szOpenBoxIcon;
    /// <summary>
    /// Both versions are 1, so after clamping every accepted call works at version 1, and no field
    /// depends on the version.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// The three arrays are allocated here at 64 bytes; unpack uses their current length as the
		/// upper limit for an incoming string, so replacing them with arrays of another size
		/// changes that limit.
		/// </summary>
		public AnabasisConfig ()
		{
			szBossIcon = new byte[64];
			szBoxIcon = new byte[64];
			szOpenBoxIcon = new byte[64];
		}

		/// <summary>
		/// Does nothing beyond reporting success; the fields keep whatever values they already
		/// hold.
		/// </summary>
		public TdrError.ErrorType construct()
		{
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. usedSize and buffer are
		/// updated only on success; on failure they are left as they were.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,  size);

			TdrError.ErrorType	iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Every write is checked, and the first failure returns at once, leaving destBuf partly
		/// written.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{    
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION, is clamped down, so 0 and 5 both become 1;
			// only a value below BASEVERSION fails.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The fixed part is dwId (4 bytes), wType and wStepId (2 each), then five 4-byte
			// fields, 28 bytes in all.
			iRet = destBuf.writeUInt32( dwId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = destBuf.writeUInt16( wType);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = destBuf.writeUInt16( wStepId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = destBuf.writeUInt32( dwLevelId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = destBuf.writeUInt32( dwBuffId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = destBuf.writeUInt32( dwAwardId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = destBuf.writeUInt32( dwAwardType);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = destBuf.writeUInt32( dwFightLv);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			/* calc the sizeinfo of szBossIcon*/
			int pos_syn_0 = destBuf.getUsedSize();
			// Four bytes are reserved at pos_syn_0 as a slot for the string's length, which is not
			// known until the string has been written.
			iRet = destBuf.reserve( 4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iBegin_syn_0 = destBuf.getUsedSize();
			int pre_write_char_len;

			// cstrlen counts the bytes before the first zero; it must stay below 64 or the record
			// is refused.
			pre_write_char_len = TdrTypeUtil.cstrlen( szBossIcon);
			{
			  if (!(pre_write_char_len < 64))
			  {
				  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			  }
			}

			iRet = destBuf.writeCString(szBossIcon, pre_write_char_len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The terminator is written as a separate byte and counts toward the stored length.
			iRet = destBuf.writeUInt8( 0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The length is measured from the end of the reserved slot, so it is the string length
			// plus one; "abc" gives 4. It is written back into the slot at pos_syn_0.
			uint sizeInfoVal_syn_0 = (uint)(destBuf.getUsedSize() - iBegin_syn_0);
			iRet = destBuf.writeUInt32( sizeInfoVal_syn_0,pos_syn_0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/* calc the sizeinfo of szBoxIcon*/
			int pos_syn_1 = destBuf.getUsedSize();
			// The same slot, write and back-fill steps are repeated for szBoxIcon;
			// sizeInfoVal_syn_0 is reused to hold its length.
			iRet = destBuf.reserve( 4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iBegin_syn_1 = destBuf.getUsedSize();
			pre_write_char_len = TdrTypeUtil.cstrlen( szBoxIcon);
			{
			  if (!(pre_write_char_len < 64))
			  {
				  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			  }
			}

			iRet = destBuf.writeCString(szBoxIcon, pre_write_char_len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8( 0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			sizeInfoVal_syn_0 = (uint)(destBuf.getUsedSize() - iBegin_syn_1);
			iRet = destBuf.writeUInt32( sizeInfoVal_syn_0,pos_syn_1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			/* calc the sizeinfo of szOpenBoxIcon*/
			int pos_syn_2 = destBuf.getUsedSize();
			// The last string follows the same pattern; with all three strings empty the packed
			// record is 28 + 3 × (4 + 1) = 43 bytes.
			iRet = destBuf.reserve( 4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iBegin_syn_2 = destBuf.getUsedSize();
			pre_write_char_len = TdrTypeUtil.cstrlen( szOpenBoxIcon);
			{
			  if (!(pre_write_char_len < 64))
			  {
				  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			  }
			}

			iRet = destBuf.writeCString(szOpenBoxIcon, pre_write_char_len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8( 0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			sizeInfoVal_syn_0 = (uint)(destBuf.getUsedSize() - iBegin_syn_2);
			iRet = destBuf.writeUInt32( sizeInfoVal_syn_0,pos_syn_2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// usedSize is set even when decoding fails, so it shows how far the read got before the
		/// error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads exactly the layout pack writes, stopping at the first failed read or failed check.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(  ref dwId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = srcBuf.readUInt16(  ref wType);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = srcBuf.readUInt16(  ref wStepId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = srcBuf.readUInt32(  ref dwLevelId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = srcBuf.readUInt32(  ref dwBuffId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = srcBuf.readUInt32(  ref dwAwardId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = srcBuf.readUInt32(  ref dwAwardType);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = srcBuf.readUInt32(  ref dwFightLv);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			// The string's 4-byte length comes first and is checked in order: it must not exceed
			// the bytes left in the input, must fit the 64-byte array, and must be at least 1 so
			// there is room for the terminator.
			uint srcCount_syn_0 = 0;
			iRet = srcBuf.readUInt32(ref srcCount_syn_0);
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			  return iRet;
			}

			if (srcCount_syn_0 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (srcCount_syn_0 > szBossIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > srcCount_syn_0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}  
			// The count passed here is the validated prefix, so this read cannot run past the end
			// of szBossIcon.
			iRet = srcBuf.readCString(ref szBossIcon, (int)srcCount_syn_0);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			// The last byte of the counted run must be the zero terminator.
			if (0 != szBossIcon[srcCount_syn_0-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}   

			// The length must also match the first zero. With prefix 4 and bytes "a\0b\0" the last
			// byte is zero, but cstrlen gives 1, so 2 ≠ 4 and the record is refused.
			int destCount_syn_0 = TdrTypeUtil.cstrlen(szBossIcon) + 1;
			if (srcCount_syn_0 != destCount_syn_0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			} 

			// szBoxIcon is checked the same way: input size, capacity, minimum 1, trailing zero,
			// first zero.
			uint srcCount_syn_1 = 0;
			iRet = srcBuf.readUInt32(ref srcCount_syn_1);
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			  return iRet;
			}

			if (srcCount_syn_1 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (srcCount_syn_1 > szBoxIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > srcCount_syn_1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}  
			iRet = srcBuf.readCString(ref szBoxIcon, (int)srcCount_syn_1);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			if (0 != szBoxIcon[srcCount_syn_1-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}   

			destCount_syn_0 = TdrTypeUtil.cstrlen(szBoxIcon) + 1;
			if (srcCount_syn_1 != destCount_syn_0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			} 

			// szOpenBoxIcon goes through the same five checks.
			uint srcCount_syn_2 = 0;
			iRet = srcBuf.readUInt32(ref srcCount_syn_2);
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			  return iRet;
			}

			if (srcCount_syn_2 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (srcCount_syn_2 > szOpenBoxIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > srcCount_syn_2)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}  
			iRet = srcBuf.readCString(ref szOpenBoxIcon, (int)srcCount_syn_2);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			if (0 != szOpenBoxIcon[srcCount_syn_2-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}   

			destCount_syn_0 = TdrTypeUtil.cstrlen(szOpenBoxIcon) + 1;
			if (srcCount_syn_2 != destCount_syn_0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			} 



			// Success is reached only after all three strings pass their checks.
			return iRet;
		}

		/// <summary>
		/// Same argument checks as unpack; usedSize is set whether or not load succeeds.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType 	iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}


		/// <summary>
		/// Reads the integers in the same order as unpack, but with a different buffer mode and
		/// string layout, so load and unpack expect different input bytes.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian handling is turned off before any read, which affects every integer read
			// below.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(  ref dwId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = srcBuf.readUInt16(  ref wType);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = srcBuf.readUInt16(  ref wStepId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = srcBuf.readUInt32(  ref dwLevelId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = srcBuf.readUInt32(  ref dwBuffId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = srcBuf.readUInt32(  ref dwAwardId);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = srcBuf.readUInt32(  ref dwAwardType);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			iRet = srcBuf.readUInt32(  ref dwFightLv);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}   

			// Each string is read with a fixed count of 64 and has no length prefix, so nothing
			// here compares the bytes read against a terminator.
			int srcCount_syn_0 = 64;
			iRet = srcBuf.readCString(ref szBossIcon,srcCount_syn_0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// szBoxIcon gets the same fixed 64 count, directly after szBossIcon.
			int srcCount_syn_1 = 64;
			iRet = srcBuf.readCString(ref szBoxIcon,srcCount_syn_1);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// szOpenBoxIcon is read last, again with a count of 64.
			int srcCount_syn_2 = 64;
			iRet = srcBuf.readCString(ref szOpenBoxIcon,srcCount_syn_2);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}


    /// <summary>
    /// buffer receives the text even when iRet reports an error, holding only the fields printed
    /// before the failure.
    /// </summary>
    public TdrError.ErrorType visualize(  ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}


		/// <summary>
		/// Prints each field with its bracketed name, integers with the "{0:d}" decimal format, and
		/// stops at the first failed print.
		/// </summary>
		public TdrError.ErrorType visualize(  ref TdrVisualBuf destBuf, int indent, char separator)
		{  
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}",dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wType]", "{0:d}",wType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStepId]", "{0:d}",wStepId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevelId]", "{0:d}",dwLevelId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuffId]", "{0:d}",dwBuffId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardId]", "{0:d}",dwAwardId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardType]", "{0:d}",dwAwardType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFightLv]", "{0:d}",dwFightLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The three byte arrays are printed as strings rather than as numbers.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBossIcon]",  szBossIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBoxIcon]",  szBoxIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenBoxIcon]",  szOpenBoxIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


      return iRet;
		}
		
		/// <summary>
		/// Applies the same buffer checks as the other wrappers before delegating.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,  size);
			TdrError.ErrorType 	iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so callers
		/// cannot use it to learn a packed length.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
