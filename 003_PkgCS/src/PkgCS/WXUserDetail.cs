/*
 * Serializes seven fixed-capacity byte arrays holding zero-terminated strings to and from a TDR
 * byte stream. pack writes the fields in declaration order, each as a reserved 4-byte length slot
 * followed by the string bytes and a zero byte, then goes back and fills the slot with the byte
 * count including that zero. unpack reads the same layout in the same order and checks each length
 * against the remaining input, the field's capacity and the position of the terminator. load reads
 * an unprefixed layout instead, where each field takes exactly its capacity in bytes. The
 * array-based overloads wrap the caller's array in a TdrWriteBuf or TdrReadBuf and delegate to the
 * buffer-based overloads, which do the work; visualize prints the fields and getSizeInfo reports
 * no size.
 */
namespace PkgCS
{
	public class WXUserDetail : tsf4g_csharp_interface
	{
		/// <summary>
		/// pack, unpack and load all clamp a requested cutVer into the range
		/// BASEVERSION..CURRVERSION before using it; with both set to 1, every accepted cutVer ends
		/// up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Each array's length is its capacity: pack accepts at most capacity minus one characters
		/// so the zero terminator still fits, and unpack rejects any length prefix larger than the
		/// array.
		/// </summary>
		public byte[] szQq;
		public byte[] szSex;
		public byte[] szOpenid;
		public byte[] szNickname;
		public byte[] szProvince;
		public byte[] szCity;
		public byte[] szPicture;

		/// <summary>
		/// The sizes allocated here must stay in step with the literal limits in pack and with the
		/// fixed widths read by load, which repeat these numbers rather than reading them from the
		/// arrays.
		/// </summary>
		public WXUserDetail()
		{
			szQq = new byte[64];
			szSex = new byte[64];
			szOpenid = new byte[64];
			szNickname = new byte[128];
			szProvince = new byte[32];
			szCity = new byte[32];
			szPicture = new byte[512];
		}

		/// <summary>
		/// Returns success without touching any field, so an existing instance keeps its current
		/// strings.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, with the short-buffer
		/// error before anything is written. buffer and usedSize are reassigned only when packing
		/// succeeds; on failure usedSize keeps the caller's value.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_PACK_ERROR;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				 // Points the caller's reference at the array that destBuf reports as its start,
				 // so callers should read the result through buffer rather than through an older
				 // reference.
				 buffer = destBuf.getBeginPtr();
				 usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or one above CURRVERSION means the current version; for example, 0
			// becomes 1 and 5 becomes 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				 cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERROR;
			}
            // Remembers where the 4-byte length slot begins, because the length is known only
            // after the string has been written and is then stored back at this offset.
            int baseAddr_length = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The string data starts right after the reserved slot; the byte count is measured
			// from here.
			int stringStartAddr_0 = destBuf.getUsedSize();

