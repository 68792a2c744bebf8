/*
 * Converts a response record of card arrays, player statistics and a signature string to and from
 * TDR buffers, and renders it as readable text. pack writes the fields in a fixed order and unpack
 * reads them back in that same order. load reads a fixed-size image in which every array slot is
 * present. All three first normalize cutVer, then skip each field whose VERSION_ constant is above
 * it. The arrays and the signature buffer are allocated once in the constructor and reused, so
 * each read overwrites the same objects, and the count fields say how many slots matter.
 */
namespace PkgCS {
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Every public method returns a TdrError.ErrorType and stops at the first result that is not
    /// TDR_NO_ERROR, so fields already read, or bytes already written, stay as they are when a
    /// later step fails.
    /// </summary>
    public class CSFriendInfoRes : tsf4g_csharp_interface {
        /// <summary>
        /// Number of leading entries of astWearTowerCard that pack, unpack and visualize process.
        /// All three reject a value above 32 with TDR_ERR_REFER_SURPASS_COUNT, because the array
        /// has only 32 slots.
        /// </summary>
        public ushort wWearTowerCardCount;

        /// <summary>
        /// Fixed 32-slot array filled by the constructor. pack and unpack handle only the first
        /// wWearTowerCardCount slots, while load reads all 32.
        /// </summary>
        public CardItem[] astWearTowerCard;

        /// <summary>
        /// Single card serialized right after the tower cards at every cutVer, with no count and no
        /// version gate.
        /// </summary>
        public CardItem stWearHero;

        /// <summary>
        /// dwCleanNum and dwQuestNum, like the fields before them, have no VERSION_ constant, so
        /// they are on the wire at every accepted cutVer.
        /// </summary>
        public uint dwCleanNum;

        public uint dwQuestNum;

        public uint dwSvrAreaId;

        public ushort wMaxStage;

        /// <summary>
        /// Number of meaningful entries in astPackCard, capped at 256. When cutVer is below 137,
        /// unpack and load set it to 0 instead of reading it.
        /// </summary>
        public ushort wPackCardCount;

        /// <summary>
        /// Fixed 256-slot array. pack and unpack handle only the first wPackCardCount entries,
        /// while load handles all 256.
        /// </summary>
        public CardItem[] astPackCard;

        public ushort wPlayerLv;

        public uint dwPlayerExp;

        /// <summary>
        /// Zero-terminated text held in a fixed 256-byte array. pack sends only the text and one
        /// terminator behind a 4-byte length prefix, whereas load reads the full 256 bytes with no
        /// prefix.
        /// </summary>
        public byte[] szSignature;

        public ushort wVipLv;

        public ushort wPassStageCnt;

        public uint dwPassStageRankPercent;

        public ushort wPerfectPassStageCnt;

        public int iDotaPvpRank;

        public int iMonkeyPvpRank;

        public int iEndlessRank;

        public uint dwEndlessScore;

        /// <summary>
        /// Carried as a 64-bit unsigned value, and visualize prints it in decimal like the other
        /// numbers.
        /// </summary>
        public ulong ullQQVipFlagBitSet;

        public uint dwAntScore;

        public int iAntRank;

        /// <summary>
        /// Lowest cutVer the serializers accept. A cutVer of 0, or one above CURRVERSION, is
        /// replaced by CURRVERSION before this bound is compared.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// Newest layout version. It equals the highest VERSION_ constant, so a normalized cutVer
        /// of 197 includes every field.
        /// </summary>
        public static readonly uint CURRVERSION = 197;

        /// <summary>
        /// Each VERSION_ constant is the lowest cutVer at which its field is written or read, since
        /// the tests !(VERSION_x &gt; cutVer) keep the field when cutVer &gt;= VERSION_x. For
        /// example, cutVer 100 includes dwSvrAreaId (68) but drops wMaxStage (110) and every later
        /// field.
        /// </summary>
        public static readonly uint VERSION_dwSvrAreaId = 68;

