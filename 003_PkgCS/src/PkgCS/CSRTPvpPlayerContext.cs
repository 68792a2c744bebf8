/*
 * Serializes a player context made of a zero-terminated string in a 64-byte field, a card count
 * and up to 5 CardItem entries. pack writes the string behind a 4-byte length prefix, emitting the
 * bytes up to the string's length plus a terminating zero and back-filling the prefix afterwards.
 * unpack accepts the prefix only if it fits both the remaining input and the field and matches the
 * string's length plus its terminator. Both then handle the count and that many cards. load
 * instead reads a fixed layout of 64 string bytes, the count and all 5 cards, after calling
 * disableEndian on the source buffer.
 */
using System;
namespace PkgCS
{
	public class CSRTPvpPlayerContext : tsf4g_csharp_interface
	{
		/// <summary>
		/// The 64-byte string field and all 5 CardItem objects are allocated here, so unpack and
		/// load fill them in place.
		/// </summary>
		public CSRTPvpPlayerContext()
		{
			szOpenids=new System.Byte[64];
			astCardarray=new CardItem[5];
			for(int i0=0;i0<5;++i0)
			{
				astCardarray[i0]=new CardItem();
			}
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer , int size , ref int usedSize , uint cutVer )
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRITEBUF_NOT_ENOUGH_FOR_NEW_ELEMENT;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf,cutVer);
			if(ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf , uint cutVer )
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			int i = 0;

