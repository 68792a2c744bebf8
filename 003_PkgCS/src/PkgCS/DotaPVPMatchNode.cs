/*
 * Reads and writes a record made of wStageLevel and three count-prefixed lists: up to 50 nested
 * DotaPVPMapTowerData records, up to 4 CardIDs and up to 32 AssistCardIDs. The constructor
 * allocates every array at its maximum length. pack and unpack move only the first count entries
 * of each list, after checking the count against that maximum. load instead reads every slot of
 * each array whatever the counts are, with endian conversion switched off. The assist count and
 * list exist from version 198, and the byte[] overloads wrap the array and delegate as in the
 * nested record.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// 配置相关结构体
    /// </summary>
    public class DotaPVPMatchNode : tsf4g_csharp_interface
    {
        public ushort wStageLevel;
        
        /// <summary>
        /// Number of leading astMapTowerDatas entries that pack, unpack and visualize handle. A
        /// value above 50, the array length, makes them return TDR_ERR_CHECK_REFER_ERR.
        /// </summary>
        public ushort wMapTowerCnt;
        
        public DotaPVPMapTowerData[] astMapTowerDatas;
        
        /// <summary>
        /// Number of leading CardIDs entries that are written, read or printed; it must not exceed
        /// 4.
        /// </summary>
        public ushort wCardIDCnt;
        
        public ushort[] CardIDs;
        
        /// <summary>
        /// Travels on the wire only when cutVer is 198 or higher, and must not exceed 32, the
        /// AssistCardIDs length.
        /// </summary>
        public ushort wAssistCardIDCnt;
        
        public ushort[] AssistCardIDs;
        
        public static readonly uint BASEVERSION = 1;
        
        /// <summary>
        /// CURRVERSION equals both field versions, so cutVer 0 or anything above 198 includes the
        /// assist fields, while 1 through 197 leaves them out. For example, at cutVer 150 the
        /// record ends after CardIDs.
        /// </summary>
        public static readonly uint CURRVERSION = 198;
        
        public static readonly uint VERSION_wAssistCardIDCnt = 198;
        
        public static readonly uint VERSION_AssistCardIDs = 198;
        
        /// <summary>
        /// All 50 tower slots are filled with empty records, so pack, unpack and load can call into
        /// any index without null checks. The card arrays start as zeros.
        /// </summary>
        public DotaPVPMatchNode()
        {
            this.astMapTowerDatas = new DotaPVPMapTowerData[50];
            for (int i=0; i < 50; ++i)
            {
                this.astMapTowerDatas[i] = new DotaPVPMapTowerData();
            }
            this.CardIDs = new ushort[4];
            this.AssistCardIDs = new ushort[32];
        }
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Uses the same argument checks as the nested record's byte[] pack, and updates buffer and
        /// usedSize only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_ERR;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }
            iRet = destBuf.writeUInt16(this.wStageLevel);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // The count is written before it is range-checked, so a count above 50 returns
            // TDR_ERR_CHECK_REFER_ERR with wStageLevel and the count already in destBuf.
            iRet = destBuf.writeUInt16(this.wMapTowerCnt);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            if ((50 < this.wMapTowerCnt))
            {
                return TdrError.ErrorType.TDR_ERR_CHECK_REFER_ERR;
            }
            // Each nested record is packed with the same cutVer straight into destBuf, so its
            // fields follow the count directly.
            for (int i = 0; (i < this.wMapTowerCnt); ++i)
            {
                iRet = this.astMapTowerDatas[i].pack(ref destBuf, cutVer);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            iRet = destBuf.writeUInt16(this.wCardIDCnt);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // Example: a wCardIDCnt of 3 writes 3 followed by CardIDs[0] to CardIDs[2], while a
            // count of 5 fails here after 5 has been written.
            if ((4 < this.wCardIDCnt))
            {
                return TdrError.ErrorType.TDR_ERR_CHECK_REFER_ERR;
            }
            for (int i = 0; (i < this.wCardIDCnt); ++i)
            {
                iRet = destBuf.writeUInt16(this.CardIDs[i]);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            // Example: at cutVer 197 both version blocks are skipped and the record ends after
            // CardIDs. The reader must also use a cutVer below 198 to stay in step.
            if ((VERSION_wAssistCardIDCnt <= cutVer))
            {
                iRet = destBuf.writeUInt16(this.wAssistCardIDCnt);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            if ((VERSION_AssistCardIDs <= cutVer))
            {
                // The limit is checked only when the list is being written, so below version 198
                // an out-of-range assist count does not stop packing.
                if ((32 < this.wAssistCardIDCnt))
                {
                    return TdrError.ErrorType.TDR_ERR_CHECK_REFER_ERR;
                }
                for (int i = 0; (i < this.wAssistCardIDCnt); ++i)
                {
                    iRet = destBuf.writeUInt16(this.AssistCardIDs[i]);
                    if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                    {
                        return iRet;
                    }
                }
            }
            return iRet;
        }
        
        /// <summary>
        /// Same argument checks as pack; usedSize is set from the read buffer even when unpacking
        /// fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_ERR;
            }
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }
            iRet = srcBuf.readUInt16(ref this.wStageLevel);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref this.wMapTowerCnt);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // The count is checked as soon as it is read and before any nested record is filled,
            // so a count above 50 in the data never indexes past astMapTowerDatas.
            if ((50 < this.wMapTowerCnt))
            {
                return TdrError.ErrorType.TDR_ERR_CHECK_REFER_ERR;
            }
            for (int i = 0; (i < this.wMapTowerCnt); ++i)
            {
                // Slots beyond the count are not cleared and keep the values they held before this
                // call.
                iRet = this.astMapTowerDatas[i].unpack(ref srcBuf, cutVer);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            iRet = srcBuf.readUInt16(ref this.wCardIDCnt);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            if ((4 < this.wCardIDCnt))
            {
                return TdrError.ErrorType.TDR_ERR_CHECK_REFER_ERR;
            }
            for (int i = 0; (i < this.wCardIDCnt); ++i)
            {
                iRet = srcBuf.readUInt16(ref this.CardIDs[i]);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            // Below version 198 nothing is read for the assist count. It is set to 0, so visualize
            // and a later pack see an empty assist list instead of a count left from an earlier
            // record.
            if ((VERSION_wAssistCardIDCnt <= cutVer))
            {
                iRet = srcBuf.readUInt16(ref this.wAssistCardIDCnt);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            else
            {
                this.wAssistCardIDCnt = 0;
            }
            if ((VERSION_AssistCardIDs <= cutVer))
            {
                if ((32 < this.wAssistCardIDCnt))
                {
                    return TdrError.ErrorType.TDR_ERR_CHECK_REFER_ERR;
                }
                for (int i = 0; (i < this.wAssistCardIDCnt); ++i)
                {
                    iRet = srcBuf.readUInt16(ref this.AssistCardIDs[i]);
                    if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                    {
                        return iRet;
                    }
                }
            }
            else
            {
                if ((32 < this.wAssistCardIDCnt))
                {
                    return TdrError.ErrorType.TDR_ERR_CHECK_REFER_ERR;
                }
            }
            return iRet;
        }
        
        /// <summary>
        /// Same argument checks as unpack, with usedSize taken from the read buffer after load
        /// returns.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_ERR;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads a fixed layout in which the counts are stored but do not limit the loops. All 50
        /// tower records, all 4 CardIDs and, from version 198, all 32 AssistCardIDs are read, and
        /// no count is range-checked here.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // 禁用网络字节序转换
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }
            iRet = srcBuf.readUInt16(ref this.wStageLevel);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref this.wMapTowerCnt);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            for (int i = 0; (i < 50); ++i)
            {
                // The nested load also disables endian conversion on srcBuf, so every tower slot
                // is read in the same byte order as the surrounding fields.
                iRet = this.astMapTowerDatas[i].load(ref srcBuf, cutVer);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            iRet = srcBuf.readUInt16(ref this.wCardIDCnt);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            for (int i = 0; (i < 4); ++i)
            {
                iRet = srcBuf.readUInt16(ref this.CardIDs[i]);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            if ((VERSION_wAssistCardIDCnt <= cutVer))
            {
                iRet = srcBuf.readUInt16(ref this.wAssistCardIDCnt);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            else
            {
                // Below version 198 the count becomes 0 and the AssistCardIDs array is not
                // touched.
                this.wAssistCardIDCnt = 0;
            }
            if ((VERSION_AssistCardIDs <= cutVer))
            {
                for (int i = 0; (i < 32); ++i)
                {
                    iRet = srcBuf.readUInt16(ref this.AssistCardIDs[i]);
                    if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                    {
                        return iRet;
                    }
                }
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
        /// Prints each count before its entries. When a count exceeds its array length, this
        /// returns TDR_ERR_CHECK_REFER_ERR with the count line already in destBuf.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStageLevel]", "{0:d}", this.wStageLevel);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMapTowerCnt]", "{0:d}", this.wMapTowerCnt);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            if ((50 < this.wMapTowerCnt))
            {
                return TdrError.ErrorType.TDR_ERR_CHECK_REFER_ERR;
            }
            for (int i = 0; (i < this.wMapTowerCnt); ++i)
            {
                // A slot that a caller has replaced with null is skipped and prints nothing. The
                // constructor fills every slot, so this only matters after outside changes.
                if ((this.astMapTowerDatas[i] == null))
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMapTowerDatas]", i, true);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                // A negative indent is passed through unchanged; otherwise each tower's fields go
                // one level deeper, so indent 2 prints them at 3.
                if ((indent < 0))
                {
                    iRet = this.astMapTowerDatas[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astMapTowerDatas[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCardIDCnt]", "{0:d}", this.wCardIDCnt);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            if ((4 < this.wCardIDCnt))
            {
                return TdrError.ErrorType.TDR_ERR_CHECK_REFER_ERR;
            }
            // After printArray, each id is appended as a space plus its decimal value, and the
            // separator ends the list. For example, ids 7 and 9 add " 7 9" before the separator.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[CardIDs]", this.wCardIDCnt);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            for (int i = 0; (i < this.wCardIDCnt); ++i)
            {
                iRet = destBuf.sprintf(" {0:d}", this.CardIDs[i]);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            // The assist fields are printed at any version, so a record unpacked below 198 shows
            // wAssistCardIDCnt 0 and an empty list.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAssistCardIDCnt]", "{0:d}", this.wAssistCardIDCnt);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            if ((32 < this.wAssistCardIDCnt))
            {
                return TdrError.ErrorType.TDR_ERR_CHECK_REFER_ERR;
            }
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[AssistCardIDs]", this.wAssistCardIDCnt);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            for (int i = 0; (i < this.wAssistCardIDCnt); ++i)
            {
                iRet = destBuf.sprintf(" {0:d}", this.AssistCardIDs[i]);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// After the length checks, the buffer overload returns TDR_ERR_NOT_SUPPORT_ERR, so
        /// sizeInfo is never set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_ERR;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_ERR;
        }
    }
}