        public static readonly uint VERSION_wMaxStage = 110;

        /// <summary>
        /// The pack-card count and its array share version 137, so one never appears on the wire
        /// without the other.
        /// </summary>
        public static readonly uint VERSION_wPackCardCount = 137;

        public static readonly uint VERSION_astPackCard = 137;

        public static readonly uint VERSION_wPlayerLv = 137;

        public static readonly uint VERSION_dwPlayerExp = 137;

        public static readonly uint VERSION_szSignature = 137;

        public static readonly uint VERSION_wVipLv = 137;

        public static readonly uint VERSION_wPassStageCnt = 137;

        public static readonly uint VERSION_dwPassStageRankPercent = 137;

        public static readonly uint VERSION_wPerfectPassStageCnt = 137;

        public static readonly uint VERSION_iDotaPvpRank = 137;

        public static readonly uint VERSION_iMonkeyPvpRank = 137;

        public static readonly uint VERSION_iEndlessRank = 137;

        public static readonly uint VERSION_dwEndlessScore = 137;

        /// <summary>
        /// Present from 187: a cutVer from 137 to 186 ends the record after dwEndlessScore.
        /// </summary>
        public static readonly uint VERSION_ullQQVipFlagBitSet = 187;

        /// <summary>
        /// dwAntScore and iAntRank share 197, the current version, so they are the last two fields
        /// and appear only in the full layout.
        /// </summary>
        public static readonly uint VERSION_dwAntScore = 197;

        public static readonly uint VERSION_iAntRank = 197;

        /// <summary>
        /// Preallocates every card slot and the signature buffer once. pack, unpack, load and
        /// visualize index into these objects without allocating, and the limits 32 and 256 that
        /// they check match these sizes.
        /// </summary>
        public CSFriendInfoRes() {
            this.astWearTowerCard = new CardItem[32];
            for (int i = 0; (i < 32); i = (i + 1)) {
                this.astWearTowerCard[i] = new CardItem();
            }
            this.stWearHero = new CardItem();
            this.astPackCard = new CardItem[256];
            for (int i_0 = 0; (i_0 < 256); i_0 = (i_0 + 1)) {
                this.astPackCard[i_0] = new CardItem();
            }
            // A new .NET byte array is zero-filled, so a fresh object holds an empty signature
            // with a terminator in its first byte.
            this.szSignature = new byte[256];
        }

