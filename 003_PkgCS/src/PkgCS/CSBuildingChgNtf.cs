/*
 * Carries a batch of up to 100 building-change entries: bCnt says how many of the fixed astData
 * slots are meaningful and is serialized as one byte before the entries. pack and unpack handle
 * the count byte and then only the first bCnt entries, rejecting counts above 100, while load
 * reads the count and then all 100 slots. Each entry is a CSBuildingChgInfo, whose own tag and
 * payload are packed, unpacked, loaded or shown from here with the same buffer and, where used,
 * the clamped cutVer. The byte-array overloads validate the array, wrap it in a TDR buffer and
 * delegate to the buffer overloads.
 */
namespace PkgCS
{
        public class CSBuildingChgNtf : tsf4g_csharp_interface
        {
                /// <summary>
                /// Number of leading astData entries in use; a byte can hold up to 255, but pack,
                /// unpack and visualize refuse anything above 100.
                /// </summary>
                public byte bCnt;
                /// <summary>
                /// Fixed 100-slot array filled in the constructor; none of the code here replaces a
                /// slot or the array.
                /// </summary>
                public CSBuildingChgInfo[] astData;
                public static readonly uint BASEVERSION = 1;
                public static readonly uint CURRVERSION = 13;
                public CSBuildingChgNtf()
                {
                        // All 100 entries are created up front and reused by every unpack and
                        // load.
                        astData = new CSBuildingChgInfo[100];
                        for (int i=0; i<100; ++i)
                        {
                                astData[i] = new CSBuildingChgInfo();
                        }
                }
                /// <summary>
                /// Returns TDR_NO_ERROR without touching bCnt or astData.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType construct()
                {
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                        return ret;
                }
                /// <summary>
                /// Rejects a null or empty array, or a size beyond its length; buffer and usedSize
                /// change only when the pack succeeds.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
                {
                        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
                        {
                                buffer = destBuf.getBeginPtr();
                                usedSize = destBuf.getUsedSize();
                                
                        }
                        return ret;
                }
                /// <summary>
                /// Writes bCnt as one byte and then packs entries 0 to bCnt-1 in order. For bCnt 3
                /// that is the count byte followed by astData[0], astData[1] and astData[2], each
                /// written as its tag plus payload.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
                {
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                        if (0 == cutVer || CURRVERSION < cutVer)
                        {
                                cutVer = CURRVERSION;
                        }
                        if (BASEVERSION > cutVer)
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                        ret = destBuf.writeUInt8(bCnt);
                        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                return ret;
                        // The limit is checked after the count byte has been written; a count such
                        // as 150 then returns TDR_ERR_REFER_SURPASS_COUNT before any entry is
                        // packed.
                        if (100 < bCnt )
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                        for (int i=0; i<bCnt; ++i)
                        {
                                ret = astData[i].pack(ref destBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        return ret;
                }
                /// <summary>
                /// usedSize is set from the read buffer even when unpack fails.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
                {
                        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
                        usedSize = srcBuf.getUsedSize();
                        return ret;
                }
                /// <summary>
                /// Reads the count, checks it against 100, and then unpacks that many entries into
                /// the existing objects. Slots past the count keep whatever they held before.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
                {
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                        if (0 == cutVer || CURRVERSION < cutVer)
                        {
                                cutVer = CURRVERSION;
                        }
                        if (BASEVERSION > cutVer)
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                        ret = srcBuf.readUInt8(ref bCnt);
                        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                return ret;
                        if (100 < bCnt )
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                        // Each entry reads its own tag before its payload, so entries in one batch
                        // can use different payload members.
                        for (int i=0; i<bCnt; ++i)
                        {
                                ret = astData[i].unpack(ref srcBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        return ret;
                }
                /// <summary>
                /// Same array checks as unpack; usedSize is set from the read buffer whatever load
                /// returns.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
                {
                        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
                        usedSize = srcBuf.getUsedSize();
                        return ret;
                }
                /// <summary>
                /// Calls disableEndian on srcBuf and clamps cutVer as unpack does, then reads bCnt.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
                {
                        srcBuf.disableEndian();
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                        if (0 == cutVer || CURRVERSION < cutVer)
                        {
                                cutVer = CURRVERSION;
                        }
                        if (BASEVERSION > cutVer)
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                        ret = srcBuf.readUInt8(ref bCnt);
                        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                return ret;
                        // Unlike unpack, this loop runs over all 100 slots whatever bCnt holds, so
                        // even with bCnt 2 it reads 100 entries after the count, stopping at the
                        // first entry that returns an error.
                        for (int i=0; i<100; ++i)
                        {
                                ret = astData[i].load(ref srcBuf, cutVer);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        return ret;
                }
                /// <summary>
                /// Renders into a fresh TdrVisualBuf and hands back its text through buffer, which
                /// is assigned even after an error.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
                {
                        tsf4g_tdr_csharp.TdrVisualBuf strBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref strBuf, indent, separator);
                        buffer = strBuf.getVisualBuf();
                        return ret;
                }
                /// <summary>
                /// Prints bCnt in hex and then, for each of the first bCnt entries, an indexed
                /// [astData] line followed by that entry's output. A count above 100 stops after
                /// the count line with TDR_ERR_REFER_SURPASS_COUNT.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
                {
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
                        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                return ret;
                        
                        if (100 < bCnt)
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                        for (int i=0; i<bCnt; ++i)
                        {
                                // A null slot is skipped, label included, and the loop moves on to
                                // the next index.
                                if (null == astData[i])
                                        continue;
                                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astData]", i, true);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                                // Indent -1 stays -1 for the entry, while indent 0 becomes 1.
                                if (0 > indent)
                                        ret = astData[i].visualize(ref destBuf, indent, separator);
                                else
                                        ret = astData[i].visualize(ref destBuf, indent + 1, separator);
                                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                        return ret;
                        }
                        return ret;
                }
                /// <summary>
                /// Checks that the array is non-empty and that size fits within it, then returns
                /// what the overload below gives, TDR_ERR_HAVE_NOT_SET_SIZEINFO, without writing
                /// sizeInfo.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
                {
                        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
                        return ret;
                }
                /// <summary>
                /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input; sizeInfo is left as the
                /// caller passed it.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
                {
                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
                }
        }
}
