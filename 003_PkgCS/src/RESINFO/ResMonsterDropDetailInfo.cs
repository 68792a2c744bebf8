/*
 * Holds one monster-drop entry, a 16-bit monster ID and a 32-bit probability, and converts it
 * between fields and bytes with the tsf4g_tdr_csharp buffers. The byte-array methods check the
 * caller's array, wrap it in a TdrWriteBuf or TdrReadBuf and hand off to the buffer overloads. The
 * buffer overloads also let an entry be written into or read from a buffer that an enclosing
 * record shares. pack and unpack move the two fields in the same order, six bytes in all. load
 * does the same reads after calling disableEndian, and visualize renders both fields as labelled
 * text.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class ResMonsterDropDetailInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so the version checks below accept every cutVer: 0 or anything
        /// above 1 is clamped to 1, and 1 is not below BASEVERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;

        /// <summary>
        /// The fields follow the write and read order: wMonsterID takes bytes 0-1 of the entry and
        /// dwProbability takes bytes 2-5.
        /// </summary>
        public ushort wMonsterID;
        public uint dwProbability;

        public ResMonsterDropDetailInfo()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// Packs into a caller array; size bounds the bytes the writer may use and must not exceed
        /// the array length. buffer and usedSize are assigned only when packing succeeds, so on
        /// failure usedSize keeps the caller's value.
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
        /// Appends the two fields to destBuf at its current position. An error from either write is
        /// returned at once, and any bytes already written stay in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Example: a cutVer of 0 or 7 becomes CURRVERSION (1), and the check that follows then
            // compares 1 against BASEVERSION.
            if ((0 == cutVer) || (ResMonsterDropDetailInfo.CURRVERSION < cutVer))
            {
                cutVer = ResMonsterDropDetailInfo.CURRVERSION;
            }

            if (ResMonsterDropDetailInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_BIGGER_THAN_BASEVERSION;
            }

            iRet = destBuf.writeUInt16(this.wMonsterID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }






            iRet = destBuf.writeUInt32(this.dwProbability);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, reporting how far the reader
        /// got before the error.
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
        /// Reads the fields in pack's order, so bytes from pack round-trip. If the buffer is short,
        /// the failing read returns its error and the later field keeps its old value.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (ResMonsterDropDetailInfo.CURRVERSION < cutVer))
            {
                cutVer = ResMonsterDropDetailInfo.CURRVERSION;
            }

            if (ResMonsterDropDetailInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_BIGGER_THAN_BASEVERSION;
            }

            iRet = srcBuf.readUInt16(ref this.wMonsterID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }






            iRet = srcBuf.readUInt32(ref this.dwProbability);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
        /// Makes the same reads as unpack with the same version handling, preceded by disableEndian
        /// on the source buffer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (ResMonsterDropDetailInfo.CURRVERSION < cutVer))
            {
                cutVer = ResMonsterDropDetailInfo.CURRVERSION;
            }

            if (ResMonsterDropDetailInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_BIGGER_THAN_BASEVERSION;
            }

            iRet = srcBuf.readUInt16(ref this.wMonsterID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }






            iRet = srcBuf.readUInt32(ref this.dwProbability);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
        /// Prints each field as a labelled decimal line through TdrBufUtil.printVariable and stops
        /// at the first error. The string overload collects the text in a fresh TdrVisualBuf and
        /// returns it even if printing stopped early.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonsterID]", "{0:d}", this.wMonsterID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }










            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwProbability]", "{0:d}", this.dwProbability);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// After the length checks, the answer comes from the buffer overload, which returns
        /// TDR_ERR_SEQUENCE_CAN_NOT_GETSIZEINFO for every input, so sizeInfo is never written.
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
