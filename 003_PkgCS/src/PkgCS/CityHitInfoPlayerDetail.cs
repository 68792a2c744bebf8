/*
 * Converts one player's hit record to and from TDR byte buffers, and prints it as text. The record
 * holds a type byte, a level byte, a zero-terminated name of up to 128 bytes, a troop count and up
 * to ten HitHeroDetail entries. The byte[] overloads of load, pack and unpack wrap the array in a
 * TdrReadBuf or TdrWriteBuf and delegate to the buffer overloads, and each child HitHeroDetail
 * then continues on that same buffer. pack and unpack share one layout with a 4-byte name length
 * and only bTroopCnt heroes, while load reads the name with no length prefix and reads all ten
 * heroes. Each step returns the first non-zero TdrError and stops, so fields read before a failure
 * keep their new values.
 */
namespace PkgCS
{
    using tsf4g_tdr_csharp;

    public class CityHitInfoPlayerDetail : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// The constructor fixes this at ten entries; pack, unpack and visualize use only the first
        /// bTroopCnt of them, while load fills all ten.
        /// </summary>
        public HitHeroDetail[] astHitHeroDetail;
        public byte bLevel;
        public byte bTroopCnt;
        public byte bType;
        /// <summary>
        /// Name bytes, 128 long, holding a zero-terminated string; unpack rejects a stored length
        /// above this array's size.
        /// </summary>
        public byte[] szName;

