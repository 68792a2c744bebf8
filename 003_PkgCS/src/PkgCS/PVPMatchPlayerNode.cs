/*
 * Serializes one PVP match player record to and from TDR byte buffers, and can dump it as text.
 * Fields go out in a fixed order: szOpenID, then szNickname and szPotraitURL from version 22, then
 * the tower and tower-card arrays, each preceded by a 16-bit count, then the nested hero data, and
 * last six uint fields gated by their VERSION_ constants. pack and unpack put a 4-byte length
 * before each string and handle only the counted array entries, while load reads fixed-width
 * strings and every array slot. Each byte[] overload checks the buffer, wraps it in a TdrWriteBuf
 * or TdrReadBuf and hands off to the buffer overload, which clamps cutVer and stops at the first
 * non-zero error code. The nested tower, card and hero objects are processed through their own
 * pack, unpack, load and visualize calls with the same cutVer.
 */
using tsf4g_tdr_csharp;


namespace PkgCS{
	/// <summary>
	/// Each instance owns fixed-capacity storage created once in the constructor; pack, unpack and
	/// load read and fill those same arrays in place, and the two count fields decide how many
	/// slots pack, unpack and visualize touch.
	/// </summary>
	public class PVPMatchPlayerNode : tsf4g_csharp_interface  {
		/// <summary>
		/// Handled as a zero-terminated byte string: pack rejects it unless cstrlen is below 64, so
		/// one byte of the 64 is always left for the terminator it writes.
		/// </summary>
		public byte[] szOpenID;
		public byte[] szNickname;
		public byte[] szPotraitURL;
		/// <summary>
		/// Number of leading astMapTowerDatas slots that pack, unpack and visualize process; values
		/// above 50 make them return TDR_ERR_REFER_SURPASS_COUNT.
		/// </summary>
		public ushort wMapTowerCnt;
		public PVPMapTowerData[] astMapTowerDatas;
		/// <summary>
		/// Same role for astMapTowerCardDatas, with a limit of 5.
		/// </summary>
		public ushort wMapTowerCardCnt;
		public PVPMapTowerCardData[] astMapTowerCardDatas;
		public PVPMapHeroData stMapHeroData;
		public uint dwPVPStroe;
		public uint dwSvrAreaId;
		public uint dwResever1;
		public uint dwResever2;
		public uint dwResever3;
		public uint dwResever4;
		/// <summary>
		/// cutVer arguments are clamped into BASEVERSION..CURRVERSION, and each VERSION_ constant
		/// below is the lowest cutVer at which its field is written or read.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 128;
		/// <summary>
		/// Example: with cutVer 22 both strings are included, but dwPVPStroe (24) and the four
		/// fields at 128 are left out; cutVer 24 adds dwPVPStroe; cutVer 0 becomes 128 and includes
		/// everything.
		/// </summary>
		public static readonly uint VERSION_szNickname = 22;
		public static readonly uint VERSION_szPotraitURL = 22;
		public static readonly uint VERSION_dwPVPStroe = 24;
		public static readonly uint VERSION_dwSvrAreaId = 128;
		public static readonly uint VERSION_dwResever1 = 128;
		public static readonly uint VERSION_dwResever2 = 128;
		public static readonly uint VERSION_dwResever3 = 128;
		public static readonly uint VERSION_dwResever4 = 128;	
		public PVPMatchPlayerNode()
		{
		// These lengths are the capacities the serializers check against: 64, 128 and 512 bytes,
		// 50 tower entries and 5 card entries.
		szOpenID = new byte[ 64];
		szNickname = new byte[ 128];
		szPotraitURL = new byte[ 512];
		astMapTowerDatas = new PVPMapTowerData[ 50];
		// Every slot is filled up front so that pack, unpack and load can call methods on any
		// index without a null check; load in particular walks all 50.
		for (int i=0;i < 50;i++ )
		{
			astMapTowerDatas[i] = new PVPMapTowerData();
		}
		astMapTowerCardDatas = new PVPMapTowerCardData[ 5];
		for (int i=0;i < 5;i++ )
		{
			astMapTowerCardDatas[i] = new PVPMapTowerCardData();
		}
		stMapHeroData = new PVPMapHeroData();
		}

