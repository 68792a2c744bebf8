/*
 * Serializes and formats a record holding eight fields, most of them three-element arrays, through
 * the tsf4g_tdr_csharp buffer types. Each byte-array wrapper (pack, unpack, load) checks the
 * caller's array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands it to the buffer-level
 * overload. That overload clamps the requested version and writes or reads the fields in one fixed
 * order. Fields added after version 1 are gated by their VERSION_ constant, so reading and writing
 * at the same cutVer see the same layout. visualize renders every field as text regardless of
 * version, and getSizeInfo is a stub that reports an error.
 */
using System;

namespace PkgCS
{
/// <summary>
/// All eight fields are public and mutable, and pack, unpack, load and visualize work directly on
/// them.
/// </summary>
public class OneLevelStage : tsf4g_csharp_interface
{
public static readonly uint BASEVERSION = 1 ;
/// <summary>
/// A cutVer of 0, or one above 131, is treated as 131, which is the layout that includes every
/// field.
/// </summary>
public static readonly uint CURRVERSION = 131 ;
/// <summary>
/// Each VERSION_ constant is the lowest cutVer at which that field is written and read; below it,
/// the field is absent from the byte layout.
/// </summary>
public static readonly uint VERSION_PlayTimes = 34 ; 
public static readonly uint VERSION_MaxScore = 40 ; 
public static readonly uint VERSION_EverThroughNum = 88 ; 
public static readonly uint VERSION_szThroughNumMakeUp = 131 ; 
/// <summary>
/// Every array is indexed 0..2 by all the loops below, so any array assigned here must keep at
/// least three elements or those loops throw IndexOutOfRangeException.
/// </summary>
public Byte[]	szStar;
public UInt32	dwScore;
public Byte[]	szIsClearAll;
public UInt32[]	ThroughNum;
public UInt32[]	PlayTimes;
public UInt32[]	MaxScore;
public UInt32[]	EverThroughNum;
public Byte[]	szThroughNumMakeUp;

/// <summary>
/// Allocates each array with exactly three zeroed elements; dwScore starts at 0.
/// </summary>
public OneLevelStage()
{
	szStar = new Byte[3];
	szIsClearAll = new Byte[3];
	ThroughNum = new UInt32[3];
	PlayTimes = new UInt32[3];
	MaxScore = new UInt32[3];
	EverThroughNum = new UInt32[3];
	szThroughNumMakeUp = new Byte[3];
}

/// <summary>
/// Does no work and always returns TDR_NO_ERROR, so calling it leaves the fields untouched.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType construct() 
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	return iRet;
}

#region  ------------------------------------Pack & unpack & load------------------  

/// <summary>
/// Rejects a null or empty buffer, or a size larger than the array, before any writing is done.
/// buffer and usedSize are assigned only when packing succeeds; on error both keep the caller's
/// values.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType pack(
	ref byte[] buffer,
	int size,
	ref int usedSize,
	UInt32 cutVer) 
{
	if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
	}

	tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
	{
		buffer = destBuf.getBeginPtr() ;
		usedSize = destBuf.getUsedSize() ;        
	}

	return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType pack(
	ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
	UInt32 cutVer) 
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	// Worked example: cutVer 0 or 200 becomes 131, while cutVer 40 stays 40.
	if (0 == cutVer || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}

	if(BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERION_BEFORE_PACK;
	}

	// Write order is the wire layout: szStar, dwScore, szIsClearAll and ThroughNum always come
	// first, followed by the version-gated arrays. Reordering these breaks compatibility with
	// unpack and load.
	for( int i1=0; i1<3; ++i1 )
	{
        iRet = destBuf.writeUInt8( szStar[i1] );
		if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		} 
	}
    iRet = destBuf.writeUInt32( dwScore );
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	} 

	for( int i1=0; i1<3; ++i1 )
	{
        iRet = destBuf.writeUInt8( szIsClearAll[i1] );
		if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		} 
	}

	for( int i1=0; i1<3; ++i1 )
	{
        iRet = destBuf.writeUInt32( ThroughNum[i1] );
		if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		} 
	}


	// Worked example: at cutVer 40, PlayTimes (34) and MaxScore (40) are written, while
	// EverThroughNum (88) and szThroughNumMakeUp (131) are skipped. That leaves 12 one-byte values
	// and 13 four-byte values.
	if ( VERSION_PlayTimes <= cutVer) 
	{
		for( int i1=0; i1<3; ++i1 )
		{
            iRet = destBuf.writeUInt32( PlayTimes[i1] );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			} 
		}
	}


	if ( VERSION_MaxScore <= cutVer) 
	{
		for( int i1=0; i1<3; ++i1 )
		{
            iRet = destBuf.writeUInt32( MaxScore[i1] );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			} 
		}
	}


	if ( VERSION_EverThroughNum <= cutVer) 
	{
		for( int i1=0; i1<3; ++i1 )
		{
            iRet = destBuf.writeUInt32( EverThroughNum[i1] );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			} 
		}
	}


	// szThroughNumMakeUp goes out as one byte per element via writeUInt8, unlike the other
	// version-gated arrays, which use writeUInt32.
	if ( VERSION_szThroughNumMakeUp <= cutVer) 
	{
		for( int i1=0; i1<3; ++i1 )
		{
            iRet = destBuf.writeUInt8( szThroughNumMakeUp[i1] );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			} 
		}
	}

	return iRet;
}

