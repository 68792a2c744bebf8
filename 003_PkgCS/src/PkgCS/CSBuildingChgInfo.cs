/*
 * Pairs a one-byte type tag, bType, with a CSBuildingChgData payload and serializes them in that
 * order, so the tag precedes the union and decides which payload member is written, read or shown.
 * Each of pack, unpack, load and visualize widens bType to a long and passes it as the selector to
 * the matching CSBuildingChgData method, together with the same buffer and, where used, the
 * clamped cutVer. The byte-array overloads validate the array, wrap it in a TDR buffer and
 * delegate to the buffer overloads. unpack and load must read bType before the payload, because
 * the payload's layout depends on it.
 */
namespace PkgCS
{
        public class CSBuildingChgInfo : tsf4g_csharp_interface
        {
                /// <summary>
                /// Tag handled before stData: 0 or 1 selects the building data, 2 to 4 select the
                /// other members, and any other value selects the single reserve byte.
                /// </summary>
                public byte bType;
                /// <summary>
                /// Created in the constructor and never replaced by the code here, so the methods
                /// below use it without a null check.
                /// </summary>
                public CSBuildingChgData stData;
                public static readonly uint BASEVERSION = 1;
                public static readonly uint CURRVERSION = 13;
                public CSBuildingChgInfo()
                {
                        stData = new CSBuildingChgData();
                }
                /// <summary>
                /// Does nothing but return TDR_NO_ERROR. It leaves bType and stData untouched, so
                /// it does not create the payload member that pack will need.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType construct()
                {
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                        return ret;
                }
                /// <summary>
                /// Unlike the CSBuildingChgData wrapper, this one also rejects a null buffer with
                /// TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize change only on success.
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
                /// Writes bType as one byte, then the payload it selects. For example, bType 3
                /// writes the byte 3 followed by stMovingData, and bType 7 writes 7 followed by the
                /// one reserve byte.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
                {
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                        // 0, or any value above 13, becomes 13 before the tag and the payload are
                        // written.
                        if (0 == cutVer || CURRVERSION < cutVer)
                        {
                                cutVer = CURRVERSION;
                        }
                        if (BASEVERSION > cutVer)
                                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                        ret = destBuf.writeUInt8(bType);
                        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                return ret;

                        // Widening the unsigned byte gives a selector from 0 to 255, never
                        // negative.
                        long iSelector = (long)(bType);
                        ret = stData.pack(iSelector, ref destBuf, cutVer);
                        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                return ret;
                        return ret;
                }
                /// <summary>
                /// usedSize is set from the read buffer even when unpack fails; buffer itself is
                /// not reassigned.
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
                /// Reads the tag first and then unpacks the payload for that tag, so the byte
                /// stream must start with the tag that pack wrote.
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
                        ret = srcBuf.readUInt8(ref bType);
                        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                return ret;

                        // The tag just read drives the payload read; a tag of 1 reads into
                        // stBdData just as 0 does.
                        long iSelector = (long)(bType);
                        ret = stData.unpack(iSelector, ref srcBuf, cutVer);
                        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                return ret;
                        return ret;
                }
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
                /// Same order as unpack, tag then payload, but it calls disableEndian on srcBuf
                /// first and uses load for the payload.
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
                        ret = srcBuf.readUInt8(ref bType);
                        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                return ret;

                        long iSelector = (long)(bType);
                        ret = stData.load(iSelector, ref srcBuf, cutVer);
                        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                return ret;
                        return ret;
                }
                /// <summary>
                /// Renders into a fresh TdrVisualBuf and returns its text through buffer, which is
                /// assigned even when rendering stopped on an error.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
                {
                        tsf4g_tdr_csharp.TdrVisualBuf strBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref strBuf, indent, separator);
                        buffer = strBuf.getVisualBuf();
                        return ret;
                }
                /// <summary>
                /// Prints bType in hex, then a [stData] line, then the payload that bType selects,
                /// one level deeper unless indent is negative; for example, indent 0 gives the
                /// payload indent 1.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
                {
                        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
                        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                return ret;
                        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stData]", true);
                        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                return ret;
                        long iSelector = (long)(bType);
                        if (0 > indent)
                                ret = stData.visualize(iSelector, ref destBuf, indent, separator);
                        else
                                ret = stData.visualize(iSelector, ref destBuf, indent + 1, separator);
                        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                                return ret;
                        return ret;
                }
                /// <summary>
                /// After the array check, it delegates to the overload below, so any buffer that
                /// passes yields TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is not written.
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
                /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo as the
                /// caller passed it.
                /// </summary>
                public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
                {
                        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
                }
        }
}
