/*
 * Serializes a message that holds one unsigned 16-bit value, wHp, using tsf4g_tdr_csharp buffers.
 * The byte-array overloads check the array, wrap its first size bytes in a TdrWriteBuf or
 * TdrReadBuf, and call the buffer overloads. Those overloads clamp cutVer and then move wHp with
 * writeUInt16 or readUInt16. unpack and load both fill wHp on this instance; load first calls
 * disableEndian on the read buffer. visualize prints wHp in decimal, and getSizeInfo returns a
 * fixed error code.
 */
namespace PkgCS
{
		public class CSRTPvpHurtReq : tsf4g_csharp_interface 
	{
		/// <summary>
		/// This is the only field. pack passes it to writeUInt16 without any range check, so any
		/// ushort value from 0 to 65535 is accepted.
		/// </summary>
		public ushort	wHp ; 
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
 		/// <summary>
 		/// Leaves wHp untouched and returns TDR_NO_ERROR.
 		/// </summary>
 		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			 		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;
		    return ret;
}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
		    // A null array, a zero-length array or a size larger than the array returns
		    // TDR_ERR_INVALID_BUFFER_PARAMETER before any buffer is built.
		    if ( ( null == buffer ) || ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ) )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
		    }
		
		    tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size) ;
		
		    tsf4g_tdr_csharp.TdrError.ErrorType ret ;
		    ret = this.pack( ref hostBuf ,cutVer ) ;
		    // buffer and usedSize are written back only on success. An error leaves the caller's
		    // values in place.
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
		
		    // A cutVer of 0, or any value above CURRVERSION, is treated as CURRVERSION, so 0 and 2
		    // both pack as version 1. A result still below BASEVERSION returns TDR_ERR_CUTVER_ERR.
		    if ( 0 == cutVer || CURRVERSION < cutVer  )
		    {
		        cutVer = CURRVERSION;
		    }
		
		    if ( BASEVERSION > cutVer )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERR;
		    }
		
		    // Any error from writing the two-byte value is passed back unchanged.
		    ret = destBuf.writeUInt16( wHp ) ;
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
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
		    // usedSize is taken from the read buffer whatever unpack returned.
		    usedSize = hostBuf.getUsedSize() ;
		
		    return ret ;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;
		
		    // Uses the same clamp as pack before any read.
		    if ( 0 == cutVer || CURRVERSION < cutVer )
		    {
		        cutVer = CURRVERSION ;
		    }
		
		    if ( BASEVERSION > cutVer )
		    {
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERR;
		    }
		
		    // Overwrites wHp on this instance with the value read from srcBuf.
		    ret = srcBuf.readUInt16( ref wHp ) ;
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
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
		    // usedSize is set even when load reports an error.
		    usedSize = hostBuf.getUsedSize() ;
		
		    return ret ;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
		{
			// Runs before the version check and is the only step that load adds over unpack.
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
		
		    ret = srcBuf.readUInt16( ref wHp ) ;
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret ;
		    }

		    return ret ;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
		    tsf4g_tdr_csharp.TdrVisualBuf hostBuf = new tsf4g_tdr_csharp.TdrVisualBuf() ;
		
		    tsf4g_tdr_csharp.TdrError.ErrorType ret ;
		    ret = this.visualize( ref hostBuf, indent, separator );
		    // buffer gets the visual text even when ret is an error.
		    buffer = hostBuf.getVisualBuf() ;
		    return ret ;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator )
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;
		    // The {0:d} pattern prints the value in decimal, so an wHp of 300 shows as 300.
		    ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wHp]", "{0:d}", wHp ) ; 	
		    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
		    {
		        return ret;
		    }

		    return ret ;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
		{
		    // Checks only the length and size before delegating. Neither overload assigns
		    // sizeInfo.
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
		    // Returns TDR_ERR_NOT_ALLOWED_HAS_VARIABLE_ARRAY_BEFORE without reading srcBuf.
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_ALLOWED_HAS_VARIABLE_ARRAY_BEFORE;
}
}
}
