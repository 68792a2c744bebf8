/*
 * Converts the reply to an activity award request to and from TDR byte buffers, and renders it as
 * readable text. The pack, unpack and load pairs each have a byte-array wrapper that checks the
 * arguments, wraps the array in a TDR buffer and calls the buffer overload. That overload walks
 * the fields in declaration order: result, activity id, activity type, the union payload selected
 * by that type, then a counted array of sub-results. The type must travel before the union because
 * its value is the union's selector. The count and array exist only from version 140, so the
 * effective cut version decides whether they are written or read.
 */
namespace PkgCS
{
    
    public class CSActivityGetAwardRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the union and a fixed 32-slot SubResult array up front, so the read paths fill
        /// them in place. The loops indexed by bSubResultCnt stay inside the array once the count
        /// has been checked against 32.
        /// </summary>
        public CSActivityGetAwardRes()
        {
            stActivityNtfData = new CSUnionActAwardNtfInfo();
            SubResult = new int[32];
        }
        
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the versions this layout understands. Every pack,
        /// unpack and load clamps the requested cut version to CURRVERSION and rejects any version
        /// that is still below BASEVERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 140;
        
        /// <summary>
        /// bSubResultCnt and SubResult appear on the wire only from this version. A cut version
        /// below 140 drops both, and the readers then set the count to 0.
        /// </summary>
        public static readonly uint VERSION_bSubResultCnt = 140;
        
        public static readonly uint VERSION_SubResult = 140;
        
        public int iResult;
        
        public uint dwActID;
        
        /// <summary>
        /// Widened to long, this value is also the selector handed to stActivityNtfData in pack,
        /// unpack, load and visualize, so changing it changes how the union data is written, read
        /// and printed.
        /// </summary>
        public int iActivityType;
        
        public CSUnionActAwardNtfInfo stActivityNtfData;
        
        // 大于等于此版本时有效该字段
        public byte bSubResultCnt;
        
        // 大于等于此版本时有效该字段, 取值范围[0, 32]
        public int[] SubResult;
        
