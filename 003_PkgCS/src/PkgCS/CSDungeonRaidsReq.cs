/*
 * Holds a two-field request record and converts it to and from TDR buffers in three ways: pack
 * writes it, unpack reads it back, and load reads it after switching off endian handling on the
 * read buffer. Each byte-array entry point checks the array, wraps it in a TDR buffer and calls
 * the matching buffer overload. That overload does the field work in a fixed order: a 4-byte
 * unsigned value, then one byte. visualize renders the same two fields as text, and getSizeInfo
 * only reports that this record has no size information.
 */
namespace PkgCS
{
    public class CSDungeonRaidsReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// Every pack, unpack and load clamps its cutVer into the range BASEVERSION to CURRVERSION,
        /// and both are 1, so this layout has a single version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// pack, unpack and load must all keep the order dwResID then bTimes, so a packed record is
        /// 5 bytes: 4 for dwResID and 1 for bTimes.
        /// </summary>
        public uint dwResID;
        public byte bTimes;

        public CSDungeonRaidsReq()
        {
        }

        /// <summary>
        /// Does no work and reports success, so the fields keep their default zero values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before anything
            // is written; the writer only gets the first size bytes.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType _ret = pack(ref destBuf, cutVer);

            // buffer and usedSize are updated only on success, so after a write error the caller's
            // usedSize keeps its old value; a successful pack of this record sets it to 5.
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
            // A cutVer of 0 or above CURRVERSION means the current version: for example, 0 and 7
            // both become 1, which then passes the BASEVERSION check.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VER_LESS_THEN_BASE_VER;
            }

            // The do/while(false) block runs once, and each failed write returns at once with the
            // buffer's error, so later fields stay unwritten.
            do
            {
                _ret = destBuf.writeUInt32(dwResID);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

                _ret = destBuf.writeUInt8(bTimes);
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
            // usedSize is set whether or not reading succeeded, so after a failure it shows how
            // far reading got.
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
                _ret = srcBuf.readUInt32(ref dwResID);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

                _ret = srcBuf.readUInt8(ref bTimes);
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
            // passed by ref, so the setting stays on it after load returns. Apart from this call,
            // load reads the same fields in the same order as unpack.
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
                _ret = srcBuf.readUInt32(ref dwResID);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }

                _ret = srcBuf.readUInt8(ref bTimes);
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
            // The text is handed back even when a field failed to print, so the caller can get a
            // partial rendering.
            buffer = destBuf.getVisualBuf();

            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType _ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                // dwResID prints in decimal and bTimes as two hex digits, so a bTimes of 3 shows
                // as 0x03. A print failure breaks out of the block instead of returning, and the
                // shared return reports it.
                _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResID]", "{0:d}", dwResID);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    break;
                }

                _ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTimes]", "0x{0:x2}", bTimes);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    break;
                }

            } while (false);
            return _ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only the array length against size, then defers to the overload below.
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
            // TDR_ERR_METALIB_NO_SIZEINFO and sizeInfo is left unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_METALIB_NO_SIZEINFO;
        }

    }
}
