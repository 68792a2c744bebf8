/*
 * Carries a single signed byte, chResult, and converts it to and from TDR byte buffers and a
 * readable text dump. The byte[] overloads of pack, unpack and load check the caller's array and
 * wrap it in a TdrWriteBuf or TdrReadBuf. They then hand off to the buffer overloads, which clamp
 * the cut version and move the one field. visualize follows the same wrapper-then-worker pattern
 * with a TdrVisualBuf. getSizeInfo only reports that no size information is defined.
 */
using System;
using LitJson;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSRTPvpInfoReq : tsf4g_csharp_interface
	{
        /// <summary>
        /// The whole message body: pack writes it as exactly one byte.
        /// </summary>
        public sbyte chResult;

		public CSRTPvpInfoReq()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or zero-length array and a size larger than the array, so the write
			// window never extends past the array's end.
			if ( ( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType errCode = pack(ref destBuf, cutVer);

			// buffer and usedSize are updated only on success; on any error the caller's values
			// are left as they were.
			if( errCode == TdrError.ErrorType.TDR_NO_ERROR )
			{
                buffer = (byte[])destBuf.getBeginPtr();
                usedSize = (int)destBuf.getUsedSize();
			}

			return errCode;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;

	 		// A cutVer of 0 or above CURRVERSION means the current version; with both version
	 		// constants at 1, every input ends as 1 here, for example 0 becomes 1 and 7 becomes 1.
	 		if(cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			errCode = destBuf.writeInt8(chResult);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			return errCode;

		}
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( ( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType errCode = unpack(ref srcBuf, cutVer);

			// usedSize is set even when unpack fails, reporting how many bytes were consumed
			// before the error.
			usedSize = (int)srcBuf.getUsedSize();

			return errCode;

		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;

	 		if(cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			errCode = srcBuf.readInt8(ref chResult);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			return errCode;
		}
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			if ( ( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType errCode = load(ref srcBuf, cutVer);

			usedSize = (int)srcBuf.getUsedSize();

			return errCode;

		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian handling is disabled on srcBuf before reading; for this single byte the value
			// read is the same either way.
			srcBuf.disableEndian();

			TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;

	 		if(cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			errCode = srcBuf.readInt8(ref chResult);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			return errCode;
		}
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType errCode = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return errCode;
        }

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;

	        // The byte is shown as two lowercase hex digits; because chResult is an sbyte, .NET
	        // formats -1 as ff.
	        errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", chResult);
	        if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
	        {
	            return errCode;
	        }

			return errCode;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ) )
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so it
			// cannot be used to learn a packed length.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
    #pragma warning restore 169

}