            // CURRVERSION is 44, so a cutVer of 0 or 100 becomes 44 while 30 stays 30; the result
            // is passed on to each CardItem.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BIND_META_VERSION_FAILURE;
            }
            

			
			// The position before the 4 reserved bytes is kept so the string's size can be written
			// there once it is known.
			int iCurPosBegin = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// iCurPos marks where the string bytes begin, so the back-filled size counts the
			// string and its terminator but not the prefix itself.
			int iCurPos = destBuf.getUsedSize();
			int iStrNum;
			iStrNum = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenids);
			// A length of 64 or more leaves no room for the terminator in the 64-byte field, so
			// the string is rejected before any of its bytes are written.
			if( iStrNum >= 64)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_STRING_BUFF_NOT_ENOUGH;
			}
			
			ret = destBuf.writeCString(szOpenids, iStrNum);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// The terminator is written separately because writeCString is given only iStrNum
			// bytes.
			ret = destBuf.writeUInt8((byte)0);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// For "abc", iStrNum is 3 and four bytes follow the prefix (three characters and the
			// zero), so 4 is written into the reserved slot at iCurPosBegin.
			int iCurSize = destBuf.getUsedSize() - iCurPos;
			ret = destBuf.writeUInt32((uint)iCurSize,iCurPosBegin);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iCardcount);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
                        
            // The count is checked against the 5-slot array before it bounds the loop; on this
            // error the string and count are already in destBuf.
            if( 0 > iCardcount )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_VALUE_BELOW_LOW_LIMIT;
            }
            
            if( 5 < iCardcount )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_VALUE_EXCEED_HIGH_LIMIT;
            }			
			
		for(i=0;i<iCardcount;++i)
		{
			ret = astCardarray[i].pack(ref destBuf,cutVer);
			if(ret!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
		}
			
			return ret;
		}

	
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer , int size , ref int usedSize , uint cutVer )
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRITEBUF_NOT_ENOUGH_FOR_NEW_ELEMENT;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer )
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			int i = 0;

            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BIND_META_VERSION_FAILURE;
            }
            

			// The prefix must be no larger than the bytes left and the 64-byte field and must be
			// at least 1, so the following read can overrun neither the input nor szOpenids.
			uint iSizeInfoSucc = 0;
			ret = srcBuf.readUInt32(ref iSizeInfoSucc);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(iSizeInfoSucc > srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_READ_BUF_NOT_ENOUGH;
			}
			
			if(iSizeInfoSucc > szOpenids.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_STRING_BUFF_NOT_ENOUGH;
			}
			if(iSizeInfoSucc < 1)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_SIZEINFO_BELOW_LOW_LIMIT;
			}
			
			
			// Reads exactly iSizeInfoSucc bytes into the start of szOpenids.
			ret = srcBuf.readCString(ref szOpenids, (int)iSizeInfoSucc);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// The last byte read must be zero, and cstrlen plus one must equal the prefix. A
			// prefix of 4 with bytes a, b, c, 0 passes; a, 0, c, 0 gives cstrlen 1, so 2 instead
			// of 4, and fails.
			if( 0 != szOpenids[iSizeInfoSucc-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_SIZEINFO_EXCEED_REAL_LIMIT;
			}
			
			int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenids) + 1;
			if( iStrLen != iSizeInfoSucc)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_SIZEINFO_EXCEED_REAL_LIMIT;
			}

			ret = srcBuf.readInt32(ref this.iCardcount);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
                        
            // Same 0..5 check as pack, run on the count just read before it indexes astCardarray.
            if( 0 > iCardcount )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_VALUE_BELOW_LOW_LIMIT;
            }
            
            if( 5 < iCardcount )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_VALUE_EXCEED_HIGH_LIMIT;
            }			
			
		for(i=0;i<iCardcount;++i)
		{
			ret = astCardarray[i].unpack(ref srcBuf,cutVer);
			if(ret!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
		}
			
			return ret;
		}
		
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer , int size , ref int usedSize , uint cutVer )
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRITEBUF_NOT_ENOUGH_FOR_NEW_ELEMENT;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf,cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Fixed layout: exactly 64 bytes go into szOpenids with no size prefix, then the count,
		/// then all 5 cards whatever iCardcount holds, with no range check on the count. The byte
		/// layout read here therefore differs from what pack writes.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer )
		{
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			int i = 0;

            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BIND_META_VERSION_FAILURE;
            }


			int iStrLen = 64;
			ret = srcBuf.readCString(ref szOpenids, iStrLen);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iCardcount);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			for( i=0; i<5; ++i)
			{
				ret = astCardarray[i].load(ref srcBuf, cutVer);
				if(ret!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}				
			}
			return ret;
		}
		

		
		/// <summary>
		/// The text is copied out of the visual buffer even when the walk returns an error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer , int indent , char separator )
		{
			tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref visualBuf, indent , separator );
			
			buffer = visualBuf.getVisualBuf();
			
			return ret;
		}

		/// <summary>
		/// Prints the string, the count in decimal, then for each of the first iCardcount cards an
		/// index line and the card's fields at indent plus one, or at the same indent when indent
		/// is negative.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf , int indent , char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			int i = 0;
			
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenids]", szOpenids);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCardcount]", "{0:d}", iCardcount );
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}			
			
                        
            if( 0 > iCardcount )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_VALUE_BELOW_LOW_LIMIT;
            }
            
            if( 5 < iCardcount )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CONV_VALUE_EXCEED_HIGH_LIMIT;
            }			
			
		// Null slots are skipped without printing their index line.
		for(i=0; i<iCardcount; ++i)
		{
			if(null == astCardarray[i])
			{
				continue;
			}
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCardarray]", i, true);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if( indent < 0 )
			{
				ret = astCardarray[i].visualize(ref destBuf , indent , separator );
			}
			else
			{
				ret = astCardarray[i].visualize(ref destBuf, indent + 1, separator );
			}
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
			
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer , int size , ref uint sizeInfo )
		{
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRITEBUF_NOT_ENOUGH_FOR_NEW_ELEMENT;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf , ref uint sizeInfo )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENT; 
		}
		
		/// <summary>
		/// With BASEVERSION 1 and CURRVERSION 44, any cutoff from 1 to 44 is kept as given and
		/// anything else is clamped to 44.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 44;

		/// <summary>
		/// Held as a zero-terminated string, so pack accepts at most 63 characters before the
		/// terminator.
		/// </summary>
		public System.Byte[] szOpenids;
		/// <summary>
		/// Number of valid leading cards in astCardarray; pack, unpack and visualize accept only
		/// 0..5.
		/// </summary>
		public System.Int32 iCardcount;
		public CardItem[] astCardarray;	

	}
}
