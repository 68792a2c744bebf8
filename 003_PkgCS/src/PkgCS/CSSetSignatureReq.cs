/*
 * Carries one signature string in a fixed 256-byte, zero-terminated array and converts it to and
 * from TDR buffers. pack writes a 4-byte length prefix, then the string bytes and a 0 terminator,
 * and fills in the prefix once the size is known. unpack reads the prefix, checks it against the
 * remaining input and the array, and verifies the terminator sits exactly at the end. load reads
 * the string without a prefix, using a 256-byte limit. visualize prints it, and the byte[]
 * overloads wrap arrays and delegate.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSSetSignatureReq : tsf4g_csharp_interface 
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The constructor sizes this at 256 bytes, and pack and unpack take their limits from that
        /// length. Replacing it with a shorter array tightens unpack's check.
        /// </summary>
        public byte[] szSignature;

        public CSSetSignatureReq()
        {
            	szSignature = new byte[256];
        }


        	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
		return terror;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Null, empty and undersized arrays are refused before a writer is built. On success the
		// array and usedSize are written back below.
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

		if( cutVer == 0 || CURRVERSION < cutVer ) 
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer ) 
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}

		int cstrHostPos;
		// The prefix position is saved and 4 bytes reserved now, because the length is known only
		// after the string is written. writeUInt32 at cstrHostPos fills it in at the end.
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
		// cstrLen must stay below 256 so that the text plus its terminator fits in the 256-byte
		// field. At most 255 characters are accepted.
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
		// The stored length includes the terminator. For "abc", cstrLen is 3 and the prefix
		// becomes 4, so the packed field takes 8 bytes.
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


		UInt32 cstrLen = 0;
		terror = srcBuf.readUInt32(ref cstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}
		// The prefix is checked against the unread input first, so a length larger than the data
		// is refused before reading. The array-size check then keeps readCString within the
		// 256-byte field.
		if( cstrLen > srcBuf.getLeftSize() )
		{
			return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_WHEN_UNPACK;
		}
		if( cstrLen > szSignature.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_STR_VALUE_TOO_LARGE;
		}
		// A length of 0 is refused because the terminator byte must be present, and the
		// szSignature[cstrLen - 1] test below indexes it.
		if (!(1 <= cstrLen))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LENGTH_TOO_SHORT;
		}
		terror = srcBuf.readCString(ref szSignature, (int)cstrLen);
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}
		if (!(szSignature[cstrLen - 1] == 0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_NOT_ENDED_WHEN_UNPACK;
		}
		int cstrRealLen;
		// No 0 byte may come before the end. A prefix of 4 with bytes 'a', 0, 'c', 0 gives
		// cstrRealLen 2, which does not match, so it is rejected.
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
		// Unlike unpack, load first turns off the reader's endian handling and reads no length
		// prefix.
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


		// Without a prefix, the read limit is the field's fixed 256-byte size rather than a length
		// taken from the input.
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
		//CSSetSignatureReq is not varchar, so it is unexpected to call this routine
		return TdrError.ErrorType.TDR_ERR_UNEXPECTED;
	}

    }
}
