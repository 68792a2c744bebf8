/*
 * Encodes and decodes a message whose only field is a single byte, to and from TDR buffers. The
 * byte-array overloads of pack, unpack and load check the buffer, wrap it in a writer or reader,
 * and pass it to the buffer overloads. Those overloads clamp the version and then write or read
 * that one byte. visualize renders the byte as text, and getSizeInfo reports that no size
 * information is set.
 */
namespace PkgCS{
	using tsf4g_tdr_csharp;
	using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

	public class CSFriendInviteLimitReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// This byte is the whole payload: pack writes exactly this byte, and unpack and load each
		/// read exactly one.
		/// </summary>
		public byte bNoUse; 

	    public CSFriendInviteLimitReq()
	    {
	    }

	    public ErrorType construct()
	    {
	        ErrorType ret = ErrorType.TDR_NO_ERROR;
	        return ret;
	    }


        /// <summary>
        /// Rejects a null or empty buffer or a size larger than the array; buffer and usedSize are
        /// replaced only when packing succeeds.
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

	        // A cutVer of 0 or any value above CURRVERSION becomes CURRVERSION, so with both
	        // constants at 1 an input of 0 or 7 ends as 1.
	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if( BASEVERSION > cutVer )
	        {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = destBuf.writeUInt8(bNoUse);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	
	        return ret;
        }


        /// <summary>
        /// usedSize is copied from the reader even when unpack fails.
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

	        ret = srcBuf.readUInt8(ref bNoUse);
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
            // Unlike unpack, load calls disableEndian on the reader first; either way a single
            // byte is consumed.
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

	        ret = srcBuf.readUInt8(ref bNoUse);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	
	        return ret;
        }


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
	        // Prints the byte as two hex digits after 0x, so a value of 10 appears as 0x0a.
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNoUse]", "0x{0:x2}", new object[1] { bNoUse });
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	
	        return ret;
        }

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

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo, so the byte-array
        /// overload returns either a buffer error or this code.
        /// </summary>
        public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Oldest and newest encoding versions; pack, unpack and load clamp and compare cutVer
        /// against them.
        /// </summary>
        public static readonly uint BASEVERSION = 1;  
        public static readonly uint CURRVERSION = 1;  
	}

}
