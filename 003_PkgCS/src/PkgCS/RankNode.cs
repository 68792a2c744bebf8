/*
 * RankNode holds a score and three fixed-capacity, zero-terminated byte strings, and converts them
 * to and from binary buffers. pack writes the score, then each string as a 4-byte length prefix
 * followed by its bytes and a zero terminator; unpack reads that same layout back and checks each
 * prefix against the field's capacity and terminator. load reads a different layout with
 * fixed-width 64, 128 and 512-byte string fields and no prefixes. The byte-array overloads wrap
 * the caller's array in a read or write buffer and delegate to the buffer-based overloads, and
 * visualize renders the fields as text.
 */
using tsf4g_tdr_csharp;



namespace PkgCS{
public class RankNode : tsf4g_csharp_interface 
{
	/// <summary>
	/// Both version bounds are 1, so after clamping in pack, unpack and load, every cutVer becomes
	/// 1 and the too-small check cannot trigger.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public uint    dwScore;
	public byte[]    szOpenid;
	public byte[]    szNickname;
	public byte[]    szPotraitURL;


	public RankNode() 
	{
		// Each capacity includes the terminator: pack rejects content whose length reaches the
		// capacity, and unpack rejects a length prefix larger than it.
		szOpenid = new byte[(int)(64)];
		szNickname = new byte[(int)(128)];
		szPotraitURL = new byte[(int)(512)];

	}

	public  TdrError.ErrorType construct() 
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
	{
		// The size argument may not exceed the array length; an empty array is also refused before
		// any buffer is built.
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer , size);
		
