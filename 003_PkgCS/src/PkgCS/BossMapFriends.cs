/*
 * Serializes a record holding two integers and up to five zero-terminated strings, each kept in
 * its own 64-byte array, in three forms. pack and unpack use a compact layout: only the first
 * iCount strings are written, each with a four-byte length prefix. load reads a fixed layout of
 * all five 64-byte slots, and visualize prints the fields as text. Each byte[] overload wraps the
 * caller's array in a TdrWriteBuf or TdrReadBuf and delegates to the buffer overload, which larger
 * messages call to nest this record. Every step returns the first non-success TdrError code at
 * once.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class BossMapFriends : tsf4g_csharp_interface
    {
        public int iIdx;
        public int iCount;
        /// <summary>
        /// Five slots of 64 bytes each, allocated by the constructor; unpack and load read into
        /// them in place rather than replacing them.
        /// </summary>
        public byte[][] aszOpenid;

        public BossMapFriends()
        {
            aszOpenid= new byte[5][];
            for (int i_aszOpenid_1 = 0; i_aszOpenid_1 < 5; i_aszOpenid_1++)
            {
                aszOpenid[i_aszOpenid_1] = new byte[64];
            }
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before anything is
            // written.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            // buffer and usedSize change only on success; after a failure the caller's usedSize
            // keeps its old value.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0 or any value above 1 becomes CURRVERSION. With both version constants at 1,
            // every cutVer ends as 1 here.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            iRet = destBuf.writeInt32(this.iIdx);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = destBuf.writeInt32(this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The count is range-checked after it has been written, so a count outside 0..5 fails
            // with its four bytes already in destBuf.
            if (0 > this.iCount) return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THEN_LOWER_LIMIT;
            if (5 < this.iCount) return TdrError.ErrorType.TDR_ERR_INDEX_GREAT_THEN_UPPER_LIMIT;

            for (int i_aszOpenid_1 = 0; i_aszOpenid_1 < this.iCount; i_aszOpenid_1++)
            {
                // Remembers where the length prefix goes and reserves four bytes for it, because
                // the string's byte count is known only after the string is written.
                int pos_iLenth_0 = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

                int pos_aszOpenid_1 = destBuf.getUsedSize();
                int iLength_1 = TdrTypeUtil.cstrlen(aszOpenid[i_aszOpenid_1]);
                // A string must be under 64 bytes so that it and its terminator fit a 64-byte slot
                // when read back.
                if (iLength_1 >= 64) return TdrError.ErrorType.TDR_ERR_BUFFER_OVERFLOW;
                iRet = destBuf.writeCString(aszOpenid[i_aszOpenid_1], iLength_1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

                iRet = destBuf.writeUInt8((byte)0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
                // Example: "abc" has cstrlen 3, so three bytes plus the zero are written and
                // iLenAszOpenid_1 is 4. That value is back-filled at pos_iLenth_0, making eight
                // bytes for the entry.
                int iLenAszOpenid_1 = destBuf.getUsedSize() - pos_aszOpenid_1;
                iRet =  destBuf.writeUInt32((uint)iLenAszOpenid_1, pos_iLenth_0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            // usedSize is set even on failure, reporting how far reading got before it stopped.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            iRet = srcBuf.readInt32(ref this.iIdx);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt32(ref this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // iCount is stored in the field before these checks, so a rejected count stays in this
            // object.
            if (0 > this.iCount) return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THEN_LOWER_LIMIT;
            if (5 < this.iCount) return TdrError.ErrorType.TDR_ERR_INDEX_GREAT_THEN_UPPER_LIMIT;

            for (int i_aszOpenid_1 = 0; i_aszOpenid_1 < this.iCount; i_aszOpenid_1++)
            {
                uint iLenAszOpenid_1 = 0;
                iRet = srcBuf.readUInt32(ref iLenAszOpenid_1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
                // The declared length must fit in what remains of the input and in the 64-byte
                // slot, and must be at least one byte to hold the terminator.
                if ((int)iLenAszOpenid_1 > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_BUFFER_UNDERFLOW;
                if ((int)iLenAszOpenid_1 > this.aszOpenid[i_aszOpenid_1].GetLength(0)) return TdrError.ErrorType.TDR_ERR_BUFFER_OVERFLOW;
                if (1 > iLenAszOpenid_1) return TdrError.ErrorType.TDR_ERR_VARIABLE_LENGTH_NOT_ENOUGH;
                iRet = srcBuf.readCString(ref this.aszOpenid[i_aszOpenid_1], (int)iLenAszOpenid_1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
                // The last byte read must be the terminator, and cstrlen plus one must equal the
                // length, so an embedded zero is rejected. For example, length 4 holding "ab",
                // zero, zero gives 3 and fails.
                if (0 != this.aszOpenid[i_aszOpenid_1][(int)iLenAszOpenid_1-1]) return TdrError.ErrorType.TDR_ERR_VARIABLE_VALUE_IS_INVALID;
                int iCheckLeng_1 = TdrTypeUtil.cstrlen(this.aszOpenid[i_aszOpenid_1]) + 1;
                if (iLenAszOpenid_1 != iCheckLeng_1) return TdrError.ErrorType.TDR_ERR_VARIABLE_VALUE_IS_INVALID;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load calls disableEndian first and then reads with no length prefixes
            // and no count checks.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            iRet = srcBuf.readInt32(ref this.iIdx);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = srcBuf.readInt32(ref this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            // All five slots are read as 64 bytes each, whatever iCount holds, so the fixed layout
            // is 4 + 4 + 5 × 64 = 328 bytes.
            for (int i_aszOpenid_1 = 0; i_aszOpenid_1 < 5; i_aszOpenid_1++)
            {
                int iLenAszOpenid_1 = 64;
                iRet = srcBuf.readCString(ref this.aszOpenid[i_aszOpenid_1], iLenAszOpenid_1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Builds the text in a fresh TdrVisualBuf and hands back its string even when printing
            // stopped with an error.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIdx]", "{0:d}", this.iIdx);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", this.iCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // The range check comes after the count is printed, so a bad count still appears in
            // the output before the error is returned.
            if (0 > this.iCount) return TdrError.ErrorType.TDR_ERR_INDEX_LESS_THEN_LOWER_LIMIT;
            if (5 < this.iCount) return TdrError.ErrorType.TDR_ERR_INDEX_GREAT_THEN_UPPER_LIMIT;

            for (int i_aszOpenid_1 = 0; i_aszOpenid_1 < this.iCount; i_aszOpenid_1++)
            {
                // Prints each of the first iCount strings tagged with its index.
                iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[aszOpenid]", i_aszOpenid_1, this.aszOpenid[i_aszOpenid_1]);
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }

            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

    }
}
