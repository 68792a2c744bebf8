/*
 * Holds a counted list of up to 70 ProvingMapTowerData records and a counted list of up to 4
 * unsigned 16-bit card IDs, and serializes them with the same TDR buffer pattern as the tower
 * record. pack and unpack use a variable-length layout: a count, then only that many entries, with
 * each nested tower given the same buffer and cutVer so its 8 bytes follow in sequence. load
 * instead reads a fixed-size image with all 70 tower slots and all 4 card IDs regardless of the
 * counts. The constructor preallocates both arrays so unpack and load fill existing objects in
 * place, and visualize walks the same counts to produce indented text.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class ProvingMatchNode : tsf4g_csharp_interface
    {
        /// <summary>
        /// This is the number of meaningful entries in astMapTowerDatas; pack, unpack and visualize
        /// reject any value above 70, the array length.
        /// </summary>
        public ushort wMapTowerCnt;
        public ProvingMapTowerData[] astMapTowerDatas;
        /// <summary>
        /// This is the number of meaningful entries in CardIDs, limited to 4 in the same way.
        /// </summary>
        public ushort wCardIDCnt;
        public ushort[] CardIDs;
        public ProvingMatchNode()
        {
            // All 70 slots are filled with objects up front because unpack and load call methods
            // on each slot rather than creating it, and a null slot there would throw
            // NullReferenceException.
            astMapTowerDatas = new ProvingMapTowerData[70];
            for (int i = 0; i < 70; i++)
            {
                astMapTowerDatas[i] = new ProvingMapTowerData();
            }
            // Entries at or past wCardIDCnt keep whatever was last stored there; pack and unpack
            // ignore them, while load overwrites all four.
            CardIDs = new ushort[4];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Uses the same buffer checks as the tower record's pack, and updates buffer and usedSize
        /// only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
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
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is passed to the writer before its bound is checked, so a count above 70
            // returns TDR_ERR_REFER_SURPASS_COUNT only after those two bytes have been written.
            iRet = destBuf.writeUInt16((ushort)wMapTowerCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (70 < wMapTowerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Each tower writes 8 bytes, so the packed size is 2 + 8 × wMapTowerCnt + 2 + 2 ×
            // wCardIDCnt; for 3 towers and 2 cards that is 2 + 24 + 2 + 4 = 32 bytes.
            for (int i = 0; i < wMapTowerCnt; ++i)
            {
                // The nested pack receives the already clamped cutVer and appends to the same
                // destBuf.
                iRet = astMapTowerDatas[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = destBuf.writeUInt16((ushort)wCardIDCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (4 < wCardIDCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < wCardIDCnt; ++i)
            {
                iRet = destBuf.writeUInt16((ushort)CardIDs[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// usedSize is reported even when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is stored into the field before the bound check, so on
            // TDR_ERR_REFER_SURPASS_COUNT wMapTowerCnt still holds the rejected value.
            iRet = srcBuf.readUInt16(ref wMapTowerCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (70 < wMapTowerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < wMapTowerCnt; ++i)
            {
                // Only the first wMapTowerCnt slots are refreshed, and later slots keep whatever
                // data they already held.
                iRet = astMapTowerDatas[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = srcBuf.readUInt16(ref wCardIDCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (4 < wCardIDCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < wCardIDCnt; ++i)
            {
                // Reads straight into the array element through ref, overwriting only indexes
                // below wCardIDCnt.
                iRet = srcBuf.readUInt16(ref CardIDs[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
            // This is switched before the version check, and each nested load call switches it
            // again on the same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt16(ref wMapTowerCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // All 70 slots are read without using wMapTowerCnt, which gives a fixed layout of 2 +
            // 70 × 8 + 2 + 4 × 2 = 572 bytes whatever the counts hold.
            for (int i = 0; i < 70; ++i)
            {
                iRet = astMapTowerDatas[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = srcBuf.readUInt16(ref wCardIDCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Likewise all 4 card IDs are read regardless of wCardIDCnt, and neither count is
            // range-checked in load.
            for (int i = 0; i < 4; ++i)
            {
                iRet = srcBuf.readUInt16(ref CardIDs[i]);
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
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMapTowerCnt]", "{0:d}", wMapTowerCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // This is the same upper bound as in pack, checked after the count line has already
            // been added to the text.
            if (70 < wMapTowerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < wMapTowerCnt; ++i)
            {
                // The constructor fills every slot, so this only skips a slot the caller set to
                // null, and the remaining entries are still printed.
                if (null == astMapTowerDatas[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMapTowerDatas]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed unchanged to the nested records, while a
                // non-negative one is increased by 1, so with indent 2 each tower's fields print
                // at indent 3.
                if (0 > indent)
                {
                    iRet = astMapTowerDatas[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astMapTowerDatas[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCardIDCnt]", "{0:d}", wCardIDCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (4 < wCardIDCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // printArray receives only the name and the count; the values themselves are written
            // by the loop that follows.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[CardIDs]", wCardIDCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Card IDs are printed one after another, each after a space. A single separator is
            // added only after the whole list.
            for (int i = 0; i < wCardIDCnt; ++i)
            {
                iRet = destBuf.sprintf(" {0:d}", CardIDs[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            }
            // With wCardIDCnt 0 no values are written, and only this separator follows the
            // printArray output.
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Both are 1, so the clamping in pack, unpack and load always resolves cutVer to 1 and the
        /// TDR_ERR_CUTVER_TOO_SMALL branch is never taken.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }
}
