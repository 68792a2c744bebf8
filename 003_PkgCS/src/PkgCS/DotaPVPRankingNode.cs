/*
 * Converts one ranking entry, made of fixed-capacity zero-terminated byte strings and unsigned
 * integers, to and from TDR buffers. pack and unpack use a length-prefixed layout: each string is
 * a 4-byte length that counts its terminator, then its bytes, then a zero. load reads a different
 * fixed-width layout in which each string fills its whole array capacity with no prefix. All three
 * walk the fields in the same order and stop at the first error, returning that code, so fields
 * read before a failure keep their new values. construct resets only the scalar fields, and
 * visualize renders every field as labeled text.
 */
namespace PkgCS
{
	/// <summary>
	/// pack and load hard-code the capacities 64 and 258 instead of reading the array lengths, so
	/// changing a capacity in the constructor means changing those numbers too.
	/// </summary>
	public class DotaPVPRankingNode:tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates the string buffers. Each holds a zero-terminated value, so the usable text is
		/// one byte shorter than the capacity, for example at most 63 bytes in szOpenid.
		/// </summary>
		public DotaPVPRankingNode()
		{
			szOpenid = new byte[64];
			szRankerName = new byte[64];
			szRankerUrl = new byte[258];
			szGangName = new byte[64];
		}
		/// <summary>
		/// Both versions are 1, so any requested cutVer is normalized to 1, and the cut-version
		/// check in pack, unpack and load cannot fail with these values.
		/// </summary>
		public readonly static uint BASEVERSION = 1;
		
		public readonly static uint CURRVERSION = 1;
		
