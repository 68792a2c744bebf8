/*
 * Holds one record made of a cycle type byte and two fixed 32-byte text buffers for a start time
 * and a finish time, and converts it between object and byte form. pack and unpack use a
 * length-prefixed layout: the type byte, then for each string a 4-byte length that counts its
 * terminating zero, then the text and that zero. load reads a different, fixed layout of 1 + 32 +
 * 32 = 65 bytes with no length prefixes. Bytes produced by pack therefore match unpack, not load.
 * Each byte-array overload wraps the caller's array in a read or write buffer and delegates to the
 * buffer overload, which stops at the first library error and returns it.
 */
namespace RESINFO
{
    /// <summary>
    /// Every member reports its outcome as a TdrError.ErrorType instead of throwing; TDR_NO_ERROR
    /// means success.
    /// </summary>
    public class ResActivityCycleInfo : tsf4g_csharp_interface
    {
        public byte bCycleType;
        /// <summary>
        /// Holds a zero-terminated string; pack accepts at most 31 bytes before the first zero, so
        /// the text plus its terminator fits the 32-byte array.
        /// </summary>
        public byte[] szStartTime;
        public byte[] szFinishTime;
        /// <summary>
        /// Both versions are 1, so the normalization in pack, unpack and load turns every cutVer
        /// into 1: for example 0 becomes 1 and 5 becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;
        public ResActivityCycleInfo()
        {
            // Both arrays are allocated at 32 bytes; unpack compares incoming lengths against
            // these array lengths, and load reads exactly 32 bytes into each.
            this.szStartTime = new byte[32];
            this.szFinishTime = new byte[32];
        }
        /// <summary>
        /// Does no work and always returns TDR_NO_ERROR; the fields keep the values set by the
        /// constructor.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType eErrorType = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return eErrorType;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, and a size larger than the array, before any write
            // buffer is built.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType eErrorType = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only on success; after an error usedSize keeps the
            // caller's value.
            if (eErrorType == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return eErrorType;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType eErrorType = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one newer than CURRVERSION, is treated as CURRVERSION.
            if (cutVer == 0u || cutVer > ResActivityCycleInfo.CURRVERSION)
            {
                cutVer = ResActivityCycleInfo.CURRVERSION;
            }
            // With BASEVERSION and CURRVERSION both 1, normalization always yields 1, so this
            // return is reached only if those constants change.
            if (ResActivityCycleInfo.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            eErrorType = destBuf.writeUInt8(this.bCycleType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            // iCur remembers where the 4-byte length goes; the space is reserved now and filled in
            // once the string has been written and its size is known.
            int iCur = destBuf.getUsedSize();
            eErrorType = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            int iCurPos = destBuf.getUsedSize();
            // cstrlen counts bytes up to the first zero; a count of 32 or more would leave no room
            // for a terminator in a 32-byte field, so the string is rejected.
            int iCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStartTime);
            if (32 <= iCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Writes only the iCount text bytes; the terminator is written separately by the next
            // call.
            eErrorType = destBuf.writeCString(this.szStartTime, iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            // The stored length covers text plus terminator: for "08:00" cstrlen is 5, six bytes
            // follow iCurPos, and 6 is written at iCur.
            uint uiStrLen = (uint)(destBuf.getUsedSize() - iCurPos);
            // This overload writes at the remembered offset iCur instead of appending at the end.
            eErrorType = destBuf.writeUInt32(uiStrLen, iCur);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            // Same reserve, write and back-fill sequence for the finish time, with its own saved
            // offsets.
            int iCur2 = destBuf.getUsedSize();
            eErrorType = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            int iCurPos2 = destBuf.getUsedSize();
            iCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szFinishTime);
            if (32 <= iCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            eErrorType = destBuf.writeCString(this.szFinishTime, iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            uint uiStrLen2 = (uint)(destBuf.getUsedSize() - iCurPos2);
            eErrorType = destBuf.writeUInt32(uiStrLen2, iCur2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            return eErrorType;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType result = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so it reports how many bytes were consumed
            // before the error.
            usedSize = srcBuf.getUsedSize();
            return result;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType eErrorType = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0u || cutVer > ResActivityCycleInfo.CURRVERSION)
            {
                cutVer = ResActivityCycleInfo.CURRVERSION;
            }
            if (ResActivityCycleInfo.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            eErrorType = srcBuf.readUInt8(ref this.bCycleType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            uint uiLen = 0u;
            eErrorType = srcBuf.readUInt32(ref uiLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            // The declared length must fit both the unread part of the buffer and the 32-byte
            // field, and must be at least 1 so there is room for the terminator.
            if ((int)uiLen > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)uiLen > this.szStartTime.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1u > uiLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads exactly uiLen bytes, terminator included, into the start of szStartTime.
            eErrorType = srcBuf.readCString(ref this.szStartTime, (int)uiLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            // The last byte read must be the terminator; a length of 6 over the bytes "08:00x"
            // fails here.
            if (0 != this.szStartTime[(int)uiLen - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The length must also match the first zero: for "08", a zero, ":00" and a final zero
            // with length 7, cstrlen gives 2, and 2 + 1 = 3 differs from 7, so the record is
            // rejected as conflicting.
            int iCstrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStartTime) + 1;
            if ((long)((ulong)uiLen) != (long)iCstrLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            uint uiLen2 = 0u;
            // The finish time repeats the same four checks against its own length prefix.
            eErrorType = srcBuf.readUInt32(ref uiLen2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            if ((int)uiLen2 > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)uiLen2 > this.szFinishTime.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1u > uiLen2)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            eErrorType = srcBuf.readCString(ref this.szFinishTime, (int)uiLen2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            if (0 != this.szFinishTime[(int)uiLen2 - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iCstrLen2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szFinishTime) + 1;
            if ((long)((ulong)uiLen2) != (long)iCstrLen2)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return eErrorType;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // Same wrapper contract as unpack: usedSize is set whatever the result.
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType result = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return result;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the read buffer before any field is read, so every read in this load runs
            // with endian handling disabled.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType eErrorType = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0u || cutVer > ResActivityCycleInfo.CURRVERSION)
            {
                cutVer = ResActivityCycleInfo.CURRVERSION;
            }
            if (ResActivityCycleInfo.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            eErrorType = srcBuf.readUInt8(ref this.bCycleType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            // There is no length prefix here: each string field takes a full 32 bytes whatever its
            // text length, so szStartTime starts at offset 1 and szFinishTime at offset 33.
            int count = 32;
            eErrorType = srcBuf.readCString(ref this.szStartTime, count);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            int count2 = 32;
            eErrorType = srcBuf.readCString(ref this.szFinishTime, count2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            return eErrorType;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType result = this.visualize(ref destBuf, indent, separator);
            // The string is assigned even on failure, so it holds whatever was printed before the
            // error.
            buffer = destBuf.getVisualBuf();
            return result;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType eErrorType = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // bCycleType prints as two hex digits, for example 5 as 0x05; the strings are printed
            // by printString straight from their byte arrays.
            eErrorType = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCycleType]", "0x{0:x2}", new object[]
            {
                this.bCycleType
            });
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStartTime]", this.szStartTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            eErrorType = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szFinishTime]", this.szFinishTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != eErrorType)
            {
                return eErrorType;
            }
            return eErrorType;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            // The read buffer built here is passed on but never read, so once the argument checks
            // pass this always ends with TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            tsf4g_tdr_csharp.TdrError.ErrorType result = this.getSizeInfo(srcBuf, ref sizeInfo);
            return result;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always reports that no size information is defined and leaves sizeInfo unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
