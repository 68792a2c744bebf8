/*
 * Holds one record made of a numeric id and nine fixed-capacity, zero-terminated byte-array
 * strings, and converts it to and from bytes in two layouts. pack writes each string after a
 * 4-byte length slot that it fills in once the string and its terminator are written, and unpack
 * reads that layout back, checking each prefix against the bytes left, the array size and the
 * terminator. load instead reads a fixed-width layout in which every string takes its full array
 * size, with no prefixes. The byte[]-taking overloads wrap the array in a read or write buffer,
 * delegate to the buffer overloads and report the bytes used, while visualize prints every field
 * as a labelled line. Each step returns the first error code it meets, so a failed unpack or load
 * leaves the fields before the failure already overwritten.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class ShareDataConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Together with CURRVERSION this bounds cutVer in pack, unpack and load: 0 or anything
		/// above CURRVERSION becomes CURRVERSION, and anything below BASEVERSION is rejected; with
		/// both set to 1, cutVer 0 and cutVer 5 both end up as 1 and are accepted.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Always the first item in every layout, written and read as a 32-bit unsigned integer
		/// before any string.
		/// </summary>
		public uint dwID;
		/// <summary>
		/// Text ends at the first zero byte, so pack sends at most 31 meaningful bytes from this
		/// 32-byte array plus a written terminator.
		/// </summary>
		public byte[] szTitle;
		public byte[] szContent;
		public byte[] szZoneTag;
		public byte[] szFriendTag;
		public byte[] szWXURL;
		public byte[] szQQURL;
		public byte[] szPictureName;
		public byte[] szPictureURL;
		public byte[] szMediaID;
		
		/// <summary>
		/// The array lengths set here are the bounds unpack checks a length prefix against, and
		/// they match the fixed limits in pack and the fixed counts in load; giving a field an
		/// array of another length changes unpack's bound but not those fixed numbers.
		/// </summary>
		public ShareDataConfig()
		{
			szTitle = new byte[32];
			szContent = new byte[128];
			szZoneTag = new byte[32];
			szFriendTag = new byte[32];
			szWXURL = new byte[128];
			szQQURL = new byte[128];
			szPictureName = new byte[128];
			szPictureURL = new byte[128];
			szMediaID = new byte[80];
		}
		
		/// <summary>
		/// Performs no work and always reports success; the fields keep their constructor state,
		/// which is dwID 0 and zero-filled arrays.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}

		/// <summary>
		/// A null or empty array, or a size larger than the array, is rejected before any writing
		/// starts. buffer is reassigned from the write buffer and usedSize is set only on success,
		/// so on failure the caller's usedSize keeps its old value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

		/// <summary>
		/// Writes dwID and then the nine strings in declaration order, each as a 4-byte length slot
		/// followed by its text and one zero byte; the order must match unpack exactly, because
		/// nothing in the output names the fields.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
			// Clamps the requested version as described for BASEVERSION; this record has no
			// version-dependent fields, so cutVer changes nothing past this check.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_VERION;
			}
			
			iRet = destBuf.writeUInt32(dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
       			return iRet;
			}
			// The slot's offset is saved before reserve(4) skips four bytes; once the text and
			// terminator are written, writeUInt32 with this offset goes back and stores the count
			// of bytes written since szTitle_Cur, so a title of "abc" gives 3 text bytes plus 1
			// terminator and the slot holds 4.
			int szTitle_Bef = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szTitle_Cur = destBuf.getUsedSize();
			// cstrlen gives the bytes before the first zero; a length of 32 or more is rejected so
			// that text plus terminator never exceeds 32 bytes, which is the most that unpack
			// accepts for this field.
			int szTitle_Len = TdrTypeUtil.cstrlen(szTitle);
			if (szTitle_Len >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}
			iRet = destBuf.writeCString(szTitle, szTitle_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The terminator is written explicitly because writeCString is given only the text
			// length, and unpack rejects a field whose last counted byte is not zero.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The bytes written since the slot are the text plus terminator, so this is always
			// szTitle_Len + 1 when both writes succeed.
			int szTitle_Len_Aft = destBuf.getUsedSize() - szTitle_Cur;
			iRet = destBuf.writeUInt32((uint)szTitle_Len_Aft, szTitle_Bef);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Same slot, length check, terminator and back-patch sequence as the title, with a
			// limit of 127 text bytes for this 128-byte field.
			int szContent_Bef = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szContent_Cur = destBuf.getUsedSize();
			int szContent_Len = TdrTypeUtil.cstrlen(szContent);
			if (szContent_Len >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}
			iRet = destBuf.writeCString(szContent, szContent_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szContent_Len_Aft = destBuf.getUsedSize() - szContent_Cur;
			iRet = destBuf.writeUInt32((uint)szContent_Len_Aft, szContent_Bef);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Same sequence, limited to 31 text bytes for this 32-byte field.
			int szZoneTag_Bef = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szZoneTag_Cur = destBuf.getUsedSize();
			int szZoneTag_Len = TdrTypeUtil.cstrlen(szZoneTag);
			if (szZoneTag_Len >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}
			iRet = destBuf.writeCString(szZoneTag, szZoneTag_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szZoneTag_Len_Aft = destBuf.getUsedSize() - szZoneTag_Cur;
			iRet = destBuf.writeUInt32((uint)szZoneTag_Len_Aft, szZoneTag_Bef);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Same sequence, limited to 31 text bytes for this 32-byte field.
			int szFriendTag_Bef = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szFriendTag_Cur = destBuf.getUsedSize();
			int szFriendTag_Len = TdrTypeUtil.cstrlen(szFriendTag);
			if (szFriendTag_Len >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}
			iRet = destBuf.writeCString(szFriendTag, szFriendTag_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szFriendTag_Len_Aft = destBuf.getUsedSize() - szFriendTag_Cur;
			iRet = destBuf.writeUInt32((uint)szFriendTag_Len_Aft, szFriendTag_Bef);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Same sequence, limited to 127 text bytes for this 128-byte field.
			int szWXURL_Bef = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szWXURL_Cur = destBuf.getUsedSize();
			int szWXURL_Len = TdrTypeUtil.cstrlen(szWXURL);
			if (szWXURL_Len >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}
			iRet = destBuf.writeCString(szWXURL, szWXURL_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szWXURL_Len_Aft = destBuf.getUsedSize() - szWXURL_Cur;
			iRet = destBuf.writeUInt32((uint)szWXURL_Len_Aft, szWXURL_Bef);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Same sequence, limited to 127 text bytes for this 128-byte field.
			int szQQURL_Bef = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szQQURL_Cur = destBuf.getUsedSize();
			int szQQURL_Len = TdrTypeUtil.cstrlen(szQQURL);
			if (szQQURL_Len >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}
			iRet = destBuf.writeCString(szQQURL, szQQURL_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szQQURL_Len_Aft = destBuf.getUsedSize() - szQQURL_Cur;
			iRet = destBuf.writeUInt32((uint)szQQURL_Len_Aft, szQQURL_Bef);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Same sequence, limited to 127 text bytes for this 128-byte field.
			int szPictureName_Bef = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szPictureName_Cur = destBuf.getUsedSize();
			int szPictureName_Len = TdrTypeUtil.cstrlen(szPictureName);
			if (szPictureName_Len >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}
			iRet = destBuf.writeCString(szPictureName, szPictureName_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szPictureName_Len_Aft = destBuf.getUsedSize() - szPictureName_Cur;
			iRet = destBuf.writeUInt32((uint)szPictureName_Len_Aft, szPictureName_Bef);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Same sequence, limited to 127 text bytes for this 128-byte field.
			int szPictureURL_Bef = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szPictureURL_Cur = destBuf.getUsedSize();
			int szPictureURL_Len = TdrTypeUtil.cstrlen(szPictureURL);
			if (szPictureURL_Len >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}
			iRet = destBuf.writeCString(szPictureURL, szPictureURL_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szPictureURL_Len_Aft = destBuf.getUsedSize() - szPictureURL_Cur;
			iRet = destBuf.writeUInt32((uint)szPictureURL_Len_Aft, szPictureURL_Bef);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The last field uses a limit of 79 text bytes for its 80-byte array; with every
			// string empty the whole record takes 4 bytes for dwID plus nine times 5 bytes, one
			// slot and one terminator each, which is 49 bytes.
			int szMediaID_Bef = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szMediaID_Cur = destBuf.getUsedSize();
			int szMediaID_Len = TdrTypeUtil.cstrlen(szMediaID);
			if (szMediaID_Len >= 80)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}
			iRet = destBuf.writeCString(szMediaID, szMediaID_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szMediaID_Len_Aft = destBuf.getUsedSize() - szMediaID_Cur;
			iRet = destBuf.writeUInt32((uint)szMediaID_Len_Aft, szMediaID_Bef);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
    
			// Reached only after every write succeeded, so iRet holds the success code here.
			return iRet;
		}

		/// <summary>
		/// Unlike the pack wrapper, usedSize is set whether or not reading succeeded, so after a
		/// failure it shows how many bytes were consumed before the failing step.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;    
		}

		/// <summary>
		/// Reads the layout pack writes and fills the fields in place; each string is accepted only
		/// if its prefix is between 1 and the array length, fits in the unread bytes, and counts
		/// exactly the text plus one terminating zero.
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
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_VERION;
			}
			
			iRet = srcBuf.readUInt32(ref dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The prefix is checked first against the unread bytes, then against the array size,
			// then against the minimum of 1, and the first failed check decides the error code; a
			// prefix of 40 for the 32-byte title gives the overflow error when at least 40 bytes
			// remain.
			uint szTitle_Len = 0;
			iRet = srcBuf.readUInt32(ref szTitle_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ((int)szTitle_Len > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_LEFT_BUFFER_TOO_SMALL_ERROR;
			}

			if ((int)szTitle_Len > szTitle.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}

			// A prefix of 0 is rejected because even an empty string must carry its terminator,
			// and the index check on the next lines needs at least one byte.
			if (szTitle_Len < 1)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_REFER;
			}

			// Copies exactly szTitle_Len bytes into the existing array; the prefix check above
			// keeps this count within the array.
			iRet = srcBuf.readCString(ref szTitle, (int)szTitle_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			

			// The last counted byte must be the terminator; a prefix of 3 over the bytes "abc"
			// fails here.
			if (0 != szTitle[szTitle_Len -1])
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			// Rejects a zero inside the counted bytes: prefix 4 over "ab" followed by two zeros
			// gives cstrlen 2, so 3 does not equal 4 and the field is refused.
			int szTitle_Len_Cal = TdrTypeUtil.cstrlen(szTitle) + 1;
			if (szTitle_Len != szTitle_Len_Cal)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			// Same prefix and terminator checks as the title, bounded by the 128-byte content
			// array.
			uint szContent_Len = 0;
			iRet = srcBuf.readUInt32(ref szContent_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ((int)szContent_Len > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_LEFT_BUFFER_TOO_SMALL_ERROR;
			}

			if ((int)szContent_Len > szContent.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}

			if (szContent_Len < 1)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_REFER;
			}

			iRet = srcBuf.readCString(ref szContent, (int)szContent_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			

			if (0 != szContent[szContent_Len -1])
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			int szContent_Len_Cal = TdrTypeUtil.cstrlen(szContent) + 1;
			if (szContent_Len != szContent_Len_Cal)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			// Same checks, bounded by the 32-byte array.
			uint szZoneTag_Len = 0;
			iRet = srcBuf.readUInt32(ref szZoneTag_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ((int)szZoneTag_Len > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_LEFT_BUFFER_TOO_SMALL_ERROR;
			}

			if ((int)szZoneTag_Len > szZoneTag.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}

			if (szZoneTag_Len < 1)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_REFER;
			}

			iRet = srcBuf.readCString(ref szZoneTag, (int)szZoneTag_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			

			if (0 != szZoneTag[szZoneTag_Len -1])
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			int szZoneTag_Len_Cal = TdrTypeUtil.cstrlen(szZoneTag) + 1;
			if (szZoneTag_Len != szZoneTag_Len_Cal)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			// Same checks, bounded by the 32-byte array.
			uint szFriendTag_Len = 0;
			iRet = srcBuf.readUInt32(ref szFriendTag_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ((int)szFriendTag_Len > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_LEFT_BUFFER_TOO_SMALL_ERROR;
			}

			if ((int)szFriendTag_Len > szFriendTag.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}

			if (szFriendTag_Len < 1)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_REFER;
			}

			iRet = srcBuf.readCString(ref szFriendTag, (int)szFriendTag_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			

			if (0 != szFriendTag[szFriendTag_Len -1])
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			int szFriendTag_Len_Cal = TdrTypeUtil.cstrlen(szFriendTag) + 1;
			if (szFriendTag_Len != szFriendTag_Len_Cal)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			// Same checks, bounded by the 128-byte array.
			uint szWXURL_Len = 0;
			iRet = srcBuf.readUInt32(ref szWXURL_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ((int)szWXURL_Len > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_LEFT_BUFFER_TOO_SMALL_ERROR;
			}

			if ((int)szWXURL_Len > szWXURL.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}

			if (szWXURL_Len < 1)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_REFER;
			}

			iRet = srcBuf.readCString(ref szWXURL, (int)szWXURL_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			

			if (0 != szWXURL[szWXURL_Len -1])
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			int szWXURL_Len_Cal = TdrTypeUtil.cstrlen(szWXURL) + 1;
			if (szWXURL_Len != szWXURL_Len_Cal)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			// Same checks, bounded by the 128-byte array.
			uint szQQURL_Len = 0;
			iRet = srcBuf.readUInt32(ref szQQURL_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ((int)szQQURL_Len > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_LEFT_BUFFER_TOO_SMALL_ERROR;
			}

			if ((int)szQQURL_Len > szQQURL.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}

			if (szQQURL_Len < 1)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_REFER;
			}

			iRet = srcBuf.readCString(ref szQQURL, (int)szQQURL_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			

			if (0 != szQQURL[szQQURL_Len -1])
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			int szQQURL_Len_Cal = TdrTypeUtil.cstrlen(szQQURL) + 1;
			if (szQQURL_Len != szQQURL_Len_Cal)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			// Same checks, bounded by the 128-byte array.
			uint szPictureName_Len = 0;
			iRet = srcBuf.readUInt32(ref szPictureName_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ((int)szPictureName_Len > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_LEFT_BUFFER_TOO_SMALL_ERROR;
			}

			if ((int)szPictureName_Len > szPictureName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}

			if (szPictureName_Len < 1)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_REFER;
			}

			iRet = srcBuf.readCString(ref szPictureName, (int)szPictureName_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			

			if (0 != szPictureName[szPictureName_Len -1])
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			int szPictureName_Len_Cal = TdrTypeUtil.cstrlen(szPictureName) + 1;
			if (szPictureName_Len != szPictureName_Len_Cal)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			// Same checks, bounded by the 128-byte array.
			uint szPictureURL_Len = 0;
			iRet = srcBuf.readUInt32(ref szPictureURL_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ((int)szPictureURL_Len > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_LEFT_BUFFER_TOO_SMALL_ERROR;
			}

			if ((int)szPictureURL_Len > szPictureURL.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}

			if (szPictureURL_Len < 1)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_REFER;
			}

			iRet = srcBuf.readCString(ref szPictureURL, (int)szPictureURL_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			

			if (0 != szPictureURL[szPictureURL_Len -1])
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			int szPictureURL_Len_Cal = TdrTypeUtil.cstrlen(szPictureURL) + 1;
			if (szPictureURL_Len != szPictureURL_Len_Cal)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			// Same checks for the last field, bounded by the 80-byte array; when this passes, all
			// nine strings and dwID have been replaced.
			uint szMediaID_Len = 0;
			iRet = srcBuf.readUInt32(ref szMediaID_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ((int)szMediaID_Len > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_LEFT_BUFFER_TOO_SMALL_ERROR;
			}

			if ((int)szMediaID_Len > szMediaID.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_ARRARY_OVERFLOW;
			}

			if (szMediaID_Len < 1)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THAN_REFER;
			}

			iRet = srcBuf.readCString(ref szMediaID, (int)szMediaID_Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			

			if (0 != szMediaID[szMediaID_Len -1])
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}

			int szMediaID_Len_Cal = TdrTypeUtil.cstrlen(szMediaID) + 1;
			if (szMediaID_Len != szMediaID_Len_Cal)
			{
				return TdrError.ErrorType.TDR_ERR_INDEX_STRING_INVALID;
			}
    
			// Reached only when every read and check passed, so this returns the success code.
			return iRet;
		}

		/// <summary>
		/// Same argument checks as the other wrappers; usedSize is set even when load fails, as in
		/// the unpack wrapper.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;    
		}

		/// <summary>
		/// Reads a fixed-width layout with no length prefixes and no terminator checks, so any
		/// bytes, including text with no zero, are copied straight into the arrays.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before any read, so dwID and every later value are read with the buffer's
			// byte-order conversion switched off.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THEN_VERION;
			}
			
			iRet = srcBuf.readUInt32(ref dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Each string takes exactly its array size, so the fixed counts add up to 816 bytes of
			// text after the 4-byte dwID, 820 bytes in total; a buffer shorter than that stops at
			// the first field that does not fit.
			int szTitle_Count = 32;
			iRet = srcBuf.readCString(ref szTitle, szTitle_Count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			int szContent_Count = 128;
			iRet = srcBuf.readCString(ref szContent, szContent_Count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			int szZoneTag_Count = 32;
			iRet = srcBuf.readCString(ref szZoneTag, szZoneTag_Count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			int szFriendTag_Count = 32;
			iRet = srcBuf.readCString(ref szFriendTag, szFriendTag_Count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			int szWXURL_Count = 128;
			iRet = srcBuf.readCString(ref szWXURL, szWXURL_Count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			int szQQURL_Count = 128;
			iRet = srcBuf.readCString(ref szQQURL, szQQURL_Count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			int szPictureName_Count = 128;
			iRet = srcBuf.readCString(ref szPictureName, szPictureName_Count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			int szPictureURL_Count = 128;
			iRet = srcBuf.readCString(ref szPictureURL, szPictureURL_Count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
			int szMediaID_Count = 80;
			iRet = srcBuf.readCString(ref szMediaID, szMediaID_Count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}			
    
			// Reached only after all ten reads succeed, so this is the success code.
			return iRet;
		}
		
		/// <summary>
		/// buffer receives the printed text even when a print step fails, so it then holds the
		/// lines printed before the failure.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints dwID in decimal and then each string under its bracketed field name, in the same
		/// order as the binary layouts; indent and separator are passed unchanged to every line.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", szTitle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szContent]", szContent);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szZoneTag]", szZoneTag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFriendTag]", szFriendTag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWXURL]", szWXURL);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szQQURL]", szQQURL);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPictureName]", szPictureName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPictureURL]", szPictureURL);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMediaID]", szMediaID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Wraps the first size bytes in a read buffer and returns whatever the buffer overload
		/// returns, leaving sizeInfo to that overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
        		return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Always returns the variable-size error and never writes sizeInfo, since each string's
		/// size is known only from its own length prefix.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_VARIABLE_SIZE_NEED_REFER;
		}
		
	}
}