/// <summary>
/// Applies the same buffer checks as pack. usedSize is set from the read buffer even when unpacking
/// fails partway, so it then counts only the bytes consumed before the error.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
	ref Byte[] buffer,
	int size,
	ref int usedSize,
	UInt32 cutVer)
{

	if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
	}

	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);

	usedSize = srcBuf.getUsedSize();

	return iRet;
}

/// <summary>
/// Mirrors pack field for field. The first failing read returns at once, so elements read before
/// the failure keep their new values and later ones keep their old values.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
	ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
	UInt32 cutVer) 
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	if (0 == cutVer || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERION_BEFORE_UNPACK;
	}

	for( int i1=0; i1<3; ++i1 )
	{
        iRet = srcBuf.readUInt8( ref szStar[i1] );
		if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		} 
	}

    iRet = srcBuf.readUInt32( ref dwScore );
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	} 

	for( int i1=0; i1<3; ++i1 )
	{
        iRet = srcBuf.readUInt8( ref szIsClearAll[i1] );
		if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		} 
	}

	for( int i1=0; i1<3; ++i1 )
	{
        iRet = srcBuf.readUInt32( ref ThroughNum[i1] );
		if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		} 
	}

	// When cutVer is below a field's version, the empty else leaves that array as it was before
	// the call, not zeroed.
	if ( VERSION_PlayTimes <= cutVer) 
	{
		for( int i1=0; i1<3; ++i1 )
		{
            iRet = srcBuf.readUInt32( ref PlayTimes[i1] );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			} 
		}
	}
	else 
	{
	}

	if ( VERSION_MaxScore <= cutVer) 
	{
		for( int i1=0; i1<3; ++i1 )
		{
            iRet = srcBuf.readUInt32( ref MaxScore[i1] );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			} 
		}
	}
	else 
	{
	}

	if ( VERSION_EverThroughNum <= cutVer) 
	{
		for( int i1=0; i1<3; ++i1 )
		{
            iRet = srcBuf.readUInt32( ref EverThroughNum[i1] );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			} 
		}
	}
	else 
	{
	}

	if ( VERSION_szThroughNumMakeUp <= cutVer) 
	{
		for( int i1=0; i1<3; ++i1 )
		{
            iRet = srcBuf.readUInt8( ref szThroughNumMakeUp[i1] );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			} 
		}
	}
	else 
	{
	}

	return iRet;
}

/// <summary>
/// Has the same checks and usedSize behaviour as the unpack wrapper, but calls the load overload.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType load(
	ref byte[] buffer,
	int size,
	ref int usedSize,
	UInt32 cutVer) 
{
	if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
	}

	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

	usedSize = srcBuf.getUsedSize();

	return iRet;
}

/// <summary>
/// Differs from unpack only in calling disableEndian on the read buffer first; field order and
/// version gates are identical.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType load(
	ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
	UInt32 cutVer)
{
	// This changes the state of the caller's srcBuf, which is passed by ref, so the change remains
	// after load returns.
	srcBuf.disableEndian();

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	if (0 == cutVer || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERION_BEFORE_UNPACK;
	}

	for( int i1=0; i1<3; ++i1 )
	{
        iRet = srcBuf.readUInt8( ref szStar[i1] );
		if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		} 
	}

    iRet = srcBuf.readUInt32( ref dwScore );
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	} 

	for( int i1=0; i1<3; ++i1 )
	{
        iRet = srcBuf.readUInt8( ref szIsClearAll[i1] );
		if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		} 
	}

	for( int i1=0; i1<3; ++i1 )
	{
        iRet = srcBuf.readUInt32( ref ThroughNum[i1] );
		if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		} 
	}

	if ( VERSION_PlayTimes <= cutVer) 
	{
		for( int i1=0; i1<3; ++i1 )
		{
            iRet = srcBuf.readUInt32( ref PlayTimes[i1] );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			} 
		}
	}
	else 
	{
	}

	if ( VERSION_MaxScore <= cutVer) 
	{
		for( int i1=0; i1<3; ++i1 )
		{
            iRet = srcBuf.readUInt32( ref MaxScore[i1] );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			} 
		}
	}
	else 
	{
	}

	if ( VERSION_EverThroughNum <= cutVer) 
	{
		for( int i1=0; i1<3; ++i1 )
		{
            iRet = srcBuf.readUInt32( ref EverThroughNum[i1] );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			} 
		}
	}
	else 
	{
	}

	if ( VERSION_szThroughNumMakeUp <= cutVer) 
	{
		for( int i1=0; i1<3; ++i1 )
		{
            iRet = srcBuf.readUInt8( ref szThroughNumMakeUp[i1] );
			if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			} 
		}
	}
	else 
	{
	}

	return iRet;
}

