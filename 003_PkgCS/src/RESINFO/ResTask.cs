/*
 * Holds one task record and converts it between its fields and three other forms: a
 * length-prefixed binary stream (pack/unpack), a fixed-width binary layout (load), and readable
 * text (visualize). Each byte[] overload checks the caller's array, wraps it in a TDR buffer and
 * hands off to the buffer overload that does the work. The buffer overloads walk the fields in one
 * shared order and stop at the first non-zero error code. Strings live in preallocated
 * zero-terminated byte arrays, and their capacities bound what pack accepts and what unpack and
 * load fill. The four award entries are packed, unpacked, loaded and shown through their own
 * methods, using the same buffer and version.
 */
namespace RESINFO
{
    /// <summary>
    /// Field order here matches the order used by pack, unpack, load and visualize. Moving a read
    /// or write in one method without the others breaks round trips between them.
    /// </summary>
    public class ResTask : tsf4g_csharp_interface
    {
        public uint dwActivityID;
        public uint dwTaskChainID;
        public uint dwTaskID;
        public uint dwNextTaskID;
        public byte bNextTaskAcceptCondition;
        public uint dwPromptOrder;
        /// <summary>
        /// Zero-terminated text in a 32-byte array. Pack accepts up to 31 text bytes, unpack
        /// accepts a prefixed length of 1 to 32 including the zero, and load always reads all 32
        /// bytes.
        /// </summary>
        public byte[] szBeginTime;
        public byte[] szEndTime;
        public ushort wTaskType;
        /// <summary>
        /// Same scheme as szBeginTime with a 64-byte array, so at most 63 text bytes can be packed.
        /// </summary>
        public byte[] szTaskName;
        /// <summary>
        /// Same scheme with a 128-byte array, so at most 127 text bytes can be packed.
        /// </summary>
        public byte[] szTaskDesc;
        public byte[] szUIJumpParam;
        public ushort wTargetType;
        /// <summary>
        /// Exactly four entries are packed, unpacked, loaded and printed. The loops always index 0
        /// to 3, whatever the array's length.
        /// </summary>
        public int[] Param;
        public int iProgressDisplayParam;
        public byte bDisplayProgress;
        /// <summary>
        /// Four nested records. Pack, unpack, load and visualize call methods on each element, and
        /// the constructor fills every slot.
        /// </summary>
        public AwardItem[] astAwardItem;
        public uint dwPassLevelLimit;
        public byte bIsJumpTo;
        public byte[] szSpriteName;
        public byte[] szConversationName;

