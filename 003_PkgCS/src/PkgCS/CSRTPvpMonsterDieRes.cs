/*
 * Represents a list of up to 30 unsigned monster ids alongside an open id string, and converts it
 * to and from TDR buffers and a text dump. pack writes a 4-byte length prefix, the zero-terminated
 * id, the signed count and then count ids. unpack reads the same sequence, checking the prefix,
 * the terminator and the count range before filling monsterids. load reads a fixed layout of 64 id
 * bytes, the count and all 30 ids. visualize prints the id, the count and the counted ids on one
 * line. A cutVer below BASEVERSION is reported here as TDR_ERR_CUTVER_ERR.
 */
namespace PkgCS
{
		public class CSRTPvpMonsterDieRes : tsf4g_csharp_interface 
	{
		/// <summary>
		/// Fixed 64-byte C-style string whose content ends at the first zero byte, so at most 63
		/// characters can be packed.
		/// </summary>
		public byte[]	szOpenid =new byte[64] ; 
		public int	iCount ; 
		/// <summary>
		/// Capacity 30; only the first iCount entries are packed, unpacked or printed, while load
		/// fills all 30.
		/// </summary>
		public uint[]	monsterids =new uint[30] ; 
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
 		/// <summary>
 		/// Nothing to set up, because both arrays are created by their field initializers.
 		/// </summary>
 		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			 		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;
		    return ret;
}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
		    if ( ( null == buffer ) || ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ) )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
		    }
		
		    tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size) ;
		
		    tsf4g_tdr_csharp.TdrError.ErrorType ret ;
		    ret = this.pack( ref hostBuf ,cutVer ) ;
		    // buffer and usedSize change only on success; on error the caller's values are kept.
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret )
		    {
		        buffer = hostBuf.getBeginPtr() ;
		        usedSize = hostBuf.getUsedSize() ;
		    }
		
		    return ret ;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer )
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;
		
		    // 0 or anything above CURRVERSION becomes CURRVERSION; with both constants at 1, every
		    // cutVer ends as 1.
		    if ( 0 == cutVer || CURRVERSION < cutVer  )
		    {
		        cutVer = CURRVERSION;
		    }
		
		    if ( BASEVERSION > cutVer )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERR;
		    }
		
		    // saveUsedSize is where the length prefix is written back. actualSize, taken after
		    // reserve, is where the string starts, so iActSize counts only the string bytes plus
		    // the terminator.
		    int saveUsedSize = destBuf.getUsedSize();
		
		    ret = destBuf.reserve(4);
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ; 
		    }
		
		    int actualSize = destBuf.getUsedSize();
		    int iSzStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid);
		    // Rejects an id filling all 64 bytes, since with the added terminator its length would
		    // be 65 and unpack accepts at most 64.
		    if ( iSzStrLen >= 64 )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_STRING;	
		    }
		
		    
		    ret = destBuf.writeCString( szOpenid,  iSzStrLen);
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
		    }
		    
		    ret = destBuf.writeUInt8((byte)0); // c# 和C tdr 库 相比 在C#中是自动添加\0
		                                      // 而在C tdr库中是由后面 waddstrS_endl 来添加'\0'
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
		    }
		
		    int iActSize = destBuf.getUsedSize() - actualSize;
		    // Backfills the prefix at saveUsedSize. For example, szOpenid "ab" writes 2 bytes plus
		    // a zero, so the prefix is 3; with iCount 2 the whole message is 4 + 3 + 4 + 8 = 19
		    // bytes.
		    ret = destBuf.writeUInt32( (uint) iActSize, saveUsedSize);
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
		    }

		    // The count is written before it is range-checked, so a rejected count returns after
		    // it is already in the buffer and before any id.
		    ret = destBuf.writeInt32( iCount ) ;
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
		    }
		
		    if ( 0 > iCount )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VALUE_FOR_COUNTERREF ;
		    }
		    if ( 30 < iCount )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VARRAY_COUNT_TOO_LARGE ;
		    }

		    // Each id goes out as a 4-byte unsigned value, in array order.
		    for( int iter3 = 0 ; iter3 < iCount; iter3++ )
		    {
		        ret = destBuf.writeUInt32( monsterids[iter3] );
		        if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		        {
		            return ret ;
		        }
		    }

		
		
		    return ret ;
		}


		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if ( ( null == buffer ) || ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ) )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
		    }
		
		    tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size) ;
		
		    tsf4g_tdr_csharp.TdrError.ErrorType ret ;
		    ret = this.unpack( ref hostBuf, cutVer ) ;
		    // usedSize is set whether or not unpack succeeded, reporting the bytes consumed up to
		    // the stop.
		    usedSize = hostBuf.getUsedSize() ;
		
		    return ret ;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;
		
		    if ( 0 == cutVer || CURRVERSION < cutVer )
		    {
		        cutVer = CURRVERSION ;
		    }
		
		    if ( BASEVERSION > cutVer )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERR;
		    }
		
		   
		    uint iActSize = 0;
		    ret = srcBuf.readUInt32( ref iActSize );
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ; 
		    }
		    // The prefix must fit in the bytes left and in the 64-byte field, and it must cover at
		    // least the terminator, all before readCString touches szOpenid.
		    if ( (int)iActSize > srcBuf.getLeftSize() )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ ;
		    }
		
		    if ( (int)iActSize > szOpenid.GetLength(0))
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_STRING ;
		    }
		    if ( 1 > iActSize )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL ;
		    }
		

		    
		    ret = srcBuf.readCString( ref szOpenid, (int)iActSize) ;

		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
		    }
		


		    // The last byte read must be the terminator.
		    if (0 != szOpenid[iActSize-1] )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INCORRECT_STRING_LEN ;
		    }
		
		    

		    // The prefix must also equal the string length plus one, so an embedded zero is
		    // rejected. For "ab", zero, "x", zero with prefix 5, cstrlen gives 2 + 1 = 3, and the
		    // check fails.
		    int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOpenid) + 1 ;
		    if ( iActSize != iStrLen )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INCORRECT_STRING_LEN ;
		    }
		    ret = srcBuf.readInt32( ref iCount ) ;
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
		    }
		
		    // The wire count must lie in 0..30 before it indexes monsterids.
		    if ( 0 > iCount )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VALUE_FOR_COUNTERREF ;
		    }
		    if ( 30 < iCount )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VARRAY_COUNT_TOO_LARGE ;
		    }

		    for ( int iter3 = 0 ; iter3 < iCount ; iter3++ )
		    {
		        ret = srcBuf.readUInt32( ref monsterids[iter3] ) ;
		        if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		        {
		            return ret ;
		        }
		    }

		
		
		    return ret ;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
		    if ( ( null == buffer ) || ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ) )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
		    }
		
		    tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size) ;
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = load( ref hostBuf , cutVer ) ;
		    usedSize = hostBuf.getUsedSize() ;
		
		    return ret ;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
		{
			// Fixed layout with endian handling disabled: there is no length prefix, and exactly
			// 64 id bytes are read.
			srcBuf.disableEndian() ; 		
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;
		
		    if ( 0 == cutVer || CURRVERSION < cutVer  )
		    {
		        cutVer = CURRVERSION;
		    }
		
		    if ( BASEVERSION > cutVer )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERR;
		    }
		
		    uint iActSize = 64 ; 	
		    ret = srcBuf.readCString( ref szOpenid, (int)iActSize) ;

		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
		    }
		


			   	
		    ret = srcBuf.readInt32( ref iCount ) ;
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
		    }

		    // Reads all 30 id slots whatever iCount holds, so the input must carry the whole
		    // array.
		    for ( int i = 0 ; i < 30; i = i + 1 )
		    {
		        ret = srcBuf.readUInt32( ref monsterids[i] ) ;
		        if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		        {
		            return ret ;
		        }
		    }

		
		    return ret ;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
		    tsf4g_tdr_csharp.TdrVisualBuf hostBuf = new tsf4g_tdr_csharp.TdrVisualBuf() ;
		
		    tsf4g_tdr_csharp.TdrError.ErrorType ret ;
		    ret = this.visualize( ref hostBuf, indent, separator );
		    buffer = hostBuf.getVisualBuf() ;
		    return ret ;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator )
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;
		    ret = tsf4g_tdr_csharp.TdrBufUtil.printString( ref destBuf, indent, separator, "[szOpenid]", szOpenid ) ;
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
		    }

		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount ) ; 	
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret;
		    }

		    // As in pack, iCount is printed before it is checked, so an out-of-range count shows
		    // in the output ahead of the error.
		    if ( 0 > iCount )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VALUE_FOR_COUNTERREF ;
		    }
		    if ( 30 < iCount )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VARRAY_COUNT_TOO_LARGE ;
		    }

		    // Prints the array header with the count, then each id as a space-led decimal on the
		    // same line, closed by the separator character.
		    ret = tsf4g_tdr_csharp.TdrBufUtil.printArray( ref destBuf, indent, separator, "[monsterids]", iCount) ;
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
		    }
		
		    for ( int i = 0; i < iCount; i++ )
		    {
		        ret = destBuf.sprintf(" {0:d}", monsterids[i] ); 
		        if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		        {
		            return ret ;
		        }
		    }
		    ret = destBuf.sprintf("{0}", separator );
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
		    }

		    return ret ;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
		{
		    if ( ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ) )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
		    }
		
		    tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size) ;
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo( hostBuf, ref sizeInfo ) ;
		    return ret ;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo )
		{
		    // Returns TDR_ERR_NOT_ALLOWED_HAS_VARIABLE_ARRAY_BEFORE without reading srcBuf or
		    // setting sizeInfo.
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ALLOWED_HAS_VARIABLE_ARRAY_BEFORE;
}
}
}
