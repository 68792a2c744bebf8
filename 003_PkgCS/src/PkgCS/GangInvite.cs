/*
 * Converts a game record between these public fields and TDR byte buffers, and renders it as text.
 * pack writes the three strings, each behind a 4-byte length that is filled in after the string is
 * written. It then writes the scalar fields and the nested CSLandBlock, followed by the first
 * bInviteCnt list entries; unpack reads the same layout back and checks it. load reads a
 * different, fixed-width layout, calling disableEndian on the buffer first: whole string arrays
 * and all 50 list entries. Each byte-array overload wraps the buffer in a TdrWriteBuf or
 * TdrReadBuf and hands it to the buffer-object overload, which passes the same cutVer down to
 * nested objects.
 */
using tsf4g_tdr_csharp;


namespace PkgCS
{
	/// <summary>
	/// Each field is one slot of the wire record. The array sizes set in the constructor are also
	/// the limits that pack and unpack enforce, so changing a size changes the format.
	/// </summary>
	public class GangInvite : tsf4g_csharp_interface
		
	{
		/// <summary>
		/// NUL-terminated text in 64 bytes; pack rejects 64 or more bytes before the first zero, so
		/// the text holds at most 63 bytes. szHeadIcon follows the same rule.
		/// </summary>
		public byte[] szPlayerID;
		public byte[] szHeadIcon;
		/// <summary>
		/// Holds 32 bytes, so pack allows at most 31 bytes of text before the terminator.
		/// </summary>
		public byte[] szName;
		public byte bBuildlv;
		public byte bViplv;
		public CSLandBlock stBuildinfo;
		public byte bHelpType;
		public int iSkillID;
		public byte bUseHelpNum;
		public byte bCountHelpNum;
		public uint dwBeginTime;
		public byte bInviteCnt;
		/// <summary>
		/// Always holds 50 preallocated entries. pack, unpack and visualize touch only the first
		/// bInviteCnt of them, while load reads all 50.
		/// </summary>
		public InvitePlayerID[] astPlayerIDList;
		/// <summary>
		/// cutVer is clamped against these two values: 0 or anything above CURRVERSION becomes
		/// CURRVERSION, and anything below BASEVERSION fails. With both set to 1, every accepted
		/// call ends up using version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Allocates every array and nested object up front, so the pack, unpack and load methods
		/// can index into them without null checks.
		/// </summary>
		public  GangInvite()
		{
			szPlayerID = new byte[64]; 
			
			szHeadIcon = new byte[64]; 
			
			szName = new byte[32]; 
			
			stBuildinfo = new CSLandBlock();
			astPlayerIDList = new InvitePlayerID[50]; 
			for( int i=0; i<50; ++i )
			{
				astPlayerIDList[i] = new PkgCS.InvitePlayerID();
			}
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Returns TDR_ERR_SMALL_BUF when buffer is null or empty, or when size exceeds its length.
		/// Only on success are buffer and usedSize updated from destBuf; on failure usedSize keeps
		/// its old value.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer ,  int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_SMALL_BUF; 
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack( ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}

		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: cutVer 0 becomes 1, and cutVer 7 also becomes 1, because CURRVERSION is 1.
			if (0 == cutVer || GangInvite.CURRVERSION < cutVer)
			{
				cutVer = GangInvite.CURRVERSION;
			}
 
			if ( GangInvite.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_OVERFLOW; 
			}
			// Length-prefix pattern used for each string: remember the position, reserve 4 bytes,
			// write the string and terminator, then store the byte count into the reserved slot.
			int destBufBegPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int destBufPosForSzot = destBuf.getUsedSize(); 
			// cstrlen counts the bytes before the first zero. A result of 64 means the array has
			// no terminator at all, and the check rejects it.
			int strLength_szPlayerID = TdrTypeUtil.cstrlen(szPlayerID); 
			if (strLength_szPlayerID >= 64) 
			{ 
				return TdrError.ErrorType.TDR_ERR_STRING_OVERLOW; 
			} 
			ret = destBuf.writeCString(szPlayerID, strLength_szPlayerID); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
		// Writes the terminator explicitly, so the stored length includes it. For "abc", 3 text
		// bytes plus 1 zero give a prefix of 4, and the field takes 8 bytes in total.
		ret = destBuf.writeUInt8((byte)(0));
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
 
			
			int objUsedSzForSzot = destBuf.getUsedSize() - destBufPosForSzot;
			// This overload writes at destBufBegPos instead of appending, overwriting the 4 bytes
			// reserved earlier.
			ret = destBuf.writeUInt32( (uint)(objUsedSzForSzot ), destBufBegPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret;
			} 

			destBufBegPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int destBufPosForSzot1 = destBuf.getUsedSize(); 
			int strLength_szHeadIcon = TdrTypeUtil.cstrlen(szHeadIcon); 
			if (strLength_szHeadIcon >= 64) 
			{ 
				return TdrError.ErrorType.TDR_ERR_STRING_OVERLOW; 
			} 
			ret = destBuf.writeCString(szHeadIcon, strLength_szHeadIcon); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
		ret = destBuf.writeUInt8((byte)(0));
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
 
			
			int objUsedSzForSzot1 = destBuf.getUsedSize() - destBufPosForSzot1;
			ret = destBuf.writeUInt32( (uint)(objUsedSzForSzot1 ), destBufBegPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret;
			} 

			destBufBegPos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int destBufPosForSzot2 = destBuf.getUsedSize(); 
			int strLength_szName = TdrTypeUtil.cstrlen(szName); 
			if (strLength_szName >= 32) 
			{ 
				return TdrError.ErrorType.TDR_ERR_STRING_OVERLOW; 
			} 
			ret = destBuf.writeCString(szName, strLength_szName); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
		ret = destBuf.writeUInt8((byte)(0));
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
 
			
			int objUsedSzForSzot2 = destBuf.getUsedSize() - destBufPosForSzot2;
			ret = destBuf.writeUInt32( (uint)(objUsedSzForSzot2 ), destBufBegPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret;
			} 

			ret = destBuf.writeUInt8(bBuildlv);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			} 
			
