/*
 * Encodes and decodes a notification made of a count, a 64-byte null-terminated identifier buffer
 * and an integer type, to and from TDR buffers. The byte-array overloads of pack, unpack and load
 * check the buffer, wrap it in a writer or reader and pass it to the buffer overloads. Those
 * overloads clamp the version and then handle the fields in the same fixed order. unpack reads the
 * string with a length prefix and checks it, while load calls disableEndian on the reader and
 * reads the string as a fixed 64-byte block.
 */
namespace PkgCS{
	using tsf4g_tdr_csharp;
	using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

	public class CSClientShareFlowNtf : tsf4g_csharp_interface
	{
		public int iCount; 
		/// <summary>
		/// Treated as a C-style string whose content is the bytes before the first zero, so at most
		/// 63 content bytes fit beside the terminator.
		/// </summary>
		public byte[] szTargetOpenID; 
		public int iSNSType; 

	    public CSClientShareFlowNtf()
	    {
			// pack, unpack and load all size the string against this array's length, so a shorter
			// array would lower the longest string accepted on the wire.
			szTargetOpenID = new byte[64]; 

	    }

	    public ErrorType construct()
	    {
	        ErrorType ret = ErrorType.TDR_NO_ERROR;
	        return ret;
	    }


        /// <summary>
        /// Rejects a null or empty buffer or a size larger than the array; buffer and usedSize are
        /// changed only when packing succeeds, so on failure usedSize keeps the caller's value.
        /// </summary>
        public ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            ErrorType ret = pack(ref destBuf, cutVer);

            if (ret == ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        public ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            ErrorType ret = ErrorType.TDR_NO_ERROR;

	        // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION; with both constants at
	        // 1, an input of 0 or 5 ends as 1.
	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if( BASEVERSION > cutVer )
	        {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = destBuf.writeInt32(iCount);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        // Records where the length prefix goes and reserves four bytes for it, because the
	        // length is known only after the string and its terminator are written.
	        int szTargetOpenIDLenPos = destBuf.getUsedSize();
	        ret =  destBuf.reserve(sizeof(uint));
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        int szTargetOpenIDOff = destBuf.getUsedSize();
	        // cstrlen counts the bytes before the first zero; a count of 64 means the array holds
	        // no terminator, so the field is refused.
	        int szTargetOpenIDUsedLen = TdrTypeUtil.cstrlen(szTargetOpenID);
	        if( szTargetOpenIDUsedLen >= 64 )
	        {
                return ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	        ret = destBuf.writeCString(szTargetOpenID, szTargetOpenIDUsedLen);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        ret = destBuf.writeUInt8(0);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        // Back-patches the prefix with the content length plus the terminator, so for "abc"
	        // the value 4 goes into the reserved slot.
	        int szTargetOpenIDActualLen = destBuf.getUsedSize() - szTargetOpenIDOff;;
	        ret = destBuf.writeUInt32((uint) szTargetOpenIDActualLen, szTargetOpenIDLenPos);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        ret = destBuf.writeInt32(iSNSType);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	
	        return ret;
        }


        /// <summary>
        /// usedSize is copied from the reader whether or not decoding succeeds, so after a failure
        /// it shows how far reading got.
        /// </summary>
        public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            ErrorType ret = ErrorType.TDR_NO_ERROR;

	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if( BASEVERSION > cutVer )
	        {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = srcBuf.readInt32(ref iCount);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        // The prefix must fit in the input that is left and in the 64-byte array, and must be
	        // at least 1 so there is room for the terminator.
	        uint szTargetOpenIDLen = 0;
	        ret = srcBuf.readUInt32(ref szTargetOpenIDLen); 
	        if( ErrorType.TDR_NO_ERROR != ret )
            {
            	return ret;
	        }
	        else if( (int)szTargetOpenIDLen > srcBuf.getLeftSize() )
	        {
		        return ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }
	        else if( (int)szTargetOpenIDLen > szTargetOpenID.GetLength(0) )
	        {
		        return ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	        else if( 1 > szTargetOpenIDLen )
	        {
		        return ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }
	        ret = srcBuf.readCString(ref szTargetOpenID, (int)szTargetOpenIDLen);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        else if (0 != szTargetOpenID[szTargetOpenIDLen - 1] )
	        {
		        return ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }
	        else
	        {	
		        // The first zero must be the last byte read: a prefix of 4 with bytes 'a','b',0,0
		        // passes the last-byte check but gives realLen 3, so it is rejected as a length
		        // conflict.
		        int realLen = (int)(TdrTypeUtil.cstrlen(szTargetOpenID) + 1);
		        if( szTargetOpenIDLen != realLen )
		        {
			        return ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		        }

	        }
	        ret = srcBuf.readInt32(ref iSNSType);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	
	        return ret;
        }

        public ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load calls disableEndian on the reader first and reads the string
            // without a length prefix.
            srcBuf.disableEndian();
            ErrorType ret = ErrorType.TDR_NO_ERROR;

	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if( BASEVERSION > cutVer )
	        {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = srcBuf.readInt32(ref iCount);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        // readCString is asked for 64 bytes, the full array, with no prefix or terminator
	        // check in this method, so the layout is the count, a 64-byte string block, then the
	        // type.
	        int szTargetOpenIDLen = 64;
	        ret = srcBuf.readCString(ref szTargetOpenID, szTargetOpenIDLen);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        ret = srcBuf.readInt32(ref iSNSType);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	
	        return ret;
        }


        /// <summary>
        /// buffer receives the text built so far even when printing a field fails.
        /// </summary>
        public ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            ErrorType ret = ErrorType.TDR_NO_ERROR;
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", new object[1] { iCount });
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTargetOpenID]", szTargetOpenID);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSNSType]", "{0:d}", new object[1] { iSNSType });
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	
	        return ret;
        }

        /// <summary>
        /// Rejects an empty buffer or a size larger than the array; the reader overload returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
        /// </summary>
        public ErrorType getSizeInfo(byte[] buffer,  int size, ref uint sizeInfo)
        {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public static readonly uint BASEVERSION = 1;  
        public static readonly uint CURRVERSION = 1;  
	}

}