			// cstrlen counts bytes up to the first zero, so the check below requires a zero within
			// the first 63 bytes. Example: "abc" gives 3, which passes, and 3 bytes plus a
			// terminator are written.
			int stringLen_0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szQq);
			if (!(stringLen_0 < 64))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LARGE_ERROR;
			}
			iRet = destBuf.writeCString(szQq,stringLen_0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            // Writes the terminator explicitly, because writeCString is given only the counted
            // length and the zero is not part of it.
            iRet = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            // The stored size is the string length plus one for the terminator; for "abc" the slot
            // receives 4. This must be computed after the terminator is written.
            uint stringSize_0 = (uint)destBuf.getUsedSize() - (uint)stringStartAddr_0;
            // Writes into the slot reserved earlier at baseAddr_length rather than at the current
            // end, so the size ends up in front of the bytes it describes.
            iRet = destBuf.writeUInt32(stringSize_0, baseAddr_length);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            // szSex repeats the same slot, string, terminator and back-fill sequence with a
            // 64-byte limit; every later field follows the same pattern.
            int baseAddr_1 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int stringStartAddr_1 = destBuf.getUsedSize();

			int stringLen_1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szSex);
			if (!(stringLen_1 < 64))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LARGE_ERROR;
			}
			iRet = destBuf.writeCString(szSex,stringLen_1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            iRet = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            uint stringSize_1 = (uint)destBuf.getUsedSize() - (uint)stringStartAddr_1;
            iRet = destBuf.writeUInt32(stringSize_1, baseAddr_1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            int baseAddr_2 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int stringStartAddr_2 = destBuf.getUsedSize();

			int stringLen_2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid);
			if (!(stringLen_2 < 64))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LARGE_ERROR;
			}
			iRet = destBuf.writeCString(szOpenid,stringLen_2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            iRet = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            uint stringSize_2 = (uint)destBuf.getUsedSize() - (uint)stringStartAddr_2;
            iRet = destBuf.writeUInt32(stringSize_2, baseAddr_2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            int baseAddr_3 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int stringStartAddr_3 = destBuf.getUsedSize();

			int stringLen_3 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickname);
			// szNickname allows up to 127 characters, because its array holds 128 bytes and the
			// terminator needs one of them.
			if (!(stringLen_3 < 128))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LARGE_ERROR;
			}
			iRet = destBuf.writeCString(szNickname,stringLen_3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            iRet = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            uint stringSize_3 = (uint)destBuf.getUsedSize() - (uint)stringStartAddr_3;
            iRet = destBuf.writeUInt32(stringSize_3, baseAddr_3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            int baseAddr_4 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int stringStartAddr_4 = destBuf.getUsedSize();

			int stringLen_4 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szProvince);
			// szProvince and szCity are the smallest fields, limited to 31 characters each.
			if (!(stringLen_4 < 32))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LARGE_ERROR;
			}
			iRet = destBuf.writeCString(szProvince,stringLen_4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            iRet = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            uint stringSize_4 = (uint)destBuf.getUsedSize() - (uint)stringStartAddr_4;
            iRet = destBuf.writeUInt32(stringSize_4, baseAddr_4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            int baseAddr_5 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int stringStartAddr_5 = destBuf.getUsedSize();

			int stringLen_5 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szCity);
			if (!(stringLen_5 < 32))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LARGE_ERROR;
			}
			iRet = destBuf.writeCString(szCity,stringLen_5);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            iRet = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            uint stringSize_5 = (uint)destBuf.getUsedSize() - (uint)stringStartAddr_5;
            iRet = destBuf.writeUInt32(stringSize_5, baseAddr_5);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            int baseAddr_6 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int stringStartAddr_6 = destBuf.getUsedSize();

			int stringLen_6 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPicture);
			// szPicture is the largest field, allowing up to 511 characters.
			if (!(stringLen_6 < 512))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LARGE_ERROR;
			}
			iRet = destBuf.writeCString(szPicture,stringLen_6);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            iRet = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            uint stringSize_6 = (uint)destBuf.getUsedSize() - (uint)stringStartAddr_6;
            iRet = destBuf.writeUInt32(stringSize_6, baseAddr_6);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// On success the output takes 4 bytes per slot plus length+1 for each string; with all
			// seven strings empty that is 7 × (4 + 1) = 35 bytes.
			return iRet;
		}

		/// <summary>
		/// Uses the same argument checks and error code as pack. usedSize is assigned whatever the
		/// read buffer reports, whether or not unpacking succeeded, so after an error it shows how
		/// far reading got.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_PACK_ERROR;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Fields are read in the same order pack writes them, and each one must pass every check
		/// before the next is read. The first failing field ends the call, so fields read earlier
		/// keep their new contents and later fields keep their old ones.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				 cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERROR;
			}
			uint stringSize_0 = new uint();
			// Reads the 4-byte length prefix that pack back-filled; it includes the terminator.
			iRet = srcBuf.readUInt32(ref stringSize_0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The length must fit in the unread input, must not exceed the 64-byte capacity of
			// szQq, and must be at least 1 so there is room for a terminator.
			if ((int)stringSize_0 > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK_ERROR;
			}
			if ((int)stringSize_0 > szQq.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LARGE_ERROR;
			}
			if (1 > stringSize_0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LESS_ERROR;
			}
			// Copies exactly stringSize_0 bytes, terminator included, into the existing szQq
			// array.
			iRet = srcBuf.readCString(ref szQq, (int)stringSize_0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The last byte read must be the terminator.
			if (0 != szQq[stringSize_0-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			// Requiring cstrlen + 1 to equal the declared size rules out an earlier zero inside
			// the data. Example: a size of 4 with bytes "ab", 0, 0 gives cstrlen 2, so 3 ≠ 4 and
			// the field is rejected.
			int stringlen_0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szQq) + 1;
			if (stringSize_0 != stringlen_0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			uint stringSize_1 = new uint();
			// szSex goes through the same sequence of checks, bounded by its own array length; the
			// remaining fields follow it in order.
			iRet = srcBuf.readUInt32(ref stringSize_1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)stringSize_1 > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK_ERROR;
			}
			if ((int)stringSize_1 > szSex.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LARGE_ERROR;
			}
			if (1 > stringSize_1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LESS_ERROR;
			}
			iRet = srcBuf.readCString(ref szSex, (int)stringSize_1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szSex[stringSize_1-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			int stringlen_1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szSex) + 1;
			if (stringSize_1 != stringlen_1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			uint stringSize_2 = new uint();
			iRet = srcBuf.readUInt32(ref stringSize_2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)stringSize_2 > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK_ERROR;
			}
			if ((int)stringSize_2 > szOpenid.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LARGE_ERROR;
			}
			if (1 > stringSize_2)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LESS_ERROR;
			}
			iRet = srcBuf.readCString(ref szOpenid, (int)stringSize_2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szOpenid[stringSize_2-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			int stringlen_2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid) + 1;
			if (stringSize_2 != stringlen_2)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			uint stringSize_3 = new uint();
			iRet = srcBuf.readUInt32(ref stringSize_3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)stringSize_3 > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK_ERROR;
			}
			// szNickname's prefix may be as large as 128 because the bound is the array length,
			// matching pack's limit of 127 characters plus the terminator.
			if ((int)stringSize_3 > szNickname.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LARGE_ERROR;
			}
			if (1 > stringSize_3)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LESS_ERROR;
			}
			iRet = srcBuf.readCString(ref szNickname, (int)stringSize_3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szNickname[stringSize_3-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			int stringlen_3 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNickname) + 1;
			if (stringSize_3 != stringlen_3)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			uint stringSize_4 = new uint();
			iRet = srcBuf.readUInt32(ref stringSize_4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)stringSize_4 > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK_ERROR;
			}
			if ((int)stringSize_4 > szProvince.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LARGE_ERROR;
			}
			if (1 > stringSize_4)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LESS_ERROR;
			}
			iRet = srcBuf.readCString(ref szProvince, (int)stringSize_4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szProvince[stringSize_4-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			int stringlen_4 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szProvince) + 1;
			if (stringSize_4 != stringlen_4)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			uint stringSize_5 = new uint();
			iRet = srcBuf.readUInt32(ref stringSize_5);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)stringSize_5 > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK_ERROR;
			}
			if ((int)stringSize_5 > szCity.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LARGE_ERROR;
			}
			if (1 > stringSize_5)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LESS_ERROR;
			}
			iRet = srcBuf.readCString(ref szCity, (int)stringSize_5);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szCity[stringSize_5-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			int stringlen_5 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szCity) + 1;
			if (stringSize_5 != stringlen_5)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			uint stringSize_6 = new uint();
			iRet = srcBuf.readUInt32(ref stringSize_6);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if ((int)stringSize_6 > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_UNPACK_ERROR;
			}
			// szPicture accepts prefixes up to 512, its array length.
			if ((int)stringSize_6 > szPicture.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LARGE_ERROR;
			}
			if (1 > stringSize_6)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_NUM_TOO_LESS_ERROR;
			}
			iRet = srcBuf.readCString(ref szPicture, (int)stringSize_6);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szPicture[stringSize_6-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}
			int stringlen_6 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szPicture) + 1;
			if (stringSize_6 != stringlen_6)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSTR_ERROR;
			}

			return iRet;
		}

		/// <summary>
		/// Uses the same checks as unpack, and usedSize is likewise set even when load fails.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_PACK_ERROR;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads a layout with no length prefixes: each field takes exactly its capacity in bytes,
		/// so a full record is 64 + 64 + 64 + 128 + 32 + 32 + 512 = 896 bytes. Unlike unpack, it
		/// does not check where the terminator falls within each block.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on srcBuf before the version check, so it is applied even
			// when load returns the cut-version error.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer) 
			{
				 cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERROR;
			}

			// The width 64 repeats szQq's allocated size; changing one without the other would
			// shift every later field in the stream.
			int stringLen_0 = 64;
			iRet = srcBuf.readCString(ref szQq, stringLen_0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			int stringLen_1 = 64;
			iRet = srcBuf.readCString(ref szSex, stringLen_1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			int stringLen_2 = 64;
			iRet = srcBuf.readCString(ref szOpenid, stringLen_2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// szNickname takes 128 bytes of input; in this layout its width is the only thing that
			// marks where the next field starts.
			int stringLen_3 = 128;
			iRet = srcBuf.readCString(ref szNickname, stringLen_3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			int stringLen_4 = 32;
			iRet = srcBuf.readCString(ref szProvince, stringLen_4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			int stringLen_5 = 32;
			iRet = srcBuf.readCString(ref szCity, stringLen_5);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// szPicture is last and takes 512 bytes, so the input must hold all 896 bytes for load
			// to succeed.
			int stringLen_6 = 512;
			iRet = srcBuf.readCString(ref szPicture, stringLen_6);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Builds the text in a new TdrVisualBuf and assigns it to buffer whether or not visualize
		/// reported an error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints each field with its bracketed name in the same order as pack, passing indent and
		/// separator through to printString and stopping at the first error it returns.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szQq]", szQq);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szSex]", szSex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickname]", szNickname);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szProvince]", szProvince);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szCity]", szCity);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPicture]", szPicture);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks for an empty array or a size beyond it, wraps the array in a read buffer and
		/// returns whatever the buffer-based overload returns.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_PACK_ERROR;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Always returns the not-supported error and never assigns sizeInfo, so callers keep
		/// whatever value they passed in.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_VARLIST_SELECT_ERROR;
		}



}
}
