/*
 * Holds a record of a 32-bit ID, three 16-bit values and three zero-terminated byte strings, and
 * converts it to and from tdr byte buffers. pack writes the numbers directly. It writes each
 * string as a four-byte length followed by its text and terminator, and fills in the length after
 * the text is written. unpack reads that layout and checks every length against the remaining
 * data, the array capacity and the actual terminator position. load reads the same fields but
 * takes each string as a fixed-width block of 32, 32 or 128 bytes with no length prefix. visualize
 * renders all seven fields as labelled text.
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
public class CLGSkillConfig : tsf4g_csharp_interface
{

public ui32 dwID;
public ui16 wMaxLv;
public ui16 wUnlcokLv;
/// <summary>
/// The constructor allocates this as 32 bytes. pack accepts at most 31 bytes of text so the
/// terminator fits, while unpack limits the incoming size by this array's current length.
/// </summary>
public Byte[] szName;
public Byte[] szIcon;
public ui16 wType;
/// <summary>
/// The 128-byte counterpart of szName: pack allows up to 127 text bytes, and unpack allows up to
/// 128 bytes including the terminator.
/// </summary>
public Byte[] szDesc;

public static readonly UInt32 BASEVERSION = 1;
public static readonly UInt32 CURRVERSION = 1;


/// <summary>
/// Allocates the string arrays at capacities 32, 32 and 128, which match the limits in pack and the
/// fixed widths in load.
/// </summary>
public CLGSkillConfig()
{
szName = new Byte[32];
szIcon = new Byte[32];
szDesc = new Byte[128];
}

public TdrError.ErrorType construct()
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
return ret;
}

public TdrError.ErrorType pack( ref Byte[] buffer, int size, ref int usedSize, uint cutVer )
{
// Rejects a null or empty array, or a size larger than it; buffer and usedSize change only when
// pack succeeds.
if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
{
return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER;
} 

TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
TdrError.ErrorType ret = pack( ref destBuf, cutVer );
if ( TdrError.ErrorType.TDR_NO_ERROR == ret ) 
{
	buffer = destBuf.getBeginPtr();
	usedSize = destBuf.getUsedSize();
}

return ret;
}

public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer )
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
// A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both constants at 1, every call
// packs the one layout shown here.
if ( 0 == cutVer || CURRVERSION < cutVer ) 
{
	cutVer = CURRVERSION;
}

if ( BASEVERSION > cutVer ) 
{
	return TdrError.ErrorType.TDR_ERR_CUTVER_ERR; 
}

ret = destBuf.writeUInt32( dwID );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

ret = destBuf.writeUInt16( wMaxLv );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

ret = destBuf.writeUInt16( wUnlcokLv );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

// Records where the length field goes and reserves four bytes for it, because the encoded length
// is known only after the string is written.
int szName_LatestSyncPos = destBuf.getUsedSize();
ret = destBuf.reserve(sizeof(UInt32));
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;
int szName_BeginPos = destBuf.getUsedSize();
int szName_loc;
// cstrlen counts the bytes before the first zero; a count of 32 or more leaves no room for a
// terminator in the 32-byte field, so it is refused before any text is written.
szName_loc = TdrTypeUtil.cstrlen( szName );
if( szName_loc >= 32 )
{
	return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR; 
}
ret = destBuf.writeCString( szName, szName_loc );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
	return ret;

// writeCString is given only szName_loc bytes, so the terminating zero is written separately.
ret = destBuf.writeUInt8( (byte)0 );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
	return ret;

// The encoded size is the text plus its terminator, so "Fire" gives 4 + 1 = 5, and that value goes
// into the slot reserved at szName_LatestSyncPos.
int szName_size = destBuf.getUsedSize() - szName_BeginPos;
ret = destBuf.writeUInt32((UInt32)szName_size, szName_LatestSyncPos );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;
// szIcon follows the same reserve, write and fill-in sequence with the same 32-byte limit.
int szIcon_LatestSyncPos = destBuf.getUsedSize();
ret = destBuf.reserve(sizeof(UInt32));
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;
int szIcon_BeginPos = destBuf.getUsedSize();
int szIcon_loc;
szIcon_loc = TdrTypeUtil.cstrlen( szIcon );
if( szIcon_loc >= 32 )
{
	return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR; 
}
ret = destBuf.writeCString( szIcon, szIcon_loc );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
	return ret;

ret = destBuf.writeUInt8( (byte)0 );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
	return ret;

int szIcon_size = destBuf.getUsedSize() - szIcon_BeginPos;
ret = destBuf.writeUInt32((UInt32)szIcon_size, szIcon_LatestSyncPos );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;
ret = destBuf.writeUInt16( wType );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

// szDesc uses the same sequence, allowing up to 127 text bytes.
int szDesc_LatestSyncPos = destBuf.getUsedSize();
ret = destBuf.reserve(sizeof(UInt32));
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;
int szDesc_BeginPos = destBuf.getUsedSize();
int szDesc_loc;
szDesc_loc = TdrTypeUtil.cstrlen( szDesc );
if( szDesc_loc >= 128 )
{
	return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR; 
}
ret = destBuf.writeCString( szDesc, szDesc_loc );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
	return ret;

ret = destBuf.writeUInt8( (byte)0 );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
	return ret;

int szDesc_size = destBuf.getUsedSize() - szDesc_BeginPos;
ret = destBuf.writeUInt32((UInt32)szDesc_size, szDesc_LatestSyncPos );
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
// usedSize is reported even after a failed unpack.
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

// Fields are read in exactly the order pack writes them; reordering either side breaks the other.
ret = srcBuf.readUInt32( ref dwID);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

ret = srcBuf.readUInt16( ref wMaxLv);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

ret = srcBuf.readUInt16( ref wUnlcokLv);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

// Each string arrives as a UInt32 length followed by that many bytes. The length must fit in the
// data left, fit the array, and be at least 1 so the terminator check below has a byte to index.
UInt32 szName_size = 0;
ret = srcBuf.readUInt32( ref szName_size );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
return ret;
if ( (UInt32)szName_size > srcBuf.getLeftSize()) 
{ 
return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_DATA; 
} 
if ( (UInt32)szName_size > szName.GetLength(0) ) 
{ 
return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR; 
} 
if( 1 > szName_size )
{
return TdrError.ErrorType.TDR_ERR_BAD_VAR;
}
ret = srcBuf.readCString( ref szName, (int)szName_size);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
return ret;
// The last byte read must be zero, and it must also be the first zero. For size 5, Fire followed
// by a zero byte gives cstrlen 4 + 1 = 5 and passes; Fi, zero, e, zero gives 2 + 1 = 3 and is
// refused.
if ( 0 != szName[(int)szName_size - 1] ) 
{ 
return TdrError.ErrorType.TDR_ERR_STRING_WIDTH_ERR; 
} 
int szName_actual_len = TdrTypeUtil.cstrlen(szName) + 1; 
if ( szName_size != (UInt32)szName_actual_len ) 
{ 
return TdrError.ErrorType.TDR_ERR_STRING_WIDTH_ERR; 
} 

// szIcon repeats the same length and terminator checks against its own 32-byte array.
UInt32 szIcon_size = 0;
ret = srcBuf.readUInt32( ref szIcon_size );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
return ret;
if ( (UInt32)szIcon_size > srcBuf.getLeftSize()) 
{ 
return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_DATA; 
} 
if ( (UInt32)szIcon_size > szIcon.GetLength(0) ) 
{ 
return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR; 
} 
if( 1 > szIcon_size )
{
return TdrError.ErrorType.TDR_ERR_BAD_VAR;
}
ret = srcBuf.readCString( ref szIcon, (int)szIcon_size);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
return ret;
if ( 0 != szIcon[(int)szIcon_size - 1] ) 
{ 
return TdrError.ErrorType.TDR_ERR_STRING_WIDTH_ERR; 
} 
int szIcon_actual_len = TdrTypeUtil.cstrlen(szIcon) + 1; 
if ( szIcon_size != (UInt32)szIcon_actual_len ) 
{ 
return TdrError.ErrorType.TDR_ERR_STRING_WIDTH_ERR; 
} 

ret = srcBuf.readUInt16( ref wType);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

// szDesc repeats them against its 128-byte array.
UInt32 szDesc_size = 0;
ret = srcBuf.readUInt32( ref szDesc_size );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
return ret;
if ( (UInt32)szDesc_size > srcBuf.getLeftSize()) 
{ 
return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_DATA; 
} 
if ( (UInt32)szDesc_size > szDesc.GetLength(0) ) 
{ 
return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR; 
} 
if( 1 > szDesc_size )
{
return TdrError.ErrorType.TDR_ERR_BAD_VAR;
}
ret = srcBuf.readCString( ref szDesc, (int)szDesc_size);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
return ret;
if ( 0 != szDesc[(int)szDesc_size - 1] ) 
{ 
return TdrError.ErrorType.TDR_ERR_STRING_WIDTH_ERR; 
} 
int szDesc_actual_len = TdrTypeUtil.cstrlen(szDesc) + 1; 
if ( szDesc_size != (UInt32)szDesc_actual_len ) 
{ 
return TdrError.ErrorType.TDR_ERR_STRING_WIDTH_ERR; 
} 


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
// Endian handling is turned off for this read path, and strings are read as fixed-width blocks
// instead of length-prefixed ones, so load expects a different byte layout from the one pack
// produces.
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

ret = srcBuf.readUInt32( ref dwID);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

ret = srcBuf.readUInt16( ref wMaxLv);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

ret = srcBuf.readUInt16( ref wUnlcokLv);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

// Exactly 32 bytes are requested whatever the string's length, with no length prefix and no
// terminator check.
int szName_size = 32;
ret = srcBuf.readCString(ref szName, szName_size );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
	return ret;
int szIcon_size = 32;
ret = srcBuf.readCString(ref szIcon, szIcon_size );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
	return ret;
ret = srcBuf.readUInt16( ref wType);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret) 
	return ret;

int szDesc_size = 128;
ret = srcBuf.readCString(ref szDesc, szDesc_size );
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
	return ret;
return ret;
}


public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
{
TdrVisualBuf destBuf = new TdrVisualBuf();
TdrError.ErrorType ret = visualize( ref destBuf, indent, separator );
// Text is returned even when rendering stopped at an error.
buffer = destBuf.getVisualBuf();

return ret;
}

public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

// Numbers go through printVariable with a decimal format, while the byte strings go through
// printString.
ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
        return ret;


ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wMaxLv]", "{0:d}", wMaxLv);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
        return ret;


ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wUnlcokLv]", "{0:d}", wUnlcokLv);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
        return ret;


ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
        return ret;


ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
        return ret;


ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wType]", "{0:d}", wType);
if ( TdrError.ErrorType.TDR_NO_ERROR != ret ) 
        return ret;


ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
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
// Always returns TDR_ERR_VARIABLE_CUT and leaves sizeInfo unchanged; the byte-array overload only
// adds an empty-array and size check before delegating.
return TdrError.ErrorType.TDR_ERR_VARIABLE_CUT;

}


}
}