        public CityHitInfoPlayerDetail()
        {
            // Allocating the name array and every hero up front lets load and unpack write into
            // existing objects instead of creating them, and keeps astHitHeroDetail free of nulls.
            this.szName = new byte[0x80];
            this.astHitHeroDetail = new HitHeroDetail[10];
            for (int i = 0; i < 10; i++)
            {
                this.astHitHeroDetail[i] = new HitHeroDetail();
            }
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType errorCode = 0;
            return errorCode;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size field is defined for this type, so this always reports the size as
            // unavailable.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // An empty array, or a size beyond the array, is rejected before a read buffer is
            // built.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return this.getSizeInfo(srcBuf, ref sizeInfo);
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Only load calls disableEndian; pack and unpack leave the buffer's setting as they
            // find it.
            srcBuf.disableEndian();
            TdrError.ErrorType errorCode = 0;
            // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION (1), and the
            // children get the clamped value.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            errorCode = srcBuf.readUInt8(ref this.bType);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = srcBuf.readUInt8(ref this.bLevel);
            if (errorCode != 0)
            {
                return errorCode;
            }
            // Here the name is read with a 128-byte limit and no length prefix, unlike unpack,
            // which first reads a 4-byte length.
            int buffLength = 0x80;
            errorCode = srcBuf.readCString(ref this.szName, buffLength);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = srcBuf.readUInt8(ref this.bTroopCnt);
            if (errorCode != 0)
            {
                return errorCode;
            }
            // load reads all ten hero records whatever bTroopCnt holds, so its input must carry
            // exactly ten of them.
            for (int i = 0; i < 10; i++)
            {
                errorCode = this.astHitHeroDetail[i].load(ref srcBuf, cutVer);
                if (errorCode != 0)
                {
                    return errorCode;
                }
            }
            return errorCode;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType type;
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // usedSize is set whether or not load succeeded, so on failure it shows how far
            // reading got.
            type = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType errorCode = 0;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            errorCode = destBuf.writeUInt8(this.bType);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = destBuf.writeUInt8(this.bLevel);
            if (errorCode != 0)
            {
                return errorCode;
            }
            // A 4-byte slot is reserved for the name length, which is known only after the name is
            // written; hostPos remembers where to patch it.
            int hostPos = destBuf.getUsedSize();
            errorCode = destBuf.reserve(4);
            if (errorCode != 0)
            {
                return errorCode;
            }
            int oldsz = destBuf.getUsedSize();
            // A name length of 128 or more is refused, so the name and its terminating zero fit
            // the 128-byte array that unpack reads into.
            int maxLength = TdrTypeUtil.cstrlen(this.szName);
            if (maxLength >= 0x80)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            errorCode = destBuf.writeCString(this.szName, maxLength);
            if (errorCode != 0)
            {
                return errorCode;
            }
            // The terminating zero is written separately and counts toward the stored length.
            errorCode = destBuf.writeUInt8(0);
            if (errorCode != 0)
            {
                return errorCode;
            }
            // Example: for the name "abc", 3 bytes plus the zero give strLen 4, which is written
            // as a uint32 into the slot at hostPos.
            int strLen = destBuf.getUsedSize() - oldsz;
            errorCode = destBuf.writeUInt32((uint) strLen, hostPos);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = destBuf.writeUInt8(this.bTroopCnt);
            if (errorCode != 0)
            {
                return errorCode;
            }
            if (this.bTroopCnt > 10)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first bTroopCnt heroes are written, each as an 8-byte HitHeroDetail; for
            // bTroopCnt 3 and name "abc" the record takes 1+1+4+4+1+24 = 35 bytes.
            for (int i = 0; i < this.bTroopCnt; i++)
            {
                errorCode = this.astHitHeroDetail[i].pack(ref destBuf, cutVer);
                if (errorCode != 0)
                {
                    return errorCode;
                }
            }
            return errorCode;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType type = this.pack(ref destBuf, cutVer);
            // On failure, buffer and usedSize are left as the caller passed them.
            if (type == 0)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return type;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType errorCode = 0;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            errorCode = srcBuf.readUInt8(ref this.bType);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = srcBuf.readUInt8(ref this.bLevel);
            if (errorCode != 0)
            {
                return errorCode;
            }
            uint length = 0;
            errorCode = srcBuf.readUInt32(ref length);
            if (errorCode != 0)
            {
                return errorCode;
            }
            // Before any name byte is read, the length is checked against the bytes left, the
            // 128-byte name array, and a minimum of 1 for the zero.
            if (length > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (length > this.szName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (length < 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            errorCode = srcBuf.readCString(ref this.szName, (int) length);
            if (errorCode != 0)
            {
                return errorCode;
            }
            // The string must end exactly at the stored length: for length 5 and bytes "a\0bc\0",
            // byte 4 is zero but cstrlen gives 1, and 1+1 = 2 differs from 5, so this is a
            // conflict.
            if (0 != this.szName[((int) length) - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int strLen = TdrTypeUtil.cstrlen(this.szName) + 1;
            if (length != strLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            errorCode = srcBuf.readUInt8(ref this.bTroopCnt);
            if (errorCode != 0)
            {
                return errorCode;
            }
            // A bTroopCnt above 10 is rejected before any hero is read, since only ten slots
            // exist.
            if (this.bTroopCnt > 10)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.bTroopCnt; i++)
            {
                errorCode = this.astHitHeroDetail[i].unpack(ref srcBuf, cutVer);
                if (errorCode != 0)
                {
                    return errorCode;
                }
            }
            return errorCode;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType type;
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            type = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType errorCode = 0;
            errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", new object[] { this.bType });
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "0x{0:x2}", new object[] { this.bLevel });
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTroopCnt]", "0x{0:x2}", new object[] { this.bTroopCnt });
            if (errorCode != 0)
            {
                return errorCode;
            }
            // This is the same limit of 10 as in pack and unpack; the count itself has already
            // been printed when this returns.
            if (this.bTroopCnt > 10)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.bTroopCnt; i++)
            {
                if (this.astHitHeroDetail[i] != null)
                {
                    // Each hero is printed as an entry tagged with its index i, then its fields; a
                    // negative indent is passed through unchanged, otherwise children are indented
                    // one level deeper.
                    errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHitHeroDetail]", i, true);
                    if (errorCode != 0)
                    {
                        return errorCode;
                    }
                    if (0 > indent)
                    {
                        errorCode = this.astHitHeroDetail[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        errorCode = this.astHitHeroDetail[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (errorCode != 0)
                    {
                        return errorCode;
                    }
                }
            }
            return errorCode;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            // The text gathered so far is returned in buffer even when visualize fails part way
            // through.
            TdrError.ErrorType type2 = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return type2;
        }
    }
}
