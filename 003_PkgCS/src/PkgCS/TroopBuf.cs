/*
 * Carries one buff record of three fields (an unsigned 16-bit type, an unsigned 32-bit ID and an
 * unsigned 32-bit time) between an object and TDR byte buffers. pack, unpack and load all handle
 * the fields in that fixed order, so a reader only works if it uses the writer's order. load
 * differs from unpack only in calling disableEndian on the reader first. The byte-array overloads
 * check the buffer, wrap it and hand off to the overloads that take a reader or writer.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    // 自建 BUF
    public class TroopBuf : tsf4g_csharp_interface
    {
        /// <summary>
        /// Written first, as an unsigned 16-bit value; changing its type shifts where both
        /// following fields sit in the buffer.
        /// </summary>
        public ushort wBufType;
        public uint dwBufID;
        /// <summary>
        /// Last field on the wire; pack, unpack and load all handle it after dwBufID.
        /// </summary>
        public uint dwBufTime;

        /// <summary>
        /// With both versions at 1, a cutVer of 0 or any value above 1 is turned into 1 before the
        /// BASEVERSION check.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// Requires a non-empty array at least size bytes long; buffer and usedSize are replaced
        /// only when packing succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0) || buffer.GetLength(0) < size)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Field order here must match unpack and load; a failed write returns at once, leaving
            // any earlier fields already in destBuf.
            ret = destBuf.writeUInt16(wBufType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwBufID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwBufTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0) || buffer.GetLength(0) < size)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            // usedSize is reported whether or not unpacking succeeded, showing how far the reader
            // advanced.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are assigned as they are read, so a failure on a later field leaves the
            // earlier ones already overwritten.
            ret = srcBuf.readUInt16(ref wBufType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwBufID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwBufTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0) || buffer.GetLength(0) < size)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the first read, so all three reads below use the reader with this
            // setting.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt16(ref wBufType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwBufID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwBufTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            // The text is handed back even if printing a field failed, and then holds only the
            // fields printed so far.
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Each field prints as its bracketed name with the value formatted as a decimal
            // integer by {0:d}.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBufType]", "{0:d}", this.wBufType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBufID]", "{0:d}", this.dwBufID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBufTime]", "{0:d}", this.dwBufTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only the array length against size before handing off; any accepted buffer
            // gets the overload's fixed result.
            if (buffer.GetLength(0) == 0 || buffer.GetLength(0) < size)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// This record defines no size field, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// without writing sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } /* end of class TroopBuf */
}
