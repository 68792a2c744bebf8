/*
 * Serializes one page of a ranking: a single-byte count, bCount, followed by up to 10
 * GlobalGangHurtPlayer entries. pack and unpack handle only the first bCount entries, passing the
 * same cut version to each entry. load reads the count and then all 10 slots. The constructor
 * creates all 10 entries up front, so the loops can index the array directly. visualize prints the
 * count in hex and then each listed entry one indent level deeper.
 */
using System;
namespace PkgCS
{
    public class CSGlobalGangDungeonHurtRankPage : tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of valid entries at the front of astRankList. pack, unpack and visualize reject
        /// values above 10.
        /// </summary>
        public byte bCount;

        /// <summary>
        /// Fixed 10-slot array. Slots at bCount and above are not written, read or printed by pack,
        /// unpack and visualize.
        /// </summary>
        public GlobalGangHurtPlayer[] astRankList;
        public CSGlobalGangDungeonHurtRankPage()
        {
            // Every slot gets its own GlobalGangHurtPlayer here, so pack, unpack and load never
            // meet a null entry unless the array or an element is replaced from outside.
            this.astRankList = new GlobalGangHurtPlayer[10];
            for (int i=0; i<10; i++)
            {
                this.astRankList[i] = new GlobalGangHurtPlayer();
            }
        }

        /// <summary>
        /// Returns success without calling construct on the entries.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType success = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return success;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            // A null or empty array, or a size larger than the array, is rejected before any
            // writer is built.
            if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
            {
                ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return ret;
            }

            tsf4g_tdr_csharp.TdrWriteBuf dest = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            ret = this.pack(ref dest, cutVer);
            // buffer and usedSize change only on success, so a failed pack leaves the caller's
            // usedSize as it was.
            if ((ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = dest.getBeginPtr();
                usedSize = dest.getUsedSize();
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Any cut version of 0 or above CURRVERSION becomes CURRVERSION. With both constants
            // at 1, an input of 4 becomes 1 and the BASEVERSION check below does not trip.
            if ((((cutVer == 0) || (cutVer > CURRVERSION)))) { cutVer = CURRVERSION; }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count byte is written before the limit check. A bCount of 11 is already in the
            // writer when TDR_ERR_REFER_SURPASS_COUNT is returned.
            iRet = destBuf.writeUInt8(this.bCount);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            if (((10 < this.bCount)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Writes entries 0 to bCount-1 in order. With bCount = 4, slots 0 to 3 are packed and
            // slots 4 to 9 are skipped.
            for (int i=0; i < this.bCount; i++)
            {
                iRet = this.astRankList[i].pack(ref destBuf, cutVer);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
            {
                ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return ret;
            }

            tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            ret = this.unpack(ref src, cutVer);
            // usedSize is taken from the reader even when unpack failed.
            usedSize = src.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((((cutVer == 0) || (cutVer > CURRVERSION)))) { cutVer = CURRVERSION; }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // bCount is overwritten by the value read before it is checked, so after a too-large
            // count it still holds that value.
            iRet = srcBuf.readUInt8(ref this.bCount);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            if (((10 < this.bCount)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first bCount slots are refilled. The others keep the data from before the
            // call.
            for (int i=0; i < this.bCount; i++)
            {
                iRet = this.astRankList[i].unpack(ref srcBuf, cutVer);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
            {
                ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return ret;
            }

            tsf4g_tdr_csharp.TdrReadBuf src = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            ret = this.load(ref src, cutVer);
            usedSize = src.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Called before the version check, so the reader has disableEndian applied even if the
            // version is rejected.
            srcBuf.disableEndian();
            if ((((cutVer == 0) || (cutVer > CURRVERSION)))) { cutVer = CURRVERSION; }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref this.bCount);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            // Reads all 10 slots regardless of bCount, with no range check on the count, so the
            // source must hold the full 10-entry layout.
            for (int i=0; i < 10; i++)
            {
                iRet = this.astRankList[i].load(ref srcBuf, cutVer);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // The count is printed as two hex digits; for example, a count of 12 appears as 0x0c.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "0x{0:x2}", this.bCount);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

            // The limit check comes after the count is printed, so an out-of-range value still
            // appears in the text before the error.
            if (((10 < this.bCount)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i=0; i<this.bCount; i++)
            {
                // A null slot is skipped without printing its index, so the printed indices can
                // have gaps.
                if ((null == this.astRankList[i])) { continue; }

                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRankList]", i, true);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }

                // A negative indent is passed through unchanged. Otherwise entries are printed one
                // level deeper than the list label.
                if ((0 > indent))
                {
                    iRet = this.astRankList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astRankList[i].visualize(ref destBuf, (indent + 1), separator);
                }

                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) { return iRet; }
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            // Checks only for an empty array or a size past its end before building the reader.
            if (((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return ret;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size field is defined for this type, so this always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is not assigned.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        /// <summary>
        /// Oldest and newest accepted layout versions. Both are 1, so the normalized cut version is
        /// always 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }
}
