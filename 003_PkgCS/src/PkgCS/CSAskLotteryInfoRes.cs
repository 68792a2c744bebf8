/*
 * Holds a one-byte count bCnt and a fixed array of 12 CSLotteryInfo records, and moves them
 * between objects and byte buffers through the tsf4g TDR library. The byte[] entry points check
 * the buffer, wrap it, and call the wrapper overloads. Those clamp cutVer, handle bCnt, and then
 * pass the same buffer and cutVer to each record's own pack, unpack, load or visualize, so the
 * records lie back to back after the count byte. pack, unpack and visualize touch only the first
 * bCnt records, while load walks all 12. getSizeInfo always ends in TDR_ERR_CANNOT_GET_OFFSET.
 */
using System;
using tsf4g_tdr_csharp;
// +---------------------------------------------------------------------------------
// CSAskLotteryInfoRes
// +---------------------------------------------------------------------------------

namespace PkgCS
{
    public class CSAskLotteryInfoRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// All 12 records are allocated up front, so the methods below can call into any slot
        /// without creating objects.
        /// </summary>
        public CSAskLotteryInfoRes()
        {
            // [astLotteryInfo]
            astLotteryInfo = new CSLotteryInfo[12];

            for (int i = 0; i < 12; i++)
            {
                astLotteryInfo[i] = new CSLotteryInfo();
            }
        }

        //
        // VERSION
        //
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;


        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        //
        // API For Packing
        //
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            // A null or empty buffer, or a size beyond its length, returns TDR_ERR_INVALID_BUFFER
            // before any wrapper is built.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // On failure, buffer and usedSize keep the caller's values.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        //
        // API For Packing
        //
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION. With both versions at 1,
            // every input becomes 1, and that value is also what each record receives.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VSN_CUT_TO_ZERO_NOT_ALLOW;
            }


            // The do/while(false) lets a failed count write break straight to the final return.
            do
            {
                // [bCnt]
                iRet = destBuf.writeUInt8(bCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }


                // The range check keeps the loop within the 12-slot array; for example, a bCnt of
                // 13 returns TDR_ERR_ARR_OVER_MAX_SIZE.
                if (12 < bCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_ARR_OVER_MAX_SIZE;
                }

                // [astLotteryInfo]
                for (var i = 0; i < bCnt; i++)
                {
                    // Each record writes itself into the same buffer. A break leaves only the for
                    // loop; the do/while then ends and the error held in iRet is returned.
                    iRet = astLotteryInfo[i].pack(ref destBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }

            }
            while (false);

            return iRet;
        }

        //
        // API For Unpacking
        //
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking failed.
            usedSize = srcBuf.getUsedSize();

            return iRet;

        }

        //
        // API For Unpacking
        //
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VSN_CUT_TO_ZERO_NOT_ALLOW;
            }


            do
            {
                // [bCnt]
                iRet = srcBuf.readUInt8(ref bCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }


                // The count is checked before the loop, so a bad count cannot index past the 12
                // records.
                if (12 < bCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_ARR_OVER_MAX_SIZE;
                }

                // [astLotteryInfo]
                for (var i = 0; i < bCnt; i++)
                {
                    // Records beyond bCnt are not read and keep their previous contents.
                    iRet = astLotteryInfo[i].unpack(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }

            }
            while (false);

            return iRet;
        }


        //
        // API For Loading
        //
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;

        }

        //
        // API For Loading
        //
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            // Endian handling is turned off for the whole read, and the records' own load calls
            // use this same buffer.
            srcBuf.disableEndian();


            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VSN_CUT_TO_ZERO_NOT_ALLOW;
            }


            do
            {
                // [bCnt]
                iRet = srcBuf.readUInt8(ref bCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }


                // [astLotteryInfo]
                for (var i = 0; i < 12; i++)
                {
                    // All 12 records are loaded whatever bCnt says, so the input must hold a count
                    // byte followed by 12 complete records.
                    iRet = astLotteryInfo[i].load(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }

            }
            while (false);

            return iRet;
        }


        //
        // API For Dumping
        //
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        //
        // API For Dumping
        //
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The count prints as two-digit hex; for example, 3 prints as 0x03.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // [astLotteryInfo]
            if (12 < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_ARR_OVER_MAX_SIZE;
            }

            for (int i = 0; i < bCnt; i++)
            {
                // Null slots are skipped. The constructor fills every slot, so this matters only
                // if a slot was set to null from outside.
                if (null == astLotteryInfo[i])
                {
                    continue;
                }

                // Writes a header naming astLotteryInfo and index i before the record prints its
                // own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLotteryInfo]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                { 
                    return iRet;
                }

                // A negative indent is passed on unchanged; otherwise nested records go one level
                // deeper, so indent 2 becomes 3.
                if (0 > indent)
                {
                    iRet = astLotteryInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astLotteryInfo[i].visualize(ref destBuf, (indent + 1), separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }


        //
        // API For GetSizeInfo
        // 
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            // The buffer is validated and the call delegated; the overload below fails
            // unconditionally, leaving sizeInfo unchanged.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;

        }

        //
        // API For GetSizeInfo
        // 
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_CANNOT_GET_OFFSET, whatever the buffer holds.
            return TdrError.ErrorType.TDR_ERR_CANNOT_GET_OFFSET;
        }

        // [bCnt]
        public byte bCnt;

        // [12Max]
        public CSLotteryInfo[] astLotteryInfo;

    };
}
