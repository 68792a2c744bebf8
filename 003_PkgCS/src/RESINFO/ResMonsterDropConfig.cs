/*
 * Holds one drop table record: an ID, a total probability, a count and a fixed array of 20 detail
 * entries, and moves it to and from TDR buffers. pack and unpack handle the three scalars and then
 * only the first wValidCount entries, rejecting counts above 20. load reads the scalars and then
 * all 20 entries regardless of the count, after calling disableEndian on the reader. visualize
 * prints the scalars and each counted entry one indent level deeper; the byte-array overloads only
 * check the array, wrap it and delegate.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class ResMonsterDropConfig : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;

        public uint dwDropID;
        public uint dwTotalProbability;
        public ushort wValidCount;
        /// <summary>
        /// Always 20 entries long; wValidCount tells pack, unpack and visualize how many of them,
        /// from index 0, are in use.
        /// </summary>
        public ResMonsterDropDetailInfo[] astDropDetails;

        public ResMonsterDropConfig()
        {
            // Every slot is filled here so that unpack and load can call into any entry without a
            // null check.
            astDropDetails = new ResMonsterDropDetailInfo[20];
            for (int i = 0; i < 20; i++)
            {
                this.astDropDetails[i] = new ResMonsterDropDetailInfo();
            }
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUF;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes dwDropID, dwTotalProbability, wValidCount, then the counted entries, returning at
        /// the first failure with earlier bytes already in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // For example cutVer 0 or 9 becomes CURRVERSION 1, which also satisfies BASEVERSION 1.
            if ((0 == cutVer) || (ResMonsterDropConfig.CURRVERSION < cutVer))
            {
                cutVer = ResMonsterDropConfig.CURRVERSION;
            }

            if (ResMonsterDropConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_BIGGER_THAN_BASEVERSION;
            }

            iRet = destBuf.writeUInt32(this.dwDropID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(this.dwTotalProbability);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(this.wValidCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }




            // Checked after the count is already written; it also keeps the loop below within
            // indices 0..19, so 21 returns TDR_ERR_TOO_MANY_OCCUR_FOR_A_ARRAY rather than indexing
            // past the array.
            if (20 < this.wValidCount)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_OCCUR_FOR_A_ARRAY;
            }
            // With wValidCount 3, entries 0, 1 and 2 are packed with the same cutVer and entries
            // 3..19 are not written at all.
            for (int i0 = 0; i0 < this.wValidCount; ++i0)
            {
                iRet = this.astDropDetails[i0].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// usedSize is taken from the reader even when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUF;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads in exactly the order pack writes, so the byte length depends on wValidCount.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (ResMonsterDropConfig.CURRVERSION < cutVer))
            {
                cutVer = ResMonsterDropConfig.CURRVERSION;
            }

            if (ResMonsterDropConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_BIGGER_THAN_BASEVERSION;
            }

            iRet = srcBuf.readUInt32(ref this.dwDropID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwTotalProbability);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref this.wValidCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }




            // Entries at or beyond the count are not read and keep their earlier values, from the
            // constructor or a previous unpack.
            if (20 < this.wValidCount)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_OCCUR_FOR_A_ARRAY;
            }
            for (int i0 = 0; i0 < this.wValidCount; ++i0)
            {
                iRet = this.astDropDetails[i0].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUF;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Unlike unpack, load ignores wValidCount when reading entries and always expects all 20
        /// of them in srcBuf, so its layout has a fixed number of entries.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (ResMonsterDropConfig.CURRVERSION < cutVer))
            {
                cutVer = ResMonsterDropConfig.CURRVERSION;
            }

            if (ResMonsterDropConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_BIGGER_THAN_BASEVERSION;
            }

            iRet = srcBuf.readUInt32(ref this.dwDropID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwTotalProbability);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref this.wValidCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }




            // No count check is needed here because the loop bound is the array length itself.
            for (int i0 = 0; i0 < 20; ++i0)
            {
                iRet = this.astDropDetails[i0].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return iRet;
        }



        /// <summary>
        /// Prints the three scalars first, so a count above 20 fails only after they are already in
        /// destBuf.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDropID]", "{0:d}", this.dwDropID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTotalProbability]", "{0:d}", this.dwTotalProbability);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wValidCount]", "{0:d}", this.wValidCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (20 < this.wValidCount)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_OCCUR_FOR_A_ARRAY;
            }
            for (int i0 = 0; i0 < this.wValidCount; ++i0)
            {
                // Slots replaced with null from outside are skipped without a header line.
                if (null == this.astDropDetails[i0]) continue;
                // Writes an "[astDropDetails]" header carrying the index i0 before the entry's own
                // fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDropDetails]", i0, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed down unchanged; otherwise the entry is nested one
                // level deeper, for example indent 2 becomes 3.
                if (0 > indent)
                {
                    iRet = this.astDropDetails[i0].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astDropDetails[i0].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Even a buffer that passes the length check ends in the error from the overload below,
        /// with sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUF;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_SEQUENCE_CAN_NOT_GETSIZEINFO without reading srcBuf.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_SEQUENCE_CAN_NOT_GETSIZEINFO;
        }
    }
}
