/*
 * ResCfgHash holds one fixed 8-byte C string, szHash, and converts it to and from TDR buffers.
 * pack writes a uint32 length prefix, then the string bytes and a zero terminator, and unpack
 * reads that prefix back and checks it against the remaining data, the array size and the real
 * string length. load instead reads a raw 8-byte field with no prefix. Each byte[] overload wraps
 * the array in a TdrWriteBuf or TdrReadBuf and hands off to the buffer overload, and visualize
 * renders szHash as labelled text.
 */
using System;
using tsf4g_tdr_csharp;
using PkgCS;

namespace PkgCS
{
    public class ResCfgHash: tsf4g_csharp_interface
    {
        public byte[]	szHash;
        /// <summary>
        /// pack, unpack and load all use these bounds, so any nonzero cutVer above CURRVERSION acts
        /// as CURRVERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public ResCfgHash ()
        {
            // Eight bytes hold at most seven characters plus the zero terminator, which is why
            // pack rejects a length of 8 or more.
            szHash = new byte[8];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            else
            {
                TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
                TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
                {
                    // buffer and usedSize are set only when packing succeeds; on an error they
                    // keep the values the caller passed in.
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
                }
                return iRet;
            }
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means "current"; for example 0 or 5 both become 1 here.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            int iBegin = destBuf.getUsedSize();

            // Four bytes are reserved for the length prefix now and filled in at iBegin once the
            // string size is known.
            iRet = destBuf.reserve(sizeof(System.UInt32));

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Taken after the reservation, so the size computed later counts only the string bytes
            // and terminator, not the prefix itself.
            int dwOldFreeSize = destBuf.getUsedSize();


			int iSzLen = TdrTypeUtil.cstrlen(szHash);

            if (iSzLen >= 8) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szHash, iSzLen);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // For example, with szHash holding "abc", cstrlen gives 3, three bytes plus the zero
            // make iSizeUsed 4, and 4 is written into the reserved slot at iBegin.
            int iSizeUsed = destBuf.getUsedSize() - dwOldFreeSize;
            iRet = destBuf.writeUInt32((System.UInt32)iSizeUsed, iBegin);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            else
            {
                TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

                // usedSize is set even when unpacking fails, giving how far the read got.
                usedSize = srcBuf.getUsedSize();

                return iRet;
            }
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

        	System.UInt32 dwLen = 0;
            iRet = srcBuf.readUInt32(ref dwLen);
        	
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
        		return iRet;
        	}

          	// The prefix must fit the data left in the buffer, must not exceed the 8-byte array,
          	// and must be at least 1 to leave room for the terminator.
          	if (dwLen > srcBuf.getLeftSize())
          	{
          		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
          	}

          	if (dwLen > szHash.GetLength(0))
          	{
          	  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
          	}

          	if (1 > dwLen)
          	{
          	  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
          	}

          	iRet = srcBuf.readCString(ref szHash, (int)dwLen);

          	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          	{
          	  return iRet;
          	}

          	// The last byte read must be the zero terminator that pack writes.
          	if (0 != szHash[(int)dwLen - 1])
          	{
          	  return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
          	}

          	// The prefix must equal the string length plus its terminator: "abc\0" with dwLen 4
          	// passes, but "a\0c\0" with dwLen 4 gives 1 + 1 = 2 and fails.
          	int iSzLen = TdrTypeUtil.cstrlen(szHash) + 1;
	

          	if (dwLen != iSzLen)
          	{
          	  return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
          	}

            return iRet;
        }


        public TdrError.ErrorType load(ref byte[]buffer, int size,ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }


        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian conversion is turned off on the source buffer before reading, and the field
            // is a fixed 8 bytes with no length prefix and no terminator check.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > CURRVERSION) 
            {
				cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
		 		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            int szSzHash = 8;
            iRet = srcBuf.readCString(ref szHash, szSzHash);

            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            TdrVisualBuf tVisual = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref tVisual, indent, separator);

            // The text is returned even when visualize reports an error, so it may be partial.
            buffer = tVisual.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHash]", szHash);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;

        }
        /// <summary>
        /// Wraps the array and delegates, so unless the buffer check fails the result is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref System.UInt32 sizeInfo) {
            if (0 == buffer.GetLength(0)|| size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref System.UInt32 sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }

    }

}
