/*
 * Holds one campsite record of three unsigned integer fields and converts it between an object, a
 * TDR byte buffer and readable text. Each byte-array overload checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf and hands off to the buffer overload of the same name. The buffer
 * overload clamps cutVer and then writes or reads bIndex, wLevel and dwTime in that fixed order,
 * returning the first error code it meets. pack and unpack mirror each other. load reads the same
 * field order after calling disableEndian on the read buffer. Container records such as
 * ComDtPlayGround call the buffer overloads directly for each nested entry.
 */
namespace PkgCS
{
    public class ComDtCampsite : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both limits are 3, so the clamp below turns a cutVer of 0 or of 4 and above into 3. A
        /// cutVer of 3 is kept, while 1 or 2 fails with TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = 3;
        public static readonly uint CURRVERSION = 3;

        /// <summary>
        /// These three fields are the whole payload. Writing them as 8-, 16- and 32-bit values
        /// makes one packed record 7 bytes long.
        /// </summary>
        public byte bIndex;
        public ushort wLevel;
        public uint dwTime;

        public ComDtCampsite()
        {
        }

        /// <summary>
        /// Changes no field and always reports success; the fields keep the runtime's zero defaults
        /// or whatever was last assigned or read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, and a size larger than the array, before anything is
        /// written; size becomes the write limit of the TdrWriteBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf hostWriteBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref hostWriteBuf, cutVer);
            // The caller's buffer and usedSize are only touched on success, so after any error
            // usedSize keeps the value the caller passed in.
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The caller's reference is reassigned to what the write buffer reports as its
                // start, and usedSize becomes the bytes written, for example 7 for this record.
                buffer = hostWriteBuf.getBeginPtr();
                usedSize = hostWriteBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means the current version, and a higher-than-known version is cut down
            // to it, so callers may pass 0 without knowing the number.
            if ((0 == cutVer) || (cutVer > ComDtCampsite.CURRVERSION))
            {
                cutVer = ComDtCampsite.CURRVERSION;
            }

            if (cutVer < ComDtCampsite.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // This write order is the wire layout. unpack and load read in the same order, so
            // reordering any of these writes breaks both readers.
            iRet = destBuf.writeUInt8(this.bIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(this.wLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(this.dwTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Unlike pack, this wrapper sets usedSize even when the inner unpack fails, so the caller
        /// learns how many bytes were consumed before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf hostReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > ComDtCampsite.CURRVERSION))
            {
                cutVer = ComDtCampsite.CURRVERSION;
            }

            if (cutVer < ComDtCampsite.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are overwritten one at a time. If reading wLevel fails, bIndex already holds
            // the new value and dwTime still holds the old one.
            iRet = srcBuf.readUInt8(ref this.bIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref this.wLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Performs the same argument checks as unpack and also reports usedSize on failure, but
        /// delegates to the load buffer overload instead.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf hostReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // This call is the only step that differs from unpack for this record. It happens
            // before the version check, so it is applied even when cutVer is rejected.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > ComDtCampsite.CURRVERSION))
            {
                cutVer = ComDtCampsite.CURRVERSION;
            }

            if (cutVer < ComDtCampsite.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref this.bIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref this.wLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// A fresh TdrVisualBuf is used on each call, and buffer is assigned even on error, so a
        /// failed call still returns the text printed up to that point.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf hostVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref hostVisualBuf, indent, separator);

            buffer = hostVisualBuf.getVisualBuf();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // bIndex is shown as two hex digits, so 10 prints as 0x0a, while wLevel and dwTime
            // below print in decimal.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIndex]", "0x{0:x2}", this.bIndex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", this.wLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTime]", "{0:d}", this.dwTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks only for an empty array or an oversized size, then delegates. The inner overload
        /// never reads, so sizeInfo is left unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf hostReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(hostReadBuf, ref sizeInfo);

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns this code for this record without inspecting srcBuf or sizeInfo.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
