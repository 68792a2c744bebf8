/*
 * Holds a monster's drop list: a 16-bit count and a fixed array of 20 32-bit drop IDs, of which
 * pack, unpack and visualize use the first wValidCount. The byte-array overloads validate the
 * caller's array, wrap it in a TdrWriteBuf or TdrReadBuf and call the buffer overloads, which do
 * the work. pack and unpack write or read the count and then only that many IDs, so the encoded
 * length varies. load instead reads the count and all 20 slots after calling disableEndian. Every
 * path stops at the first buffer error and returns it.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class ResMonsterDropInfo : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;

        /// <summary>
        /// Number of leading DropIDs entries in use; pack, unpack and visualize reject values above
        /// 20 with TDR_ERR_TOO_MANY_OCCUR_FOR_A_ARRAY.
        /// </summary>
        public ushort wValidCount;
        public uint[] DropIDs;

        public ResMonsterDropInfo()
        {
            // The constructor allocates 20 slots, and the hard-coded 20 in every loop and check
            // relies on this length.
            this.DropIDs = new uint[20];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// buffer and usedSize change only on success; size caps how many bytes the writer may use
        /// and must not exceed the array length.
        /// </summary>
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
        /// The encoded length is 2 + 4 × wValidCount bytes. With wValidCount 3 the output is 14
        /// bytes: the count, then DropIDs[0..2].
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (ResMonsterDropInfo.CURRVERSION < cutVer))
            {
                cutVer = ResMonsterDropInfo.CURRVERSION;
            }

            if (ResMonsterDropInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_BIGGER_THAN_BASEVERSION;
            }

            iRet = destBuf.writeUInt16(this.wValidCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }





            // The count has already been written when this check fails, so destBuf holds a partial
            // record after the error.
            if (20 < this.wValidCount)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_OCCUR_FOR_A_ARRAY;
            }
            for (int i0 = 0; i0 < this.wValidCount; ++i0)
            {
                iRet = destBuf.writeUInt32(this.DropIDs[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// usedSize is set whether or not unpack succeeds, giving the bytes consumed up to the
        /// error.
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
        /// Fills DropIDs[0..wValidCount-1] from the buffer. Slots past the count keep what they
        /// held before, for example from an earlier unpack of a longer list.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (ResMonsterDropInfo.CURRVERSION < cutVer))
            {
                cutVer = ResMonsterDropInfo.CURRVERSION;
            }

            if (ResMonsterDropInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_BIGGER_THAN_BASEVERSION;
            }

            iRet = srcBuf.readUInt16(ref this.wValidCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }





            // This guards the loop below, which would otherwise index past the end of the 20-slot
            // DropIDs for a larger count.
            if (20 < this.wValidCount)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_OCCUR_FOR_A_ARRAY;
            }
            for (int i0 = 0; i0 < this.wValidCount; ++i0)
            {
                iRet = srcBuf.readUInt32(ref this.DropIDs[i0]);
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
        /// After disableEndian, this reads the count and then all 20 slots whatever wValidCount
        /// says. A loaded record therefore consumes 2 + 80 = 82 bytes, and the count is not
        /// range-checked here.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (ResMonsterDropInfo.CURRVERSION < cutVer))
            {
                cutVer = ResMonsterDropInfo.CURRVERSION;
            }

            if (ResMonsterDropInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_BIGGER_THAN_BASEVERSION;
            }

            iRet = srcBuf.readUInt16(ref this.wValidCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }





            for (int i0 = 0; i0 < 20; ++i0)
            {
                iRet = srcBuf.readUInt32(ref this.DropIDs[i0]);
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
        /// Emits the count line, then an array header from printArray carrying the count, then the
        /// first wValidCount IDs in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wValidCount]", "{0:d}", this.wValidCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // This is checked after the count line is printed, so with a count above 20 the text
            // ends at that line with no array.
            if (20 < this.wValidCount)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_OCCUR_FOR_A_ARRAY;
            }
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[DropIDs]", this.wValidCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for (int i0 = 0; i0 < this.wValidCount; ++i0)
            {
                iRet = destBuf.sprintf(" {0:d}", this.DropIDs[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Each element value is preceded by a space; a single separator ends the whole array
            // line.
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// The buffer overload returns TDR_ERR_SEQUENCE_CAN_NOT_GETSIZEINFO for any input. This
        /// method can only add TDR_ERR_INVALID_BUF when the array is empty or shorter than size.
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

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_SEQUENCE_CAN_NOT_GETSIZEINFO;
        }
    }
}
