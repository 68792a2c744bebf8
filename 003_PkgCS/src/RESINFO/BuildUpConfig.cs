/*
 * Holds one record of fixed-capacity fields and converts it between the object and bytes through
 * the tsf4g TDR runtime, and into readable text. The constructor allocates every byte array and
 * every nested-element slot in advance, and all the readers and writers rely on those allocations.
 * pack and unpack use a compact layout: each string carries a 4-byte length prefix, and only the
 * counted entries of each list are sent. load reads a fixed-width layout with no prefixes, where
 * every string and every array slot takes its full capacity. visualize walks the fields in the
 * same order as pack, and getSizeInfo reports that it is not supported.
 */
namespace RESINFO
{
    using tsf4g_tdr_csharp;

    public class BuildUpConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Lowest layout version the readers and writers accept; any requested cutVer below it,
        /// after clamping, is rejected with TDR_ERR_VERSION_UNKNOWN.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Version used when the caller passes 0 or a cutVer newer than this. With both constants
        /// at 1, a cutVer of 0 or 7 is treated as 1.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        public ushort wType;
        public ushort wLevel;
        /// <summary>
        /// Zero-terminated byte string with a 32-byte capacity set by the constructor; pack accepts
        /// at most 31 characters so the terminator still fits.
        /// </summary>
        public byte[] szModel;
        public byte[] szBuildModel;
        public byte[] szIcon;
        public byte[] szUnLockIcon;
        public uint dwBoomValue;
        /// <summary>
        /// Number of leading astCostList entries that pack and unpack send; pack, unpack and
        /// visualize reject values above 4, the allocated slot count.
        /// </summary>
        public ushort wCostNum;
        public CostConfig[] astCostList;
        /// <summary>
        /// Number of leading astCostItemList entries that pack and unpack send; values above 3 are
        /// rejected with TDR_ERR_LOGIC_ERROR.
        /// </summary>
        public byte bCostItemNum;
        public ResCostItem[] astCostItemList;
        public uint dwBulidTime;
        public uint dwDeleteTime;
        /// <summary>
        /// Zero-terminated byte string with a 512-byte capacity, so pack accepts at most 511
        /// characters.
        /// </summary>
        public byte[] szUpgradDesc;
        /// <summary>
        /// Number of leading astLimitList entries that pack and unpack send; values above 5 are
        /// rejected.
        /// </summary>
        public ushort wLimitNum;
        public KVConfig[] astLimitList;
        /// <summary>
        /// Has no count field: pack, unpack, load and visualize always process all five entries.
        /// </summary>
        public RewardAttrItem[] astRewardAttrItem;

        /// <summary>
        /// Allocates each string buffer and each nested element up front. pack and unpack index
        /// these slots and write into these arrays directly, so replacing an array with a shorter
        /// or null one would break them.
        /// </summary>
        public BuildUpConfig()
        {
            this.szModel = new byte[32];
            this.szBuildModel = new byte[32];
            this.szIcon = new byte[32];
            this.szUnLockIcon = new byte[32];
            this.astCostList = new CostConfig[4];
            for (int i = 0; i < 4; i++)
            {
                this.astCostList[i] = new CostConfig();
            }
            this.astCostItemList = new ResCostItem[3];
            for (int i = 0; i < 3; i++)
            {
                this.astCostItemList[i] = new ResCostItem();
            }
            this.szUpgradDesc = new byte[512];
            this.astLimitList = new KVConfig[5];
            for (int i = 0; i < 5; i++)
            {
                this.astLimitList[i] = new KVConfig();
            }
            this.astRewardAttrItem = new RewardAttrItem[5];
            for (int i = 0; i < 5; i++)
            {
                this.astRewardAttrItem[i] = new RewardAttrItem();
            }
        }

