/*
 * Serializes one fixed 512-byte zero-terminated text field to and from TDR buffers. pack writes a
 * 4-byte length header, then the text and a zero byte, and then patches the header with the body
 * size. unpack reads that header, bounds-checks it and validates the terminator. load instead
 * reads a raw 512-byte block with no header. Each byte[] overload wraps the caller's array in a
 * TdrWriteBuf or TdrReadBuf and delegates to its buffer-based twin, and szContent is the only
 * instance state every method shares.
 */
namespace PkgCS
{
    public class MAIL_LEAGUE : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocated at 512 bytes by the constructor; pack sends only the bytes before cstrlen's
        /// count, and unpack and load write their results back into this field.
        /// </summary>
        public byte[] szContent;
        public MAIL_LEAGUE()
        {
            szContent = new byte[512];
        }
        /// <summary>
        /// Does no initialization and returns TDR_NO_ERROR; the constructor has already allocated
        /// szContent.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array or a size larger than the array. buffer and usedSize are
        /// written only when packing succeeds; on any error the caller's values stay as they were.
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
                // usedSize counts the 4-byte header as well as the body.
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or one newer than CURRVERSION means packing at the current version;
            // for example, cutVer 5 becomes 1.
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
                // Remember where the length header starts and skip 4 bytes for it, because its
                // value is known only after the text is written and is patched in at this offset
                // below.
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
                // Body start offset, used below to measure how many bytes the field took.
                packedLen = destBuf.getUsedSize();

                {
                    int count = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szContent);
                    // At most 511 text bytes are allowed, leaving room for the terminator, so the
                    // body never exceeds 512 bytes, the same bound unpack checks against
                    // szContent's length.
                    if (count >= 512)
                    {
                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_VALUE_TOO_LONG;
                    }

                    iRet = destBuf.writeCString(szContent, count);
                    if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                    {
                        return iRet;
                    }
                    // Only count bytes are written by writeCString, so the terminator is added
                    // here; text "abc" gives 3 bytes plus this zero.
                    iRet = destBuf.writeUInt8((byte)(0));
                    if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                    {
                        return iRet;
                    }
                }

                {
                    int unpackedLen;
                    // The body length includes the terminator: for "abc" it is 4, stored in the
                    // header, making the whole record 8 bytes.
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
        /// Same argument checks as pack; usedSize is set from the read buffer even when unpack
        /// fails.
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

            // Version handling matches pack, so both sides settle on the same cutVer before the
            // header is read.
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
                // The header is read first, and each check below must pass before any byte is read
                // into szContent.
                iRet = srcBuf.readUInt32(ref unPackLen);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }

                // A length larger than what remains in the source is refused here, so a truncated
                // record fails before the string read starts.
                if ((int)unPackLen > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SMALL_SRCBUF;
                }

                // Caps the body at szContent's 512 bytes, mirroring pack's limit of 511 text bytes
                // plus the terminator.
                if ((int)unPackLen > szContent.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_VALUE_TOO_LONG;
                }
                // A zero length is refused because the body must hold at least the terminator, and
                // the index check below subtracts one.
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

                // The last body byte must be the zero that pack appends.
                if (!(0 == szContent[(int)unPackLen - 1]))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BAD_STR_DATA;
                }

                // No earlier zero may appear: for the body "abc\0", cstrlen gives 3 and 3+1
                // matches 4, while "a\0c\0" gives 1+1=2, not 4, and is rejected.
                long len = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szContent) + 1;
                if (unPackLen != len)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BAD_STR_DATA;
                }

            }
            return iRet;
        }
        /// <summary>
        /// Same checks as the unpack wrapper, including setting usedSize whatever the result, but
        /// it delegates to load.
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
            // Endian handling is turned off on the read buffer before reading; load reads a plain
            // block with no length header.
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
                // Always reads the full 512 bytes of szContent, and unlike unpack does no length
                // or terminator checks.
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
        /// Renders into a new TdrVisualBuf and returns its text; buffer is assigned even when
        /// rendering reports an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;

        }
        /// <summary>
        /// Writes szContent under the label "[szContent]" with the given indent and separator,
        /// passing on the first error.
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
        /// Wraps the first size bytes and delegates; the result is always the unsupported error
        /// from the overload below.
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
        /// Returns TDR_ERR_UNSUPPORT_GETSPLITTABLEUNIT without reading srcBuf, and leaves sizeInfo
        /// unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNSUPPORT_GETSPLITTABLEUNIT;
        }

        /// <summary>
        /// Both constants are 1, so after clamping every cutVer that reaches the field code is 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }
}