#endregion  -------------------------------------------------------------------------

/// <summary>
/// Creates a fresh TdrVisualBuf and returns its text through buffer even when formatting fails, so
/// a partial rendering may come back alongside an error.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf() ;

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator) ;
	buffer = destBuf.getVisualBuf() ;

	return iRet ;
}

/// <summary>
/// Each array is printed as a header from printArray, then its three elements, then the separator.
/// Scalars go through printVariable. Every field is printed whatever version produced the data.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
								ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
								int indent,
								char separator)
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;
	//数组szStar
	iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szStar]", 3);
	if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}


	for(int i1 = 0; i1 < 3; ++i1)
	{
		// Byte elements are printed as hex with no space between them, so szStar {1,2,3} yields
		// "0x010x020x03".
		iRet = destBuf.sprintf("0x{0:x2}", szStar[i1]);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	}
	
	// Closes the array's line or entry; without it, the next field's header would run onto the
	// same entry.
	iRet = destBuf.sprintf("{0}",separator) ;
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}

    //变量dwScore
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent , separator, "[dwScore]", "{0:d}", dwScore);
	if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}

	//数组szIsClearAll
	iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szIsClearAll]", 3);
	if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}


	for(int i1 = 0; i1 < 3; ++i1)
	{
		iRet = destBuf.sprintf("0x{0:x2}", szIsClearAll[i1]);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	}
	
	iRet = destBuf.sprintf("{0}",separator) ;
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}

	//数组ThroughNum
	iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[ThroughNum]", 3);
	if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}


	for(int i1 = 0; i1 < 3; ++i1)
	{
		// Unsigned elements are printed in decimal, each preceded by a space, so ThroughNum
		// {5,0,12} yields " 5 0 12".
		iRet = destBuf.sprintf(" {0:d}", ThroughNum[i1]);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	}
	
	iRet = destBuf.sprintf("{0}",separator) ;
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}

	//数组PlayTimes
	iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[PlayTimes]", 3);
	if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}


	for(int i1 = 0; i1 < 3; ++i1)
	{
		iRet = destBuf.sprintf(" {0:d}", PlayTimes[i1]);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	}
	
	iRet = destBuf.sprintf("{0}",separator) ;
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}

	//数组MaxScore
	iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[MaxScore]", 3);
	if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}


	for(int i1 = 0; i1 < 3; ++i1)
	{
		iRet = destBuf.sprintf(" {0:d}", MaxScore[i1]);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	}
	
	iRet = destBuf.sprintf("{0}",separator) ;
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}

	//数组EverThroughNum
	iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[EverThroughNum]", 3);
	if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}


	for(int i1 = 0; i1 < 3; ++i1)
	{
		iRet = destBuf.sprintf(" {0:d}", EverThroughNum[i1]);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	}
	
	iRet = destBuf.sprintf("{0}",separator) ;
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}

	//数组szThroughNumMakeUp
	iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szThroughNumMakeUp]", 3);
	if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}


	for(int i1 = 0; i1 < 3; ++i1)
	{
		iRet = destBuf.sprintf("0x{0:x2}", szThroughNumMakeUp[i1]);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
	}
	
	iRet = destBuf.sprintf("{0}",separator) ;
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}

	return iRet;

}

#region  -----------------------------Get info & hash--------------------------------- 

/// <summary>
/// Checks only emptiness and size before building the read buffer. The result always comes from the
/// overload below.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
	byte[] buffer,
	int size,
	ref UInt32 sizeInfo)
{
	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
	}

	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

	return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
			tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			ref UInt32 sizeInfo)
{
	// Always returns TDR_ERR_SEL_UNION_BASE_TYPE and never assigns sizeInfo.
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SEL_UNION_BASE_TYPE;
}

#endregion
};


} // namespace PkgCS
