/*
 * Converts a notification holding two unsigned 32-bit counts to and from TDR buffers. pack writes
 * dwPassStagePercent and then dwExceedFriendCnt. unpack and load read them back in that same
 * order, and visualize prints them as labeled decimal text. Each byte[] overload wraps the array
 * in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf and delegates to the buffer overload. The buffer
 * overload returns the first non-success error it meets, so field order is the wire layout both
 * sides must share.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSPassStagePercentNtf : tsf4g_csharp_interface 
    {
        /// <summary>
        /// BASEVERSION is the oldest accepted version and CURRVERSION the newest. With both at 1,
        /// any cutVer passes once it has been clamped below.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public uint dwPassStagePercent;
        public uint dwExceedFriendCnt;

        public CSPassStagePercentNtf()
        {
        }


        	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;
		return terror;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array holds, before any buffer
		// object is built.
		if ( !(( null != buffer ) && ( 0 != buffer.GetLength(0) ) && ( size <= buffer.GetLength(0) ))	) 
		{
			return TdrError.ErrorType.TDR_ERR_SOURCE_TOO_SMALL;
		}
		TdrWriteBuf destBuf =  new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType terror = pack(ref destBuf, cutVer);
		if (terror == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are written back only on success, so a failed pack leaves the
			// caller's values untouched.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return terror;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer) 
	{
		TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 means current and becomes 1, and a too-new request such as 5 is also
		// clamped to 1. The check below fails only if BASEVERSION exceeds the clamped value.
		if( cutVer == 0 || CURRVERSION < cutVer ) 
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer ) 
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
		}

		// Both fields have the same width, so reading them in another order in unpack or load
		// would swap the counts without any error.
		terror = destBuf.writeUInt32((dwPassStagePercent));
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}
	

		terror = destBuf.writeUInt32((dwExceedFriendCnt));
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
		// usedSize is set even when unpack fails, so it reports how far reading got.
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

		terror = srcBuf.readUInt32(ref dwPassStagePercent );
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}

		terror = srcBuf.readUInt32(ref dwExceedFriendCnt );
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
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
		// load differs from unpack only in turning off the reader's endian handling first. The
		// field order and version clamping are identical.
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

		terror = srcBuf.readUInt32(ref dwPassStagePercent );
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}

		terror = srcBuf.readUInt32(ref dwExceedFriendCnt );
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

		// "{0:d}" prints each count as a decimal integer after its bracketed name. Printing stops
		// at the first failing field.
		terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPassStagePercent]", "{0:d}", (dwPassStagePercent));
		if (TdrError.ErrorType.TDR_NO_ERROR != terror)
		{
			return terror;
		}
	

		terror = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExceedFriendCnt]", "{0:d}", (dwExceedFriendCnt));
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
		// The size checks only guard the wrapper; the reader overload returns TDR_ERR_UNEXPECTED
		// for this type whatever the input.
		TdrError.ErrorType terror = getSizeInfo(srcBuf, ref sizeInfo);
		return terror;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		//CSPassStagePercentNtf is not varchar, so it is unexpected to call this routine
		return TdrError.ErrorType.TDR_ERR_UNEXPECTED;
	}

    }
}
