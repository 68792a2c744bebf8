/*
 * Holds one score-band reward record: an id, a name string, a minimum and maximum score, an award
 * count, and an embedded array of five AwardItem records. It converts this record to and from byte
 * buffers. The load, unpack and pack buffer overloads process the fields in one fixed order. After
 * wAwardCnt they hand the same buffer and cutVer to each AwardItem's method of the same name, so
 * this record's bytes and its items' bytes form one contiguous stream. load reads the name with a
 * fixed count and no length field. unpack reads the length-prefixed form that pack writes.
 * visualize prints the fields and then each item nested one level deeper.
 */
namespace RESINFO
{
    using tsf4g_tdr_csharp;

    public class ResPvPScoreRewards : tsf4g_csharp_interface
    {
        /// <summary>
        /// These constants are initialized inline to 1. They bound cutVer exactly as in the other
        /// record types: 0, or anything above CURRVERSION, becomes CURRVERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Always five entries, allocated in the constructor. Every loop below runs over all five,
        /// whatever value wAwardCnt holds.
        /// </summary>
        public AwardItem[] astAwardItem;
        /// <summary>
        /// A C string in a 0x20-byte array. pack allows at most 31 bytes before the first zero
        /// byte.
        /// </summary>
        public byte[] szName;
        public int iScoreMax;
        public int iScoreMin;
        /// <summary>
        /// This value is serialized as a plain uint16 and is not used to limit how many
        /// astAwardItem entries are read or written.
        /// </summary>
        public ushort wAwardCnt;
        public ushort wID;

        public ResPvPScoreRewards()
        {
            // Each slot in the array is filled with a new AwardItem. load, unpack and pack call
            // methods on every entry, so an entry replaced with null would make those loops throw
            // a NullReferenceException.
            this.szName = new byte[0x20];
            this.astAwardItem = new AwardItem[5];
            for (int i = 0; i < 5; i++)
            {
                this.astAwardItem[i] = new AwardItem();
            }
        }

        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Rejects an empty buffer or a size larger than the buffer, then delegates to an overload
        /// that always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return this.getSizeInfo(srcBuf, ref sizeInfo);
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Wraps the first size bytes in a reader. usedSize is assigned even after a failure, so it
        /// shows how far reading got.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType errcode = this.load(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();
            return errcode;
        }

        /// <summary>
        /// Reads the fields in this order: wID, szName with a constant count of 0x20, iScoreMin,
        /// iScoreMax, wAwardCnt, then all five items. It stops at the first error, so later fields
        /// keep their earlier values.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            // disableEndian is called only on the load path.
            srcBuf.disableEndian();
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wID);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The count is the fixed array length, not a length from the stream.
            int count = 0x20;
            tDR_NO_ERROR = srcBuf.readCString(ref this.szName, count);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt32(ref this.iScoreMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt32(ref this.iScoreMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // Each item reads from the same reader, so the items' data must follow wAwardCnt
            // directly, in array order.
            for (int i = 0; i < 5; i++)
            {
                tDR_NO_ERROR = this.astAwardItem[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Behaves like the load wrapper but calls unpack, and also sets usedSize after a failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType errcode = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errcode;
        }

        /// <summary>
        /// Expects the layout pack writes. The name is preceded by a uint32 length that includes
        /// its NUL, and the numeric fields and items follow it directly.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wID);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            uint nameLen = 0;
            tDR_NO_ERROR = srcBuf.readUInt32(ref nameLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The name length is rejected if it exceeds the bytes left in the reader, exceeds the
            // 0x20-byte array, or is 0, since at least the terminator must be present.
            if (((int) nameLen) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int) nameLen) > this.szName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (nameLen < 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            tDR_NO_ERROR = srcBuf.readCString(ref this.szName, (int) nameLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The byte at length - 1 must be the terminator. The index is valid because the length
            // was just bounded to the range 1 to 0x20.
            if (this.szName[((int) nameLen) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The first zero byte must sit exactly at the end. For a name "Gold" the length must
            // be 5: cstrlen gives 4, plus 1 is 5. Any earlier zero byte gives a smaller sum and
            // fails with a length conflict.
            int nameRealLen = TdrTypeUtil.cstrlen(this.szName) + 1;
            if (nameLen != nameRealLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            tDR_NO_ERROR = srcBuf.readInt32(ref this.iScoreMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readInt32(ref this.iScoreMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // Every item is unpacked regardless of wAwardCnt, using the same cutVer after
            // clamping.
            for (int i = 0; i < 5; i++)
            {
                tDR_NO_ERROR = this.astAwardItem[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// On failure, the caller's buffer and usedSize are left unassigned.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType tDR_NO_ERROR = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // Only a successful pack replaces buffer with the writer's begin pointer and reports
            // the bytes written.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Writes exactly the sequence that unpack reads. Changing the order of these writes
        /// requires the same change in unpack and load.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tDR_NO_ERROR = destBuf.writeUInt16(this.wID);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // usedSize marks the 4-byte slot reserved for the name length. num2 marks the start of
            // the name bytes, so the length can be computed and patched in afterwards.
            int usedSize = destBuf.getUsedSize();
            tDR_NO_ERROR = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            int num2 = destBuf.getUsedSize();
            // Only the bytes before the first zero are written. Refusing 0x20 or more keeps name
            // plus terminator within the 0x20 bytes that unpack allows.
            int maxCount = TdrTypeUtil.cstrlen(this.szName);
            if (maxCount >= 0x20)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            tDR_NO_ERROR = destBuf.writeCString(this.szName, maxCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // This adds the terminator that the length below counts and that unpack checks for.
            tDR_NO_ERROR = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The length is the bytes written since num2, for example 4 + 1 = 5 for "Gold". It is
            // written into the reserved slot at offset usedSize, not at the end of the buffer.
            int num4 = destBuf.getUsedSize() - num2;
            tDR_NO_ERROR = destBuf.writeUInt32((uint) num4, usedSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeInt32(this.iScoreMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeInt32(this.iScoreMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt16(this.wAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // All five items are written after wAwardCnt, in array order, each continuing in the
            // same writer.
            for (int i = 0; i < 5; i++)
            {
                tDR_NO_ERROR = this.astAwardItem[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and hands back its text, even when errcode is a failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType errcode = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return errcode;
        }

        /// <summary>
        /// Prints the scalar fields and the name in wire order, then the items, stopping at the
        /// first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", new object[] { this.wID });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScoreMin]", "{0:d}", new object[] { this.iScoreMin });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScoreMax]", "{0:d}", new object[] { this.iScoreMax });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAwardCnt]", "{0:d}", new object[] { this.wAwardCnt });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // Unlike the serializing loops, this one skips null entries, so a missing item is left
            // out of the text instead of causing a failure.
            for (int i = 0; i < 5; i++)
            {
                if (this.astAwardItem[i] != null)
                {
                    // Prints an "[astAwardItem]" heading with the index i before that item's own
                    // fields.
                    tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardItem]", i, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                    {
                        return tDR_NO_ERROR;
                    }
                    // A negative indent is passed to the item unchanged. Otherwise the item is
                    // printed one indent level deeper than its parent, so indent 2 becomes 3.
                    if (0 > indent)
                    {
                        tDR_NO_ERROR = this.astAwardItem[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        tDR_NO_ERROR = this.astAwardItem[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                    {
                        return tDR_NO_ERROR;
                    }
                }
            }
            return tDR_NO_ERROR;
        }
    }
}
