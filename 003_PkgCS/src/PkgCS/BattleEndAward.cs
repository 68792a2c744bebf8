/*
 * Converts a battle-end award record to and from TDR buffers and renders it as text. The record
 * holds two 32-bit amounts, a signed count and up to ten nested BattleDropAward entries. Each
 * operation has a byte[] overload that builds a TdrWriteBuf, TdrReadBuf or TdrVisualBuf and passes
 * it to a buffer overload. The buffer overload normalizes cutVer, handles the fields in
 * declaration order and stops at the first non-success code. pack and unpack handle only the first
 * chDropAwardCount entries, while load always reads all ten slots, so the two read paths expect
 * input of different lengths. Nested entries receive the same normalized cutVer.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class BattleEndAward : tsf4g_csharp_interface
    {
        public BattleEndAward()
        {
            // All ten slots are filled here so that pack, unpack and load can call into any entry
            // by index without null checks. Ten is also the upper bound that the count checks
            // enforce.
            astDropAwardList = new BattleDropAward[10];
            for (int i = 0; i < 10; i++)
            {
                astDropAwardList[i]=new BattleDropAward();
            }
        }
        /// <summary>
        /// Does no work and reports success, so field values stay as the constructor set them.
        /// </summary>
        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            // Rejects a null or empty array, or a size larger than the array. For example, size 64
            // with a 32-byte array returns TDR_ERR_INVALID_PARAMETER before any buffer is built.
            if (buffer==null ||buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref srcBuf,cutVer);
            // The outputs change only on success, so after a failed pack the caller's buffer
            // reference and usedSize keep their previous values.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }
            return iRet;
        }

        public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, selects the latest layout. With BASEVERSION
            // and CURRVERSION both 1, the inputs 0, 1 and 9 all become 1, so every record is
            // packed as version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;  /* 使用最新的版本号来打包 */
            }
            if (BASEVERSION > cutVer)  /*小于主版本号，直接退出*/
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }

            iRet = destBuf.writeUInt32(dwMoney);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwPlayerExp);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }
            // The count is written as one signed byte before the range checks. If a check below
            // fails, that byte is already in destBuf.
            iRet = destBuf.writeInt8(chDropAwardCount);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }
            // Valid counts are 0 through 10, matching the array built in the constructor. A count
            // of -1 returns TDR_ERR_MINUS_REFER_VALUE and 11 returns TDR_ERR_OVERFLOW_MAX_COUNT.
            if (0 > chDropAwardCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (10 < chDropAwardCount)
            {
                return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_COUNT;
            }
            // Only the first chDropAwardCount entries are written. With a count of 3, slots 3 to 9
            // add nothing to the output.
            for (int ichDropAwardCount = 0; ichDropAwardCount < (chDropAwardCount); ++ichDropAwardCount)
            {
                    iRet = astDropAwardList[ichDropAwardCount].pack(ref destBuf, cutVer);
                    if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
                    {
                        return iRet;
                    }
            }

            return iRet;
        }

        public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            if (buffer==null ||buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
            // Unlike pack, this sets usedSize even on failure, so it reports how far reading got
            // before the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;  /* 使用最新的版本号来打包 */
            }
            if (BASEVERSION > cutVer)  /*小于主版本号，直接退出*/
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }

            iRet = srcBuf.readUInt32(ref dwMoney);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwPlayerExp);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }

            // The count is range-checked before it bounds the loop. A byte such as 0x0B (11)
            // therefore ends unpacking instead of indexing past the ten-element array.
            iRet = srcBuf.readInt8(ref chDropAwardCount);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }
            if (0 > chDropAwardCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (10 < chDropAwardCount)
            {
                return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_COUNT;
            }
            // Entries beyond the count are not touched and keep whatever values they held before
            // this call.
            for (int ichDropAwardCount = 0; ichDropAwardCount < (chDropAwardCount); ++ichDropAwardCount)
            {
                iRet = astDropAwardList[ichDropAwardCount].unpack(ref srcBuf, cutVer);
                if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer==null ||buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the same field sequence as unpack, but first calls disableEndian on the caller's
        /// srcBuf. Nothing in this method undoes that call.
        /// </summary>
        public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            /* only char or byte type can skip the endian process*/
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;  /* 使用最新的版本号来打包 */
            }
            if (BASEVERSION > cutVer)  /*小于主版本号，直接退出*/
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }

            iRet = srcBuf.readUInt32(ref dwMoney);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwPlayerExp);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readInt8(ref chDropAwardCount);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }
            // Always reads all ten slots whatever chDropAwardCount holds. Load input is therefore
            // a fixed-length record, and the count is stored but not used as a bound here.
            for (int ichDropAwardCount = 0; ichDropAwardCount < (10); ++ichDropAwardCount)
            {
                iRet = astDropAwardList[ichDropAwardCount].load(ref srcBuf, cutVer);
                if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public  TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
        {
            // The string is taken from the visual buffer even when the inner call fails, so it may
            // hold partial text.
            TdrVisualBuf destBuf =new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize( ref destBuf ,indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public  TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent , char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each field goes through TdrBufUtil.printVariable. The first failing print ends
            // output, and destBuf keeps the lines already written.
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMoney]", "{0:d}", dwMoney)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPlayerExp]", "{0:d}", dwPlayerExp)))
            {
                return iRet;
            }
            // The count is printed as two-digit hex, so 3 appears as 0x03. It is printed before
            // the range checks, so an out-of-range count still shows in the text before the error
            // code is returned.
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chDropAwardCount]", "0x{0:x2}", chDropAwardCount)))
            {
                return iRet;
            }
            if (0 > chDropAwardCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (10 < chDropAwardCount)
            {
                return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_COUNT;
            }
            for (int ichDropAwardCount=0; ichDropAwardCount<chDropAwardCount; ichDropAwardCount++)
            {
                // A null slot is skipped rather than treated as an error.
                if (null == astDropAwardList[ichDropAwardCount])
                {
                    continue;
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDropAwardList]", ichDropAwardCount,true)))
                {
                    return iRet;
                }
                // A negative indent is passed to nested entries unchanged. Otherwise each nested
                // entry is printed one level deeper than this record.
                if (0>indent)
                {
                    iRet = astDropAwardList[ichDropAwardCount].visualize( ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astDropAwardList[ichDropAwardCount].visualize( ref destBuf, indent+1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != (iRet))
                {
                    return iRet;
                }
            }

            return iRet;
        }
        public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
            return iRet;
        }
        public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwMoney;
        public uint dwPlayerExp;
        /// <summary>
        /// Number of valid entries at the front of astDropAwardList. pack, unpack and visualize
        /// accept only 0 to 10.
        /// </summary>
        public sbyte chDropAwardCount;
        /// <summary>
        /// Ten-element array created in the constructor. Its length is the limit that the count
        /// checks depend on.
        /// </summary>
        public BattleDropAward[] astDropAwardList;
    }
}
