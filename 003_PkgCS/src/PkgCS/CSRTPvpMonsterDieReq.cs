/*
 * Converts a message holding a count and up to 30 unsigned monster ids to and from byte buffers
 * using the tsf4g TDR buffer classes, and renders it as text. Each byte-array or string entry
 * point wraps its argument in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf and hands it to the
 * overload of the same name that takes that buffer object. pack and unpack move the count and then
 * only the first iCount ids, rejecting counts below 0 or above 30. load reads the count and then
 * all 30 slots with endian conversion turned off. Each version-taking method first clamps cutVer:
 * 0 or anything above CURRVERSION becomes CURRVERSION.
 */
namespace PkgCS
{
	public class CSRTPvpMonsterDieReq : tsf4g_csharp_interface 
	{
		/// <summary>
		/// Number of valid entries at the front of monsterids; pack, unpack and visualize accept
		/// only 0 through 30.
		/// </summary>
		public int	iCount ; 
		/// <summary>
		/// Capacity 30 matches the literal limits used below; unpack fills this same array, so
		/// slots past iCount keep whatever they held before.
		/// </summary>
		public uint[]	monsterids =new uint[30] ; 
		/// <summary>
		/// With both versions at 1, clamping turns every cutVer into 1, so the TDR_ERR_CUTVER_ERR
		/// branches are not reached.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
 		/// <summary>
 		/// Reports success without touching any field, so iCount and monsterids keep their current
 		/// values.
 		/// </summary>
 		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			 		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;
		    return ret;
}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
		    // size may be smaller than the array but not larger; a null or empty array fails
		    // before anything is written.
		    if ( ( null == buffer ) || ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ) )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
		    }
		
		    tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size) ;
		
		    tsf4g_tdr_csharp.TdrError.ErrorType ret ;
		    ret = this.pack( ref hostBuf ,cutVer ) ;
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret )
		    {
		        // buffer and usedSize are updated only on success; on failure the caller's values
		        // are left as they were.
		        buffer = hostBuf.getBeginPtr() ;
		        usedSize = hostBuf.getUsedSize() ;
		    }
		
		    return ret ;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer )
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;
		
		    if ( 0 == cutVer || CURRVERSION < cutVer  )
		    {
		        cutVer = CURRVERSION;
		    }
		
		    if ( BASEVERSION > cutVer )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERR;
		    }
		
		    // The count is written before it is range-checked, so a negative or too-large count
		    // still leaves its bytes in destBuf when the error is returned.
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

		    // For example, iCount 3 writes the count followed by monsterids[0], [1] and [2].
		    for( int iter2 = 0 ; iter2 < iCount; iter2++ )
		    {
		        ret = destBuf.writeUInt32( monsterids[iter2] );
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
		    // usedSize is set even when unpack fails, giving how far reading got before the error.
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
		
		    // iCount is overwritten before validation, so after a range error the field holds the
		    // rejected value.
		    ret = srcBuf.readInt32( ref iCount ) ;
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

		    for ( int iter2 = 0 ; iter2 < iCount ; iter2++ )
		    {
		        ret = srcBuf.readUInt32( ref monsterids[iter2] ) ;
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
			// Unlike unpack, load reads with the buffer's endian conversion disabled.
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
		
		    ret = srcBuf.readInt32( ref iCount ) ;
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
		    }

		    // Always reads all 30 slots whatever iCount says, and iCount is not range-checked
		    // here, so the source must hold the count plus 30 ids.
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
		    // Prints the count first, so an out-of-range count still appears in the text before
		    // the error is returned.
		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount ) ; 	
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret;
		    }

		    if ( 0 > iCount )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VALUE_FOR_COUNTERREF ;
		    }
		    if ( 30 < iCount )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VARRAY_COUNT_TOO_LARGE ;
		    }

		    // For example, iCount 2 with ids 5 and 9 gives the array header, then " 5 9", then the
		    // separator from the line after the loop.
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
		    // Unlike the other entry points, there is no null check here, only the empty and size
		    // checks.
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
		    // Always fails because the message contains a variable-length array; sizeInfo is never
		    // assigned.
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ALLOWED_HAS_VARIABLE_ARRAY_BEFORE;
}
}
}
