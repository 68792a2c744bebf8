/*
 * Serializes and parses a request record with two 32-bit identifiers, a star byte, up to 5 tower
 * entries and up to 50 monster entries, each list preceded by its count byte. pack and unpack
 * handle the fields in declaration order and hand each counted list entry to that entry's own pack
 * or unpack with the same cutVer, stopping at the first code that is not success. load reads the
 * same fields with endian conversion disabled, but walks every array slot rather than only the
 * counted ones. visualize prints the fields as labelled text, with list entries one indent deeper.
 */
using System;
using tsf4g_tdr_csharp;
using PdtStr = System.String;
using PdtChar = System.Char;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace PkgCS
{
	public class CSFinishChallengeReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// Preallocates all 5 tower and all 50 monster slots so unpack and load can fill existing
		/// objects in place; the loops index astTowerInfo[i] and astMonInfo[i] directly, so arrays
		/// shorter than these capacities would throw for higher indexes.
		/// </summary>
		public CSFinishChallengeReq()
		{
			astTowerInfo = new TowerFightInfo[5];
			for( int i=0; i<5; i++ ) {
				astTowerInfo[i] = new TowerFightInfo();
			}
		
			astMonInfo = new GangDungeonMonsterInfo[50];
			for( int i=0; i<50; i++ ) {
				astMonInfo[i] = new GangDungeonMonsterInfo();
			}
		}
		/// <summary>
		/// Does no work and reports success; the fields keep whatever values they already hold.
		/// </summary>
		public ErrorType construct()
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before anything is
		/// written; buffer and usedSize are updated only when packing succeeds, so on failure
		/// usedSize keeps the caller's value.
		/// </summary>
		public ErrorType pack( ref byte[] buffer, int size, ref int usedSize, 
							   uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0  || 
				size > buffer.GetLength(0) )
			{
				return ErrorType.TDR_ERR_WRONG_PARAMETER;
			}
			else
			{
				TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
				ErrorType iRet = pack( ref destBuf, cutVer );
							   
				if (iRet == ErrorType.TDR_NO_ERROR )
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				return iRet;
			}
		}
		public ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
											   
			// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION; with both versions at
			// 1, cutVer 0 and cutVer 9 both become 1, so the BASEVERSION check below cannot fail.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION  > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_FAIELD;
			}
			
			/*pack dwDungeonId*/
			iRet = destBuf.writeUInt32( dwDungeonId);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*pack dwLevelResID*/
			iRet = destBuf.writeUInt32( dwLevelResID);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*pack bStar*/
			iRet = destBuf.writeUInt8( bStar);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*pack bTowerCnt*/
			iRet = destBuf.writeUInt8( bTowerCnt);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
		
			/*pack astTowerInfo*/
			if (5 < bTowerCnt)
			{
				return ErrorType.TDR_ERR_OUT_OF_ARRAY_MAX_NUM;
			}
			
			// Only the first bTowerCnt slots are written; with bTowerCnt 2, slots 2 through 4 are
			// skipped whatever they hold.
			for( int i=0; i<bTowerCnt; i++ )
			{
			
				iRet = astTowerInfo[i].pack( ref destBuf, cutVer);
				if(iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			

			/*pack bMonCnt*/
			iRet = destBuf.writeUInt8( bMonCnt);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
		
			/*pack astMonInfo*/
			if (50 < bMonCnt)
			{
				// The count byte is written before this bound is checked, so a bMonCnt of 51
				// returns the error with every earlier field, including the tower entries, already
				// in destBuf.
				return ErrorType.TDR_ERR_OUT_OF_ARRAY_MAX_NUM;
			}
			
			for( int i=0; i<bMonCnt; i++ )
			{
			
				iRet = astMonInfo[i].pack( ref destBuf, cutVer);
				if(iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			

		
			return iRet;

		}

		/// <summary>
		/// Unlike pack, this sets usedSize whether or not parsing succeeds.
		/// </summary>
		public ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, 
				                 uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0 || 
				size > buffer.GetLength(0) )
			{
				return ErrorType.TDR_ERR_WRONG_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
				ErrorType iRet = unpack( ref srcBuf, cutVer );
				usedSize = srcBuf.getUsedSize();
			   
				return iRet;
			}
		}
		public ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
											   
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION  > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_FAIELD;
			}
			
			/*unpack dwDungeonId*/
			iRet = srcBuf.readUInt32( ref dwDungeonId);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*unpack dwLevelResID*/
			iRet = srcBuf.readUInt32( ref dwLevelResID);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*unpack bStar*/
			iRet = srcBuf.readUInt8( ref bStar);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*unpack bTowerCnt*/
			iRet = srcBuf.readUInt8( ref bTowerCnt);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
		
			/*unpack astTowerInfo*/
			if (5 < bTowerCnt)
			{
				return ErrorType.TDR_ERR_OUT_OF_ARRAY_MAX_NUM;
			}
			
			// Entries are parsed into the preallocated objects; slots at or beyond bTowerCnt keep
			// their previous contents.
			for( int i=0; i<bTowerCnt; i++ )
			{
			
				iRet = astTowerInfo[i].unpack( ref srcBuf, cutVer);
				if(iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			

			/*unpack bMonCnt*/
			iRet = srcBuf.readUInt8( ref bMonCnt);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
		
			/*unpack astMonInfo*/
			if (50 < bMonCnt)
			{
				return ErrorType.TDR_ERR_OUT_OF_ARRAY_MAX_NUM;
			}
			
			for( int i=0; i<bMonCnt; i++ )
			{
			
				iRet = astMonInfo[i].unpack( ref srcBuf, cutVer);
				if(iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			

		
			return iRet;

		}

		public ErrorType load( ref byte[] buffer, int size, ref int usedSize, 
							   uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || 
				size > buffer.GetLength(0) )
			{
				return ErrorType.TDR_ERR_WRONG_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
				ErrorType iRet = load( ref srcBuf, cutVer );
				usedSize = srcBuf.getUsedSize();
			   
				return iRet;
			}
		}
		/// <summary>
		/// Uses the same field order as unpack, but disables endian conversion on srcBuf before
		/// reading anything.
		/// </summary>
		public ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			srcBuf.disableEndian();
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
											   
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION  > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_FAIELD;
			}
			
			/*load dwDungeonId*/
			iRet = srcBuf.readUInt32( ref dwDungeonId);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*load dwLevelResID*/
			iRet = srcBuf.readUInt32( ref dwLevelResID);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*load bStar*/
			iRet = srcBuf.readUInt8( ref bStar);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
			
			/*load bTowerCnt*/
			iRet = srcBuf.readUInt8( ref bTowerCnt);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
		
			/*load astTowerInfo*/
			for( int i=0; i<5; i++ )
			{
			
				iRet = astTowerInfo[i].load( ref srcBuf, cutVer);
				if(iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			

			/*load bMonCnt*/
			iRet = srcBuf.readUInt8( ref bMonCnt);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;		
			}
			
		
			/*load astMonInfo*/
			for( int i=0; i<50; i++ )
			{
			
				iRet = astMonInfo[i].load( ref srcBuf, cutVer);
				if(iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			

		
			return iRet;
		}

		/// <summary>
		/// Builds a fresh visual buffer and returns its text through buffer even when an error code
		/// is returned.
		/// </summary>
		public ErrorType visualize( ref string buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			ErrorType iRet = visualize( ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;

			/*visualize dwDungeonId*/
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwDungeonId]", "{0:d}", dwDungeonId);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			/*visualize dwLevelResID*/
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwLevelResID]", "{0:d}", dwLevelResID);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			/*visualize bStar*/
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bStar]", "0x{0:x2}", bStar);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			/*visualize bTowerCnt*/
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bTowerCnt]", "0x{0:x2}", bTowerCnt);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			/*visualize astTowerInfo*/
			if (5 < bTowerCnt)
			{
				// Fields printed before this check stay in destBuf when a bTowerCnt above 5 aborts
				// here.
				return ErrorType.TDR_ERR_OUT_OF_ARRAY_MAX_NUM;
			}

			for( int i=0; i<bTowerCnt; i++ )
			{
				// Null slots are skipped without printing their index label.
				if ( null == astTowerInfo[i] )
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astTowerInfo]", i, true);
				if (iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				// A negative indent is passed to entries unchanged, while zero or more gives
				// entries one extra level; for example, indent 2 prints the entries at 3.
				if( 0 > indent )
				{
					iRet = astTowerInfo[i].visualize( ref destBuf, indent, separator );
				}
				else
				{
					iRet = astTowerInfo[i].visualize( ref destBuf, indent + 1, separator);
				}
				if (iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			/*visualize bMonCnt*/
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bMonCnt]", "0x{0:x2}", bMonCnt);
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			/*visualize astMonInfo*/
			if (50 < bMonCnt)
			{
				return ErrorType.TDR_ERR_OUT_OF_ARRAY_MAX_NUM;
			}

			for( int i=0; i<bMonCnt; i++ )
			{
				if ( null == astMonInfo[i] )
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astMonInfo]", i, true);
				if (iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				if( 0 > indent )
				{
					iRet = astMonInfo[i].visualize( ref destBuf, indent, separator );
				}
				else
				{
					iRet = astMonInfo[i].visualize( ref destBuf, indent + 1, separator);
				}
				if (iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}


			return iRet;
		}
			
		public ErrorType getSizeInfo( byte[] buffer, int size,  ref uint sizeInfo)
		{
			// Rejects an empty array or a size beyond its length; otherwise it returns whatever
			// the overload below returns.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return ErrorType.TDR_ERR_WRONG_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
				ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);				   
				return iRet;
			}
		}
		
		public ErrorType getSizeInfo( TdrReadBuf srcBuf,  ref uint sizeInfo)
		{
			// Returns this code for every input and leaves sizeInfo unchanged, so no size can be
			// obtained from this type.
			return ErrorType.TDR_ERR_PARSE_METALIB_FAILURE;
		}
		/*----------macro---------------------------*/
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Both limits are 1, so pack, unpack and load clamp every cutVer to 1.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
		/*----------variable---------------------------*/
		public UInt32 dwDungeonId;
		public UInt32 dwLevelResID;
		public byte bStar;
		/// <summary>
		/// Sets how many astTowerInfo entries pack, unpack and visualize handle; values above 5
		/// make them fail.
		/// </summary>
		public byte bTowerCnt;
		public TowerFightInfo[] astTowerInfo;
		/// <summary>
		/// Sets how many astMonInfo entries pack, unpack and visualize handle; values above 50 make
		/// them fail.
		/// </summary>
		public byte bMonCnt;
		public GangDungeonMonsterInfo[] astMonInfo;

	};
}
