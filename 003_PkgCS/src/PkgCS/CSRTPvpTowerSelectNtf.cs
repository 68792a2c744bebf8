/*
 * Serializes and deserializes a message carrying a 64-byte zero-terminated openid string, a 16-bit
 * state, a tower id and a start level, through tdr read, write and visual buffers. The byte-array
 * overloads validate the caller's array, wrap it in a buffer and delegate to the buffer overloads,
 * which handle the fields in one fixed order that the writer and the reader must share. Pack and
 * unpack put a 4-byte length prefix before the string. Load instead reads the string as a fixed
 * 64-byte block with no prefix, so load does not read back what pack writes.
 */
using System;
using LitJson;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    #pragma warning disable 169

	public class CSRTPvpTowerSelectNtf : tsf4g_csharp_interface
	{
        /// <summary>
        /// Sized to 64 bytes by the constructor; pack accepts at most 63 characters before the
        /// terminator, and unpack rejects a length prefix larger than this array.
        /// </summary>
        public byte[] szOpenid;
        public Int16 nState;
        public uint dwTowerId;
        public uint dwStartLevel;

		public CSRTPvpTowerSelectNtf()
		{
			szOpenid = new byte[64];
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Both are 1, so every cutVer passed to pack, unpack or load is clamped to 1: a value of 0
		/// or anything above CURRVERSION becomes CURRVERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Returns the invalid-buffer code for a null or empty array or a size beyond its length;
		/// buffer and usedSize change only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( ( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType errCode = pack(ref destBuf, cutVer);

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

	 		if(cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Remembers where the 4-byte length slot begins, so it can be filled in once the
			// string's size is known.
			int StartOldusedsize = (int)destBuf.getUsedSize();

			errCode = destBuf.reserve(4);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			int BegUsedSize_ = (int)destBuf.getUsedSize();

			int UsedSize1_ = TdrTypeUtil.cstrlen(szOpenid);
		    // A length of 64 or more leaves no room for the terminator in the 64-byte field, so
		    // packing stops with an error.
		    if(UsedSize1_ >= 64)
		    {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    }

			errCode = destBuf.writeCString(szOpenid, UsedSize1_);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}
			errCode = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}
			// Measured from just after the reserved slot, so it counts the string and its zero
			// byte. For "abc" this is 3+1 = 4, which is written back at StartOldusedsize, and the
			// whole message packs to 4+4+2+4+4 = 18 bytes.
			uint UsedSize2_ = (uint)destBuf.getUsedSize() - (uint)BegUsedSize_;
			errCode = destBuf.writeUInt32(UsedSize2_, StartOldusedsize); 
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			errCode = destBuf.writeInt16(nState);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			errCode = destBuf.writeUInt32(dwTowerId);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			errCode = destBuf.writeUInt32(dwStartLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			return errCode;

		}
        /// <summary>
        /// Unlike pack, usedSize is set even when unpacking fails, showing how far the read got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( ( null == buffer ) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType errCode = unpack(ref srcBuf, cutVer);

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

			// The prefix must fit in the remaining input, fit in the 64-byte array, and be at
			// least 1, since the terminator alone takes a byte.
			uint byUsedSizeSzOpenid = 0;
			errCode = srcBuf.readUInt32(ref byUsedSizeSzOpenid);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}
			if((int)byUsedSizeSzOpenid > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}				
			if((int)byUsedSizeSzOpenid > szOpenid.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(1 > byUsedSizeSzOpenid)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			errCode = srcBuf.readCString(ref szOpenid, (int)byUsedSizeSzOpenid);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}
			// The last counted byte must be zero, and cstrlen must equal the prefix minus one. For
			// example, prefix 4 with "abc\0" passes because 3+1 = 4, while a zero byte earlier in
			// the counted bytes gives a length conflict.
			if(0 != szOpenid[byUsedSizeSzOpenid - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int cstrLen = TdrTypeUtil.cstrlen(szOpenid);
			if(byUsedSizeSzOpenid != cstrLen + 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}


			errCode = srcBuf.readInt16(ref nState);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			errCode = srcBuf.readUInt32(ref dwTowerId);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			errCode = srcBuf.readUInt32(ref dwStartLevel);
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
		
		/// <summary>
		/// Called before the version check, disableEndian is applied even if load then returns an
		/// error; one record takes 64+2+4+4 = 74 bytes.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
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

			int cstrLen = 64;
			errCode = srcBuf.readCString(ref szOpenid, cstrLen);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			errCode = srcBuf.readInt16(ref nState);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			errCode = srcBuf.readUInt32(ref dwTowerId);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			errCode = srcBuf.readUInt32(ref dwStartLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != errCode)
			{
				return errCode;
			}

			return errCode;
		}
        /// <summary>
        /// The text is copied into buffer even when an error code comes back.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType errCode = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return errCode;
        }

		/// <summary>
		/// Prints each field under its bracketed name in declaration order, the string with
		/// printString and the numbers in decimal, and stops at the first error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;

	        errCode = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
	        if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
	        {
	            return errCode;
	        }

	        errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nState]", "{0:d}", nState);
	        if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
	        {
	            return errCode;
	        }

	        errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTowerId]", "{0:d}", dwTowerId);
	        if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
	        {
	            return errCode;
	        }

	        errCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartLevel]", "{0:d}", dwStartLevel);
	        if (TdrError.ErrorType.TDR_NO_ERROR != errCode)
	        {
	            return errCode;
	        }

			return errCode;
		}

		/// <summary>
		/// Never yields size info: it returns the invalid-buffer code for an empty array or an
		/// oversized size, and otherwise the not-set code from the overload below.
		/// </summary>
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
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