        /// <summary>
        /// Returns success without touching any field. For pack cards that are absent at the
        /// requested cutVer, unpack and load call CardItem's construct on each slot, not this
        /// method.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Wraps the caller's array in a TdrWriteBuf limited to size bytes and packs into it. size
        /// may be smaller than the array but not larger, and a null or zero-length array is
        /// refused. buffer and usedSize are updated only on success, so after a failure usedSize
        /// keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            // The same cutVer is passed through unchanged; normalization happens inside the core
            // pack.
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if ((ret == TdrError.ErrorType.TDR_NO_ERROR)) {
                // Reassigns the caller's reference to the array that the write buffer reports as
                // its start, to be read together with usedSize.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Core writer. It normalizes cutVer, then writes the fields in declaration order, writing
        /// each version-gated field only when cutVer reaches its VERSION_ constant. unpack consumes
        /// the values in exactly this sequence, so reordering or inserting a write here needs the
        /// same change in unpack and load.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the current layout, and a value above CURRVERSION is clamped
            // down: 250 becomes 197.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is written before its limit is checked, so a value of 33 fails with two
            // bytes already in the buffer. The wrapper then leaves usedSize unchanged.
            iRet = destBuf.writeUInt16(this.wWearTowerCardCount);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            if ((32 < this.wWearTowerCardCount)) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first wWearTowerCardCount slots are written. Each CardItem receives the
            // same cutVer, so its own fields are gated to the same layout.
            for (int i = 0; (i < this.wWearTowerCardCount); i = (i + 1)) {
                iRet = this.astWearTowerCard[i].pack(ref destBuf, cutVer);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            // stWearHero always follows the last tower card, with no count before it.
            iRet = this.stWearHero.pack(ref destBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeUInt32(this.dwCleanNum);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeUInt32(this.dwQuestNum);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // First gated field: from cutVer 68 upward the record grows by this 4-byte value.
            if (!(VERSION_dwSvrAreaId > cutVer)) {
                iRet = destBuf.writeUInt32(this.dwSvrAreaId);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            if (!(VERSION_wMaxStage > cutVer)) {
                iRet = destBuf.writeUInt16(this.wMaxStage);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            // The count is written first so that a reader knows how many cards follow.
            if (!(VERSION_wPackCardCount > cutVer)) {
                iRet = destBuf.writeUInt16(this.wPackCardCount);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            if (!(VERSION_astPackCard > cutVer)) {
                // Checked after the count was already written, guarding the index into the
                // 256-slot array.
                if ((256 < this.wPackCardCount)) {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                for (int i = 0; (i < this.wPackCardCount); i = (i + 1)) {
                    iRet = this.astPackCard[i].pack(ref destBuf, cutVer);
                    if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                        return iRet;
                    }
                }
            }
            if (!(VERSION_wPlayerLv > cutVer)) {
                iRet = destBuf.writeUInt16(this.wPlayerLv);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            if (!(VERSION_dwPlayerExp > cutVer)) {
                iRet = destBuf.writeUInt32(this.dwPlayerExp);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            // Writes a length-prefixed string. It reserves 4 bytes, remembers where the string
            // starts, writes the text and a zero terminator, then backfills the reserved bytes
            // with the number of bytes written after them.
            if (!(VERSION_szSignature > cutVer)) {
                // Offset of the reserved prefix, kept so the prefix can be overwritten in place
                // once the size is known.
                int iBeginPos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
                int iCalSizeBegPos = destBuf.getUsedSize();
                // The text is measured over the fixed 256-byte field. A result of 256 or more
                // leaves no room for the terminator inside the field and is rejected.
                int iSize = TdrTypeUtil.cstrlen(this.szSignature);
                if ((iSize >= 256)) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                } else {
                    iRet = destBuf.writeCString(this.szSignature, iSize);
                    if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                        return iRet;
                    }
                    // Explicit zero byte after the text; unpack requires it to be the last byte of
                    // the counted region.
                    iRet = destBuf.writeUInt8(((byte)(0)));
                    if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                        return iRet;
                    }
                    // Bytes written since iCalSizeBegPos. unpack requires this to equal the text
                    // length plus one, which is 4 for a three-character signature.
                    int iSizeInfo = (destBuf.getUsedSize() - iCalSizeBegPos);
                    // Uses the overload that takes a position, so the size goes into the slot
                    // reserved at iBeginPos.
                    iRet = destBuf.writeUInt32(((uint)(iSizeInfo)), iBeginPos);
                    if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                        return iRet;
                    }
                }
            }
            if (!(VERSION_wVipLv > cutVer)) {
                iRet = destBuf.writeUInt16(this.wVipLv);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            if (!(VERSION_wPassStageCnt > cutVer)) {
                iRet = destBuf.writeUInt16(this.wPassStageCnt);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            if (!(VERSION_dwPassStageRankPercent > cutVer)) {
                iRet = destBuf.writeUInt32(this.dwPassStageRankPercent);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            if (!(VERSION_wPerfectPassStageCnt > cutVer)) {
                iRet = destBuf.writeUInt16(this.wPerfectPassStageCnt);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            if (!(VERSION_iDotaPvpRank > cutVer)) {
                iRet = destBuf.writeInt32(this.iDotaPvpRank);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            if (!(VERSION_iMonkeyPvpRank > cutVer)) {
                iRet = destBuf.writeInt32(this.iMonkeyPvpRank);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            if (!(VERSION_iEndlessRank > cutVer)) {
                iRet = destBuf.writeInt32(this.iEndlessRank);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            if (!(VERSION_dwEndlessScore > cutVer)) {
                iRet = destBuf.writeUInt32(this.dwEndlessScore);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            if (!(VERSION_ullQQVipFlagBitSet > cutVer)) {
                iRet = destBuf.writeUInt64(this.ullQQVipFlagBitSet);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            if (!(VERSION_dwAntScore > cutVer)) {
                iRet = destBuf.writeUInt32(this.dwAntScore);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            if (!(VERSION_iAntRank > cutVer)) {
                iRet = destBuf.writeInt32(this.iAntRank);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            // Reaching here means every step succeeded, so iRet is TDR_NO_ERROR.
            return iRet;
        }

        /// <summary>
        /// Wraps the array in a TdrReadBuf limited to size bytes and unpacks from it. Unlike the
        /// pack wrapper, it sets usedSize even when unpack fails, reporting how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Core reader that mirrors pack, with the same cutVer normalization and field order. A
        /// field absent at this cutVer is set to 0 instead of being read, so data packed at an
        /// older version comes back with zeros in the newer fields. szSignature is the exception
        /// and keeps its previous bytes.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is stored before the 32 limit is checked, so on failure
            // wWearTowerCardCount holds the out-of-range value.
            iRet = srcBuf.readUInt16(ref this.wWearTowerCardCount);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            if ((32 < this.wWearTowerCardCount)) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Reuses the preallocated CardItem objects, so slots past the count keep whatever an
            // earlier read left in them.
            for (int i = 0; (i < this.wWearTowerCardCount); i = (i + 1)) {
                iRet = this.astWearTowerCard[i].unpack(ref srcBuf, cutVer);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            // stWearHero is read in place into the existing object, as in pack, with no presence
            // check.
            iRet = this.stWearHero.unpack(ref srcBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwCleanNum);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwQuestNum);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            if (!(VERSION_dwSvrAreaId > cutVer)) {
                iRet = srcBuf.readUInt32(ref this.dwSvrAreaId);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                // Zeroed so that a reused object does not keep a value from an earlier, newer
                // record.
                this.dwSvrAreaId = 0;
            }
            if (!(VERSION_wMaxStage > cutVer)) {
                iRet = srcBuf.readUInt16(ref this.wMaxStage);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.wMaxStage = 0;
            }
            if (!(VERSION_wPackCardCount > cutVer)) {
                iRet = srcBuf.readUInt16(ref this.wPackCardCount);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.wPackCardCount = 0;
            }
            // The limit guards indexing into the 256-slot array before any card is read.
            if (!(VERSION_astPackCard > cutVer)) {
                if ((256 < this.wPackCardCount)) {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                for (int i_0 = 0; (i_0 < this.wPackCardCount); i_0 = (i_0 + 1)) {
                    iRet = this.astPackCard[i_0].unpack(ref srcBuf, cutVer);
                    if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                        return iRet;
                    }
                }
            }
            else {
                if ((256 < this.wPackCardCount)) {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                for (int i_1 = 0; (i_1 < this.wPackCardCount); i_1 = (i_1 + 1)) {
                    iRet = this.astPackCard[i_1].construct();
                    if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                        return iRet;
                    }
                }
            }
            if (!(VERSION_wPlayerLv > cutVer)) {
                iRet = srcBuf.readUInt16(ref this.wPlayerLv);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.wPlayerLv = 0;
            }
            if (!(VERSION_dwPlayerExp > cutVer)) {
                iRet = srcBuf.readUInt32(ref this.dwPlayerExp);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.dwPlayerExp = 0;
            }
            // Reads the 4-byte length prefix and checks it against the remaining input, against
            // the 256-byte field and against a minimum of 1. It then reads that many bytes and
            // checks that they form exactly one zero-terminated string.
            if (!(VERSION_szSignature > cutVer)) {
                uint isSzSignatureSizeInfoValid = 0;
                iRet = srcBuf.readUInt32(ref isSzSignatureSizeInfoValid);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
                // A prefix longer than the remaining input fails before any signature bytes are
                // copied.
                if ((((int)(isSzSignatureSizeInfoValid)) > srcBuf.getLeftSize())) {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                // A prefix above 256 would overflow the fixed field, so it is refused.
                if ((((int)(isSzSignatureSizeInfoValid)) > this.szSignature.GetLength(0))) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                // The counted bytes must at least hold the terminator, so a prefix of 0 is
                // refused.
                if ((1 > isSzSignatureSizeInfoValid)) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                iRet = srcBuf.readCString(ref this.szSignature, ((int)(isSzSignatureSizeInfoValid)));
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
                // The last counted byte must be the zero terminator that pack writes.
                if ((0 != this.szSignature[(((int)(isSzSignatureSizeInfoValid)) - 1)])) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                // Rejects an early zero inside the counted bytes. For prefix 4, the bytes ab\0\0
                // give length 2, so 3 differs from 4 and unpack fails, while abc\0 gives 3 plus 1
                // and passes.
                int iStrlenPlus1 = (TdrTypeUtil.cstrlen(this.szSignature) + 1);
                if ((isSzSignatureSizeInfoValid != iStrlenPlus1)) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            else {
            }
            // Fields from here on follow the same pattern: read when cutVer reaches the constant,
            // otherwise set to 0.
            if (!(VERSION_wVipLv > cutVer)) {
                iRet = srcBuf.readUInt16(ref this.wVipLv);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.wVipLv = 0;
            }
            if (!(VERSION_wPassStageCnt > cutVer)) {
                iRet = srcBuf.readUInt16(ref this.wPassStageCnt);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.wPassStageCnt = 0;
            }
            if (!(VERSION_dwPassStageRankPercent > cutVer)) {
                iRet = srcBuf.readUInt32(ref this.dwPassStageRankPercent);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.dwPassStageRankPercent = 0;
            }
            if (!(VERSION_wPerfectPassStageCnt > cutVer)) {
                iRet = srcBuf.readUInt16(ref this.wPerfectPassStageCnt);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.wPerfectPassStageCnt = 0;
            }
            if (!(VERSION_iDotaPvpRank > cutVer)) {
                iRet = srcBuf.readInt32(ref this.iDotaPvpRank);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.iDotaPvpRank = 0;
            }
            if (!(VERSION_iMonkeyPvpRank > cutVer)) {
                iRet = srcBuf.readInt32(ref this.iMonkeyPvpRank);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.iMonkeyPvpRank = 0;
            }
            if (!(VERSION_iEndlessRank > cutVer)) {
                iRet = srcBuf.readInt32(ref this.iEndlessRank);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.iEndlessRank = 0;
            }
            if (!(VERSION_dwEndlessScore > cutVer)) {
                iRet = srcBuf.readUInt32(ref this.dwEndlessScore);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.dwEndlessScore = 0;
            }
            if (!(VERSION_ullQQVipFlagBitSet > cutVer)) {
                iRet = srcBuf.readUInt64(ref this.ullQQVipFlagBitSet);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.ullQQVipFlagBitSet = 0;
            }
            if (!(VERSION_dwAntScore > cutVer)) {
                iRet = srcBuf.readUInt32(ref this.dwAntScore);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.dwAntScore = 0;
            }
            if (!(VERSION_iAntRank > cutVer)) {
                iRet = srcBuf.readInt32(ref this.iAntRank);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.iAntRank = 0;
            }
            return iRet;
        }

        /// <summary>
        /// Same parameter checks and usedSize reporting as the unpack wrapper, but it runs load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads a fixed-size image of the record. Every tower-card and pack-card slot, and the
        /// whole 256-byte signature, is read whatever the counts say, and no count limit is
        /// checked. The expected byte sequence therefore differs from pack output, which holds only
        /// counted slots and a length-prefixed signature.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
            // Called on the read buffer before anything is read; pack and unpack never call it.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is stored but neither bounds the loop below nor is compared with 32.
            iRet = srcBuf.readUInt16(ref this.wWearTowerCardCount);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // All 32 slots are loaded through CardItem.load with the same cutVer.
            for (int i = 0; (i < 32); i = (i + 1)) {
                iRet = this.astWearTowerCard[i].load(ref srcBuf, cutVer);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            iRet = this.stWearHero.load(ref srcBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwCleanNum);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwQuestNum);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            if (!(VERSION_dwSvrAreaId > cutVer)) {
                iRet = srcBuf.readUInt32(ref this.dwSvrAreaId);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.dwSvrAreaId = 0;
            }
            if (!(VERSION_wMaxStage > cutVer)) {
                iRet = srcBuf.readUInt16(ref this.wMaxStage);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.wMaxStage = 0;
            }
            if (!(VERSION_wPackCardCount > cutVer)) {
                iRet = srcBuf.readUInt16(ref this.wPackCardCount);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.wPackCardCount = 0;
            }
            // All 256 slots are read, and wPackCardCount only records how many the data marks as
            // valid.
            if (!(VERSION_astPackCard > cutVer)) {
                for (int i_0 = 0; (i_0 < 256); i_0 = (i_0 + 1)) {
                    iRet = this.astPackCard[i_0].load(ref srcBuf, cutVer);
                    if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                        return iRet;
                    }
                }
            }
            else {
                // When cutVer is below 137, all 256 slots are reset through CardItem.construct
                // instead of being read.
                for (int i_1 = 0; (i_1 < 256); i_1 = (i_1 + 1)) {
                    iRet = this.astPackCard[i_1].construct();
                    if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                        return iRet;
                    }
                }
            }
            if (!(VERSION_wPlayerLv > cutVer)) {
                iRet = srcBuf.readUInt16(ref this.wPlayerLv);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.wPlayerLv = 0;
            }
            if (!(VERSION_dwPlayerExp > cutVer)) {
                iRet = srcBuf.readUInt32(ref this.dwPlayerExp);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.dwPlayerExp = 0;
            }
            if (!(VERSION_szSignature > cutVer)) {
                // Reads exactly 256 bytes into the field, with no length prefix and no terminator
                // checks.
                int szSignatureCount = 256;
                iRet = srcBuf.readCString(ref this.szSignature, szSignatureCount);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
            }
            if (!(VERSION_wVipLv > cutVer)) {
                iRet = srcBuf.readUInt16(ref this.wVipLv);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.wVipLv = 0;
            }
            if (!(VERSION_wPassStageCnt > cutVer)) {
                iRet = srcBuf.readUInt16(ref this.wPassStageCnt);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.wPassStageCnt = 0;
            }
            if (!(VERSION_dwPassStageRankPercent > cutVer)) {
                iRet = srcBuf.readUInt32(ref this.dwPassStageRankPercent);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.dwPassStageRankPercent = 0;
            }
            if (!(VERSION_wPerfectPassStageCnt > cutVer)) {
                iRet = srcBuf.readUInt16(ref this.wPerfectPassStageCnt);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.wPerfectPassStageCnt = 0;
            }
            if (!(VERSION_iDotaPvpRank > cutVer)) {
                iRet = srcBuf.readInt32(ref this.iDotaPvpRank);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.iDotaPvpRank = 0;
            }
            if (!(VERSION_iMonkeyPvpRank > cutVer)) {
                iRet = srcBuf.readInt32(ref this.iMonkeyPvpRank);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.iMonkeyPvpRank = 0;
            }
            if (!(VERSION_iEndlessRank > cutVer)) {
                iRet = srcBuf.readInt32(ref this.iEndlessRank);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.iEndlessRank = 0;
            }
            if (!(VERSION_dwEndlessScore > cutVer)) {
                iRet = srcBuf.readUInt32(ref this.dwEndlessScore);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.dwEndlessScore = 0;
            }
            if (!(VERSION_ullQQVipFlagBitSet > cutVer)) {
                iRet = srcBuf.readUInt64(ref this.ullQQVipFlagBitSet);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.ullQQVipFlagBitSet = 0;
            }
            if (!(VERSION_dwAntScore > cutVer)) {
                iRet = srcBuf.readUInt32(ref this.dwAntScore);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.dwAntScore = 0;
            }
            if (!(VERSION_iAntRank > cutVer)) {
                iRet = srcBuf.readInt32(ref this.iAntRank);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            else {
                this.iAntRank = 0;
            }
            return iRet;
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and returns its text through buffer, even when rendering
        /// stops early with an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints every field in declaration order with no cutVer gating, so fields absent from an
        /// older version still show, as 0 after unpack. Array entries are printed with their index.
        /// Nested cards get indent + 1, but a negative indent is passed to them unchanged.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wWearTowerCardCount]", "{0:d}", this.wWearTowerCardCount);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // An out-of-range count stops the output after the count line, with
            // TDR_ERR_REFER_SURPASS_COUNT.
            if ((32 < this.wWearTowerCardCount)) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; (i < this.wWearTowerCardCount); i = (i + 1)) {
                // Null slots are skipped. The constructor fills every slot, so a null appears here
                // only if a caller replaced an entry.
                if ((null 
                            == this.astWearTowerCard[i])) {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astWearTowerCard]", i, true);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
                if ((0 > indent)) {
                    iRet = this.astWearTowerCard[i].visualize(ref destBuf, indent, separator);
                }
                else {
                    iRet = this.astWearTowerCard[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            // Header line for the nested hero card, whose own fields follow at the deeper indent.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWearHero]", true);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            if ((0 > indent)) {
                iRet = this.stWearHero.visualize(ref destBuf, indent, separator);
            }
            else {
                iRet = this.stWearHero.visualize(ref destBuf, (indent + 1), separator);
            }
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCleanNum]", "{0:d}", this.dwCleanNum);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwQuestNum]", "{0:d}", this.dwQuestNum);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSvrAreaId]", "{0:d}", this.dwSvrAreaId);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaxStage]", "{0:d}", this.wMaxStage);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPackCardCount]", "{0:d}", this.wPackCardCount);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // Same limit as in pack and unpack, checked after the count line is printed.
            if ((256 < this.wPackCardCount)) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i_0 = 0; (i_0 < this.wPackCardCount); i_0 = (i_0 + 1)) {
                if ((null 
                            == this.astPackCard[i_0])) {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPackCard]", i_0, true);
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
                if ((0 > indent)) {
                    iRet = this.astPackCard[i_0].visualize(ref destBuf, indent, separator);
                }
                else {
                    iRet = this.astPackCard[i_0].visualize(ref destBuf, (indent + 1), separator);
                }
                if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                    return iRet;
                }
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPlayerLv]", "{0:d}", this.wPlayerLv);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPlayerExp]", "{0:d}", this.dwPlayerExp);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // The signature goes through printString as text rather than through the numeric
            // format used elsewhere.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSignature]", this.szSignature);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wVipLv]", "{0:d}", this.wVipLv);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPassStageCnt]", "{0:d}", this.wPassStageCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPassStageRankPercent]", "{0:d}", this.dwPassStageRankPercent);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPerfectPassStageCnt]", "{0:d}", this.wPerfectPassStageCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDotaPvpRank]", "{0:d}", this.iDotaPvpRank);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonkeyPvpRank]", "{0:d}", this.iMonkeyPvpRank);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndlessRank]", "{0:d}", this.iEndlessRank);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEndlessScore]", "{0:d}", this.dwEndlessScore);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullQQVipFlagBitSet]", "{0:d}", this.ullQQVipFlagBitSet);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAntScore]", "{0:d}", this.dwAntScore);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAntRank]", "{0:d}", this.iAntRank);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Compares size with the array length, wraps the array in a TdrReadBuf and delegates. The
        /// result is the delegate's error unless these parameters are invalid.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf and without changing
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
