/*
 * Serializes a small header, a one-byte type code followed by a 16-bit identifier, through the TDR
 * buffer library. Pack writes bType then wID, and unpack and load read them back in that order.
 * Visualize prints bType as two-digit hex and wID in decimal. The byte-array overloads validate
 * the buffer, wrap it, and forward to the buffer overloads. The version checks compare against the
 * literal 1 rather than BASEVERSION and CURRVERSION, so changing those constants does not change
 * how this class behaves.
 */
namespace PkgCS
{
    public class ItemCommonHeader : tsf4g_csharp_interface
    {
        /// <summary>
        /// Written and read first, as one unsigned byte.
        /// </summary>
        public byte bType;
        /// <summary>
        /// Written and read second, as an unsigned 16-bit value.
        /// </summary>
        public ushort wID;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Leaves bType and wID unchanged and only reports success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only emptiness and the size bound before building a reader; the buffer
            // overload ignores the reader and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            return this.getSizeInfo(new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size), ref sizeInfo);
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType type = this.load(ref srcBuf, cutVer);
            // usedSize is set even after a failed load, so it reflects the bytes the reader
            // consumed.
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType type;
            // disableEndian is called on the reader before any read; this is the only step load
            // has and unpack lacks.
            srcBuf.disableEndian();
            // Sets the cut version: 0 and any value above 1 become 1, so a cutVer of 0 or of 9
            // both proceed as version 1.
            if ((cutVer == 0) || (1 < cutVer))
            {
                cutVer = 1;
            }
            if (1 > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // A failed byte read returns at once, before wID is read.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt8(ref this.bType)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt16(ref this.wID)))
            {
                return type;
            }
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType type = this.pack(ref destBuf, cutVer);
            // The caller's buffer and usedSize change only when both fields were written.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == type)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return type;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType type;
            if ((cutVer == 0) || (1 < cutVer))
            {
                cutVer = 1;
            }
            if (1 > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The write order, bType then wID, must match the read order in unpack and load.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt8(this.bType)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt16(this.wID)))
            {
                return type;
            }
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType type = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType type;
            if ((cutVer == 0) || (1 < cutVer))
            {
                cutVer = 1;
            }
            if (1 > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt8(ref this.bType)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt16(ref this.wID)))
            {
                return type;
            }
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType type = this.visualize(ref destBuf, indent, separator);
            // The text is copied out even when a field failed to print.
            buffer = destBuf.getVisualBuf();
            return type;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType type;
            // The value is passed in an object array, and the .NET format 0x{0:x2} shows a bType
            // of 10 as 0x0a.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", new object[] { this.bType })))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", new object[] { this.wID })))
            {
                return type;
            }
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}
