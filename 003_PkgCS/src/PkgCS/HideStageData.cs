/*
 * Converts one fixed record of five unsigned 32-bit values and one byte to and from TDR buffers,
 * and renders it as text. Each operation comes in pairs: a byte[] overload checks the array and
 * size, wraps it in a TdrWriteBuf or TdrReadBuf, and calls the buffer overload, which does the
 * field-by-field work. Every path handles the fields in the same order, from dwTimeStamp to
 * bHideStageFirstUnlockStatus, so pack, unpack and load must stay in step. The requested version
 * cutVer decides whether the final byte is present. Every step returns a TdrError code, and the
 * first code other than TDR_NO_ERROR ends the sequence.
 */
namespace PkgCS
{
    public class HideStageData : tsf4g_csharp_interface
    {
        public HideStageData()
        {
        }

        /// <summary>
        /// There is nothing to initialise: it returns TDR_NO_ERROR and leaves every field as it is.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// A null or empty array, or a size larger than the array, is rejected with
        /// TDR_ERR_INVALID_BUFFER before anything is written. Otherwise the first size bytes are
        /// wrapped in a TdrWriteBuf and the buffer overload does the encoding.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are replaced only on success; after any error both keep the
                // caller's values. With cutVer 0, usedSize comes back as 21: five 4-byte values
                // plus one byte.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the latest layout, and any value above CURRVERSION is lowered to
            // it, so both 0 and 99 become 11.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_SUPPORTED;
            }
            // The write order here must match the read order in unpack and load; moving one field
            // would shift every value after it.
            iRet = destBuf.writeUInt32(dwTimeStamp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(dwDayThroughNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(dwSeletedStageID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(dwEnableStartTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(dwEnableScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            // The status byte is appended only when the effective version is at least 11. For
            // example, cutVer 5 produces 20 bytes, while cutVer 11 or 0 produces 21.
            if (VERSION_bHideStageFirstUnlockStatus <= cutVer)
            {
                iRet = destBuf.writeUInt8(bHideStageFirstUnlockStatus);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// The buffer checks are the same as in pack. usedSize is set from the read buffer whether
        /// or not reading succeeds, so after a failure it shows how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Fields are overwritten by ref as they are read. If a read fails partway, the earlier
        /// fields already hold new values and the later ones keep their old values.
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
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_SUPPORTED;
            }
            iRet = srcBuf.readUInt32(ref dwTimeStamp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwDayThroughNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwSeletedStageID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwEnableStartTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwEnableScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            if (VERSION_bHideStageFirstUnlockStatus <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bHideStageFirstUnlockStatus);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            else
            {
                // When the version comes before the status byte, the field is reset to 0, so a
                // value left from an earlier read does not survive into this record.
                this.bHideStageFirstUnlockStatus = 0;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// The read sequence and version handling are the same as in unpack. The only difference is
        /// the disableEndian call, which is made on the caller's read buffer and is not undone
        /// here.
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
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_NOT_SUPPORTED;
            }
            iRet = srcBuf.readUInt32(ref dwTimeStamp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwDayThroughNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwSeletedStageID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwEnableStartTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwEnableScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            if (VERSION_bHideStageFirstUnlockStatus <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bHideStageFirstUnlockStatus);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            else
            {
                this.bHideStageFirstUnlockStatus = 0;
            }

            return iRet;
        }

        /// <summary>
        /// The text is built in a fresh TdrVisualBuf and copied to buffer even when a field fails
        /// to print, so the string can be partial.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// One entry is printed per field, in the order used for serialization, and the first
        /// failing print stops the rest. The 32-bit values use the decimal format "{0:d}".
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTimeStamp]", "{0:d}", dwTimeStamp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDayThroughNum]", "{0:d}", dwDayThroughNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeletedStageID]", "{0:d}", dwSeletedStageID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEnableStartTime]", "{0:d}", dwEnableStartTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEnableScore]", "{0:d}", dwEnableScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Only the byte is printed as two hex digits, so a status of 1 appears as 0x01 and 255
            // as 0xff.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHideStageFirstUnlockStatus]", "0x{0:x2}", bHideStageFirstUnlockStatus);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// The method checks only that the array is non-empty and that size fits in it; the result
        /// comes entirely from the TdrReadBuf overload.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }
            tsf4g_tdr_csharp.TdrReadBuf refSrcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(refSrcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// It always returns TDR_ERR_NOT_SUPPORT_HOSTINFO and never assigns sizeInfo, whatever the
        /// buffer holds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_HOSTINFO;
        }

        public uint dwTimeStamp;

        public uint dwDayThroughNum;

        public uint dwSeletedStageID;

        public uint dwEnableStartTime;

        public uint dwEnableScore;

        public byte bHideStageFirstUnlockStatus;

        /// <summary>
        /// With CURRVERSION, this bounds the effective cutVer that pack, unpack and load work with
        /// to the range 1 to 11.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 11;

        /// <summary>
        /// This is the first version whose layout includes bHideStageFirstUnlockStatus. Because it
        /// equals CURRVERSION, only the latest layout carries the byte.
        /// </summary>
        public static readonly uint VERSION_bHideStageFirstUnlockStatus = 11;
    }
}
