/*
 * Holds one PvP fight log record and converts it to and from TDR buffers. The record has a random
 * value, the attacker's and defender's map ID, level and hero count, up to 20 CardBaseInfo entries
 * per side, and two ranker name/URL pairs kept as NUL-terminated byte arrays. pack and unpack
 * share one layout: fields in declaration order, only the counted cards, and each string behind a
 * 4-byte length that includes its terminator. load reads a separate fixed-width layout with all 20
 * cards per side, full-capacity strings and no length prefixes. Each byte[] overload checks the
 * buffer, wraps it in a TDR buffer object and delegates to its buffer-object twin.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class PvpFightLogInfo : tsf4g_csharp_interface
	{
		public ushort wRamdom;
		public ushort wAtkMapID;
		public ushort wAtkLevel;
		/// <summary>
		/// 上限20
		/// </summary>
		public byte bAtkHeroNum;
		/// <summary>
		/// The constructor allocates all twenty slots. pack, unpack and visualize touch only the
		/// first bAtkHeroNum of them, while load fills all twenty. Slots past the count keep
		/// whatever they held before.
		/// </summary>
		public CardBaseInfo[] astAtkCardBaseInfo;
		public ushort wDefMapID;
		public ushort wDefLevel;
		/// <summary>
		/// Has the same 20-entry limit as the attacker count. pack, unpack and visualize return
		/// TDR_ERR_REFER_SURPASS_COUNT above 20, while load reads it with no check.
		/// </summary>
		public byte bDefHeroNum;
		public CardBaseInfo[] astDefCardBaseInfo;
		/// <summary>
		/// Pascal 串变长> 0
		/// </summary>
		public byte[] szRankerName1;
		/// <summary>
		/// Pascal 串变长> 0
		/// </summary>
		public byte[] szRankerUrl1;
		/// <summary>
		/// Pascal 串变长> 0
		/// </summary>
		public byte[] szRankerName2;
		/// <summary>
		/// Pascal 串变长> 0
		/// </summary>
		public byte[] szRankerUrl2;

		/// <summary>
		/// Version window for the cutVer argument. Every pack, unpack and load entry turns a cutVer
		/// of 0, or one above CURRVERSION, into CURRVERSION. It rejects one below BASEVERSION and
		/// passes the result down to each card.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 44;


		/// <summary>
		/// Allocates every array at full capacity up front, so unpack and load fill existing
		/// objects and byte arrays in place. The sizes, 64 bytes for names and 258 for URLs, also
		/// set the length limits enforced by pack and unpack.
		/// </summary>
		public PvpFightLogInfo()
		{
			astAtkCardBaseInfo = new CardBaseInfo[20];
			for( int i = 0; i < 20; i++ )
			{
				astAtkCardBaseInfo[i] = new CardBaseInfo();
			}
			astDefCardBaseInfo = new CardBaseInfo[20];
			for( int i = 0; i < 20; i++ )
			{
				astDefCardBaseInfo[i] = new CardBaseInfo();
			}
			szRankerName1 = new byte[64];
			szRankerUrl1 = new byte[258];
			szRankerName2 = new byte[64];
			szRankerUrl2 = new byte[258];
		}
		/// <summary>
		/// Reports success without resetting any field; the defaults come only from the
		/// constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array. On success, buffer is
		/// replaced with the write buffer's start and usedSize gets the byte count written. On any
		/// error, neither ref argument is assigned.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes the fields in declaration order and returns the first error it meets; bytes
		/// written before that error stay in destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(0==cutVer||CURRVERSION<cutVer)
			{
				cutVer=CURRVERSION;
			}

			if(BASEVERSION>cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt16(wRamdom);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}		
			iRet = destBuf.writeUInt16(wAtkMapID);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}		
			iRet = destBuf.writeUInt16(wAtkLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}		
			iRet = destBuf.writeUInt8(bAtkHeroNum);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			// A count above 20 would index past the 20-slot array in the loop below. So pack fails
			// here, with the count byte already emitted.
			if(20 < bAtkHeroNum )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}		
			for( int i = 0; i < bAtkHeroNum; i++ )
			{
				iRet = astAtkCardBaseInfo[i].pack(ref destBuf,cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
				{
					return iRet;
				}		
			}
			iRet = destBuf.writeUInt16(wDefMapID);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}		
			iRet = destBuf.writeUInt16(wDefLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}		
			iRet = destBuf.writeUInt8(bDefHeroNum);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			if(20 < bDefHeroNum )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}		
			int i_v = 0;
			for( ; i_v < bDefHeroNum; ++i_v )
			{
				iRet = astDefCardBaseInfo[i_v].pack(ref destBuf,cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
				{
					return iRet;
				}		
			}
			// Each string goes out as a 4-byte length followed by its bytes and a 0 terminator.
			// The current offset is saved and 4 bytes reserved; once the string is written, the
			// length is computed and written back at the saved offset. For "abc", cstrlen gives 3,
			// four bytes are written, the back-filled length is 4 and the field takes 8 bytes.
			int nPackSzLen__szRankerName1= destBuf.getUsedSize();
			iRet = destBuf.reserve( 4 );
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			int nPackHosLen__szRankerName1=destBuf.getUsedSize();
			int i__szRankerName1 = TdrTypeUtil.cstrlen(szRankerName1);
			// cstrlen counts up to the first 0 byte, and a name must fit with its terminator in
			// the 64-byte array. So at most 63 characters pass.
			if(i__szRankerName1 >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szRankerName1,i__szRankerName1);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			// writeCString is given the length without the terminator, so the 0 is written here
			// and counted in the stored length.
			iRet = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			// Bytes written since the reserved slot, that is the string length plus one.
			int  nPackHosLen_i__szRankerName1=destBuf.getUsedSize() - nPackHosLen__szRankerName1;
			// This two-argument write targets the saved offset rather than the end, filling the
			// placeholder reserved above.
			iRet = destBuf.writeUInt32((uint)nPackHosLen_i__szRankerName1, nPackSzLen__szRankerName1);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			int nPackSzLen__szRankerUrl1= destBuf.getUsedSize();
			iRet = destBuf.reserve( 4 );
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			int nPackHosLen__szRankerUrl1=destBuf.getUsedSize();
			int i__szRankerUrl1 = TdrTypeUtil.cstrlen(szRankerUrl1);
			// URLs use the 258-byte array, so at most 257 characters pass.
			if(i__szRankerUrl1 >= 258)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szRankerUrl1,i__szRankerUrl1);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			iRet = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			int  nPackHosLen_i__szRankerUrl1=destBuf.getUsedSize() - nPackHosLen__szRankerUrl1;
			iRet = destBuf.writeUInt32((uint)nPackHosLen_i__szRankerUrl1, nPackSzLen__szRankerUrl1);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			// Same reserve, write and back-fill sequence as the first name, with the 64-byte
			// limit.
			int nPackSzLen__szRankerName2= destBuf.getUsedSize();
			iRet = destBuf.reserve( 4 );
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			int nPackHosLen__szRankerName2=destBuf.getUsedSize();
			int i__szRankerName2 = TdrTypeUtil.cstrlen(szRankerName2);
			if(i__szRankerName2 >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szRankerName2,i__szRankerName2);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			iRet = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			int  nPackHosLen_i__szRankerName2=destBuf.getUsedSize() - nPackHosLen__szRankerName2;
			iRet = destBuf.writeUInt32((uint)nPackHosLen_i__szRankerName2, nPackSzLen__szRankerName2);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			// Same sequence again, with the 258-byte URL limit.
			int nPackSzLen__szRankerUrl2= destBuf.getUsedSize();
			iRet = destBuf.reserve( 4 );
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			int nPackHosLen__szRankerUrl2=destBuf.getUsedSize();
			int i__szRankerUrl2 = TdrTypeUtil.cstrlen(szRankerUrl2);
			if(i__szRankerUrl2 >= 258)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szRankerUrl2,i__szRankerUrl2);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			iRet = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			int  nPackHosLen_i__szRankerUrl2=destBuf.getUsedSize() - nPackHosLen__szRankerUrl2;
			iRet = destBuf.writeUInt32((uint)nPackHosLen_i__szRankerUrl2, nPackSzLen__szRankerUrl2);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			return iRet;
			}

		/// <summary>
		/// Same buffer checks as pack. usedSize is assigned even when decoding fails, so it then
		/// shows how far the reader got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Mirrors pack field by field, so any change to the order or widths in one must be made in
		/// the other. Values are read straight into this object's members, so a failed unpack
		/// leaves it partly overwritten.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(0==cutVer||CURRVERSION<cutVer)
			{
				cutVer=CURRVERSION;
			}
			if(BASEVERSION>cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt16(ref wRamdom);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			iRet = srcBuf.readUInt16(ref wAtkMapID);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wAtkLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			iRet = srcBuf.readUInt8(ref bAtkHeroNum);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
 			// Checked before the loop so a corrupt count cannot index beyond the 20 preallocated
 			// cards. Cards past the count are not cleared.
 			if( 20 < bAtkHeroNum )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for( int i = 0; i < bAtkHeroNum; i++ )
			{
				iRet = astAtkCardBaseInfo[i].unpack(ref srcBuf,cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
				{
					return iRet;
				}		
			}
			iRet = srcBuf.readUInt16(ref wDefMapID);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt16(ref wDefLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			iRet = srcBuf.readUInt8(ref bDefHeroNum);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
 			if( 20 < bDefHeroNum )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			int i_v = 0;
			for( ; i_v < bDefHeroNum; ++i_v )
			{
				iRet = astDefCardBaseInfo[i_v].unpack(ref srcBuf,cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
				{
					return iRet;
				}		
			}
			// Each string is read behind its 4-byte length. That length must not exceed the bytes
			// left in the buffer or the array's capacity, and must be at least 1 to hold the
			// terminator.
			uint cSizeInfoszRankerName1=0;
			iRet = srcBuf.readUInt32(ref cSizeInfoszRankerName1);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			if(cSizeInfoszRankerName1 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if(cSizeInfoszRankerName1 > szRankerName1.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(1 > cSizeInfoszRankerName1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			// Copies exactly the prefixed number of bytes into the existing array. Bytes beyond
			// that keep earlier contents, but the checks below require a 0 at or before the last
			// byte read, so cstrlen never reaches them.
			iRet = srcBuf.readCString(ref szRankerName1,(int)cSizeInfoszRankerName1);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			// The last byte read must be the terminator; for a prefix of 1 that is the only byte,
			// giving an empty string.
			if (0 != szRankerName1[cSizeInfoszRankerName1- 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The prefix must also match the first 0 byte. With prefix 4, bytes a b c 0 pass since
			// cstrlen+1 is 4, while a 0 c 0 gives 2 and is rejected, so embedded zeros are
			// refused.
			int i_szRankerName1 = TdrTypeUtil.cstrlen(szRankerName1) + 1;
			if (cSizeInfoszRankerName1 != i_szRankerName1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			

			// Same four checks, against the 258-byte URL array.
			uint cSizeInfoszRankerUrl1=0;
			iRet = srcBuf.readUInt32(ref cSizeInfoszRankerUrl1);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			if(cSizeInfoszRankerUrl1 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if(cSizeInfoszRankerUrl1 > szRankerUrl1.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(1 > cSizeInfoszRankerUrl1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szRankerUrl1,(int)cSizeInfoszRankerUrl1);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			if (0 != szRankerUrl1[cSizeInfoszRankerUrl1 - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int i_szRankerUrl1 = TdrTypeUtil.cstrlen(szRankerUrl1) + 1;
			if (cSizeInfoszRankerUrl1 != i_szRankerUrl1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			

			// Same checks for the second name, against its 64-byte array.
			uint cSizeInfoszRankerName2=0;
			iRet = srcBuf.readUInt32(ref cSizeInfoszRankerName2);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			if(cSizeInfoszRankerName2 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if(cSizeInfoszRankerName2 > szRankerName2.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(1 > cSizeInfoszRankerName2)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szRankerName2,(int)cSizeInfoszRankerName2);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			if (0 != szRankerName2[cSizeInfoszRankerName2 - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int i_szRankerName2 = TdrTypeUtil.cstrlen(szRankerName2) + 1;
			if (cSizeInfoszRankerName2 != i_szRankerName2)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			

			// Same checks for the second URL, against its 258-byte array.
			uint cSizeInfoszRankerUrl2=0;
			iRet = srcBuf.readUInt32(ref cSizeInfoszRankerUrl2);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			if(cSizeInfoszRankerUrl2 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if(cSizeInfoszRankerUrl2 > szRankerUrl2.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(1 > cSizeInfoszRankerUrl2)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szRankerUrl2,(int)cSizeInfoszRankerUrl2);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			if (0 != szRankerUrl2[cSizeInfoszRankerUrl2 - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int i_szRankerUrl2 = TdrTypeUtil.cstrlen(szRankerUrl2) + 1;
			if (cSizeInfoszRankerUrl2 != i_szRankerUrl2)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			return iRet;
		}

		/// <summary>
		/// byte[] entry for the fixed-width layout, with the same buffer checks and usedSize
		/// behaviour as unpack.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called on the caller's buffer, passed by ref, before anything is read, and not
			// undone before returning.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(0==cutVer||CURRVERSION<cutVer)
			{
				cutVer=CURRVERSION;
			}
			if(BASEVERSION>cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt16(ref wRamdom);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			iRet = srcBuf.readUInt16(ref wAtkMapID);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			iRet = srcBuf.readUInt16(ref wAtkLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			// The hero counts are read but neither checked nor used to bound the loops below.
			iRet = srcBuf.readUInt8(ref bAtkHeroNum);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			// Always reads 20 card records per side, so the input must hold both full-size arrays
			// whatever the counts say.
			for( int i = 0; i < 20; i++ )
			{
				iRet = astAtkCardBaseInfo[i].load(ref srcBuf,cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
				{
					return iRet;
				}			
			}
			iRet = srcBuf.readUInt16(ref wDefMapID);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			iRet = srcBuf.readUInt16(ref wDefLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			iRet = srcBuf.readUInt8(ref bDefHeroNum);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			int i_v = 0;
			for( ; i_v < 20; ++i_v )
			{
				iRet = astDefCardBaseInfo[i_v].load(ref srcBuf,cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
				{
					return iRet;
				}			
			}
			// These strings have no length prefix. Each is read at the array's full capacity, 64
			// or 258 bytes, with no terminator or length check.
			int i__szRankerName1=Convert.ToInt32(64);
			iRet = srcBuf.readCString(ref szRankerName1,i__szRankerName1);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			int i__szRankerUrl1=Convert.ToInt32(258);
			iRet = srcBuf.readCString(ref szRankerUrl1,i__szRankerUrl1);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			int i__szRankerName2=Convert.ToInt32(64);
			iRet = srcBuf.readCString(ref szRankerName2,i__szRankerName2);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}			
			int i__szRankerUrl2=Convert.ToInt32(258);
			iRet = srcBuf.readCString(ref szRankerUrl2,i__szRankerUrl2);
			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Builds a fresh TdrVisualBuf and assigns its text to buffer even when rendering fails, so
		/// partial output comes back with the error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}


		/// <summary>
		/// Prints each field through TdrBufUtil with the given indent and separator. Scalars print
		/// in decimal and hero counts as two-digit hex, so 5 shows as 0x05.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wRamdom]","{0:d}", wRamdom);

			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAtkMapID]","{0:d}", wAtkMapID);

			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAtkLevel]","{0:d}", wAtkLevel);

			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAtkHeroNum]","0x{0:x2}", bAtkHeroNum);

			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}

			// The count is printed before this check, so an out-of-range count appears in the
			// output just before the error is returned.
			if(20 < bAtkHeroNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < bAtkHeroNum; ++i)
			{
				// A null slot is skipped without printing its index header. Constructor-made slots
				// are non-null unless a caller replaces one.
				if (null == astAtkCardBaseInfo[i])
				{
					continue;
				}
				// Prints an indexed header for the card before its nested fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAtkCardBaseInfo]", i, true);
				if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
				{
					return iRet;
				}
				// Nested cards go one level deeper, but a negative indent is passed through
				// unchanged instead of being incremented.
				if (indent < 0)
				{
					iRet = astAtkCardBaseInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astAtkCardBaseInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
				{
					return iRet;
				}
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDefMapID]","{0:d}", wDefMapID);

			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDefLevel]","{0:d}", wDefLevel);

			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDefHeroNum]","0x{0:x2}", bDefHeroNum);

			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}

			if(20 < bDefHeroNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < bDefHeroNum; ++i)
			{
				if (null == astDefCardBaseInfo[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDefCardBaseInfo]", i, true);
				if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
				{
					return iRet;
				}
				if (indent < 0)
				{
					iRet = astDefCardBaseInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astDefCardBaseInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
				{
					return iRet;
				}
			}

			// Each string is handed to printString as its whole byte array.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRankerName1]",szRankerName1);

			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRankerUrl1]",szRankerUrl1);

			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRankerName2]",szRankerName2);

			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRankerUrl2]",szRankerUrl2);

			if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// Checks for an empty buffer or an oversized size, then delegates to the overload below.
		/// So the result is always either TDR_ERR_INVALID_BUFFER_PARAMETER or
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet =getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, without reading srcBuf or changing
		/// sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo){
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