        /// <summary>
        /// Allocates every array at the capacity that pack, unpack and load assume. A fresh
        /// record's strings therefore start as all-zero bytes and its numbers as zero.
        /// </summary>
        public ResTask()
        {
            szBeginTime = new byte[32];
            szEndTime = new byte[32];
            szTaskName = new byte[64];
            szTaskDesc = new byte[128];
            szUIJumpParam = new byte[64];
            Param = new int[4];
            astAwardItem = new RESINFO.AwardItem[4];
            // Each slot gets its own AwardItem because the serialization loops call pack, unpack
            // and load on it directly, without a null check.
            for (int i=0; i<4; ++i)
            {
                this.astAwardItem[i] = new AwardItem();
            }
            szSpriteName = new byte[64];
            szConversationName = new byte[64];
        }
        /// <summary>
        /// Changes nothing: it reports success and leaves every field as it is.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Packs into a caller array, where size is how many bytes of buffer may be used and must
        /// not exceed its length. On success, buffer is set to the write buffer's start array and
        /// usedSize to the byte count. On failure, both are left as they were and the error code is
        /// returned.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size beyond its length, is refused before anything is
            // written.
            if (null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // Only the first size bytes of buffer are handed to the write buffer.
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // Zero counts as success throughout this class. Every step compares its result against
            // it.
            if ((tsf4g_tdr_csharp.TdrError.ErrorType)0==iRet) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        /// <summary>
        /// Writes the fields into destBuf. Strings go out as a 4-byte length, the text bytes and a
        /// zero. The first failed write returns its code at once, leaving destBuf with whatever was
        /// written before it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = (tsf4g_tdr_csharp.TdrError.ErrorType)0;
            // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. With both
            // constants at 1, any input leaves here as 1, and that value is passed to each
            // AwardItem.
            if (0==cutVer || ResTask.CURRVERSION<cutVer) cutVer=ResTask.CURRVERSION;

            // Only a version below BASEVERSION is refused, and this happens before anything is
            // written.
            if(ResTask.BASEVERSION>cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = destBuf.writeUInt32(dwActivityID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = destBuf.writeUInt32(dwTaskChainID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = destBuf.writeUInt32(dwTaskID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = destBuf.writeUInt32(dwNextTaskID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = destBuf.writeUInt8(bNextTaskAcceptCondition);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = destBuf.writeUInt32(dwPromptOrder);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            {
                // Length-prefixed string: remember where the 4-byte length goes, reserve it, write
                // the text and its zero, then fill in the length. Example: "abc" in szBeginTime
                // gives a count of 3, writes 3 bytes plus a zero, and stores 4 as the prefix.
                int iUnpackLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve((int)4);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                // The length is measured from just after the reserved prefix, so it excludes the
                // prefix's own four bytes.
                int iUnpackLenBase = destBuf.getUsedSize();
                int szBeginTimeCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szBeginTime);
                // The limit is one below capacity so that the text plus its written zero fits
                // within the 32 bytes unpack will accept.
                if (szBeginTimeCount >= 32)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szBeginTime, szBeginTimeCount);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                // The zero is written separately from the counted text. Unpack requires the last
                // prefixed byte to be zero.
                iRet = destBuf.writeUInt8(0);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                // iPackLen is the text count plus one for the zero.
                int iPackLen = destBuf.getUsedSize() - iUnpackLenBase;
                // Fills the reserved prefix at iUnpackLenPos with the byte count just measured.
                iRet = destBuf.writeUInt32((uint)iPackLen, iUnpackLenPos);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            {
                // Same length-prefix scheme as szBeginTime, with the same 32-byte limit.
                int iUnpackLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve((int)4);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                int iUnpackLenBase = destBuf.getUsedSize();
                int szEndTimeCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szEndTime);
                if (szEndTimeCount >= 32)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szEndTime, szEndTimeCount);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                iRet = destBuf.writeUInt8(0);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                int iPackLen = destBuf.getUsedSize() - iUnpackLenBase;
                iRet = destBuf.writeUInt32((uint)iPackLen, iUnpackLenPos);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            iRet = destBuf.writeUInt16(wTaskType);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            {
                // Same scheme for szTaskName. Its 64-byte array allows up to 63 text bytes.
                int iUnpackLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve((int)4);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                int iUnpackLenBase = destBuf.getUsedSize();
                int szTaskNameCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szTaskName);
                if (szTaskNameCount >= 64)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szTaskName, szTaskNameCount);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                iRet = destBuf.writeUInt8(0);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                int iPackLen = destBuf.getUsedSize() - iUnpackLenBase;
                iRet = destBuf.writeUInt32((uint)iPackLen, iUnpackLenPos);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            {
                // Same scheme for szTaskDesc. Its 128-byte array allows up to 127 text bytes.
                int iUnpackLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve((int)4);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                int iUnpackLenBase = destBuf.getUsedSize();
                int szTaskDescCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szTaskDesc);
                if (szTaskDescCount >= 128)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szTaskDesc, szTaskDescCount);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                iRet = destBuf.writeUInt8(0);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                int iPackLen = destBuf.getUsedSize() - iUnpackLenBase;
                iRet = destBuf.writeUInt32((uint)iPackLen, iUnpackLenPos);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            {
                // Same scheme for szUIJumpParam, with a 64-byte limit.
                int iUnpackLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve((int)4);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                int iUnpackLenBase = destBuf.getUsedSize();
                int szUIJumpParamCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szUIJumpParam);
                if (szUIJumpParamCount >= 64)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szUIJumpParam, szUIJumpParamCount);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                iRet = destBuf.writeUInt8(0);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                int iPackLen = destBuf.getUsedSize() - iUnpackLenBase;
                iRet = destBuf.writeUInt32((uint)iPackLen, iUnpackLenPos);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            iRet = destBuf.writeUInt16(wTargetType);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            // Param goes out as four signed 32-bit values with no count, so the reader must expect
            // exactly four.
            for(int i0 = 0; i0 < 4; i0++)
            {
                iRet = destBuf.writeInt32(Param[i0]);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            iRet = destBuf.writeInt32(iProgressDisplayParam);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = destBuf.writeUInt8(bDisplayProgress);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            // Each award entry writes itself into the same buffer with the clamped cutVer. An
            // error from any entry ends the pack.
            for(int i0 = 0; i0 < 4; i0++)
            {
                iRet = astAwardItem[i0].pack(ref destBuf, cutVer);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            iRet = destBuf.writeUInt32(dwPassLevelLimit);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = destBuf.writeUInt8(bIsJumpTo);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            {
                // Same scheme for szSpriteName, with a 64-byte limit.
                int iUnpackLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve((int)4);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                int iUnpackLenBase = destBuf.getUsedSize();
                int szSpriteNameCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szSpriteName);
                if (szSpriteNameCount >= 64)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szSpriteName, szSpriteNameCount);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                iRet = destBuf.writeUInt8(0);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                int iPackLen = destBuf.getUsedSize() - iUnpackLenBase;
                iRet = destBuf.writeUInt32((uint)iPackLen, iUnpackLenPos);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            {
                // Same scheme for szConversationName, with a 64-byte limit.
                int iUnpackLenPos = destBuf.getUsedSize();
                iRet = destBuf.reserve((int)4);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                int iUnpackLenBase = destBuf.getUsedSize();
                int szConversationNameCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szConversationName);
                if (szConversationNameCount >= 64)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szConversationName, szConversationNameCount);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                iRet = destBuf.writeUInt8(0);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                int iPackLen = destBuf.getUsedSize() - iUnpackLenBase;
                iRet = destBuf.writeUInt32((uint)iPackLen, iUnpackLenPos);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }

