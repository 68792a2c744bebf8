/*
 * Encodes and decodes a response made of a result code, a total count and a nested
 * ShareStatusList, to and from TDR buffers. Each buffer overload handles the two integers first.
 * It then passes the same writer or reader, along with the already clamped version, to the nested
 * list's method of the same name, so the list's encoding follows the integers directly. The
 * byte-array overloads check and wrap the buffer before delegating, and visualize prints the two
 * integers and then the list one indent deeper.
 */
namespace PkgCS{
	using tsf4g_tdr_csharp;
	using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

	public class CSTicketSendGetShareStatusRes : tsf4g_csharp_interface
	{
		public int iResult; 
		public int iTotalCount; 
		public ShareStatusList stShareStatusList; 

	    public CSTicketSendGetShareStatusRes()
	    {
			// The list is created here so that pack, unpack, load and visualize can call into it
			// directly; unpack and load decode into this instance.
			stShareStatusList = new ShareStatusList(); 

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

	        // A cutVer of 0 or above CURRVERSION is clamped, so with both constants at 1 any input
	        // ends as 1 before the nested list sees it.
	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if( BASEVERSION > cutVer )
	        {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = destBuf.writeInt32(iResult);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        ret = destBuf.writeInt32(iTotalCount);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        // The nested list receives the clamped cutVer, so a caller's 0 reaches it as 1; if the
	        // list fails, its error is returned and the two integers are already written.
	        ret = stShareStatusList.pack(ref destBuf, cutVer);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	
	        return ret;
        }


        public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // usedSize is copied from the reader even when unpack fails partway, including a
            // failure inside the nested list.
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

	        ret = srcBuf.readInt32(ref iResult);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        ret = srcBuf.readInt32(ref iTotalCount);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        ret = stShareStatusList.unpack(ref srcBuf, cutVer);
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
            // disableEndian is called on the shared reader before the integers and before the
            // nested load, so the list is read from the same reader after that call.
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

	        ret = srcBuf.readInt32(ref iResult);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        ret = srcBuf.readInt32(ref iTotalCount);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        ret = stShareStatusList.load(ref srcBuf, cutVer);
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
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", new object[1] { iResult });
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalCount]", "{0:d}", new object[1] { iTotalCount });
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }

	        // Writes a label line for the nested list before its own fields are printed.
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stShareStatusList]", true);
	        if( ErrorType.TDR_NO_ERROR != ret )
	        {
		        return ret;
	        }
	        // A negative indent is passed to the list unchanged, while 0 or more is raised by one,
	        // so at indent 2 the list's fields print at indent 3.
	        if (0 > indent)
	        {
		        ret = stShareStatusList.visualize(ref destBuf, indent, separator);
	        }
	        else
	        {
		        ret = stShareStatusList.visualize(ref destBuf, indent + 1, separator);
	        }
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
        /// overload gives either a buffer error or this code.
        /// </summary>
        public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public static readonly uint BASEVERSION = 1;  
        public static readonly uint CURRVERSION = 1;  
	}

}