		TdrError.ErrorType iRet = pack( ref destBuf, cutVer );
		
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// The caller's array reference and usedSize are replaced only on success; on failure
			// both keep their earlier values.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}
	//pack interface
	public  TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer ) 
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or one above CURRVERSION means "current": for example, cutVer 5 becomes 1
		// here.
		if ( 0 == cutVer  || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer)
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeUInt32(dwScore);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		{
			// The prefix position is remembered and 4 bytes are reserved as a placeholder, because
			// the string's encoded length is known only after it has been written.
			int iBeginPos0 = destBuf.getUsedSize();
			
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			int iBeginPos1 = destBuf.getUsedSize();
			int iLen0 = TdrTypeUtil.cstrlen(szOpenid);
			// Content of at most 63 bytes is allowed so that the content plus its terminator fits
			// the 64-byte field that unpack will accept.
			if (64 <= iLen0) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			iRet = destBuf.writeCString(szOpenid, iLen0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			// The prefix counts the content plus the terminator, so "abc" gives 4 and an empty
			// string gives 1.
			uint iLen1 = (uint)destBuf.getUsedSize() - (uint)iBeginPos1;
			// This is the positional overload, so it overwrites the reserved placeholder at
			// iBeginPos0 instead of appending.
			iRet = destBuf.writeUInt32(iLen1, iBeginPos0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}
		{
			int iBeginPos0 = destBuf.getUsedSize();
			
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			int iBeginPos1 = destBuf.getUsedSize();
			int iLen0 = TdrTypeUtil.cstrlen(szNickname);
			if (128 <= iLen0) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			iRet = destBuf.writeCString(szNickname, iLen0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			uint iLen1 = (uint)destBuf.getUsedSize() - (uint)iBeginPos1;
			iRet = destBuf.writeUInt32(iLen1, iBeginPos0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}
		{
			int iBeginPos0 = destBuf.getUsedSize();
			
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			int iBeginPos1 = destBuf.getUsedSize();
			int iLen0 = TdrTypeUtil.cstrlen(szPotraitURL);
			if (512 <= iLen0) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			iRet = destBuf.writeCString(szPotraitURL, iLen0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			uint iLen1 = (uint)destBuf.getUsedSize() - (uint)iBeginPos1;
			iRet = destBuf.writeUInt32(iLen1, iBeginPos0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}
		return iRet;
	}


	//unpack  interface
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer , size );
		
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer );
		
		// usedSize is set even when unpacking fails, reporting how far the read buffer advanced
		// before the error.
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}
	public  TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ( 0 == cutVer  || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer)
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt32(ref dwScore);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		{
			uint cpkunitsize = 0;
			iRet = srcBuf.readUInt32(ref cpkunitsize );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			// This check runs before any string bytes are read, so a prefix claiming more bytes
			// than remain fails early with a short-buffer error.
			if ((uint)srcBuf.getLeftSize() < cpkunitsize) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			
			// The prefix must lie between 1 and the field capacity: 0 cannot hold a terminator,
			// and a larger value would overflow the array.
			if (cpkunitsize > szOpenid.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if (1 > cpkunitsize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			iRet = srcBuf.readCString(ref szOpenid, (int )cpkunitsize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			// The last byte covered by the prefix must be the terminator.
			if (0 != szOpenid[cpkunitsize - 1]) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			// The strlen check rejects embedded zeros: a prefix of 4 over "ab\0\0" gives cstrlen 2
			// + 1 = 3, which does not equal 4, so it is a conflict.
			int ilen = TdrTypeUtil.cstrlen(szOpenid) + 1;
			if (cpkunitsize != ilen) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		{
			uint cpkunitsize = 0;
			iRet = srcBuf.readUInt32(ref cpkunitsize );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			if ((uint)srcBuf.getLeftSize() < cpkunitsize) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			
			if (cpkunitsize > szNickname.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if (1 > cpkunitsize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			iRet = srcBuf.readCString(ref szNickname, (int )cpkunitsize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			if (0 != szNickname[cpkunitsize - 1]) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			int ilen = TdrTypeUtil.cstrlen(szNickname) + 1;
			if (cpkunitsize != ilen) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		{
			uint cpkunitsize = 0;
			iRet = srcBuf.readUInt32(ref cpkunitsize );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			if ((uint)srcBuf.getLeftSize() < cpkunitsize) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			
			if (cpkunitsize > szPotraitURL.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if (1 > cpkunitsize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			iRet = srcBuf.readCString(ref szPotraitURL, (int )cpkunitsize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			if (0 != szPotraitURL[cpkunitsize - 1]) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			int ilen = TdrTypeUtil.cstrlen(szPotraitURL) + 1;
			if (cpkunitsize != ilen) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		return iRet;
	}

	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer , size );
		
		TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
		
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}

	public  TdrError.ErrorType load( ref  TdrReadBuf srcBuf, uint cutVer ) 
	{
		// disableEndian is called on the source buffer before anything is read, so the score is
		// read under that setting rather than the one unpack uses.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( 0 == cutVer  || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		
		if ( BASEVERSION > cutVer)
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt32(ref dwScore);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		{
			// The full field width is always consumed, whatever the string's content, so every
			// record read by load spans 4 + 64 + 128 + 512 = 708 bytes.
			int	iLen0 = 64;
			iRet = srcBuf.readCString(ref szOpenid,iLen0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}
		{
			int	iLen0 = 128;
			iRet = srcBuf.readCString(ref szNickname,iLen0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}
		{
			int	iLen0 = 512;
			iRet = srcBuf.readCString(ref szPotraitURL,iLen0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}
		return iRet;
	}


	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator );

		// The text is returned even on error, holding whatever was printed before the failing
		// field.
		buffer = destBuf.getVisualBuf();

		return iRet;
	}
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator ) 
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// The fields are printed in pack order, each labelled with its bracketed name at the given
		// indent and followed by the separator.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScore]", "{0:d}", dwScore);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		{
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}
		{
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickname]", szNickname);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}
		{
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPotraitURL]", szPotraitURL);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[]  buffer, int size, ref uint sizeInfo)
	{
		
		// Apart from size validation, this overload adds nothing, because the buffer-based
		// overload it calls ignores its input.
		if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer , size );
		
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo );
		
		return iRet;
	}
	
	public  TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint  sizeInfo ) 
	{
		// No size information is defined for this type, so this always returns the not-set error
		// and leaves sizeInfo unchanged.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