			ret = destBuf.writeUInt8(bViplv);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			} 
			
			// The nested object writes its own bytes inline at this point, using the same clamped
			// cutVer.
			ret = stBuildinfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeUInt8(bHelpType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			} 
			
			ret = destBuf.writeInt32(iSkillID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			} 
			
			ret = destBuf.writeUInt8(bUseHelpNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			} 
			
			ret = destBuf.writeUInt8(bCountHelpNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			} 
			
			ret = destBuf.writeUInt32(dwBeginTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			} 
			
			ret = destBuf.writeUInt8(bInviteCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			} 
			
			// The count byte is already in destBuf when this check runs. A count above 50 returns
			// TDR_ERR_ARR_OVERFLOW before any entry is written.
			if ( 50 < bInviteCnt)
			{
					return TdrError.ErrorType.TDR_ERR_ARR_OVERFLOW; 
			}
			

				// Only the first bInviteCnt entries are written, so the packed size grows with the
				// count; a count of 0 writes no entries.
				for (int i=0; i<bInviteCnt; ++i)
				{ 
						ret = astPlayerIDList[i].pack(ref destBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret)
						{
							return ret;
						}
				} 
 
			return ret;
		} 

		/// <summary>
		/// Same buffer checks as pack. usedSize is set even when unpacking fails, showing how far
		/// reading got.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer ,  int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_SMALL_BUF; 
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		public TdrError.ErrorType unpack( ref TdrReadBuf  srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if( 0 == cutVer || GangInvite.CURRVERSION < cutVer)
			{
				cutVer = GangInvite.CURRVERSION;
			}
 
			if ( GangInvite.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_OVERFLOW; 
			}

			uint objUsedSz = 0;

			// Reads the 4-byte length prefix that pack wrote ahead of szPlayerID.
			ret = srcBuf.readUInt32( ref objUsedSz);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The length must fit in the remaining input and in the 64-byte array, and must be at
			// least 1 so there is room for the terminator.
			if ((int)(objUsedSz) > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SRCBUF_LACK_LEN; 
			}
			if ((int)(objUsedSz) > szPlayerID.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERLOW; 
			}

			if (1 > objUsedSz)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
			}

			ret = srcBuf.readCString(ref szPlayerID, (int)(objUsedSz ));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret;
			}

			// The last byte read must be zero, and the first zero must also be that byte. Example:
			// prefix 4 with bytes 'a','b',0,0 gives cstrlen 2, plus 1 is 3, which is not 4, so the
			// string is rejected.
			if (0 != szPlayerID[ objUsedSz - 1] )
			{
			 return TdrError.ErrorType.TDR_ERR_COLLECTIONSZ_EXCEED_ARRAY_LEN; 
			}
			int strLen_szPlayerID =  TdrTypeUtil.cstrlen(szPlayerID) + 1;

			if (objUsedSz != strLen_szPlayerID)
			{
			 return TdrError.ErrorType.TDR_ERR_COLLECTIONSZ_EXCEED_ARRAY_LEN; 
			}

			// Same prefix, bounds and terminator checks for szHeadIcon against its 64-byte array.
			ret = srcBuf.readUInt32( ref objUsedSz);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			if ((int)(objUsedSz) > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SRCBUF_LACK_LEN; 
			}
			if ((int)(objUsedSz) > szHeadIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERLOW; 
			}

			if (1 > objUsedSz)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
			}

			ret = srcBuf.readCString(ref szHeadIcon, (int)(objUsedSz ));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret;
			}

			if (0 != szHeadIcon[ objUsedSz - 1] )
			{
			 return TdrError.ErrorType.TDR_ERR_COLLECTIONSZ_EXCEED_ARRAY_LEN; 
			}
			int strLen_szHeadIcon =  TdrTypeUtil.cstrlen(szHeadIcon) + 1;

			if (objUsedSz != strLen_szHeadIcon)
			{
			 return TdrError.ErrorType.TDR_ERR_COLLECTIONSZ_EXCEED_ARRAY_LEN; 
			}

			// Same checks for szName, whose array limits the prefix to 32.
			ret = srcBuf.readUInt32( ref objUsedSz);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			if ((int)(objUsedSz) > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SRCBUF_LACK_LEN; 
			}
			if ((int)(objUsedSz) > szName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STRING_OVERLOW; 
			}

			if (1 > objUsedSz)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
			}

			ret = srcBuf.readCString(ref szName, (int)(objUsedSz ));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret;
			}

			if (0 != szName[ objUsedSz - 1] )
			{
			 return TdrError.ErrorType.TDR_ERR_COLLECTIONSZ_EXCEED_ARRAY_LEN; 
			}
			int strLen_szName =  TdrTypeUtil.cstrlen(szName) + 1;

			if (objUsedSz != strLen_szName)
			{
			 return TdrError.ErrorType.TDR_ERR_COLLECTIONSZ_EXCEED_ARRAY_LEN; 
			}

			// Scalar fields are read in exactly the order pack writes them; reordering either
			// method alone makes them disagree.
			ret = srcBuf.readUInt8(ref bBuildlv);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref bViplv);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = stBuildinfo.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref bHelpType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iSkillID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref bUseHelpNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref bCountHelpNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt32(ref dwBeginTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref bInviteCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Checking the count before the loop keeps the index at 49 or below. Entries past
			// bInviteCnt keep whatever values they held before.
			if ( 50 < bInviteCnt)
			{
					return TdrError.ErrorType.TDR_ERR_ARR_OVERFLOW; 
			}
			

				for (int i=0; i<bInviteCnt; ++i)
				{ 
						ret = astPlayerIDList[i].unpack(ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != ret)
						{
							return ret;
						}
				} 
 
			return ret;
		} 


		/// <summary>
		/// Same wrapper behaviour as the byte-array unpack, but for the fixed-width layout read by
		/// load.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_SMALL_BUF; 
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}


		/// <summary>
		/// Reads without length prefixes: each string uses its full array width, and the list
		/// always has 50 entries. The record size is therefore fixed whatever the text lengths or
		/// count.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf  srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if( 0 == cutVer || GangInvite.CURRVERSION < cutVer)
			{
				cutVer = GangInvite.CURRVERSION;
			}
 
			if ( GangInvite.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_OVERFLOW; 
			}
			// Reads exactly 64 bytes whatever the terminator position. Together with the other two
			// strings, that gives 64 + 64 + 32 = 160 bytes of text.
			int count_szPlayerID = 64; 
			ret = srcBuf.readCString(ref szPlayerID, count_szPlayerID); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret;
			}

			int count_szHeadIcon = 64; 
			ret = srcBuf.readCString(ref szHeadIcon, count_szHeadIcon); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret;
			}

			int count_szName = 32; 
			ret = srcBuf.readCString(ref szName, count_szName); 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret;
			}

			ret = srcBuf.readUInt8(ref bBuildlv);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref bViplv);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// The nested object uses its own fixed-width load, not unpack, so it stays consistent
			// with this layout.
			ret = stBuildinfo.load(ref  srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref bHelpType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iSkillID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref bUseHelpNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref bCountHelpNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt32(ref dwBeginTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref bInviteCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Loads all 50 entries whatever bInviteCnt holds; the count is read but neither
			// range-checked nor used here.
			int count_astPlayerIDList = 50; 
			for (int i=0; i<count_astPlayerIDList; ++i)
			{ 
					ret = astPlayerIDList[i].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
			} 
 
			return ret;
		} 


		/// <summary>
		/// buffer receives the text built so far even when visualizing fails partway.
		/// </summary>
		public  TdrError.ErrorType visualize( ref string buffer ,  int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator); 
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		public  TdrError.ErrorType visualize( ref TdrVisualBuf destBuf ,  int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPlayerID]", szPlayerID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret; 
			}

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHeadIcon]", szHeadIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret; 
			}

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret; 
			}

			// Byte fields print as two hex digits (a value of 10 prints as 0x0a), while iSkillID
			// and dwBeginTime print in decimal.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuildlv]", "0x{0:x2}",bBuildlv);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret; 
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bViplv]", "0x{0:x2}",bViplv);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret; 
			}

			// Prints a header for the nested object, then its fields one level deeper; a negative
			// indent is passed through unchanged.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBuildinfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret; 
			}
			if (0 > indent) 
			{ 
			    ret = stBuildinfo.visualize(ref destBuf, indent, separator); 
			} 
			else 
			{ 
			    ret = stBuildinfo.visualize(ref destBuf, indent + 1, separator); 
			} 
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret; 
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHelpType]", "0x{0:x2}",bHelpType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret; 
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillID]", "{0:d}",iSkillID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret; 
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUseHelpNum]", "0x{0:x2}",bUseHelpNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret; 
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountHelpNum]", "0x{0:x2}",bCountHelpNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret; 
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBeginTime]", "{0:d}",dwBeginTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret; 
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bInviteCnt]", "0x{0:x2}",bInviteCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret; 
			}


			// The count line has already been printed when this check runs; a count above 50 stops
			// before any entry is printed.
			if ( 50 < bInviteCnt)
			{
					return TdrError.ErrorType.TDR_ERR_ARR_OVERFLOW; 
			}
			for (int i=0; i<bInviteCnt; ++i)
			{
				// Entries are null only if a caller replaced them, because the constructor fills
				// all 50.
				if (null == astPlayerIDList[i])
				{
				continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPlayerIDList]", i , true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret; 
				}
				if (0 > indent) 
				{ 
				    ret = astPlayerIDList[i].visualize(ref destBuf, indent, separator); 
				} 
				else 
				{ 
				    ret = astPlayerIDList[i].visualize(ref destBuf, indent + 1, separator); 
				} 
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{ 
					return ret; 
				} 
			}
 
			return ret;
		} 

		/// <summary>
		/// Fails with TDR_ERR_SMALL_BUF for an empty buffer or an oversized size. Otherwise it
		/// returns whatever the inner overload returns, which is always
		/// TDR_ERR_QUERY_SIZE_INFO_NOT_SUPPORT, leaving sizeInfo unchanged.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(byte[] buffer ,  int size,ref uint sizeInfo)
		{
			if(  0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_SMALL_BUF; 
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo( srcBuf, ref sizeInfo);
			return ret;
		}

		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_QUERY_SIZE_INFO_NOT_SUPPORT;
		}

	}
}