		/// <summary>
		/// Returns success without changing any field; the initial state comes from the constructor
		/// alone.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet= TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(  ref byte[] buffer,   int size, ref int usedSize,   uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Rejects a null or empty buffer, and a size larger than the array, before anything is
			// written.
			if (null == buffer|| 0 >= buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				iRet =TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				return iRet;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			iRet = pack(ref destBuf, cutVer);
			
			// buffer and usedSize are only updated on success; after a failure the caller's values
			// stay as they were.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack(  ref TdrWriteBuf destBuf,   uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0, or anything above 128, means the current version, 128.
			if (0 == cutVer ||CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// A 4-byte slot is reserved ahead of the string and filled in once the string's length
			// is known; iBegin5 remembers where that slot sits and iBegin6 where the string
			// starts.
			int iBegin5 = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			int iBegin6 = destBuf.getUsedSize();

			//pack array  
			int iCount7 = TdrTypeUtil.cstrlen(szOpenID);
			// The string must end before the last byte of the 64-byte array, so the terminator
			// written below still fits within the same capacity unpack checks.
			if (!(iCount7 < 64))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szOpenID, iCount7);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A zero byte is written after the cstrlen bytes, so the stored length is always
			// cstrlen plus one.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// tail pack  sub item
			int Size12 = destBuf.getUsedSize() - iBegin6;
			// Size12 counts the string and its terminator: for szOpenID holding "abc" it is 3 + 1
			// = 4, and that value goes into the slot at iBegin5.
			iRet = destBuf.writeUInt32((uint)Size12, iBegin5) ;
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			// The nickname uses the same reserve, write, terminate and fill-in sequence with a
			// 128-byte limit, and only when cutVer is at least 22.
			if(VERSION_szNickname <= cutVer)
			{				
			int iBegin13 = destBuf.getUsedSize();
				iRet = destBuf.reserve(sizeof(uint));
				if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
			int iBegin14 = destBuf.getUsedSize();

			//pack array  
			int iCount15 = TdrTypeUtil.cstrlen(szNickname);
			if (!(iCount15 < 128))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szNickname, iCount15);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// tail pack  sub item
			int Size20 = destBuf.getUsedSize() - iBegin14;
			iRet = destBuf.writeUInt32((uint)Size20, iBegin13) ;
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			}
			// The portrait URL follows the same pattern with a 512-byte limit and the same version
			// threshold as the nickname.
			if(VERSION_szPotraitURL <= cutVer)
			{				
			int iBegin21 = destBuf.getUsedSize();
				iRet = destBuf.reserve(sizeof(uint));
				if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
			int iBegin22 = destBuf.getUsedSize();

			//pack array  
			int iCount23 = TdrTypeUtil.cstrlen(szPotraitURL);
			if (!(iCount23 < 512))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szPotraitURL, iCount23);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// tail pack  sub item
			int Size28 = destBuf.getUsedSize() - iBegin22;
			iRet = destBuf.writeUInt32((uint)Size28, iBegin21) ;
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			}
			// The count goes out before the entries, and a count above 50 stops packing with
			// TDR_ERR_REFER_SURPASS_COUNT.
			iRet = destBuf.writeUInt16 (wMapTowerCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (50 < wMapTowerCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only the first wMapTowerCnt entries are packed, each with the same cutVer, so the
			// reader needs the count above to know how many to expect.
			for(int i29 = 0; i29 < wMapTowerCnt; ++i29)
			{
			
			
			iRet = astMapTowerDatas[i29].pack( ref destBuf, cutVer) ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			// Tower cards use the same count-then-entries layout with a limit of 5.
			iRet = destBuf.writeUInt16 (wMapTowerCardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (5 < wMapTowerCardCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for(int i30 = 0; i30 < wMapTowerCardCnt; ++i30)
			{
			
			
			iRet = astMapTowerCardDatas[i30].pack( ref destBuf, cutVer) ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			
			// The hero data is packed at every cutVer.
			iRet = stMapHeroData.pack( ref destBuf, cutVer) ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The trailing uint fields are appended only once cutVer reaches their version, so a
			// reader given a higher cutVer than the writer would look for fields that were never
			// written.
			if(VERSION_dwPVPStroe <= cutVer)
			{				
			iRet = destBuf.writeUInt32(dwPVPStroe);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			if(VERSION_dwSvrAreaId <= cutVer)
			{				
			iRet = destBuf.writeUInt32(dwSvrAreaId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			if(VERSION_dwResever1 <= cutVer)
			{				
			iRet = destBuf.writeUInt32(dwResever1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			if(VERSION_dwResever2 <= cutVer)
			{				
			iRet = destBuf.writeUInt32(dwResever2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			if(VERSION_dwResever3 <= cutVer)
			{				
			iRet = destBuf.writeUInt32(dwResever3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			if(VERSION_dwResever4 <= cutVer)
			{				
			iRet = destBuf.writeUInt32(dwResever4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			return iRet;
		}

		public TdrError.ErrorType unpack(  ref byte[]buffer,   int size, ref int usedSize,   uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == buffer|| 0 >= buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				iRet =TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				return iRet;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			iRet = unpack(ref srcBuf, cutVer);
			
			// usedSize is set to the bytes consumed even when unpack fails, so it shows how far
			// reading got.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(  ref TdrReadBuf srcBuf,   uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer ||CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			uint iCount32 = 0 ;
			// Reads the 4-byte length pack wrote; it must fit in the remaining input and in the
			// 64-byte array, and be at least 1 because it counts the terminator.
			iRet = srcBuf.readUInt32(ref iCount32);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ( ( int ) iCount32 > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( ( int ) iCount32  > this.szOpenID.GetLength (0) )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if ( 1 > iCount32 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			// The stored length includes the terminator, so the byte at index length - 1 must be
			// zero; for a stored length of 4 that is szOpenID[3].
			iRet = srcBuf.readCString(ref szOpenID, (int)iCount32);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szOpenID[iCount32 - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// cstrlen of the filled array plus one must equal the stored length; together with the
			// check above, this accepts only the terminated layout that pack produces.
			int iCount33 = TdrTypeUtil.cstrlen(szOpenID) + 1;
			if (!((long)iCount32 == iCount33))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			//check existence
			if(VERSION_szNickname <= cutVer)
			{
			// check sub item count indicator 	
			uint iCount34 = 0 ;
			// The nickname is read with the same checks against its 128-byte array, only for
			// cutVer 22 and above; when skipped, szNickname keeps its earlier contents, unlike the
			// uint fields further down, which are reset to 0.
			iRet = srcBuf.readUInt32(ref iCount34);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ( ( int ) iCount34 > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( ( int ) iCount34  > this.szNickname.GetLength (0) )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if ( 1 > iCount34 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szNickname, (int)iCount34);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szNickname[iCount34 - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iCount35 = TdrTypeUtil.cstrlen(szNickname) + 1;
			if (!((long)iCount34 == iCount35))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			}
			//check existence
			if(VERSION_szPotraitURL <= cutVer)
			{
			// check sub item count indicator 	
			uint iCount36 = 0 ;
			// The portrait URL is read with the same checks against its 512-byte array.
			iRet = srcBuf.readUInt32(ref iCount36);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ( ( int ) iCount36 > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( ( int ) iCount36  > this.szPotraitURL.GetLength (0) )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if ( 1 > iCount36 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szPotraitURL, (int)iCount36);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szPotraitURL[iCount36 - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iCount37 = TdrTypeUtil.cstrlen(szPotraitURL) + 1;
			if (!((long)iCount36 == iCount37))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			}
			// Counts are checked again on input; a count above 50 returns an error after
			// wMapTowerCnt has already been overwritten with it.
			iRet = srcBuf.readUInt16(ref wMapTowerCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (50 < wMapTowerCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for(int i38 = 0; i38 < wMapTowerCnt; ++i38)
			{
			
			
			// Only the first wMapTowerCnt slots are refilled, and slots past the count keep their
			// earlier contents.
			iRet = astMapTowerDatas[i38].unpack( ref srcBuf, cutVer) ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			// Tower cards are read the same way, limited to 5.
			iRet = srcBuf.readUInt16(ref wMapTowerCardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (5 < wMapTowerCardCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for(int i39 = 0; i39 < wMapTowerCardCnt; ++i39)
			{
			
			
			iRet = astMapTowerCardDatas[i39].unpack( ref srcBuf, cutVer) ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			
			// The hero data is read at every cutVer, matching pack.
			iRet = stMapHeroData.unpack( ref srcBuf, cutVer) ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			//check existence
			if(VERSION_dwPVPStroe <= cutVer)
			{
			iRet = srcBuf.readUInt32 (ref dwPVPStroe);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			else
			{
				// A field absent at this cutVer is zeroed rather than left as it was, so unpacking
				// with cutVer 22 leaves dwPVPStroe and the four fields at 128 all at 0.
				dwPVPStroe = 0;
			}
			//check existence
			if(VERSION_dwSvrAreaId <= cutVer)
			{
			iRet = srcBuf.readUInt32 (ref dwSvrAreaId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			else
			{
				dwSvrAreaId = 0;
			}
			//check existence
			if(VERSION_dwResever1 <= cutVer)
			{
			iRet = srcBuf.readUInt32 (ref dwResever1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			else
			{
				dwResever1 = 0;
			}
			//check existence
			if(VERSION_dwResever2 <= cutVer)
			{
			iRet = srcBuf.readUInt32 (ref dwResever2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			else
			{
				dwResever2 = 0;
			}
			//check existence
			if(VERSION_dwResever3 <= cutVer)
			{
			iRet = srcBuf.readUInt32 (ref dwResever3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			else
			{
				dwResever3 = 0;
			}
			//check existence
			if(VERSION_dwResever4 <= cutVer)
			{
			iRet = srcBuf.readUInt32 (ref dwResever4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			else
			{
				dwResever4 = 0;
			}
			return iRet;
		}

		public TdrError.ErrorType load(  ref  byte[] buffer,   int size, ref int usedSize,   uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == buffer|| 0 >= buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				iRet =TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				return iRet;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			iRet = load(ref srcBuf, cutVer);
			
			// usedSize is reported whether or not load succeeds.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}


		public TdrError.ErrorType load(  ref  TdrReadBuf srcBuf,   uint cutVer)
		{
			// disableEndian is called on the buffer before any read; unpack does no such call.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer ||CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// There is no length prefix here: exactly 64 bytes are read into szOpenID, with no
			// terminator or length checks, so the input has to hold fixed-width strings.
			int iCount45 = 64;

			
			iRet = srcBuf.readCString(ref szOpenID, iCount45);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			//check existence
			if(VERSION_szNickname <= cutVer)
			{
				// A fixed 128 bytes for the nickname, only from version 22; when skipped, the
				// string keeps its old contents.
				int iCount46 = 128;

			
			iRet = srcBuf.readCString(ref szNickname, iCount46);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			//check existence
			if(VERSION_szPotraitURL <= cutVer)
			{
				// A fixed 512 bytes for the portrait URL, under the same version rule.
				int iCount47 = 512;

			
			iRet = srcBuf.readCString(ref szPotraitURL, iCount47);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			// The count is read but not range-checked, and the loop below loads all 50 slots
			// whatever its value.
			iRet = srcBuf.readUInt16(ref wMapTowerCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			for(int i48 = 0; i48 < 50; ++i48)
			{
			
			
			iRet = astMapTowerDatas[i48].load( ref srcBuf, cutVer) ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			iRet = srcBuf.readUInt16(ref wMapTowerCardCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// All 5 card slots are loaded the same way, independent of wMapTowerCardCnt.
			for(int i49 = 0; i49 < 5; ++i49)
			{
			
			
			iRet = astMapTowerCardDatas[i49].load( ref srcBuf, cutVer) ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			
			iRet = stMapHeroData.load( ref srcBuf, cutVer) ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			//check existence
			if(VERSION_dwPVPStroe <= cutVer)
			{
			// The versioned uint fields behave as in unpack: each is read once cutVer reaches its
			// version and is otherwise set to 0.
			iRet = srcBuf.readUInt32 (ref dwPVPStroe);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			else
			{
				dwPVPStroe = 0;
			}
			//check existence
			if(VERSION_dwSvrAreaId <= cutVer)
			{
			iRet = srcBuf.readUInt32 (ref dwSvrAreaId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			else
			{
				dwSvrAreaId = 0;
			}
			//check existence
			if(VERSION_dwResever1 <= cutVer)
			{
			iRet = srcBuf.readUInt32 (ref dwResever1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			else
			{
				dwResever1 = 0;
			}
			//check existence
			if(VERSION_dwResever2 <= cutVer)
			{
			iRet = srcBuf.readUInt32 (ref dwResever2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			else
			{
				dwResever2 = 0;
			}
			//check existence
			if(VERSION_dwResever3 <= cutVer)
			{
			iRet = srcBuf.readUInt32 (ref dwResever3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			else
			{
				dwResever3 = 0;
			}
			//check existence
			if(VERSION_dwResever4 <= cutVer)
			{
			iRet = srcBuf.readUInt32 (ref dwResever4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			else
			{
				dwResever4 = 0;
			}
			return iRet;
		}

		public TdrError.ErrorType visualize(  ref string buffer,   int indent,   char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			// The text is copied out even when visualization fails, so buffer then holds the
			// output up to the failing field.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(  ref TdrVisualBuf destBuf,   int indent,   char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Strings are printed from their full arrays, and the six uint fields further down are
			// printed at every version.
			iRet =  TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szOpenID]", szOpenID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet =  TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szNickname]", szNickname );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet =  TdrBufUtil.printString(ref destBuf,  indent,  separator, "[szPotraitURL]", szPotraitURL );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMapTowerCnt]","{0:d}",wMapTowerCnt);  
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// An over-limit count ends the dump right after its own line, using the same limit as
			// pack and unpack.
			if (50 < wMapTowerCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for(int i52=0;i52<wMapTowerCnt;i52++)
			{ 
			// skip null arry ref
			if (null == astMapTowerDatas[i52])
			{
			continue;
			}
			// Each entry gets a header line with its index, followed by its own fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMapTowerDatas]", i52, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed on unchanged; otherwise nested entries go one level
			// deeper, so indent 2 becomes 3 for each tower entry.
			if (0 > indent)
			{
				iRet = astMapTowerDatas[i52].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astMapTowerDatas[i52].visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMapTowerCardCnt]","{0:d}",wMapTowerCardCnt);  
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (5 < wMapTowerCardCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for(int i53=0;i53<wMapTowerCardCnt;i53++)
			{ 
			// skip null arry ref
			if (null == astMapTowerCardDatas[i53])
			{
			continue;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMapTowerCardDatas]", i53, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 > indent)
			{
				iRet = astMapTowerCardDatas[i53].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astMapTowerCardDatas[i53].visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}
			
			// The hero data gets a header line and then its fields, indented by the same rule as
			// the array entries.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[stMapHeroData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (0 > indent)
			{
				iRet = stMapHeroData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stMapHeroData.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPVPStroe]","{0:d}",dwPVPStroe);  
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSvrAreaId]","{0:d}",dwSvrAreaId);  
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResever1]","{0:d}",dwResever1);  
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResever2]","{0:d}",dwResever2);  
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResever3]","{0:d}",dwResever3);  
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResever4]","{0:d}",dwResever4);  
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo )
		{
			// Checks size against the array as the other wrappers do, then defers to the
			// TdrReadBuf overload.
			if (0 >= buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			
			return iRet;
		}
		
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
				// Every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged,
				// so neither overload can report a size for this record.
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
