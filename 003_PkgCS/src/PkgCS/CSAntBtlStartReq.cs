/*
 * Serializes a battle-start request made of two 16-bit values, a card count, two parallel 32-slot
 * card arrays and a nested CSSecStartData. pack and unpack carry only the first bBtlCardCnt
 * entries of each array and reject counts above 32. They then hand the same buffer and cut version
 * to the nested struct, so its bytes follow directly. load instead reads all 32 slots of both
 * arrays, which gives a fixed-size layout. visualize prints the fields and then recurses into the
 * nested struct.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSAntBtlStartReq : tsf4g_csharp_interface
    {
        public CSAntBtlStartReq()
        {
            // Both arrays get exactly the 32 slots that the count checks allow, so any index below
            // a checked count is in range.
            BtlCardID = new ushort[32];
            szBtlCardType = new byte[32];
            stCSSecStartData = new CSSecStartData();
        }
        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            // A null, empty or too-short array fails with TDR_ERR_INVALID_PARAMETER before any
            // buffer object is created.
            if (buffer==null ||buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref srcBuf,cutVer);
            // buffer and usedSize are written back only when the whole pack, nested struct
            // included, succeeded.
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

            // Example with CURRVERSION 231: a cutVer of 0 or 500 packs as 231, while 100 is kept
            // as it is and passed on to the nested struct.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;  /* 使用最新的版本号来打包 */
            }
            if (BASEVERSION > cutVer)  /*小于主版本号，直接退出*/
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }

            iRet = destBuf.writeUInt16(wLevel);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wStartBatch);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }
            // The count byte is written before its range check. So when bBtlCardCnt exceeds 32,
            // the error returns with this byte already in destBuf, and the array wrapper then
            // leaves buffer and usedSize untouched.
            iRet = destBuf.writeUInt8(bBtlCardCnt);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }
            if (32 < bBtlCardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_COUNT;
            }
            // Only the first bBtlCardCnt IDs are written. For a count of 3, the body so far is 2 +
            // 2 + 1 + 3 * 2 = 11 bytes.
            for (int iBtlCardCnt = 0; iBtlCardCnt < (bBtlCardCnt); ++iBtlCardCnt)
            {
                {
                    iRet = destBuf.writeUInt16(BtlCardID[0+iBtlCardCnt]);
                    if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
                    {
                        return iRet;
                    }
                }
            }
            if (32 < bBtlCardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_COUNT;
            }
            // Card types follow as one byte per card, in the same index order. With a count of 3,
            // this brings the total before the nested struct to 14 bytes.
            for (int iBtlCardCnt = 0; iBtlCardCnt < (bBtlCardCnt); ++iBtlCardCnt)
            {
                {
                    iRet = destBuf.writeUInt8(szBtlCardType[0+iBtlCardCnt]);
                    if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
                    {
                        return iRet;
                    }
                }
            }
            // The nested struct is packed with the clamped cutVer and writes into the same buffer,
            // straight after the card types.
            iRet = stCSSecStartData.pack(ref destBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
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
            // usedSize is filled in even when unpack fails, and shows how far reading got.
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

            iRet = srcBuf.readUInt16(ref wLevel);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wStartBatch);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bBtlCardCnt);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }
            // The count is checked before either array is read, so a stored value above 32 is
            // refused instead of indexing past the 32-slot arrays.
            if (32 < bBtlCardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_COUNT;
            }
            // Only slots below the count are overwritten. Higher slots keep whatever they held
            // before.
            for (int iBtlCardCnt = 0; iBtlCardCnt < (bBtlCardCnt); ++iBtlCardCnt)
            {
                iRet = srcBuf.readUInt16(ref BtlCardID[0+iBtlCardCnt]);
                if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
                {
                    return iRet;
                }
            }
            if (32 < bBtlCardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_COUNT;
            }
            for (int iBtlCardCnt = 0; iBtlCardCnt < (bBtlCardCnt); ++iBtlCardCnt)
            {
                iRet = srcBuf.readUInt8(ref szBtlCardType[0+iBtlCardCnt]);
                if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
                {
                    return iRet;
                }
            }
            // The nested struct continues reading from the current position with the same cutVer.
            iRet = stCSSecStartData.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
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

            iRet = srcBuf.readUInt16(ref wLevel);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wStartBatch);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bBtlCardCnt);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }
            // Unlike unpack, load ignores bBtlCardCnt and reads all 32 IDs. Its fixed layout is
            // therefore 2 + 2 + 1 + 32 * 2 + 32 = 101 bytes before the nested struct.
            for (int iBtlCardCnt = 0; iBtlCardCnt < (32); ++iBtlCardCnt)
            {
                iRet = srcBuf.readUInt16(ref BtlCardID[0+iBtlCardCnt]);
                if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
                {
                    return iRet;
                }
            }
            // All 32 type bytes are read as well, whatever the count says.
            for (int iBtlCardCnt = 0; iBtlCardCnt < (32); ++iBtlCardCnt)
            {
                iRet = srcBuf.readUInt8(ref szBtlCardType[0+iBtlCardCnt]);
                if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
                {
                    return iRet;
                }
            }
            // The nested struct is read with its own load, so it follows the same fixed-layout
            // form.
            iRet = stCSSecStartData.load(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) != iRet))
            {
                return iRet;
            }

            return iRet;
        }

        public  TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf =new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize( ref destBuf ,indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public  TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent , char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStartBatch]", "{0:d}", wStartBatch)))
            {
                return iRet;
            }
            // wLevel and wStartBatch print in decimal and the count prints as two hex digits, so a
            // count of 10 shows as 0x0a.
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBtlCardCnt]", "0x{0:x2}", bBtlCardCnt)))
            {
                return iRet;
            }
            // The count is checked again here because the fields are public and may have been set
            // directly rather than through unpack.
            if (32 < bBtlCardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_COUNT;
            }
            // printArray writes the label and count. Each ID then follows with a leading space,
            // and the separator is appended after the last one.
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printArray(ref destBuf, indent, separator,"[BtlCardID]",bBtlCardCnt)))
            {
                return iRet;
            }
            for (int iBtlCardCnt=0; iBtlCardCnt<bBtlCardCnt; iBtlCardCnt++)
            {

                if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.sprintf(" {0:d}", BtlCardID[iBtlCardCnt])))
                {
                    return iRet;
                }
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.sprintf("{0}", separator)))
            {
                return iRet;
            }
            if (32 < bBtlCardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_OVERFLOW_MAX_COUNT;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printArray(ref destBuf, indent, separator,"[szBtlCardType]",bBtlCardCnt)))
            {
                return iRet;
            }
            for (int iBtlCardCnt=0; iBtlCardCnt<bBtlCardCnt; iBtlCardCnt++)
            {

                // Types use the "0x{0:x2}" format with no space between entries, so types 1 and 2
                // appear as 0x010x02.
                if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.sprintf("0x{0:x2}", szBtlCardType[iBtlCardCnt])))
                {
                    return iRet;
                }
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.sprintf("{0}", separator)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSSecStartData]", true)))
            {
                return iRet;
            }
            // A negative indent is passed to the nested struct unchanged. Otherwise the nested
            // fields are printed one level deeper.
            if (0>indent)
            {
                iRet = stCSSecStartData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stCSSecStartData.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet))
            {
                return iRet;
            }

            return iRet;
        }
        public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // A zero-length array, or a size beyond its length, returns TDR_ERR_INVALID_PARAMETER.
            // Otherwise the call goes on to the TdrReadBuf overload.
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
            // This overload returns TDR_ERR_NOT_IMPLEMENTED for every input.
            return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
        }
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// cutVer is clamped down to 231, and anything below 1 would be refused with
        /// TDR_ERR_VERSION_MISMATCH.
        /// </summary>
        public static readonly uint CURRVERSION = 231;
        public ushort wLevel;
        public ushort wStartBatch;
        /// <summary>
        /// Number of valid entries in both card arrays for pack, unpack and visualize. Each of
        /// those methods rejects values above 32.
        /// </summary>
        public byte bBtlCardCnt;
        /// <summary>
        /// BtlCardID and szBtlCardType are indexed together under the one count, so entry i of each
        /// is written and read in the same pass order.
        /// </summary>
        public ushort[] BtlCardID;
        public byte[] szBtlCardType;
        public CSSecStartData stCSSecStartData;
    }
}
