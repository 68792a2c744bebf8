/*
 * Carries a signed result code followed by a signature string held in a fixed 256-byte,
 * zero-terminated array, and converts both to and from TDR buffers. pack writes iRet, then a
 * 4-byte length prefix, the string bytes and a 0 terminator, filling in the prefix afterwards.
 * unpack reads iRet, then checks the prefix against the remaining input and the array, and
 * confirms the terminator ends the string exactly. load reads iRet and the string without a
 * prefix, and visualize prints both; byte[] overloads wrap arrays and delegate.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSSetSignatureRes : tsf4g_csharp_interface 
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// iRet comes before szSignature in every layout here, so its 4 bytes always precede the
        /// string's prefix.
        /// </summary>
        public int iRet;
        public byte[] szSignature;

        public CSSetSignatureRes()
        {
            	// pack, unpack and load all assume this 256-byte length for their string limits.
            	szSignature = new byte[256];
        }


        	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
		return terror;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Null, empty and undersized arrays are refused up front. The array and usedSize change
		// only if pack succeeds.
		if ( !(( null != buffer ) && ( 0 != buffer.GetLength(0) ) && ( size <= buffer.GetLength(0) ))	) 
		{
			return TdrError.ErrorType.TDR_ERR_SOURCE_TOO_SMALL;
		}
		TdrWriteBuf destBuf =  new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType terror = pack(ref destBuf, cutVer);
		if (terror == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return terror;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer) 
	{
		TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or any value above 1, is clamped to 1. With both version constants at 1,
		// the mismatch return below cannot be reached.
		if( cutVer == 0 || CURRVERSION < cutVer ) 
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer ) 
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}

		terror = destBuf.writeInt32((iRet));
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}
	

		int cstrHostPos;
		// The prefix offset is taken after iRet is written, and 4 bytes are reserved because the
		// length is known only once the string and terminator are in place.
		cstrHostPos = destBuf.getUsedSize();
		terror = destBuf.reserve(sizeof(UInt32));
		if (terror != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terror;
		}
		int cstrBeginPos;
		cstrBeginPos = destBuf.getUsedSize();
		int cstrLen;
		cstrLen = TdrTypeUtil.cstrlen(szSignature);
		// At most 255 characters are allowed, leaving room in 256 bytes for the terminator.
		if (!( cstrLen < Convert.ToInt32(256) ))
		{
			return TdrError.ErrorType.TDR_ERR_STR_VALUE_TOO_LARGE;
		}
		terror = destBuf.writeCString(szSignature, cstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}
		terror = destBuf.writeUInt8((Byte)0);
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}
		int cstrLength;
		// For iRet 0 and "ok", the length is 3 (two characters plus 0). The message is 4 bytes of
		// iRet, a prefix of 3 and 3 string bytes, 11 bytes in all.
		cstrLength = destBuf.getUsedSize() - cstrBeginPos;
		terror = destBuf.writeUInt32((UInt32)cstrLength, cstrHostPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}

		return terror;
	}


	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( !(( null != buffer ) && ( 0 != buffer.GetLength(0) ) && ( size <= buffer.GetLength(0) ))	) 
		{
			return TdrError.ErrorType.TDR_ERR_SOURCE_TOO_SMALL;
		}
		TdrReadBuf srcBuf =  new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terror = unpack(ref srcBuf, cutVer);
		// usedSize is reported even on failure, showing how many bytes were consumed before the
		// error.
		usedSize = srcBuf.getUsedSize();
		return terror;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer) 
	{
		TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

		if( cutVer == 0 || CURRVERSION < cutVer ) 
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer ) 
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}

		terror = srcBuf.readInt32(ref iRet );
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}

		UInt32 cstrLen = 0;
		terror = srcBuf.readUInt32(ref cstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}
		// The checks run in order: the remaining input, the 256-byte array, then a minimum of 1
		// for the terminator. A bad prefix is therefore refused before any string bytes are read.
		if( cstrLen > srcBuf.getLeftSize() )
		{
			return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_WHEN_UNPACK;
		}
		if( cstrLen > szSignature.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_STR_VALUE_TOO_LARGE;
		}
		if (!(1 <= cstrLen))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LENGTH_TOO_SHORT;
		}
		terror = srcBuf.readCString(ref szSignature, (int)cstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}
		// The last byte read must be 0.
		if (!(szSignature[cstrLen - 1] == 0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_NOT_ENDED_WHEN_UNPACK;
		}
		int cstrRealLen;
		// The first 0 must also be the last byte. A prefix of 4 with 'a', 0, 'c', 0 gives
		// cstrRealLen 2, not 4, and is rejected.
		cstrRealLen = TdrTypeUtil.cstrlen(szSignature) + 1;
		if (!(cstrLen == cstrRealLen))
		{
			return TdrError.ErrorType.TDR_ERR_STR_NOT_ENDED_WHEN_UNPACK;
		}
		return terror;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( !(( null != buffer ) && ( 0 != buffer.GetLength(0) ) && ( size <= buffer.GetLength(0) ))	) 
		{
			return TdrError.ErrorType.TDR_ERR_SOURCE_TOO_SMALL;
		}
		TdrReadBuf srcBuf =  new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType terror = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return terror;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer) 
	{
		// load turns off the reader's endian handling first, then reads iRet and the string with
		// no length prefix.
		srcBuf.disableEndian();

		TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

		if( cutVer == 0 || CURRVERSION < cutVer ) 
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer ) 
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}

		terror = srcBuf.readInt32(ref iRet );
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}

		// With no prefix, the string's read limit is the fixed 256-byte field size.
		int srcStrBufLen = Convert.ToInt32(256);
		terror = srcBuf.readCString(ref szSignature, srcStrBufLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}
		return terror;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType terror = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return terror;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
	{
		TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

		// iRet prints as a signed decimal and the signature as text under its bracketed label;
		// printing stops at the first failure.
		terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", (iRet));
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}
	

		terror = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSignature]", szSignature);
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}
		return terror;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
			return TdrError.ErrorType.TDR_ERR_SOURCE_TOO_SMALL;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType terror = getSizeInfo(srcBuf, ref sizeInfo);
		return terror;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		//CSSetSignatureRes is not varchar, so it is unexpected to call this routine
		return TdrError.ErrorType.TDR_ERR_UNEXPECTED;
	}

    }
}
