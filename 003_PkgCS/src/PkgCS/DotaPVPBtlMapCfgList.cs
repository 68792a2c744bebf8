/*
 * Holds a count and a fixed array of 20 DotaPVPMatchNode entries, and moves them between this
 * object and a TDR buffer. pack and unpack write or read the count, then only the first iMapCfgCnt
 * entries, passing each to the node's own pack or unpack with the same cutVer. load instead reads
 * the count and then all 20 entries through the node's load. The byte[] overloads validate the
 * array, wrap it, and call the buffer overloads. The version bounds are written as the literals 1
 * and 0xc6 inside each method, so these methods do not read BASEVERSION or CURRVERSION.
 */
namespace PkgCS
{
    public class DotaPVPBtlMapCfgList : tsf4g_csharp_interface
    {
        /// <summary>
        /// The number of leading astMapCfgList slots that pack, unpack and visualize touch; those
        /// methods reject values below 0 or above 20.
        /// </summary>
        public int iMapCfgCnt;
        /// <summary>
        /// Only the used prefix of this array counts; load indexes 20 slots, so the array must keep
        /// at least 20 entries.
        /// </summary>
        public DotaPVPMatchNode[] astMapCfgList;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 0xc6;

        public DotaPVPBtlMapCfgList()
        {
            // Creating every node up front lets unpack and load fill the nodes in place instead of
            // allocating them.
            this.astMapCfgList = new DotaPVPMatchNode[20];
            for (int num = 0; num < 20; num++)
            {
                this.astMapCfgList[num] = new DotaPVPMatchNode();
            }
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// A null buffer is not tested here, unlike in the other byte[] overloads; a valid buffer
        /// still ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO from the inner overload.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            return this.getSizeInfo(new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size), ref sizeInfo);
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType type = this.load(ref srcBuf, cutVer);
            // usedSize is set even on failure, reporting how far the read reached.
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType type;
            // Called on the read buffer before the version check; unpack does not make this call.
            srcBuf.disableEndian();
            // A cutVer of 0 or above 198 (0xc6) becomes 198; for example, 300 becomes 198 while 50
            // stays 50, and the result is passed on to every node.
            if ((cutVer == 0) || (0xc6 < cutVer))
            {
                cutVer = 0xc6;
            }
            if (1 > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is read here but not range-checked, and the loop below does not use it.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readInt32(ref this.iMapCfgCnt)))
            {
                return type;
            }
            // All 20 slots are read in turn, so the input must hold 20 node records after the
            // count; a failure stops at that node, and earlier nodes keep their new values.
            for (int i = 0; i < 20; i++)
            {
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = this.astMapCfgList[i].load(ref srcBuf, cutVer)))
                {
                    return type;
                }
            }
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType type = this.pack(ref destBuf, cutVer);
            // On failure, buffer and usedSize are not updated.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == type)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return type;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType type;
            if ((cutVer == 0) || (0xc6 < cutVer))
            {
                cutVer = 0xc6;
            }
            if (1 > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is written before its range is checked, so when it is out of range the
            // count is already in destBuf when the error returns.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeInt32(this.iMapCfgCnt)))
            {
                return type;
            }
            // A negative count gives TDR_ERR_MINUS_REFER_VALUE and a count above 20 gives
            // TDR_ERR_REFER_SURPASS_COUNT; for example, 21 fails and 20 passes.
            if (0 > this.iMapCfgCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (20 < this.iMapCfgCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the used prefix is written; with iMapCfgCnt at 3, slots 0 to 2 go out and slots
            // 3 to 19 are skipped.
            for (int i = 0; i < this.iMapCfgCnt; i++)
            {
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = this.astMapCfgList[i].pack(ref destBuf, cutVer)))
                {
                    return type;
                }
            }
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType type = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType type;
            if ((cutVer == 0) || (0xc6 < cutVer))
            {
                cutVer = 0xc6;
            }
            if (1 > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count from the stream drives the loop, so it is checked against 0..20 before any
            // node is touched.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readInt32(ref this.iMapCfgCnt)))
            {
                return type;
            }
            if (0 > this.iMapCfgCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (20 < this.iMapCfgCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Fills slots 0 to iMapCfgCnt-1 in place; slots beyond the count keep whatever they
            // held before.
            for (int i = 0; i < this.iMapCfgCnt; i++)
            {
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = this.astMapCfgList[i].unpack(ref srcBuf, cutVer)))
                {
                    return type;
                }
            }
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType type = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return type;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType type;
            // The count is printed first, so it appears in the output even when the range check
            // after it fails.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapCfgCnt]", "{0:d}", new object[] { this.iMapCfgCnt })))
            {
                return type;
            }
            if (0 > this.iMapCfgCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (20 < this.iMapCfgCnt)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.iMapCfgCnt; i++)
            {
                // Null slots are skipped without output; the constructor fills every slot, so this
                // matters only if a caller has replaced an entry with null.
                if (null != this.astMapCfgList[i])
                {
                    // Prints an [astMapCfgList] header carrying index i before the node's own
                    // fields.
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMapCfgList]", i, true)))
                    {
                        return type;
                    }
                    // A non-negative indent nests the node one level deeper, so 0 becomes 1; a
                    // negative indent is passed through unchanged.
                    if (0 <= indent)
                    {
                        type = this.astMapCfgList[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    else
                    {
                        type = this.astMapCfgList[i].visualize(ref destBuf, indent, separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != type)
                    {
                        return type;
                    }
                }
            }
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}