        /// <summary>
        /// Reports no error and leaves every field as it is; the starting values come from the
        /// constructor.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        
        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array. Otherwise it writes at
        /// most size bytes through the TdrWriteBuf overload.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Only a successful pack hands back the buffer and the byte count. On failure
                // neither buffer nor usedSize is touched, so the return code has to be checked
                // before usedSize is used.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        
        /// <summary>
        /// Writes each field in wire order and stops at the first write error. For example, a
        /// cutVer of 0 or 200 becomes 140 and the full message is written. A cutVer of 100 stays
        /// 100, so the message ends after the union with no count and no sub-results.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PACK_VERSION_NOT_MATCH;
            }
            ret = destBuf.writeInt32((int)iResult);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeUInt32((uint)dwActID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32((int)iActivityType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The type is sign-extended to long for the union. Because it has just been written, a
            // reader has the selector before it reaches the union bytes.
            long iActivityTypeTmpForUnion = ((int)iActivityType);
            ret = this.stActivityNtfData.pack(iActivityTypeTmpForUnion, ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The count is written as one byte, so the wire can carry up to 255 even though only 0
            // to 32 is accepted below.
            if (VERSION_bSubResultCnt <= cutVer)
            {
                ret = destBuf.writeUInt8((byte)bSubResultCnt);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
            }
            if (VERSION_SubResult <= cutVer)
            {
                // A count above 32 would index past the 32-slot array, so it is reported as an
                // error instead. With 3 sub-results, the bytes after the union come to 1 + 3 × 4 =
                // 13.
                if (32 < bSubResultCnt)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USED_SIZE_LT_REAL_SIZE_ERROR;
                }
                // Only the first bSubResultCnt slots go on the wire; later slots are never
                // written.
                for (int i = 0; i < bSubResultCnt; i++)
                {
                    ret = destBuf.writeInt32((int)SubResult[i]);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            else
            {
            }
            return ret;
        }
        
        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, giving the number of bytes
        /// the reader had consumed by then.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// Mirrors pack field by field, so both sides must use the same cutVer. Data packed at 140
        /// but read at 100 would leave the count and sub-results unread in the buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PACK_VERSION_NOT_MATCH;
            }
            ret = srcBuf.readInt32(ref this.iResult);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref this.dwActID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iActivityType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            long iActivityTypeTmpForUnion = ((int)this.iActivityType);
            // Reads the union with the type just read, in the same position pack wrote it.
            ret = this.stActivityNtfData.unpack(iActivityTypeTmpForUnion, ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            if (VERSION_bSubResultCnt <= cutVer)
            {
                ret = srcBuf.readUInt8(ref this.bSubResultCnt);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                // Messages older than version 140 carry no count, so the count is reset to 0 and
                // SubResult reads as empty. Values left in the array from an earlier message stay
                // there but fall outside the count.
                this.bSubResultCnt = 0;
            }
            if (VERSION_SubResult <= cutVer)
            {
                // Rejects a wire count of 33 to 255 before the loop, so the reads cannot run past
                // the 32-slot array.
                if (32 < bSubResultCnt)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USED_SIZE_LT_REAL_SIZE_ERROR;
                }
                for (int i = 0; i < bSubResultCnt; i++)
                {
                    ret = srcBuf.readInt32(ref this.SubResult[i]);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            else
            {
                if (32 < bSubResultCnt)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USED_SIZE_LT_REAL_SIZE_ERROR;
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Uses the same argument checks and usedSize reporting as unpack, but delegates to the
        /// load overload, whose sub-result layout differs.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// Reads the same leading fields as unpack. After the count, from version 140 on, it always
        /// reads all 32 SubResult slots, whatever the count says. So the input must hold 32 × 4 =
        /// 128 bytes there; a count of 2 still consumes 128 bytes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Switches off endian handling on the reader before any field is read; unpack leaves
            // that setting as it finds it.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PACK_VERSION_NOT_MATCH;
            }
            ret = srcBuf.readInt32(ref this.iResult);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref this.dwActID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iActivityType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            long iActivityTypeTmpForUnion = ((int)this.iActivityType);
            ret = this.stActivityNtfData.load(iActivityTypeTmpForUnion, ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            if (VERSION_bSubResultCnt <= cutVer)
            {
                ret = srcBuf.readUInt8(ref this.bSubResultCnt);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                this.bSubResultCnt = 0;
            }
            if (VERSION_SubResult <= cutVer)
            {
                // The loop bound is the array length itself, so no separate check against 32 is
                // needed here.
                for (int i = 0; i < 32; i++)
                {
                    ret = srcBuf.readInt32(ref this.SubResult[i]);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
                }
            }
            else
            {
            }
            return ret;
        }
        
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and returns it even when a field failed to
        /// print, so a partial dump can come back with an error code.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        
        /// <summary>
        /// Prints one labelled line per field in declaration order, with the union's fields nested
        /// under a [stActivityNtfData] header. Unlike the wire paths, it prints the count and array
        /// whatever version they came from.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", ((int)iResult));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwActID]", "{0:d}", ((uint)dwActID));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActivityType]", "{0:d}", ((int)iActivityType));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stActivityNtfData]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            long iActivityTypeTmpForUnion = ((int)iActivityType);
            // A negative indent is passed through unchanged. Otherwise the union's lines go one
            // level deeper; for example, indent 2 becomes 3.
            if (indent < 0)
            {
                ret = this.stActivityNtfData.visualize(iActivityTypeTmpForUnion, ref destBuf, indent, separator);
            }
            else
            {
                ret = this.stActivityNtfData.visualize(iActivityTypeTmpForUnion, ref destBuf, indent + 1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The count is printed as two hex digits, so a count of 12 shows as 0x0c.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSubResultCnt]", "0x{0:x2}", bSubResultCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Refuses to print past the 32-slot array. By this point the count line has already
            // been written.
            if (32 < bSubResultCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USED_SIZE_LT_REAL_SIZE_ERROR;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[SubResult]", bSubResultCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Each value follows the array header, preceded by a space, and the separator then
            // ends the line. A count of 0 prints just the header and the separator.
            for (int i = 0; i < bSubResultCnt; i++)
            {
                ret = destBuf.sprintf(" {0:d}", SubResult[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            ret = destBuf.sprintf("{0}", separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Checks the arguments and wraps the buffer only to call the reader overload, which
        /// reports size info as unsupported. sizeInfo is never assigned.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_NOT_SUPPORT_ERROR;
        }
    }
}