            // Reached only when every write succeeded, so iRet holds the last write's success
            // code.
            return iRet;
        }
        /// <summary>
        /// Unlike the pack wrapper, this sets usedSize even when unpacking fails, showing how far
        /// the read got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // Only the first size bytes of buffer are readable through srcBuf.
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the fields straight into this object in pack's order. A failure part way leaves
        /// earlier fields overwritten and later ones unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = (tsf4g_tdr_csharp.TdrError.ErrorType)0;
            if (0==cutVer || ResTask.CURRVERSION<cutVer) cutVer=ResTask.CURRVERSION;

            if(ResTask.BASEVERSION>cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readUInt32(ref this.dwActivityID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = srcBuf.readUInt32(ref this.dwTaskChainID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = srcBuf.readUInt32(ref this.dwTaskID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = srcBuf.readUInt32(ref this.dwNextTaskID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = srcBuf.readUInt8(ref this.bNextTaskAcceptCondition);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = srcBuf.readUInt32(ref this.dwPromptOrder);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            {
                // Each string passes five checks: the prefix fits in the remaining input, does not
                // exceed the array's capacity, and is at least 1; then the last read byte is zero
                // and no earlier zero cuts the text short.
                uint iPackLen = 0;
                iRet = srcBuf.readUInt32( ref iPackLen );
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                // Compared against getLeftSize so that a damaged prefix cannot ask for more bytes
                // than remain.
                if (iPackLen > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                // For this 32-byte field, a prefix of 33 is refused here even if the input holds
                // that many bytes.
                if (iPackLen > this.szBeginTime.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                // A zero prefix is refused because even an empty string carries its terminator, so
                // the smallest valid prefix is 1.
                if (1 > iPackLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                iRet = srcBuf.readCString(ref this.szBeginTime, (int)iPackLen);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                // Index iPackLen-1 is within the array because the checks above bound iPackLen to
                // 1..32.
                if (0 != this.szBeginTime[iPackLen-1])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                // Example: a prefix of 6 with bytes 'a', 'b', 0, 'c', 'd', 0 passes the last-byte
                // check. cstrlen gives 2, so 3 differs from 6 and the read fails with a length
                // conflict.
                int iCStrLen = (int)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szBeginTime) + 1);
                if (iPackLen != iCStrLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            {
                // Same checks for szEndTime, capacity 32.
                uint iPackLen = 0;
                iRet = srcBuf.readUInt32( ref iPackLen );
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                if (iPackLen > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if (iPackLen > this.szEndTime.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                if (1 > iPackLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                iRet = srcBuf.readCString(ref this.szEndTime, (int)iPackLen);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                if (0 != this.szEndTime[iPackLen-1])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int iCStrLen = (int)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szEndTime) + 1);
                if (iPackLen != iCStrLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            iRet = srcBuf.readUInt16(ref this.wTaskType);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            {
                // Same checks for szTaskName, capacity 64.
                uint iPackLen = 0;
                iRet = srcBuf.readUInt32( ref iPackLen );
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                if (iPackLen > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if (iPackLen > this.szTaskName.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                if (1 > iPackLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                iRet = srcBuf.readCString(ref this.szTaskName, (int)iPackLen);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                if (0 != this.szTaskName[iPackLen-1])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int iCStrLen = (int)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szTaskName) + 1);
                if (iPackLen != iCStrLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            {
                // Same checks for szTaskDesc, capacity 128.
                uint iPackLen = 0;
                iRet = srcBuf.readUInt32( ref iPackLen );
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                if (iPackLen > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if (iPackLen > this.szTaskDesc.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                if (1 > iPackLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                iRet = srcBuf.readCString(ref this.szTaskDesc, (int)iPackLen);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                if (0 != this.szTaskDesc[iPackLen-1])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int iCStrLen = (int)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szTaskDesc) + 1);
                if (iPackLen != iCStrLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            {
                // Same checks for szUIJumpParam, capacity 64.
                uint iPackLen = 0;
                iRet = srcBuf.readUInt32( ref iPackLen );
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                if (iPackLen > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if (iPackLen > this.szUIJumpParam.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                if (1 > iPackLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                iRet = srcBuf.readCString(ref this.szUIJumpParam, (int)iPackLen);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                if (0 != this.szUIJumpParam[iPackLen-1])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int iCStrLen = (int)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szUIJumpParam) + 1);
                if (iPackLen != iCStrLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            iRet = srcBuf.readUInt16(ref this.wTargetType);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            // Exactly four Param values, mirroring pack.
            for(int i0 = 0; i0 < 4; i0++)
            {
                iRet = srcBuf.readInt32(ref this.Param[i0]);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iProgressDisplayParam);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = srcBuf.readUInt8(ref this.bDisplayProgress);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            // Each award entry reads itself from the current position in srcBuf, so the entries'
            // serialized sizes decide where dwPassLevelLimit starts.
            for(int i0 = 0; i0 < 4; i0++)
            {
                iRet = astAwardItem[i0].unpack(ref srcBuf, cutVer);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwPassLevelLimit);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = srcBuf.readUInt8(ref this.bIsJumpTo);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            {
                // Same checks for szSpriteName, capacity 64.
                uint iPackLen = 0;
                iRet = srcBuf.readUInt32( ref iPackLen );
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                if (iPackLen > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if (iPackLen > this.szSpriteName.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                if (1 > iPackLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                iRet = srcBuf.readCString(ref this.szSpriteName, (int)iPackLen);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                if (0 != this.szSpriteName[iPackLen-1])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int iCStrLen = (int)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szSpriteName) + 1);
                if (iPackLen != iCStrLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            {
                // Same checks for szConversationName, capacity 64.
                uint iPackLen = 0;
                iRet = srcBuf.readUInt32( ref iPackLen );
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                if (iPackLen > srcBuf.getLeftSize())
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if (iPackLen > this.szConversationName.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                if (1 > iPackLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                iRet = srcBuf.readCString(ref this.szConversationName, (int)iPackLen);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                if (0 != this.szConversationName[iPackLen-1])
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int iCStrLen = (int)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szConversationName) + 1);
                if (iPackLen != iCStrLen)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Same array checks and usedSize handling as the unpack wrapper, but it reads the
        /// fixed-width layout through load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the fixed-width layout: no length prefixes, and each string takes its full array
        /// capacity from the input. Apart from the four award entries, that is 51 bytes of numbers
        /// plus 448 bytes of strings, 499 in all, in the same order as pack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the caller's buffer before any read and not undone before returning, so
            // the change stays with srcBuf afterwards.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = (tsf4g_tdr_csharp.TdrError.ErrorType)0;
            // The same cutVer clamp and floor as pack and unpack.
            if (0==cutVer || ResTask.CURRVERSION<cutVer) cutVer=ResTask.CURRVERSION;

            if(ResTask.BASEVERSION>cutVer) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readUInt32(ref this.dwActivityID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = srcBuf.readUInt32(ref this.dwTaskChainID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = srcBuf.readUInt32(ref this.dwTaskID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = srcBuf.readUInt32(ref this.dwNextTaskID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = srcBuf.readUInt8(ref this.bNextTaskAcceptCondition);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = srcBuf.readUInt32(ref this.dwPromptOrder);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            {
                // Reads exactly 32 bytes into szBeginTime. Unlike unpack, no terminator or length
                // agreement is checked.
                int len0 = 32;
                iRet = srcBuf.readCString(ref this.szBeginTime, (int)len0);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            {
                int len0 = 32;
                iRet = srcBuf.readCString(ref this.szEndTime, (int)len0);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            iRet = srcBuf.readUInt16(ref this.wTaskType);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            {
                int len0 = 64;
                iRet = srcBuf.readCString(ref this.szTaskName, (int)len0);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            {
                // szTaskDesc takes 128 bytes of input, its full capacity.
                int len0 = 128;
                iRet = srcBuf.readCString(ref this.szTaskDesc, (int)len0);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            {
                int len0 = 64;
                iRet = srcBuf.readCString(ref this.szUIJumpParam, (int)len0);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            iRet = srcBuf.readUInt16(ref this.wTargetType);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            // Four Param values with no count, as in pack and unpack.
            for(int i0 = 0; i0 < 4; i0++)
            {
                iRet = srcBuf.readInt32(ref this.Param[i0]);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iProgressDisplayParam);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = srcBuf.readUInt8(ref this.bDisplayProgress);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            // Award entries use their own load, so they also follow the fixed-width layout and
            // receive the clamped cutVer.
            for(int i0 = 0; i0 < 4; i0++)
            {
                iRet = astAwardItem[i0].load(ref srcBuf, cutVer);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwPassLevelLimit);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = srcBuf.readUInt8(ref this.bIsJumpTo);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            {
                // Both trailing strings take 64 bytes each, the last 128 bytes of this record's
                // own layout.
                int len0 = 64;
                iRet = srcBuf.readCString(ref this.szSpriteName, (int)len0);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            {
                int len0 = 64;
                iRet = srcBuf.readCString(ref this.szConversationName, (int)len0);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Renders into a fresh visual buffer and hands back its text in buffer, even when an error
        /// cut the rendering short.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator );
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints one entry per field through TdrBufUtil, using indent and separator. Numbers
        /// appear in decimal, byte flags as two-digit hex such as 0x01, and strings through
        /// printString.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = (tsf4g_tdr_csharp.TdrError.ErrorType)0;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwActivityID]", "{0:d}", this.dwActivityID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTaskChainID]", "{0:d}", this.dwTaskChainID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTaskID]", "{0:d}", this.dwTaskID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNextTaskID]", "{0:d}", this.dwNextTaskID);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNextTaskAcceptCondition]", "0x{0:x2}", this.bNextTaskAcceptCondition);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPromptOrder]", "{0:d}", this.dwPromptOrder);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBeginTime]", this.szBeginTime);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szEndTime]", this.szEndTime);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTaskType]", "{0:d}", this.wTaskType);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szTaskName]", this.szTaskName);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szTaskDesc]", this.szTaskDesc);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szUIJumpParam]", this.szUIJumpParam);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTargetType]", "{0:d}", this.wTargetType);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            // Param prints as a header for four entries, then each value after a space, then one
            // separator. For example, values 1, 0, 0, 7 add " 1 0 0 7" after the header.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[Param]", 4);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            for(int i0 = 0; i0 < 4; i0++)
            {
                iRet = destBuf.sprintf(" {0:d}", this.Param[i0]);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProgressDisplayParam]", "{0:d}", this.iProgressDisplayParam);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDisplayProgress]", "0x{0:x2}", this.bDisplayProgress);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            // Null award slots are skipped without output. Each present slot prints its index as a
            // header and then renders itself.
            for(int i0 = 0; i0 < 4; i0++)
            {
                if (null == astAwardItem[i0]) continue;
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardItem]", i0, true);
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
                // A negative indent is passed to nested entries unchanged. Otherwise nested
                // entries are rendered one level deeper.
                if (0 > indent)
                {
                    iRet = astAwardItem[i0].visualize(ref destBuf,indent, separator);
                }else{
                    iRet = astAwardItem[i0].visualize(ref destBuf,indent+1, separator);
                }
                if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPassLevelLimit]", "{0:d}", this.dwPassLevelLimit);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsJumpTo]", "0x{0:x2}", this.bIsJumpTo);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szSpriteName]", this.szSpriteName);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szConversationName]", this.szConversationName);
            if (((tsf4g_tdr_csharp.TdrError.ErrorType)0)!=iRet) return iRet;

            return iRet;
        }

        /// <summary>
        /// Wraps buffer in a read buffer and returns whatever the inner overload returns.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[]  buffer, int size, ref uint sizeInfo)
        {
            // An empty array, or a size past its length, is refused before wrapping.
            if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf   srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so no size
        /// can be obtained for this record here.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        /// <summary>
        /// Version bounds for cutVer in pack, unpack and load. With both at 1, every clamped cutVer
        /// is 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;

    }
}