		/// <summary>
		/// Sets default scalars (bPlatId and bRankType to 3, bLevel to 1, the rest to 0) and always
		/// returns TDR_NO_ERROR. The four string arrays keep whatever bytes they already hold.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			this.bPlatId = 3;
			this.bRankType = 3;
			this.dwCombatBum = 0;
			this.bLevel = 1;
			this.bVIPLevel = 0;
			this.wUsedMapIDDefine = 0;
			this.wUsedMapIDCombat = 0;
			this.dwRanking = 0;
			return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before wrapping the
		/// first size bytes in a write buffer. buffer and usedSize are updated only on success,
		/// with buffer taking the write buffer's begin pointer. On any error both are left as
		/// passed in.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((( null == buffer ) || ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0)) ))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		
		/// <summary>
		/// Writes the fields in wire order and returns at the first failing write, so a failed pack
		/// leaves destBuf partly written.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			int begin_1 = 0;
			int end_1 = 0;
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			uint length_1 = 0;
			
			
			// For example, cutVer 0 or 7 both become 1, and cutVer 1 stays 1.
			if ( cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The length slot is reserved before the string is written because the length is only
			// known once the terminator is out. begin_1 remembers where to patch the length, and
			// end_1 marks where the string starts.
			begin_1 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			end_1 = destBuf.getUsedSize();
			
			
			// A value of 64 or more bytes before its first zero, including an array with no zero
			// at all, is refused, because with its terminator it would not fit the 64-byte field
			// that unpack checks against.
			length_1 = (uint)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid);
			if ( length_1 >= (uint)64 )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szOpenid, (int)length_1);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// The terminator is written separately because writeCString is given only the text
			// length.
			iRet = destBuf.writeUInt8((byte)0);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			// For example, szOpenid holding "abc" writes 3 bytes plus the zero, so 4 is patched
			// into the slot at begin_1 and the field takes 8 bytes in total.
			length_1 = (uint)(destBuf.getUsedSize() - end_1);
			iRet = destBuf.writeUInt32( length_1, begin_1 );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(bPlatId);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(bRankType);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// szRankerName uses the same reserve, write, terminate and patch sequence as szOpenid.
			begin_1 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			end_1 = destBuf.getUsedSize();
			
			
			length_1 = (uint)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szRankerName);
			if ( length_1 >= (uint)64 )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szRankerName, (int)length_1);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8((byte)0);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			length_1 = (uint)(destBuf.getUsedSize() - end_1);
			iRet = destBuf.writeUInt32( length_1, begin_1 );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// The URL field allows up to 257 text bytes, matching its 258-byte array.
			begin_1 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			end_1 = destBuf.getUsedSize();
			
			
			length_1 = (uint)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szRankerUrl);
			if ( length_1 >= (uint)258 )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szRankerUrl, (int)length_1);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8((byte)0);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			length_1 = (uint)(destBuf.getUsedSize() - end_1);
			iRet = destBuf.writeUInt32( length_1, begin_1 );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// Plain integers follow with no prefix, in the order dwCombatBum, bLevel, bVIPLevel,
			// then the two 16-bit map ids.
			iRet = destBuf.writeUInt32(dwCombatBum);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(bLevel);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(bVIPLevel);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt16(wUsedMapIDDefine);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt16(wUsedMapIDCombat);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// szGangName reuses the same prefix-patch sequence, followed by the trailing
			// dwRanking.
			begin_1 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			end_1 = destBuf.getUsedSize();
			
			
			length_1 = (uint)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szGangName);
			if ( length_1 >= (uint)64 )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szGangName, (int)length_1);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8((byte)0);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			length_1 = (uint)(destBuf.getUsedSize() - end_1);
			iRet = destBuf.writeUInt32( length_1, begin_1 );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt32(dwRanking);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		}
		
		/// <summary>
		/// Validates the buffer like pack, then reads from its first size bytes. usedSize is set
		/// even when decoding fails, reporting how far the read buffer got before the error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((( null == buffer ) || ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0)) ))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		/// Reads the layout pack produces and checks each string prefix before reading that string
		/// into its field.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			uint length_1 = 0;
			
			
			if ( cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The prefix counts the terminator, so for "abc" it is 4.
			iRet = srcBuf.readUInt32(ref length_1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			// The checks run in this order: the prefix must fit the remaining input, must not
			// exceed the array capacity, and must be at least 1 so the terminator check below has
			// a byte to inspect. A prefix of 0 fails here instead of indexing position -1.
			if (length_1 > srcBuf.getLeftSize() )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( szOpenid.GetLength(0) < length_1 )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ((uint)1 > length_1 )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szOpenid, (int)length_1);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			// The last byte read must be the terminator, and the recount below rejects an embedded
			// zero. With prefix 4 and bytes "a\0c\0", cstrlen gives 1, and 1+1 is not 4, so
			// TDR_ERR_STR_LEN_CONFLICT is returned.
			if ( 0 != szOpenid[length_1-1] )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			if ( length_1 != tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid) + 1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			iRet = srcBuf.readUInt8(ref bPlatId);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bRankType);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// szRankerName gets the same four checks and the same terminator tests, after the two
			// single-byte fields.
			iRet = srcBuf.readUInt32(ref length_1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			if (length_1 > srcBuf.getLeftSize() )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( szRankerName.GetLength(0) < length_1 )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ((uint)1 > length_1 )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szRankerName, (int)length_1);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			if ( 0 != szRankerName[length_1-1] )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			if ( length_1 != tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szRankerName) + 1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			// szRankerUrl is checked against its own 258-byte capacity through GetLength, not a
			// fixed number.
			iRet = srcBuf.readUInt32(ref length_1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			if (length_1 > srcBuf.getLeftSize() )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( szRankerUrl.GetLength(0) < length_1 )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ((uint)1 > length_1 )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szRankerUrl, (int)length_1);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			if ( 0 != szRankerUrl[length_1-1] )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			if ( length_1 != tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szRankerUrl) + 1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// Fixed-size integers need no length checks. Any error from their reads is passed
			// straight back.
			iRet = srcBuf.readUInt32(ref dwCombatBum);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bLevel);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bVIPLevel);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16(ref wUsedMapIDDefine);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16(ref wUsedMapIDCombat);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// szGangName gets the same checks before the final dwRanking.
			iRet = srcBuf.readUInt32(ref length_1);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			if (length_1 > srcBuf.getLeftSize() )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( szGangName.GetLength(0) < length_1 )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ((uint)1 > length_1 )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szGangName, (int)length_1);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			if ( 0 != szGangName[length_1-1] )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			if ( length_1 != tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szGangName) + 1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			iRet = srcBuf.readUInt32(ref dwRanking);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		}
		
		/// <summary>
		/// Uses the same buffer validation and usedSize reporting as the unpack wrapper, but
		/// decodes the fixed-width layout.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((( null == buffer ) || ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0)) ))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		/// Reads each string as a fixed block of its full capacity, with no prefix and no
		/// terminator check, and reads the integers in the same order as unpack.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the caller's buffer before any field is read, so the
			// integers in this layout are read with that buffer setting applied.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			uint length_1 = 0;
			
			
			if ( cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The width is 64 bytes whatever the text length, so a value "abc" still consumes 64
			// bytes of input.
			length_1 = 64;
			iRet = srcBuf.readCString(ref szOpenid, (int)length_1);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bPlatId);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bRankType);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			length_1 = 64;
			iRet = srcBuf.readCString(ref szRankerName, (int)length_1);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// The URL block is 258 bytes wide, unlike the 64-byte blocks around it.
			length_1 = 258;
			iRet = srcBuf.readCString(ref szRankerUrl, (int)length_1);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwCombatBum);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bLevel);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bVIPLevel);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16(ref wUsedMapIDDefine);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt16(ref wUsedMapIDCombat);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// The gang name block is 64 bytes, read just before the final 32-bit dwRanking.
			length_1 = 64;
			iRet = srcBuf.readCString(ref szGangName, (int)length_1);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwRanking);
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		}
		
		/// <summary>
		/// Renders into a fresh visual buffer and returns its text even when a field fails, so
		/// buffer may hold a partial listing alongside the error code.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		/// <summary>
		/// Prints each field with its bracketed name at the given indent and separator. Byte fields
		/// use two-digit hex such as 0x03, while the 32-bit and 16-bit values use plain decimal.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
				tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
				if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
				return iRet;
				}
			
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPlatId]", "0x{0:x2}", bPlatId);
				if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
				return iRet;
				}
			
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRankType]", "0x{0:x2}", bRankType);
				if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
				return iRet;
				}
			
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szRankerName]", szRankerName);
				if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
				return iRet;
				}
			
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szRankerUrl]", szRankerUrl);
				if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
				return iRet;
				}
			
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCombatBum]", "{0:d}", dwCombatBum);
				if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
				return iRet;
				}
			
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "0x{0:x2}", bLevel);
				if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
				return iRet;
				}
			
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bVIPLevel]", "0x{0:x2}", bVIPLevel);
				if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
				return iRet;
				}
			
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUsedMapIDDefine]", "{0:d}", wUsedMapIDDefine);
				if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
				return iRet;
				}
			
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUsedMapIDCombat]", "{0:d}", wUsedMapIDCombat);
				if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
				return iRet;
				}
			
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangName]", szGangName);
				if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
				return iRet;
				}
			
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRanking]", "{0:d}", dwRanking);
				if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
				return iRet;
				}
			return iRet;
		}
		
		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a bad buffer and otherwise whatever the
		/// inner overload returns. Neither overload writes sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((( null == buffer ) || ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0)) ))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		/// <summary>
		/// Zero-terminated text in a 64-byte array. pack sends only the bytes up to the first zero,
		/// while load fills all 64.
		/// </summary>
		public byte[] szOpenid;
		public byte bPlatId;
		public byte bRankType;
		public byte[] szRankerName;
		public byte[] szRankerUrl;
		/// <summary>
		/// Written and read as a 32-bit unsigned value in both layouts and printed in decimal.
		/// </summary>
		public uint dwCombatBum;
		public byte bLevel;
		public byte bVIPLevel;
		/// <summary>
		/// The two 16-bit map fields are written, read and printed in this order, Define before
		/// Combat.
		/// </summary>
		public ushort wUsedMapIDDefine;
		public ushort wUsedMapIDCombat;
		public byte[] szGangName;
		/// <summary>
		/// This is the last field in every layout, so a buffer that ends just short fails only
		/// here, after all the other fields have already been overwritten.
		/// </summary>
		public uint dwRanking;
	}
}