        /// <summary>
        /// Does no work and always reports TDR_NO_ERROR; field defaults come from the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            return _ret;
        }

        /// <summary>
        /// Wraps a caller byte array in a TdrWriteBuf limited to size bytes. The buffer reference
        /// and usedSize are copied back only when packing succeeds, so on any error usedSize keeps
        /// the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array before any writing
            // starts.
            if ((null == buffer) ||(0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_IN_COMPATIBLE;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType _ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == _ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return _ret;
        }

        /// <summary>
        /// Writes the fields in declaration order, stopping at the first error. The compact layout
        /// is: fixed-width numbers, then each string as a 4-byte length followed by its characters
        /// and terminator, then each list as its count followed by that many packed elements.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps the requested version: 0 means current, and anything newer than CURRVERSION
            // is lowered to it. The clamped value is passed on to the nested elements' pack calls.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_UNKNOWN;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt16(wType)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt16(wLevel)))
            {
            return _ret;
            }

            // Reserves a 4-byte slot for the string's length and remembers where it is. The length
            // is only known after the characters are written, so it is filled in afterwards.
            int szModelUsedSizePos = destBuf.getUsedSize();
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.reserve(4)))
            {
            return _ret;
            }

            int szModelBeginPos = destBuf.getUsedSize();

            // cstrlen counts bytes up to the first zero. A length of 32 would leave no room for
            // the terminator in the 32-byte field, so it is rejected with TDR_ERR_INDEX_OVERFLOW.
            int szModelLength = TdrTypeUtil.cstrlen(szModel);
            if (szModelLength >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeCString(szModel, szModelLength)))
            {
            return _ret;
            }

            // Writes the terminator explicitly, because only the counted characters were copied;
            // unpack requires the last byte of the string to be zero.
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt8(0)))
            {
            return _ret;
            }

            // Example: "abc" writes 3 characters plus the terminator, so the used size is 4. That
            // value is back-patched into the reserved slot, and the string takes 8 bytes in total.
            int szModelUsedSize = destBuf.getUsedSize() - szModelBeginPos;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt32((uint)szModelUsedSize, szModelUsedSizePos)))
            {
                return _ret;
            }

            // Same reserve, write and back-patch sequence as szModel, with the same 32-byte limit.
            int szBuildModelUsedSizePos = destBuf.getUsedSize();
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.reserve(4)))
            {
            return _ret;
            }

            int szBuildModelBeginPos = destBuf.getUsedSize();

            int szBuildModelLength = TdrTypeUtil.cstrlen(szBuildModel);
            if (szBuildModelLength >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeCString(szBuildModel, szBuildModelLength)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt8(0)))
            {
            return _ret;
            }

            int szBuildModelUsedSize = destBuf.getUsedSize() - szBuildModelBeginPos;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt32((uint)szBuildModelUsedSize, szBuildModelUsedSizePos)))
            {
                return _ret;
            }

            // Same length-prefixed encoding as the other model strings.
            int szIconUsedSizePos = destBuf.getUsedSize();
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.reserve(4)))
            {
            return _ret;
            }

            int szIconBeginPos = destBuf.getUsedSize();

            int szIconLength = TdrTypeUtil.cstrlen(szIcon);
            if (szIconLength >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeCString(szIcon, szIconLength)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt8(0)))
            {
            return _ret;
            }

            int szIconUsedSize = destBuf.getUsedSize() - szIconBeginPos;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt32((uint)szIconUsedSize, szIconUsedSizePos)))
            {
                return _ret;
            }

            // Same length-prefixed encoding; the limit is again 31 characters plus the terminator.
            int szUnLockIconUsedSizePos = destBuf.getUsedSize();
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.reserve(4)))
            {
            return _ret;
            }

            int szUnLockIconBeginPos = destBuf.getUsedSize();

            int szUnLockIconLength = TdrTypeUtil.cstrlen(szUnLockIcon);
            if (szUnLockIconLength >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeCString(szUnLockIcon, szUnLockIconLength)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt8(0)))
            {
            return _ret;
            }

            int szUnLockIconUsedSize = destBuf.getUsedSize() - szUnLockIconBeginPos;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt32((uint)szUnLockIconUsedSize, szUnLockIconUsedSizePos)))
            {
                return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt32(dwBoomValue)))
            {
            return _ret;
            }

            // The count is written before it is checked. If it exceeds 4, the error is returned
            // with the count already in destBuf, and the byte-array overload then reports no
            // usedSize.
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt16(wCostNum)))
            {
            return _ret;
            }

            if (4 < wCostNum)
            {
            return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
            }

            // Only the first wCostNum entries are written. For example, with wCostNum 2, slots 2
            // and 3 stay in memory but are not sent, and unpack leaves them untouched.
            for (int i = 0; i < wCostNum; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = astCostList[i].pack(ref destBuf, cutVer)))
                {
                    return _ret;
                }
            }

            // Single-byte count, checked against the 3 allocated slots after it has been written.
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt8(bCostItemNum)))
            {
            return _ret;
            }

            if (3 < bCostItemNum)
            {
            return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
            }

            for (int i = 0; i < bCostItemNum; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = astCostItemList[i].pack(ref destBuf, cutVer)))
                {
                    return _ret;
                }
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt32(dwBulidTime)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt32(dwDeleteTime)))
            {
            return _ret;
            }

            // Same reserve and back-patch sequence, but the check against 512 means up to 511
            // characters are allowed.
            int szUpgradDescUsedSizePos = destBuf.getUsedSize();
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.reserve(4)))
            {
            return _ret;
            }

            int szUpgradDescBeginPos = destBuf.getUsedSize();

            int szUpgradDescLength = TdrTypeUtil.cstrlen(szUpgradDesc);
            if (szUpgradDescLength >= 512)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeCString(szUpgradDesc, szUpgradDescLength)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt8(0)))
            {
            return _ret;
            }

            int szUpgradDescUsedSize = destBuf.getUsedSize() - szUpgradDescBeginPos;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt32((uint)szUpgradDescUsedSize, szUpgradDescUsedSizePos)))
            {
                return _ret;
            }

            // Count for astLimitList; the bound of 5 matches the constructor's allocation.
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = destBuf.writeUInt16(wLimitNum)))
            {
            return _ret;
            }

            if (5 < wLimitNum)
            {
            return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
            }

            for (int i = 0; i < wLimitNum; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = astLimitList[i].pack(ref destBuf, cutVer)))
                {
                    return _ret;
                }
            }

            // Always packs all five entries, whatever they contain, so the packed size includes
            // five elements even when they are unused.
            for (int i = 0; i < 5; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = astRewardAttrItem[i].pack(ref destBuf, cutVer)))
                {
                    return _ret;
                }
            }

            return _ret;
        }

        /// <summary>
        /// Wraps the caller array in a TdrReadBuf limited to size bytes. Unlike pack, usedSize is
        /// assigned even when unpacking fails, so it then shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_IN_COMPATIBLE;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return _ret;
        }

        /// <summary>
        /// Reads fields in exactly the order pack wrote them and stops at the first error. Fields
        /// read before a failure keep their new values, and the remaining fields keep their old
        /// ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_UNKNOWN;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt16(ref wType)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt16(ref wLevel)))
            {
            return _ret;
            }

            // Reads the 4-byte length prefix that pack back-patched; the length includes the
            // terminator.
            uint szModelUsedSize = 0;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt32(ref szModelUsedSize)))
            {
                return _ret;
            }

            // The declared length must fit in the unread part of the input, otherwise
            // TDR_ERR_NO_ENOUGH_BUF.
            if ((int)szModelUsedSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
            }

            // The declared length must also fit the 32-byte field, so reading the characters into
            // szModel stays within its capacity.
            if ((int)szModelUsedSize > szModel.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            // A length of zero is rejected, because even an empty string carries its terminator
            // (length 1).
            if ( 1 > szModelUsedSize)
            {
                return TdrError.ErrorType.TDR_ERR_FEW_ELLEMENT;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readCString(ref szModel, (int)szModelUsedSize)))
            {
                return _ret;
            }

            // The final byte read must be the terminator pack writes.
            if (0 != szModel[(int)szModelUsedSize - 1])
            {
                return TdrError.ErrorType.TDR_ERR_USED_SIZE_NOT_MATCH;
            }

            // Rejects embedded zeros. For example, a length of 4 carrying "ab", a zero and another
            // zero gives cstrlen 2, so 2+1=3 does not equal 4, and the result is
            // TDR_ERR_USED_SIZE_NOT_MATCH.
            int szModelLength = TdrTypeUtil.cstrlen(szModel) + 1;
            if (szModelUsedSize != szModelLength)
            {
                return TdrError.ErrorType.TDR_ERR_USED_SIZE_NOT_MATCH;
            }

            // Same length-prefix checks as szModel: room left, capacity 32, at least 1, trailing
            // zero, and no earlier zero.
            uint szBuildModelUsedSize = 0;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt32(ref szBuildModelUsedSize)))
            {
                return _ret;
            }

            if ((int)szBuildModelUsedSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
            }

            if ((int)szBuildModelUsedSize > szBuildModel.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            if ( 1 > szBuildModelUsedSize)
            {
                return TdrError.ErrorType.TDR_ERR_FEW_ELLEMENT;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readCString(ref szBuildModel, (int)szBuildModelUsedSize)))
            {
                return _ret;
            }

            if (0 != szBuildModel[(int)szBuildModelUsedSize - 1])
            {
                return TdrError.ErrorType.TDR_ERR_USED_SIZE_NOT_MATCH;
            }

            int szBuildModelLength = TdrTypeUtil.cstrlen(szBuildModel) + 1;
            if (szBuildModelUsedSize != szBuildModelLength)
            {
                return TdrError.ErrorType.TDR_ERR_USED_SIZE_NOT_MATCH;
            }

            // Same validated length-prefixed read, into the 32-byte szIcon.
            uint szIconUsedSize = 0;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt32(ref szIconUsedSize)))
            {
                return _ret;
            }

            if ((int)szIconUsedSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
            }

            if ((int)szIconUsedSize > szIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            if ( 1 > szIconUsedSize)
            {
                return TdrError.ErrorType.TDR_ERR_FEW_ELLEMENT;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readCString(ref szIcon, (int)szIconUsedSize)))
            {
                return _ret;
            }

            if (0 != szIcon[(int)szIconUsedSize - 1])
            {
                return TdrError.ErrorType.TDR_ERR_USED_SIZE_NOT_MATCH;
            }

            int szIconLength = TdrTypeUtil.cstrlen(szIcon) + 1;
            if (szIconUsedSize != szIconLength)
            {
                return TdrError.ErrorType.TDR_ERR_USED_SIZE_NOT_MATCH;
            }

            // Same validated length-prefixed read, into the 32-byte szUnLockIcon.
            uint szUnLockIconUsedSize = 0;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt32(ref szUnLockIconUsedSize)))
            {
                return _ret;
            }

            if ((int)szUnLockIconUsedSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
            }

            if ((int)szUnLockIconUsedSize > szUnLockIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            if ( 1 > szUnLockIconUsedSize)
            {
                return TdrError.ErrorType.TDR_ERR_FEW_ELLEMENT;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readCString(ref szUnLockIcon, (int)szUnLockIconUsedSize)))
            {
                return _ret;
            }

            if (0 != szUnLockIcon[(int)szUnLockIconUsedSize - 1])
            {
                return TdrError.ErrorType.TDR_ERR_USED_SIZE_NOT_MATCH;
            }

            int szUnLockIconLength = TdrTypeUtil.cstrlen(szUnLockIcon) + 1;
            if (szUnLockIconUsedSize != szUnLockIconLength)
            {
                return TdrError.ErrorType.TDR_ERR_USED_SIZE_NOT_MATCH;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt32(ref dwBoomValue)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt16(ref wCostNum)))
            {
            return _ret;
            }

            // Bounds the received count before the loop, because astCostList has only 4 slots to
            // fill.
            if (4 < wCostNum)
            {
            return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
            }

            // Fills the existing slots in place. Entries at or beyond wCostNum keep whatever
            // values they held before the call.
            for (int i = 0; i < wCostNum; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = astCostList[i].unpack(ref srcBuf, cutVer)))
                {
                    return _ret;
                }
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt8(ref bCostItemNum)))
            {
            return _ret;
            }

            // Bounds the single-byte count to the 3 allocated slots.
            if (3 < bCostItemNum)
            {
            return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
            }

            for (int i = 0; i < bCostItemNum; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = astCostItemList[i].unpack(ref srcBuf, cutVer)))
                {
                    return _ret;
                }
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt32(ref dwBulidTime)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt32(ref dwDeleteTime)))
            {
            return _ret;
            }

            // Same validated read as the other strings, but checked against the 512-byte capacity
            // of szUpgradDesc.
            uint szUpgradDescUsedSize = 0;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt32(ref szUpgradDescUsedSize)))
            {
                return _ret;
            }

            if ((int)szUpgradDescUsedSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
            }

            if ((int)szUpgradDescUsedSize > szUpgradDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            if ( 1 > szUpgradDescUsedSize)
            {
                return TdrError.ErrorType.TDR_ERR_FEW_ELLEMENT;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readCString(ref szUpgradDesc, (int)szUpgradDescUsedSize)))
            {
                return _ret;
            }

            if (0 != szUpgradDesc[(int)szUpgradDescUsedSize - 1])
            {
                return TdrError.ErrorType.TDR_ERR_USED_SIZE_NOT_MATCH;
            }

            int szUpgradDescLength = TdrTypeUtil.cstrlen(szUpgradDesc) + 1;
            if (szUpgradDescUsedSize != szUpgradDescLength)
            {
                return TdrError.ErrorType.TDR_ERR_USED_SIZE_NOT_MATCH;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt16(ref wLimitNum)))
            {
            return _ret;
            }

            // Bounds wLimitNum to the 5 allocated slots before reading entries.
            if (5 < wLimitNum)
            {
            return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
            }

            for (int i = 0; i < wLimitNum; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = astLimitList[i].unpack(ref srcBuf, cutVer)))
                {
                    return _ret;
                }
            }

            // Reads exactly five entries, matching pack, which always writes all five.
            for (int i = 0; i < 5; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = astRewardAttrItem[i].unpack(ref srcBuf, cutVer)))
                {
                    return _ret;
                }
            }

            return _ret;
        }

        /// <summary>
        /// Same argument checks and usedSize reporting as the unpack byte-array overload, but reads
        /// the fixed-width layout through load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_IN_COMPATIBLE;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return _ret;
        }

        /// <summary>
        /// Reads a fixed-width layout with no length prefixes and no count checks. Each string
        /// takes its full capacity and every array slot is read regardless of the counts. The same
        /// record therefore takes a different number of bytes here than in unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Switches the read buffer's endian handling off before any field is read. It is not
            // switched back here, so the caller's srcBuf stays in that mode afterwards.
            srcBuf.disableEndian();

            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_UNKNOWN;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt16(ref wType)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt16(ref wLevel)))
            {
            return _ret;
            }

            // Reads all 32 bytes of the field, whatever the string's length; no terminator or
            // length check is made in this path.
            int szModelUsedSize = 32;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readCString(ref szModel, szModelUsedSize)))
            {
                return _ret;
            }

            int szBuildModelUsedSize = 32;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readCString(ref szBuildModel, szBuildModelUsedSize)))
            {
                return _ret;
            }

            int szIconUsedSize = 32;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readCString(ref szIcon, szIconUsedSize)))
            {
                return _ret;
            }

            int szUnLockIconUsedSize = 32;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readCString(ref szUnLockIcon, szUnLockIconUsedSize)))
            {
                return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt32(ref dwBoomValue)))
            {
            return _ret;
            }

            // The count is stored but not used to limit the loop below, and it is not checked
            // against 4.
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt16(ref wCostNum)))
            {
            return _ret;
            }

            // Always loads all four slots, because the fixed layout reserves space for each one.
            for (int i = 0; i < 4; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = astCostList[i].load(ref srcBuf, cutVer)))
                {
                    return _ret;
                }
            }

            // Stored without a bound check; the loop below always loads all three slots.
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt8(ref bCostItemNum)))
            {
            return _ret;
            }

            for (int i = 0; i < 3; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = astCostItemList[i].load(ref srcBuf, cutVer)))
                {
                    return _ret;
                }
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt32(ref dwBulidTime)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt32(ref dwDeleteTime)))
            {
            return _ret;
            }

            // Reads all 512 bytes of the description field.
            int szUpgradDescUsedSize = 512;
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readCString(ref szUpgradDesc, szUpgradDescUsedSize)))
            {
                return _ret;
            }

            // Stored without a bound check; all five astLimitList slots are loaded regardless of
            // its value.
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = srcBuf.readUInt16(ref wLimitNum)))
            {
            return _ret;
            }

            for (int i = 0; i < 5; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = astLimitList[i].load(ref srcBuf, cutVer)))
                {
                    return _ret;
                }
            }

            for (int i = 0; i < 5; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = astRewardAttrItem[i].load(ref srcBuf, cutVer)))
                {
                    return _ret;
                }
            }

            return _ret;
        }

        /// <summary>
        /// Formats into a fresh TdrVisualBuf and copies its text into buffer, even if formatting
        /// stopped early with an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType _ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return _ret;
        }

        /// <summary>
        /// Prints each field in pack order, labelled with its bracketed name. Nested elements are
        /// printed after an index line, one level deeper unless indent is negative. The same count
        /// bounds as pack apply, so an oversized count stops output with TDR_ERR_LOGIC_ERROR.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wType]","{0:d}", wType)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]","{0:d}", wLevel)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szModel]", szModel)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBuildModel]", szBuildModel)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUnLockIcon]", szUnLockIcon)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBoomValue]","{0:d}", dwBoomValue)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCostNum]","{0:d}", wCostNum)))
            {
            return _ret;
            }

            // The count has already been printed when this check fails, so the partial text
            // includes the offending value.
            if (4 < wCostNum)
            {
            return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
            }

            for (int i = 0; i < wCostNum; i++)
            {
                // Null slots are skipped without printing their index line.
                if (null == astCostList[i])
                {
                    continue;
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCostList]", i, true))) 
                {
                    return _ret;
                }

                // A negative indent is passed to nested elements unchanged instead of being
                // increased.
                if (0 > indent)
                {
                    _ret = astCostList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    _ret = astCostList[i].visualize(ref destBuf, (indent + 1) , separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }
            }

            // This count is printed as two hex digits, unlike the decimal counts; for example, 3
            // is shown as 0x03.
            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCostItemNum]","0x{0:x2}", bCostItemNum)))
            {
            return _ret;
            }

            if (3 < bCostItemNum)
            {
            return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
            }

            for (int i = 0; i < bCostItemNum; i++)
            {
                if (null == astCostItemList[i])
                {
                    continue;
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCostItemList]", i, true))) 
                {
                    return _ret;
                }

                if (0 > indent)
                {
                    _ret = astCostItemList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    _ret = astCostItemList[i].visualize(ref destBuf, (indent + 1) , separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBulidTime]","{0:d}", dwBulidTime)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDeleteTime]","{0:d}", dwDeleteTime)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUpgradDesc]", szUpgradDesc)))
            {
            return _ret;
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLimitNum]","{0:d}", wLimitNum)))
            {
            return _ret;
            }

            // Same bound as pack for wLimitNum, applied after the count has been printed.
            if (5 < wLimitNum)
            {
            return TdrError.ErrorType.TDR_ERR_LOGIC_ERROR;
            }

            for (int i = 0; i < wLimitNum; i++)
            {
                if (null == astLimitList[i])
                {
                    continue;
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLimitList]", i, true))) 
                {
                    return _ret;
                }

                if (0 > indent)
                {
                    _ret = astLimitList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    _ret = astLimitList[i].visualize(ref destBuf, (indent + 1) , separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }
            }

            // Prints all five reward entries, matching pack and unpack, which have no count for
            // this array.
            for (int i = 0; i < 5; i++)
            {
                if (null == astRewardAttrItem[i])
                {
                    continue;
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != (_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRewardAttrItem]", i, true))) 
                {
                    return _ret;
                }

                if (0 > indent)
                {
                    _ret = astRewardAttrItem[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    _ret = astRewardAttrItem[i].visualize(ref destBuf, (indent + 1) , separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
                {
                    return _ret;
                }
            }

            return _ret;
        }


        /// <summary>
        /// Checks only the array length and size, then passes a new read buffer to the overload
        /// below. Its result is therefore TDR_ERR_ARG_IN_COMPATIBLE or TDR_ERR_NOT_SUPPORT_VERSION,
        /// and sizeInfo is never assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_IN_COMPATIBLE;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _ret = getSizeInfo(srcBuf, ref sizeInfo);

            return _ret;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_NOT_SUPPORT_VERSION without reading srcBuf or setting sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_VERSION;
        }
    }


}
