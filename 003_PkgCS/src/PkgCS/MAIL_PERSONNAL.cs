/*
 * Converts a single fixed 512-byte zero-terminated text field between memory and TDR buffers. pack
 * emits a 4-byte length header, the text, and one zero byte, and then fills in the header with the
 * body size. unpack reads the header, checks it against the source and szContent, and verifies the
 * terminator. load reads a headerless 512-byte block. Every byte[] overload builds a TdrWriteBuf
 * or TdrReadBuf over the caller's array and calls the buffer-based overload, and szContent is the
 * one instance field they all read or fill.
 */
namespace PkgCS
{

    public class MAIL_PERSONNAL : tsf4g_csharp_interface
    {
        /// <summary>
        /// Holds 512 bytes from construction; pack transmits only the bytes before cstrlen's count,
        /// and unpack and load place their results back in this field.
        /// </summary>
        public byte[] szContent;
        public MAIL_PERSONNAL()
        {
            szContent = new byte[512];
        }
        /// <summary>
        /// Performs no setup and returns TDR_NO_ERROR, since szContent is already allocated by the
        /// constructor.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Refuses a null or empty array or a size above the array length. The caller's buffer and
        /// usedSize change only on success; a failed pack leaves both untouched.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                // The reported size includes the 4-byte header, not just the text.
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 or any value above CURRVERSION is treated as the current version, so a
            // request for version 7 packs as version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNSUPPORT_CUTOFF;
            }

            /* pack head entry of struct */
            int unPackLenPos;
            {
                // Record the header offset and reserve 4 bytes; the body length is unknown until
                // the text is written, and it is written back at this offset afterward.
                unPackLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }

            /* pack fields */

            {
                int packedLen;
                // Offset where the body begins, subtracted below to get the body length.
                packedLen = destBuf.getUsedSize();

                {
                    int count = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szContent);
                    // The text may be at most 511 bytes, so text plus terminator fits in 512,
                    // matching the limit unpack applies using szContent's length.
                    if (count >= 512)
                    {
                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_VALUE_TOO_LONG;
                    }

                    iRet = destBuf.writeCString(szContent, count);
                    if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                    {
                        return iRet;
                    }
                    // writeCString wrote only count bytes, so the zero terminator is written
                    // separately; "hi" becomes 2 bytes plus this zero.
                    iRet = destBuf.writeUInt8((byte)(0));
                    if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                    {
                        return iRet;
                    }
                }

                {
                    int unpackedLen;
                    // The body length counts the terminator: "hi" yields 3, which is stored in the
                    // header for a 7-byte record in total.
                    unpackedLen = destBuf.getUsedSize() - packedLen;

                    iRet = destBuf.writeUInt32((uint)unpackedLen, unPackLenPos);
                    if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                    {
                        return iRet;
                    }

                }


            }


            return iRet;

        }

        /// <summary>
        /// Validates arguments like pack; usedSize reflects the read buffer's position whether or
        /// not unpack succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Same clamping as pack, so a record packed and unpacked with the same cutVer uses the
            // same version.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNSUPPORT_CUTOFF;
            }

            /* unpack head entry of struct */
            uint unPackLen = 0;
            {
                // The length header comes first, and all the checks below run before szContent is
                // touched.
                iRet = srcBuf.readUInt32(ref unPackLen);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }

                // Refuses a header that claims more bytes than remain, so short input fails here
                // and not during the string read.
                if ((int)unPackLen > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SMALL_SRCBUF;
                }

                // The body may not exceed szContent's 512 bytes, the same maximum pack can
                // produce.
                if ((int)unPackLen > szContent.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_VALUE_TOO_LONG;
                }
                // A length of 0 is refused because even empty text carries its terminator, and the
                // check below reads index unPackLen - 1.
                if (1 > unPackLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_INFO_IN_METALIB;
                }

            }

            /* unpack fields */

            {
                iRet = srcBuf.readCString(ref szContent, (int)(unPackLen));
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }

                // The body must end with the zero byte pack wrote.
                if (!(0 == szContent[(int)unPackLen - 1]))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BAD_STR_DATA;
                }

                // The text must have no zero before its last byte: for "hi\0" cstrlen gives 2 and
                // 2+1 equals 3, while "h\0i\0" gives 1+1=2 against 4 and fails.
                long len = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szContent) + 1;
                if (unPackLen != len)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BAD_STR_DATA;
                }

            }
            return iRet;
        }
        /// <summary>
        /// Mirrors the unpack wrapper's checks and sets usedSize regardless of the result, but
        /// delegates to load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is disabled on the read buffer first; load expects a bare block
            // without the length header.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNSUPPORT_CUTOFF;
            }

            /* unpack fields */

            {
                // Reads a fixed 512 bytes, the whole of szContent, and performs none of unpack's
                // length or terminator checks.
                int count = 512;
                iRet = srcBuf.readCString(ref szContent, count);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }

            }
            return iRet;
        }

        /// <summary>
        /// Builds the text in a new TdrVisualBuf and returns it through buffer, which is set even
        /// if rendering returns an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;

        }
        /// <summary>
        /// Prints szContent labelled "[szContent]" using the given indent and separator, and
        /// returns the first error encountered.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            /* visualize fields */

            /* visualize field with [type]'string' */

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szContent]", szContent);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Wraps the first size bytes in a read buffer and delegates, so the result is always the
        /// unsupported error below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;

        }

        /// <summary>
        /// Returns TDR_ERR_UNSUPPORT_GETSPLITTABLEUNIT without touching srcBuf or sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNSUPPORT_GETSPLITTABLEUNIT;
        }

        /// <summary>
        /// Both equal 1, so clamping makes every accepted cutVer equal to 1 before any field is
        /// packed or read.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }
}
