/*
 * Converts a battle-start response between its fields and a binary buffer, reads it back, and
 * renders it as readable text. Every pack, unpack and load first turns cutVer into an effective
 * version: 0 or anything above 171 becomes 171. Fields are then written or read in one fixed
 * order, and a field is included only when cutVer is at least its VERSION_ constant. The byte[]
 * overloads check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the
 * buffer-based overloads, which do the field-by-field work and stop at the first non-success error
 * code.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// Implements tsf4g_csharp_interface, so callers can drive it through the same construct, pack,
    /// unpack, load, visualize and getSizeInfo entry points as other message types.
    /// </summary>
    public class CSBattleStartRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates both arrays at their full fixed capacity and fills every award slot with an
        /// instance. pack, unpack, load and construct can then call methods on any slot up to index
        /// 9 without a null check.
        /// </summary>
        public CSBattleStartRes()
        {
            // Six entries, matching the fixed count of six that pack, unpack, load and visualize
            // all loop over; a shorter array assigned later would make those loops throw.
            this.ItemList = new uint[6];
            // Ten slots, the largest value of bLevelDropAwardCnt that pack and unpack accept.
            this.astLevelDropAward = new BattleDropAward[0x0a];
            for (int i = 0; i < 0x0a; i++)
            {
                this.astLevelDropAward[i] = new BattleDropAward();
            }
        }

        /// <summary>
        /// Leaves every field as it is and always reports success; load calls the award type's
        /// construct for slots that an older cutVer does not carry.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        /// <summary>
        /// Serializes into a caller-supplied array of which only the first size bytes may be used.
        /// On success the array reference is replaced by the writer's start buffer and usedSize
        /// receives the byte count. On any error neither ref argument is changed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any writer is
            // created.
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType type = this.pack(ref destBuf, cutVer);
            if (type == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return type;
        }

        /// <summary>
        /// Writes the fields in declaration order of the wire format: iResult, wItemUseCount, the
        /// six items, iBattleid and dwEndlessid, then the versioned fields. With the default cutVer
        /// of 171 and no awards this comes to 4+2+24+4+4 = 38 bytes, plus 7 for the version-3
        /// group, 1 for the count, 1 for bIsPureMode and 3 for the version-171 pair, for 50 bytes
        /// in total.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps the requested version to the range this type knows. For example, 0 and 200
            // both become 171, so every field is written, while 100 is kept as is.
            if ((cutVer == 0) || (171 < cutVer))
            {
                cutVer = 0xab;
            }
            if (1 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // These five fields have no version gate and are written for every cutVer.
            tDR_NO_ERROR = destBuf.writeInt32(this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt16(this.wItemUseCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The element count is the constant 6, not ItemList.Length, so exactly 24 bytes go out
            // for the array whatever the array holds beyond index 5.
            for (int i = 0; i < 6; i++)
            {
                tDR_NO_ERROR = destBuf.writeUInt32(this.ItemList[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            tDR_NO_ERROR = destBuf.writeInt32(this.iBattleid);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = destBuf.writeUInt32(this.dwEndlessid);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The next four fields need cutVer of at least 3 (VERSION_wHeroHelpFightID and its
            // siblings). With cutVer 2 all four are left out, which saves 7 bytes.
            if (!(3L > cutVer))
            {
                tDR_NO_ERROR = destBuf.writeUInt16(this.wHeroHelpFightID);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            if (!(3L > cutVer))
            {
                tDR_NO_ERROR = destBuf.writeUInt16(this.wHeroHelpFightLv);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            if (!(3L > cutVer))
            {
                tDR_NO_ERROR = destBuf.writeUInt8(this.bHeroHelpFightStar);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            if (!(3L > cutVer))
            {
                tDR_NO_ERROR = destBuf.writeUInt16(this.wHeroHelpFightStrengthLv);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            // The count byte and the award entries need cutVer of at least 57 (0x39). For cutVer
            // 100 they are written, but bIsPureMode, which needs 152, is not.
            if (!(0x39L > cutVer))
            {
                tDR_NO_ERROR = destBuf.writeUInt8(this.bLevelDropAwardCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            if (!(0x39L > cutVer))
            {
                // By this point the count byte is already in the buffer, so a count above 10
                // returns an error after a partial write. Any caller reusing destBuf has to
                // discard it.
                if (10 < this.bLevelDropAwardCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                // Only the first bLevelDropAwardCnt slots are serialized, each passing the same
                // cutVer on. A count of 0 writes no award bytes at all.
                for (int j = 0; j < this.bLevelDropAwardCnt; j++)
                {
                    tDR_NO_ERROR = this.astLevelDropAward[j].pack(ref destBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                    {
                        return tDR_NO_ERROR;
                    }
                }
            }
            // Needs cutVer of at least 152 (0x98).
            if (!(0x98L > cutVer))
            {
                tDR_NO_ERROR = destBuf.writeUInt8(this.bIsPureMode);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            // Needs cutVer of at least 171 (0xab), the current maximum, so these trailing fields
            // are written only for cutVer 0 or 171 and above.
            if (!(0xABL > cutVer))
            {
                tDR_NO_ERROR = destBuf.writeUInt16(this.wHeroHelpFightEquipmentState);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            if (!(0xABL > cutVer))
            {
                tDR_NO_ERROR = destBuf.writeUInt8(this.bHeroHelpFightEquipmentLv);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Deserializes from the first size bytes of the array. Unlike pack, usedSize is set even
        /// on failure, giving how far the reader got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        /// <summary>
        /// Reads fields in exactly the order pack writes them and applies the same version gates,
        /// so both sides must agree on cutVer. If a read fails, fields read before it keep their
        /// new values while later ones keep whatever they held before.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (171 < cutVer))
            {
                cutVer = 0xab;
            }
            // Because 0 was already replaced by 171 above, cutVer is at least 1 on reaching this
            // check.
            if (1 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tDR_NO_ERROR = srcBuf.readInt32(ref this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wItemUseCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            for (int i = 0; i < 6; i++)
            {
                // Reads straight into the array element by ref, so ItemList must already hold at
                // least six slots, which the constructor guarantees.
                tDR_NO_ERROR = srcBuf.readUInt32(ref this.ItemList[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            tDR_NO_ERROR = srcBuf.readInt32(ref this.iBattleid);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt32(ref this.dwEndlessid);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (!(3L > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt16(ref this.wHeroHelpFightID);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                // For a cutVer that predates a field, the field is reset to 0 rather than left
                // with an earlier value, so a reused instance does not carry stale data from a
                // newer message.
                this.wHeroHelpFightID = 0;
            }
            if (!(3L > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt16(ref this.wHeroHelpFightLv);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.wHeroHelpFightLv = 0;
            }
            if (!(3L > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt8(ref this.bHeroHelpFightStar);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.bHeroHelpFightStar = 0;
            }
            if (!(3L > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt16(ref this.wHeroHelpFightStrengthLv);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.wHeroHelpFightStrengthLv = 0;
            }
            // The count is read before the awards so the loop below knows how many entries follow
            // in the stream.
            if (!(0x39L > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt8(ref this.bLevelDropAwardCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.bLevelDropAwardCnt = 0;
            }
            if (!(0x39L > cutVer))
            {
                // The count comes from the stream, so it is checked before indexing. A count of,
                // say, 12 would otherwise run past the 10-slot array.
                if (10 < this.bLevelDropAwardCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                for (int j = 0; j < this.bLevelDropAwardCnt; j++)
                {
                    // Each award reads its own bytes from the shared reader and advances it, so
                    // the entries must be read in index order.
                    tDR_NO_ERROR = this.astLevelDropAward[j].unpack(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                    {
                        return tDR_NO_ERROR;
                    }
                }
            }
            else
            {
                if (10 < this.bLevelDropAwardCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                for (int k = 0; k < this.bLevelDropAwardCnt; k++)
                {
                    tDR_NO_ERROR = this.astLevelDropAward[k].construct();
                    if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                    {
                        return tDR_NO_ERROR;
                    }
                }
            }
            // As in pack, later fields are read only when the stream version includes them;
            // otherwise they are zeroed.
            if (!(0x98L > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt8(ref this.bIsPureMode);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.bIsPureMode = 0;
            }
            if (!(0xABL > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt16(ref this.wHeroHelpFightEquipmentState);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.wHeroHelpFightEquipmentState = 0;
            }
            if (!(0xABL > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt8(ref this.bHeroHelpFightEquipmentLv);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.bHeroHelpFightEquipmentLv = 0;
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Same validation and usedSize handling as the unpack wrapper, but it delegates to load,
        /// whose layout differs for the award array.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        /// <summary>
        /// Reads the same scalar fields as unpack in the same order, but treats the award array as
        /// fixed-size: all 10 slots are read whether or not bLevelDropAwardCnt is smaller. A stream
        /// written by pack with fewer than 10 awards therefore does not have the layout load
        /// expects.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            int index;
            // Calls disableEndian on the reader before any field is read, a step unpack does not
            // take.
            srcBuf.disableEndian();
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (171 < cutVer))
            {
                cutVer = 0xab;
            }
            if (1 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tDR_NO_ERROR = srcBuf.readInt32(ref this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt16(ref this.wItemUseCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            for (index = 0; index < 6; index++)
            {
                tDR_NO_ERROR = srcBuf.readUInt32(ref this.ItemList[index]);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            tDR_NO_ERROR = srcBuf.readInt32(ref this.iBattleid);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = srcBuf.readUInt32(ref this.dwEndlessid);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            if (!(3L > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt16(ref this.wHeroHelpFightID);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.wHeroHelpFightID = 0;
            }
            if (!(3L > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt16(ref this.wHeroHelpFightLv);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.wHeroHelpFightLv = 0;
            }
            if (!(3L > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt8(ref this.bHeroHelpFightStar);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.bHeroHelpFightStar = 0;
            }
            if (!(3L > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt16(ref this.wHeroHelpFightStrengthLv);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.wHeroHelpFightStrengthLv = 0;
            }
            if (!(0x39L > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt8(ref this.bLevelDropAwardCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.bLevelDropAwardCnt = 0;
            }
            if (!(0x39L > cutVer))
            {
                // Always 10 entries regardless of the count byte just read, and no count limit
                // check is made here.
                for (index = 0; index < 10; index++)
                {
                    tDR_NO_ERROR = this.astLevelDropAward[index].load(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                    {
                        return tDR_NO_ERROR;
                    }
                }
            }
            else
            {
                // For a cutVer below 57 every slot is reset through the award's construct, not
                // just the first count entries.
                for (index = 0; index < 10; index++)
                {
                    tDR_NO_ERROR = this.astLevelDropAward[index].construct();
                    if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                    {
                        return tDR_NO_ERROR;
                    }
                }
            }
            if (!(0x98L > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt8(ref this.bIsPureMode);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.bIsPureMode = 0;
            }
            if (!(0xABL > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt16(ref this.wHeroHelpFightEquipmentState);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.wHeroHelpFightEquipmentState = 0;
            }
            if (!(0xABL > cutVer))
            {
                tDR_NO_ERROR = srcBuf.readUInt8(ref this.bHeroHelpFightEquipmentLv);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            else
            {
                this.bHeroHelpFightEquipmentLv = 0;
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and hands back its text through buffer, even when an
        /// error stops rendering part way.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType error = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return error;
        }

        /// <summary>
        /// Prints every field regardless of version, since no cutVer is involved; values not
        /// carried by an older stream show whatever unpack or load left there, usually 0.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            int index;
            TdrError.ErrorType tDR_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", new object[] { this.iResult });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wItemUseCount]", "{0:d}", new object[] { this.wItemUseCount });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // printArray emits the label and length 6. The loop below then appends each value
            // after a space, and the separator written afterwards ends the array's line, e.g.
            // items 5 and 7 with the rest 0 give " 5 7 0 0 0 0".
            tDR_NO_ERROR = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ItemList]", 6L);
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            for (index = 0; index < 6; index++)
            {
                tDR_NO_ERROR = destBuf.sprintf(" {0:d}", new object[] { this.ItemList[index] });
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            tDR_NO_ERROR = destBuf.sprintf("{0}", new object[] { separator });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleid]", "{0:d}", new object[] { this.iBattleid });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEndlessid]", "{0:d}", new object[] { this.dwEndlessid });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroHelpFightID]", "{0:d}", new object[] { this.wHeroHelpFightID });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroHelpFightLv]", "{0:d}", new object[] { this.wHeroHelpFightLv });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // Byte-sized fields use a two-digit hex format, so a star value of 5 appears as 0x05,
            // while ushort and int fields print in decimal.
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroHelpFightStar]", "0x{0:x2}", new object[] { this.bHeroHelpFightStar });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroHelpFightStrengthLv]", "{0:d}", new object[] { this.wHeroHelpFightStrengthLv });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevelDropAwardCnt]", "0x{0:x2}", new object[] { this.bLevelDropAwardCnt });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            // The same count limit as pack, so a count above 10 stops rendering with an error
            // instead of indexing past the array.
            if (10 < this.bLevelDropAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (index = 0; index < this.bLevelDropAwardCnt; index++)
            {
                // Empty slots are skipped without output, though the constructor fills all ten.
                if (null == this.astLevelDropAward[index])
                {
                    continue;
                }
                tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLevelDropAward]", index, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
                // A negative indent is passed to nested awards unchanged; otherwise each nesting
                // level gets one more indent step than this message.
                if (0 > indent)
                {
                    tDR_NO_ERROR = this.astLevelDropAward[index].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    tDR_NO_ERROR = this.astLevelDropAward[index].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
                {
                    return tDR_NO_ERROR;
                }
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsPureMode]", "0x{0:x2}", new object[] { this.bIsPureMode });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroHelpFightEquipmentState]", "{0:d}", new object[] { this.wHeroHelpFightEquipmentState });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            tDR_NO_ERROR = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroHelpFightEquipmentLv]", "0x{0:x2}", new object[] { this.bHeroHelpFightEquipmentLv });
            if (TdrError.ErrorType.TDR_NO_ERROR != tDR_NO_ERROR)
            {
                return tDR_NO_ERROR;
            }
            return tDR_NO_ERROR;
        }

        /// <summary>
        /// Checks the buffer's length against size and wraps it in a reader, then delegates to the
        /// overload below. That overload reports the same error for every input.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType type = this.getSizeInfo(srcBuf, ref sizeInfo);
            return type;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing sizeInfo, so
        /// callers cannot get a size prefix from this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Lowest version this type accepts; after clamping, pack, unpack and load compare cutVer
        /// against it.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Equal to 171, the value pack, unpack and load substitute for a cutVer of 0 or above 171.
        /// </summary>
        public static readonly uint CURRVERSION = 0xab;
        /// <summary>
        /// Each VERSION_ constant is the smallest cutVer at which the matching field is written and
        /// read. The code repeats these values as literals instead of reading the constants, so
        /// changing one here alone does not change the format.
        /// </summary>
        public static readonly uint VERSION_wHeroHelpFightID = 3;
        public static readonly uint VERSION_wHeroHelpFightLv = 3;
        public static readonly uint VERSION_bHeroHelpFightStar = 3;
        public static readonly uint VERSION_wHeroHelpFightStrengthLv = 3;
        /// <summary>
        /// The count and the award entries share version 57, so a stream never carries one without
        /// the other.
        /// </summary>
        public static readonly uint VERSION_bLevelDropAwardCnt = 0x39;
        public static readonly uint VERSION_astLevelDropAward = 0x39;
        public static readonly uint VERSION_bIsPureMode = 0x98;
        public static readonly uint VERSION_wHeroHelpFightEquipmentState = 0xab;
        public static readonly uint VERSION_bHeroHelpFightEquipmentLv = 0xab;
        public byte bHeroHelpFightEquipmentLv;
        public byte bHeroHelpFightStar;
        public byte bIsPureMode;
        /// <summary>
        /// Number of valid entries in astLevelDropAward for pack, unpack and visualize; they reject
        /// values above 10, while load ignores it and handles all ten slots.
        /// </summary>
        public byte bLevelDropAwardCnt;
        public uint dwEndlessid;
        public int iBattleid;
        public int iResult;
        /// <summary>
        /// Must hold at least six elements, since every serialization path indexes 0 to 5 without
        /// checking the length.
        /// </summary>
        public uint[] ItemList;
        /// <summary>
        /// Fixed pool of ten awards, of which only the first bLevelDropAwardCnt are used by pack,
        /// unpack and visualize; pack and unpack call into each used slot without a null check, so
        /// entries must not be set to null.
        /// </summary>
        public BattleDropAward[] astLevelDropAward;
        public ushort wHeroHelpFightEquipmentState;
        public ushort wHeroHelpFightID;
        public ushort wHeroHelpFightLv;
        public ushort wHeroHelpFightStrengthLv;
        public ushort wItemUseCount;
    }
}
