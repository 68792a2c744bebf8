/*
 * Carries a notification holding up to 100 troop records, with a one-byte count of how many are
 * used. The constructor allocates all 100 CSTroopsNtfData slots so later calls index them
 * directly. pack and unpack handle the count byte followed by that many records, each delegating
 * to the record's own pack or unpack. load reads the count byte and then all 100 records.
 * visualize prints the count in hex and each used record one level deeper, and every method stops
 * at the first error and returns it.
 */
namespace PkgCS
{
    using tsf4g_tdr_csharp;
    public class CSGetTroopsNtf : tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of used records. A byte can hold up to 255, but pack, unpack and visualize reject
        /// anything above 100.
        /// </summary>
        public byte bTroopsCnt;
        /// <summary>
        /// Fixed array of 100 slots filled by the constructor. Only the first bTroopsCnt entries
        /// take part in pack, unpack and visualize.
        /// </summary>
        public CSTroopsNtfData[] astCSTroopsNtfData;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public CSGetTroopsNtf()
        {
            this.astCSTroopsNtfData = new CSTroopsNtfData[100];
            for (int i = 0; i < 100; i++)
            {
                astCSTroopsNtfData[i] = new CSTroopsNtfData();
            }
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Resets the count to zero, then constructs all 100 records and returns the first
            // record error.
            bTroopsCnt = (byte)0;
            for (int i = 0; i < 100; i++)
            {
                iRet = astCSTroopsNtfData[i].construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize change only when packing succeeds.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // For example, cutVer 0 or cutVer 3 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count byte is written before the limit check, so a count of 101 leaves one byte
            // in destBuf and then fails with TDR_ERR_REFER_SURPASS_COUNT.
            iRet = destBuf.writeUInt8(bTroopsCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (100 < this.bTroopsCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Records 0 to bTroopsCnt-1 follow the count in order, so a count of 2 packs records 0
            // and 1.
            for (int i = 0; i < this.bTroopsCnt; i++)
            {
                iRet = astCSTroopsNtfData[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize reports how far reading got, even when unpack fails.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // bTroopsCnt is overwritten before the limit check, so a rejected count stays in the
            // field.
            iRet = srcBuf.readUInt8(ref bTroopsCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (100 < this.bTroopsCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Records are unpacked into the existing slots. Slots at or beyond the count are left
            // as they were.
            for (int i = 0; i < this.bTroopsCnt; i++)
            {
                iRet = astCSTroopsNtfData[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian runs on the caller's buffer before the version check, even if load
            // then fails.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bTroopsCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Loads all 100 records regardless of bTroopsCnt, so the input needs the count byte
            // plus 100 record layouts.
            for (int i = 0; i < 100; i++)
            {
                iRet = astCSTroopsNtfData[i].load(ref srcBuf, cutVer);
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
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The visual text is handed back even when printing stopped early on an error.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The count is printed as two hex digits before it is checked against 100, so 12
            // appears as 0x0c.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTroopsCnt]", "0x{0:x2}", bTroopsCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (100 < this.bTroopsCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.bTroopsCnt; i++)
            {
                // Slots set to null through the public array are skipped rather than printed.
                if (null == astCSTroopsNtfData[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCSTroopsNtfData]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed on unchanged. Otherwise each record is nested one
                // level deeper.
                if (0 > indent)
                {
                    iRet = astCSTroopsNtfData[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astCSTroopsNtfData[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only the array length and the requested size before wrapping the buffer.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns this error. srcBuf is not read and sizeInfo is not set.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
