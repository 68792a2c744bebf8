/*
 * Serializes one page of a gang dungeon hurt ranking: a total ullHurt, a bRank byte, a bCount byte
 * and up to 10 GangHurtPlayer entries. pack and unpack use a compact layout in which only the
 * first bCount entries follow the header, and each entry encodes itself through
 * GangHurtPlayer.pack/unpack on the same shared buffer. load reads a fixed layout instead: the
 * header followed by all 10 entries, whatever bCount says. The byte[] overloads only check
 * arguments, wrap the array in a Tdr buffer and forward to the buffer overloads, which do the
 * actual field-by-field work.
 */
namespace PkgCS
{
    public class CSGangDungeonHurtRankPage : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public ulong ullHurt;
        public byte bRank;
        /// <summary>
        /// Number of astRankList entries that pack, unpack and visualize handle; each of them
        /// rejects values above 10 because the array never grows.
        /// </summary>
        public byte bCount;
        /// <summary>
        /// Preallocated, fixed-length array; unpack and load fill the existing GangHurtPlayer
        /// objects in place rather than creating new ones.
        /// </summary>
        public GangHurtPlayer[] astRankList;

        public CSGangDungeonHurtRankPage()
        {
            // All 10 slots are filled up front so that unpack and load can call into any index up
            // to 9 without a null check.
            astRankList = new GangHurtPlayer[10];
            for (int i = 0; i < 10; i++)
            {
                astRankList[i] = new GangHurtPlayer();
            }
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array, so the write buffer
            // can never be told to use bytes that do not exist.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSHARP_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The array and usedSize are updated only on success; on any error the caller's
                // usedSize keeps its old value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or one above CURRVERSION is clamped to CURRVERSION, e.g. 0 -> 1 and 5
            // -> 1; the result is passed down to every entry.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VERSION_IS_TOO_BIG;
            }

            // pack host order
            iRet = destBuf.writeUInt64(ullHurt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // pack host order
            iRet = destBuf.writeUInt8(bRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // pack host order
            iRet = destBuf.writeUInt8(bCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // This runs after the count byte has already gone into destBuf, so a failing page
            // still leaves its 10 header bytes (8 + 1 + 1) in the buffer.
            if (10 < bCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_ARRAYSIZE_LARGE_THAN_ARRAYEXTENSION;
            }
            
            // Only the first bCount entries are written; with bCount 3, entries 0..2 are packed
            // and 3..9 add no bytes.
            for (int i = 0; i < bCount; i++)
            {
                iRet = astRankList[i].pack(ref destBuf, cutVer); 
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
                        

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSHARP_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even on failure and then tells how far reading got before the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VERSION_IS_TOO_BIG;
            }

            // unpack host order
            iRet = srcBuf.readUInt64(ref ullHurt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // unpack host order
            iRet = srcBuf.readUInt8(ref bRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // unpack host order
            iRet = srcBuf.readUInt8(ref bCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (10 < bCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_ARRAYSIZE_LARGE_THAN_ARRAYEXTENSION;
            }
            
            // Entries at or beyond bCount are not touched and keep whatever an earlier unpack or
            // load left in them.
            for (int i = 0; i < bCount; i++)
            {
                iRet = astRankList[i].unpack(ref srcBuf, cutVer); 
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
                        

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if (null == buffer ||0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSHARP_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is set on the shared buffer before any read; each GangHurtPlayer.load
            // calls it again on the same buffer.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUT_VERSION_IS_TOO_BIG;
            }

            // unpack host order
            iRet = srcBuf.readUInt64(ref ullHurt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // unpack host order
            iRet = srcBuf.readUInt8(ref bRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // unpack host order
            iRet = srcBuf.readUInt8(ref bCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Always reads all 10 slots regardless of bCount, so a loaded page spans 8 + 1 + 1 +
            // 10 × 650 = 6510 bytes with GangHurtPlayer's fixed 650-byte load layout.
            for (int i = 0; i < 10; i++)
            {
                iRet = astRankList[i].load(ref srcBuf, cutVer);
                if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullHurt]", "{0:d}", ullHurt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Bytes print as two hex digits, e.g. a bRank of 12 appears as 0x0c, while ullHurt
            // prints in decimal.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRank]", "0x{0:x2}", bRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "0x{0:x2}", bCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (10 < bCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CSHARP_ARRAYSIZE_LARGE_THAN_ARRAYEXTENSION;
            }

            
            for (int i = 0; i < bCount; i++)
            {
                // A null slot is skipped without printing its index, so the visible indices can
                // have gaps.
                if ( null == astRankList[i] ) 
                {
                    continue;
                }

                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRankList]", i, true);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            
                // A negative indent means single-line output, so it is passed on unchanged;
                // otherwise nested entries are indented one level deeper.
                if (0 > indent) // set as single line
                {
                    iRet = astRankList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astRankList[i].visualize(ref destBuf, indent+1, separator);
                }
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                        
            }
                        

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) ||size > buffer.GetLength(0))
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_CSHARP_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Reads nothing from srcBuf and leaves sizeInfo unchanged; every call returns
        /// TDR_ERR_USER_CHECK_ERROR, which the byte[] overload passes back after its own length
        /// checks.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_CHECK_ERROR;
        }


    }
}
