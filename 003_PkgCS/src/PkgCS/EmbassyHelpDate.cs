/*
 * Holds up to 400 GangInvite entries with a count, and moves them between objects and TDR byte
 * buffers. The constructor fills every array slot, so pack, unpack and load can call straight into
 * entries. pack and unpack write or read iCnt as a 32-bit int, then handle only the first iCnt
 * entries, and fail when the count is below 0 or above 400. load reads the count and then all 400
 * entries in sequence. Each byte-array overload wraps its buffer in a TDR reader or writer and
 * hands off to the overload that takes that buffer object.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    // 协助领域日志
    public class EmbassyHelpDate : tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of leading astDataList entries in use; pack, unpack and visualize reject values
        /// below 0 or above 400, while load reads it without a range check.
        /// </summary>
        public int iCnt;                                                 /*  0 -- 400 */ 
        /// <summary>
        /// Fixed 400-slot array; entries at or after iCnt are neither packed nor unpacked, so they
        /// keep whatever they held before.
        /// </summary>
        public GangInvite[] astDataList = new GangInvite[400];

        /// <summary>
        /// Both versions are 1, so every method turns any cutVer into 1 before the BASEVERSION
        /// check: 0 becomes 1, and 5 is clamped to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public EmbassyHelpDate()
        {
            // Creating all 400 slots up front lets pack, unpack, load and visualize call into any
            // entry.
            for (int i = 0; i < 400; i++)
            {
                astDataList[i] = new GangInvite();
            }
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// The array must be non-empty and at least size bytes long; buffer and usedSize are
        /// replaced only when packing succeeds, so on failure usedSize keeps its prior value.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0) || buffer.GetLength(0) < size)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is written before its range is checked, so a rejected iCnt is already in
            // destBuf when the error is returned.
            ret = destBuf.writeInt32(iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 > iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (400 < iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Entries share this writer and cutVer, so their bytes follow the count back to back;
            // the first entry that fails ends the loop with its error.
            for (int i0=0;i0 < this.iCnt; i0++)
            {
                ret = this.astDataList[i0].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
					return ret ;
                }
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0) || buffer.GetLength(0) < size)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking fails, giving how far the reader got before the
            // error.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is stored in iCnt before validation, so after a range error the field
            // holds the rejected value.
            ret = srcBuf.readInt32(ref iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 > iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (400 < iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i0=0;i0 < this.iCnt; i0++)
            {
                ret = this.astDataList[i0].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
					return ret;
                }
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0) || buffer.GetLength(0) < size)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the shared reader before any read, so the nested entry loads below, which
            // use the same reader, run with this setting too.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt32(ref iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Unlike unpack, all 400 slots are read whatever iCnt says, so the input must contain
            // every entry, used or not.
            for (int i0=0;i0 < 400; i0++)
            {
                ret = this.astDataList[i0].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
					return ret;
                }
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            // The text is returned even when visualizing fails, and then holds whatever was
            // printed before the error.
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", this.iCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 > this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (400 < this.iCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0;i < this.iCnt; i++)
            {
                if (null == this.astDataList[i])
                {
                    continue;
                }

                // Prints an index header for entry i before the entry's own fields.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDataList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // A negative indent is passed on unchanged; otherwise entries go one level deeper,
                // e.g. indent 2 prints entry fields at indent 3.
                if (0 > indent)
                {
                    ret = this.astDataList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astDataList[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
					return ret ;
                }
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only the array length against size before handing off, so any accepted buffer
            // gets the same result as the overload below.
            if (buffer.GetLength(0) == 0 || buffer.GetLength(0) < size)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// This type defines no size field, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// and leaves sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } /* end of class EmbassyHelpDate */
}
