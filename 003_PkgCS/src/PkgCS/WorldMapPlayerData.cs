/*
 * Serializes one player's entry on the world map: an openid string, a PosData position, a type
 * byte, and detail data whose shape depends on that type byte. pack writes the openid with a
 * 4-byte length prefix, then the position, the type byte and the detail union. unpack reads the
 * same layout and checks the string length in several ways. load instead reads a fixed 64-byte
 * openid with no prefix, after calling disableEndian. The type byte is always handled before the
 * union, because its value is the selector passed to WorldMapDetailedData.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class WorldMapPlayerData : tsf4g_csharp_interface 
	{
		/// <summary>
		/// 64-byte store for a zero-terminated string. pack accepts at most 63 characters, leaving
		/// room for the terminator.
		/// </summary>
		public  byte[] szOpenid;
		public  PosData stPos;// 位置
		public  byte bWorldDataType;// 世界地图详细数据类型
		public  WorldMapDetailedData stWorldMapDetailedData;// 世界地图详细数据
		/// <summary>
		/// bWorldDataType stays 0 here, matching the selector that construct later uses for the
		/// detail data.
		/// </summary>
		public WorldMapPlayerData()
		{
			this.szOpenid = new byte[64];
			this.stPos = new PosData();
			this.stWorldMapDetailedData = new WorldMapDetailedData();
		}

		/// <summary>
		/// Constructs the position, sets the type to 0 and constructs the detail union for selector
		/// 0. szOpenid is left as it is.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = this.stPos.construct();
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			this.bWorldDataType=0;
			long iBWorldDataTypeValue =(long) this.bWorldDataType;
			iRet= this.stWorldMapDetailedData.construct(iBWorldDataTypeValue);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. Only on success does it
		/// replace buffer with the write buffer's begin pointer and set usedSize.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
		{
			if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
				TdrError.ErrorType ret = this.pack( ref destBuf, cutVer );
				if( ret == TdrError.ErrorType.TDR_NO_ERROR )
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				return ret;
			}
		}

		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer ) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Remembers where the length prefix goes and reserves its 4 bytes now, because the
			// string length is known only after it is written.
			int iSizePos = destBuf.getUsedSize();
			iRet =destBuf.reserve(4);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			int iBeginPos = destBuf.getUsedSize();
			// Any string reaching the full 64 bytes has no terminator inside the array and is
			// rejected.
			int szOpenidLen = TdrTypeUtil.cstrlen(this.szOpenid);
			if (64 <= szOpenidLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(this.szOpenid, (int)szOpenidLen);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			// A zero byte is written after the characters, so the prefix counts the terminator
			// too.
			iRet = destBuf.writeUInt8(0);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			// The prefix is the number of bytes written since iBeginPos. It goes into the 4 bytes
			// reserved at iSizePos without moving the write position.
			int iCutLen = destBuf.getUsedSize()-iBeginPos;
			iRet = destBuf.writeUInt32((uint)iCutLen, iSizePos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
			iRet = this.stPos.pack(  ref destBuf, cutVer );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			// The type byte must come before the union, since unpack and load read it first to
			// choose the union branch.
			iRet = destBuf.writeUInt8(this.bWorldDataType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			long iBWorldDataTypeValue =(long) this.bWorldDataType;
			iRet = this.stWorldMapDetailedData.pack( iBWorldDataTypeValue, ref destBuf, cutVer );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			return iRet;
		}

		/// <summary>
		/// usedSize is set even if unpacking fails partway.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize,  uint cutVer ) 
		{
			if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
				TdrError.ErrorType ret = this.unpack( ref srcBuf, cutVer );
				usedSize = srcBuf.getUsedSize();
				return ret;
			}
		}

		/// <summary>
		/// Reads the prefixed openid, the position, the type byte, and then the union for that
		/// type, in the same order pack writes them.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf,  uint cutVer ) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			uint szOpenidCutLen = 0;
			iRet = srcBuf.readUInt32(ref szOpenidCutLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			// The length must fit the bytes left, fit the 64-byte array, and be at least 1 for the
			// terminator. A length of 4 with 10 bytes left passes all three checks.
			if ( (int)szOpenidCutLen > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ( (int)szOpenidCutLen > this.szOpenid.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > szOpenidCutLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString( ref this.szOpenid, (int)szOpenidCutLen );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			// The last byte read must be zero, and the first zero must be that last byte. For 4
			// bytes holding "ab" plus two zeros, cstrlen gives 2, plus 1 is 3, and 3 differs from
			// 4, so this fails.
			if (0 != this.szOpenid[szOpenidCutLen-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int i_szOpenidCutLen=TdrTypeUtil.cstrlen(this.szOpenid)+1;
			if (szOpenidCutLen != i_szOpenidCutLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			iRet = this.stPos.unpack(  ref srcBuf, cutVer );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			// This value is the selector for the union read just below.
			iRet = srcBuf.readUInt8( ref this.bWorldDataType );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			long iBWorldDataTypeValue =(long) this.bWorldDataType;
			iRet = this.stWorldMapDetailedData.unpack( iBWorldDataTypeValue, ref srcBuf, cutVer );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			return iRet;
		}

		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize,  uint cutVer ) 
		{
			if( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
				TdrError.ErrorType ret = this.load( ref srcBuf, cutVer );
				usedSize = srcBuf.getUsedSize();
				return ret;
			}
		}

		/// <summary>
		/// Reads a fixed 64 bytes for szOpenid with no length prefix. It therefore expects a
		/// different layout from the one pack writes.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf,  uint cutVer ) 
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			int szOpenidCount = 64;
			iRet = srcBuf.readCString( ref this.szOpenid, szOpenidCount );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			iRet = this.stPos.load(  ref srcBuf, cutVer );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			iRet = srcBuf.readUInt8( ref this.bWorldDataType );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			long iBWorldDataTypeValue =(long) this.bWorldDataType;
			iRet = this.stWorldMapDetailedData.load( iBWorldDataTypeValue, ref srcBuf, cutVer );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			return iRet;
		}

		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator ) 
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize( ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints the openid as a string, the position, and the type as two hex digits. It then
		/// prints the detail union for that type, with nested parts one indent deeper unless the
		/// indent is negative.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator ) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szOpenid]", this.szOpenid );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent, separator, "[stPos]",true );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			if ( 0 > indent )
			{
				iRet = this.stPos.visualize(  ref destBuf, indent, separator );
			}
			else
			{
				iRet = this.stPos.visualize(  ref destBuf, indent+1, separator );
			}
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent, separator, "[bWorldDataType]", "0x{0:x2}", this.bWorldDataType );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			iRet = TdrBufUtil.printVariable( ref destBuf,  indent, separator, "[stWorldMapDetailedData]",true );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			long iBWorldDataTypeValue =(long) this.bWorldDataType;
			if ( 0 > indent )
			{
				iRet = this.stWorldMapDetailedData.visualize( iBWorldDataTypeValue, ref  destBuf,  indent, separator );
			}
			else
			{
				iRet = this.stWorldMapDetailedData.visualize( iBWorldDataTypeValue, ref  destBuf,  indent+1, separator );
			}
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			return iRet;
			return iRet;
		}

		/// <summary>
		/// Wraps the array and delegates, so sizeInfo is never assigned.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo) 
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
				TdrError.ErrorType ret = this.getSizeInfo(  srcBuf, ref sizeInfo );
				return ret;
			}
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(  TdrReadBuf srcBuf,  ref uint sizeInfo ) 
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Both limits are 1. The same cutVer value is passed on to PosData and
		/// WorldMapDetailedData.
		/// </summary>
		public static readonly uint  BASEVERSION =(uint)1;
		public static readonly uint  CURRVERSION =(uint)1;
	}
}
