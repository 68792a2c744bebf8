/*
 * Serializes a counted list of up to ten TroopBuf entries, preceded by its count byte
 * bTroopBufCnt, and prints it as nested text. Byte-array overloads validate the array and delegate
 * to buffer overloads. Those clamp cutVer to 6, then handle the count followed by each entry
 * through that entry's own pack, unpack, load or construct, passing the same buffer and cutVer.
 * pack and unpack touch only the first bTroopBufCnt entries, while load always goes through all
 * ten slots. The constructor fills every slot, and the array must stay at length 10 for the fixed
 * loops to hold.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    // 玩家增益技能表（客户端从服务器获取）
    public class PlatyerTroopBuf : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Both members appear at version 6, the current one, so any cutVer from 1 to 5 makes pack
        /// write nothing and makes unpack reset the count to 0 without reading.
        /// </summary>
        public static readonly uint CURRVERSION = 6;
        public byte bTroopBufCnt;                                      /* 0 -- 10 */ 

        public static readonly uint VERSION_bTroopBufCnt = 6;
        /// <summary>
        /// Ten fixed slots; the count decides how many are live. load indexes all ten, so a shorter
        /// array here would fail there.
        /// </summary>
        public TroopBuf[] astTroopBuf = new TroopBuf[10];

        public static readonly uint VERSION_astTroopBuf = 6;

        public PlatyerTroopBuf()
        {
            // Filling every slot lets pack, unpack and load call methods on any index without
            // checking for null.
            for (int i = 0; i < 10; i++)
            {
                astTroopBuf[i] = new TroopBuf();
            }
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array.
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

            // The count goes out before the entries so a reader knows how many follow.
            if (VERSION_bTroopBufCnt <= cutVer)
            {
                ret = destBuf.writeUInt8(bTroopBufCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            if (VERSION_astTroopBuf <= cutVer)
            {
                // Example: a count of 11 fails here before any entry is written, although the
                // count byte has already been written above.
                if (10 < bTroopBufCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }

                // Only entries 0 to count-1 are packed; with a count of 3, slots 3 to 9 never
                // reach the buffer.
                for (int i0=0;i0 < this.bTroopBufCnt; i0++)
                {
                    ret = this.astTroopBuf[i0].pack(ref destBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
						return ret ;
                    }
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

            if (VERSION_bTroopBufCnt <= cutVer)
            {
                // The count read from the buffer drives the entry loop below, which is why it is
                // checked against 10 before use.
                ret = srcBuf.readUInt8(ref bTroopBufCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                // Below version 6 no count is present, so it is reset to 0.
                this.bTroopBufCnt = 0;
            }

            if (VERSION_astTroopBuf <= cutVer)
            {
                // A count above 10 from the buffer returns an error without reading any entry, and
                // bTroopBufCnt keeps the out-of-range value.
                if (10 < bTroopBufCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }

                for (int i0=0;i0 < this.bTroopBufCnt; i0++)
                {
                    // Entries read from the same srcBuf one after another, so each must match what
                    // TroopBuf's pack wrote for the same cutVer.
                    ret = this.astTroopBuf[i0].unpack(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
						return ret;
                    }
                }
            }
            else
            {
                if (10 < bTroopBufCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }

                for (int i0=0;i0 < this.bTroopBufCnt; i0++)
                {
                    // For versions without the array, each slot up to the count is reset through
                    // construct.
                    ret = this.astTroopBuf[i0].construct();
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
						return ret;
                    }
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
            // Set once on the shared read buffer before the count and every entry's load use it.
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

            if (VERSION_bTroopBufCnt <= cutVer)
            {
                ret = srcBuf.readUInt8(ref bTroopBufCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                this.bTroopBufCnt = 0;
            }

            if (VERSION_astTroopBuf <= cutVer)
            {
                // load reads all ten entries regardless of bTroopBufCnt and without checking it
                // against 10, e.g. a count of 2 still reads slots 0 to 9 in sequence.
                for (int i0=0;i0 < 10; i0++)
                {
                    ret = this.astTroopBuf[i0].load(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
						return ret;
                    }
                }
            }
            else
            {
                // All ten slots are reset via construct when cutVer predates the array.
                for (int i0=0;i0 < 10; i0++)
                {
                    ret = this.astTroopBuf[i0].construct();
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
						return ret;
                    }
                }
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The count prints as two-digit hex, e.g. 3 as 0x03.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTroopBufCnt]", "0x{0:x2}", this.bTroopBufCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // An out-of-range count stops output after the count line, with this error.
            if (10 < this.bTroopBufCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0;i < this.bTroopBufCnt; i++)
            {
                // Null slots are skipped rather than printed.
                if (null == this.astTroopBuf[i])
                {
                    continue;
                }

                // Writes an index header for entry i before that entry's own fields.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTroopBuf]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // Nested entries are indented one level deeper, e.g. indent 2 gives them 3; a
                // negative indent is passed through unchanged.
                if (0 > indent)
                {
                    ret = this.astTroopBuf[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astTroopBuf[i].visualize(ref destBuf, indent + 1, separator);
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
            // Checks only emptiness and size before building the read buffer.
            if (buffer.GetLength(0) == 0 || buffer.GetLength(0) < size)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns this error without touching sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } /* end of class PlatyerTroopBuf */
}
