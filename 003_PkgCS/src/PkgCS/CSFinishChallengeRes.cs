/*
 * Holds a response record of one reserved byte followed by a single nested CSDTDungeonDropInfo,
 * and converts it to and from TDR buffers. pack, unpack and load each handle the byte themselves,
 * then pass the same buffer and the normalised cutVer to the nested record's method of the same
 * name, so the nested bytes follow directly after the first byte. The byte-array overloads check
 * the array and wrap it before delegating. visualize renders the byte and then the nested record
 * one level deeper, and getSizeInfo only reports that no size information exists.
 */
namespace PkgCS
{
    public class CSFinishChallengeRes : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public byte bReserve;
        /// <summary>
        /// Created in the constructor so that pack, unpack, load and visualize can call it
        /// directly; reading fills this object in place.
        /// </summary>
        public CSDTDungeonDropInfo stDropInfo;

        public CSFinishChallengeRes()
        {

            stDropInfo = new CSDTDungeonDropInfo();

        }

        /// <summary>
        /// Does no work and reports success, so bReserve stays 0 and stDropInfo stays as the
        /// constructor made it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before any
            // write, and only the first size bytes are offered to the writer.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _ret = pack(ref destBuf, cutVer);

            // buffer and usedSize change only on success; after a failed nested pack, the caller's
            // usedSize keeps its previous value.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == _ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION (1). Below BASEVERSION is an
            // error, which cannot happen once 0 has been replaced and both constants are 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VER_LESS_THEN_BASE_VER;
            }

            do
            {
                // bReserve always takes the first byte of the record, and the nested record's own
                // layout starts at the next byte.
                _ret = destBuf.writeUInt8(bReserve);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

                // A failure inside the nested pack is returned unchanged, so the caller sees the
                // nested record's own error code.
                _ret = stDropInfo.pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

            } while (false);
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not reading succeeded, counting any bytes of the nested
            // record read before a failure.
            usedSize = srcBuf.getUsedSize();

            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VER_LESS_THEN_BASE_VER;
            }

            do
            {
                _ret = srcBuf.readUInt8(ref bReserve);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

                _ret = stDropInfo.unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

            } while (false);
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Switches off endian handling on the caller's buffer before any read. The buffer is
            // passed by ref, so the setting persists after load returns.
            srcBuf.disableEndian();


            tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VER_LESS_THEN_BASE_VER;
            }

            do
            {
                _ret = srcBuf.readUInt8(ref bReserve);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

                // The nested load receives this same buffer with the endian setting already
                // applied and continues from the byte after bReserve.
                _ret = stDropInfo.load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

            } while (false);
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType _ret = visualize(ref destBuf, indent, separator);
            // The text is returned even when printing stopped early, so the caller can get a
            // partial rendering.
            buffer = destBuf.getVisualBuf();

            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                // bReserve prints as two hex digits, so a value of 10 shows as 0x0a.
                _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    break;
                }

                _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDropInfo]", true);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    break;
                }
                // A negative indent is passed down unchanged, and a non-negative one is raised by
                // one: indent 2 renders the nested fields at indent 3.
                if (0 > indent)
                {
                    _ret = stDropInfo.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    _ret = stDropInfo.visualize(ref destBuf, indent + 1, separator);
                }
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    break;
                }

            } while (false);
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only the array length against size, then wraps it and defers to the overload
            // below.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _ret = getSizeInfo(srcBuf, ref sizeInfo);
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This record has no size metadata, so every call ends with
            // TDR_ERR_METALIB_NO_SIZEINFO and sizeInfo is never written.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_METALIB_NO_SIZEINFO;
        }

    }
}
