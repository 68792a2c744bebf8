/*
 * Holds three 16-bit values and moves them between memory and tdr byte buffers. pack writes them
 * in declaration order, unpack and load read them back in that same order, and visualize renders
 * them as labelled text. Each byte-array entry point checks its arguments, wraps the array in a
 * tdr read or write buffer, and delegates to the overload that takes that buffer, which does the
 * field work. Every field step returns the first error code it gets, so a failure leaves the later
 * fields untouched.
 */
using System;
using tsf4g_tdr_csharp;
using ui32 = System.UInt32;
using ui16 = System.UInt16;
using ui8 = System.Byte;
using i32 = System.Int32;
using i16 = System.Int16;
using i8 = System.SByte;
namespace RESINFO
{
public class CLGConfig : tsf4g_csharp_interface
{

public ui16 wLevel;
public ui16 wSpeed;
public ui16 wResource;

/// <summary>
/// Both constants are 1, so every accepted cutVer resolves to 1 and the record has a single layout
/// of three UInt16 values.
/// </summary>
public static readonly UInt32 BASEVERSION = 1;
public static readonly UInt32 CURRVERSION = 1;



public TdrError.ErrorType construct()
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
return ret;
}

public TdrError.ErrorType pack( ref Byte[] buffer, int size, ref int usedSize, uint cutVer )
{
// Rejects a null or empty array, or a size larger than the array, before any buffer object is
// built.
if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
{
return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
} 

TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
TdrError.ErrorType ret = pack( ref destBuf, cutVer );
if ( TdrError.ErrorType.TDR_NO_ERROR == ret ) 
{
	// buffer and usedSize are updated only on success; on failure the caller's usedSize keeps its
	// prior value.
	buffer = destBuf.getBeginPtr();
	usedSize = destBuf.getUsedSize();
}

return ret;
}

public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer )
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, so 0 becomes 1 and 7 becomes 1;
// with BASEVERSION also 1, the check below then passes for every input.
if ( 0 == cutVer || CURRVERSION < cutVer ) 
{
	cutVer = CURRVERSION;
}

if ( BASEVERSION > cutVer ) 
{
	return TdrError.ErrorType.TDR_ERR_CUTVER_ERR; 
}

ret = destBuf.writeUInt16( wLevel );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

ret = destBuf.writeUInt16( wSpeed );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

ret = destBuf.writeUInt16( wResource );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;


return ret;
}

public TdrError.ErrorType unpack( ref Byte[] buffer, int size, ref int usedSize, uint cutVer )
{
if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
{
return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
} 

TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
TdrError.ErrorType ret = unpack( ref srcBuf, cutVer );
// usedSize is reported even when unpack failed, showing how far reading got.
usedSize = srcBuf.getUsedSize();

return ret;
}

public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer ) 
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if ( 0 == cutVer || CURRVERSION < cutVer ) 
{
	cutVer = CURRVERSION;
}

if ( BASEVERSION > cutVer ) 
{
	return TdrError.ErrorType.TDR_ERR_CUTVER_ERR;                   
}

ret = srcBuf.readUInt16( ref wLevel);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

ret = srcBuf.readUInt16( ref wSpeed);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

ret = srcBuf.readUInt16( ref wResource);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;


return ret;
}


public TdrError.ErrorType load( ref Byte[] buffer, int size, ref int usedSize, uint cutVer )
{
if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
{
return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
} 

TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
TdrError.ErrorType ret = load( ref srcBuf, cutVer );
usedSize = srcBuf.getUsedSize();

return ret;
}

public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer ) 
{
// Unlike unpack, load turns off the read buffer's endian handling before it reads the same three
// fields.
srcBuf.disableEndian();
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if ( 0 == cutVer || CURRVERSION < cutVer ) 
{
	cutVer = CURRVERSION;
}

if ( BASEVERSION > cutVer ) 
{
	return TdrError.ErrorType.TDR_ERR_CUTVER_ERR;                   
}

ret = srcBuf.readUInt16( ref wLevel);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

ret = srcBuf.readUInt16( ref wSpeed);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

ret = srcBuf.readUInt16( ref wResource);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;


return ret;
}


public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
{
TdrVisualBuf destBuf = new TdrVisualBuf();
TdrError.ErrorType ret = visualize( ref destBuf, indent, separator );
// The text is handed back whatever ret is, so a partial rendering is returned on failure.
buffer = destBuf.getVisualBuf();

return ret;
}

public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
        return ret;


ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wSpeed]", "{0:d}", wSpeed);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
        return ret;


ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wResource]", "{0:d}", wResource);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
        return ret;


return ret;
}

public TdrError.ErrorType getSizeInfo( Byte[] buffer, int size, ref uint sizeInfo )
{
if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
{
return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
} 

TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
TdrError.ErrorType ret = getSizeInfo( srcBuf, ref sizeInfo);

return ret;
}

public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
{
// Always reports TDR_ERR_VARIABLE_CUT without reading srcBuf and leaves sizeInfo unchanged; the
// byte-array overload passes this result through after its argument check.
return TdrError.ErrorType.TDR_ERR_VARIABLE_CUT;

}


}
}
