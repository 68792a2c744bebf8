/*
 * Holds a two-byte position, bPosX then bPosY, and converts it to and from TDR buffers. pack
 * writes the two bytes in that order. unpack and load read them back in the same order, and load
 * first calls disableEndian on the read buffer. The byte-array overloads validate the array and
 * size, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate. Unlike the other two types here,
 * this one reports a bad array as TDR_ERR_INVALID_PARAMETER and a too-small cutVer as
 * TDR_ERR_UNSUPPORT_CUTOFF.
 */
namespace PkgCS
{
    public class PosData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Each coordinate is a single byte, so it ranges from 0 to 255 and takes one byte in the
        /// buffer.
        /// </summary>
        public byte bPosX;
        public byte bPosY;
        /// <summary>
        /// The constructor leaves both coordinates at the byte default of 0; only construct sets
        /// them to 255.
        /// </summary>
        public PosData()
        {
        }
        /// <summary>
        /// Returns TDR_NO_ERROR in every case after setting both coordinates.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            bPosX = 255;
            bPosY = 255;
            return iRet;
        }
        /// <summary>
        /// A null or empty array, or a size beyond its length, returns TDR_ERR_INVALID_PARAMETER.
        /// On success buffer and usedSize are reassigned from destBuf; on failure neither is
        /// touched.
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
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes exactly two bytes after whatever destBuf already holds. Through the byte-array
        /// overload, which starts a new TdrWriteBuf, usedSize comes back as 2.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0, or anything above CURRVERSION, is clamped to CURRVERSION; with both bounds
            // at 1, both 0 and 9 become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNSUPPORT_CUTOFF;
            }

            /* pack fields */

            {
                iRet = destBuf.writeUInt8(bPosX);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }

                iRet = destBuf.writeUInt8(bPosY);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }

            }


            return iRet;

        }

        /// <summary>
        /// usedSize is set whether or not the unpack succeeded.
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

        /// <summary>
        /// Reads in the same X-then-Y order that pack writes; changing the order on only one side
        /// would swap the coordinates.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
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
                iRet = srcBuf.readUInt8(ref bPosX);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }

                iRet = srcBuf.readUInt8(ref bPosY);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }

            }
            return iRet;
        }
        /// <summary>
        /// Same validation and wrapping as the unpack overload, but it delegates to load, which
        /// switches off endian handling on the new read buffer.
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
        /// <summary>
        /// disableEndian runs before the version check and the reads; apart from that call, this
        /// body matches unpack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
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
                iRet = srcBuf.readUInt8(ref bPosX);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }

                iRet = srcBuf.readUInt8(ref bPosY);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }

            }
            return iRet;
        }

        /// <summary>
        /// The text is copied into buffer even when visualize stops on an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;

        }
        /// <summary>
        /// Both coordinates print as two hex digits under their bracketed names, so the 255 set by
        /// construct shows as 0xff.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            /* visualize fields */

            /* visualize field with [type]'uint8/byte' */

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPosX]", "0x{0:x2}", bPosX);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            /* visualize field with [type]'uint8/byte' */

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPosY]", "0x{0:x2}", bPosY);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Validates only the array length and size; when those pass, the delegate's fixed code is
        /// returned.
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
        /// Returns TDR_ERR_UNSUPPORT_GETSPLITTABLEUNIT without reading srcBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNSUPPORT_GETSPLITTABLEUNIT;
        }

        /// <summary>
        /// Declared after the methods, but being static readonly they already hold 1 before any
        /// instance method runs.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }
}
