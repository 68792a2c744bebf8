/*
 * Represents one battle record made of two nested nodes followed by five scalar fields, and moves
 * it between this object and a TDR buffer. pack, unpack and load all walk the same order:
 * stMyMatchNode, stEnemyRankNode, bIsWin, iMyRankValue_Old, iMyRankValue_New, dwEnemylevel,
 * dwBtlTime. The nested nodes are handled by their own method of the same name, using the already
 * normalised cutVer. Each byte[] overload validates the array, wraps it in a read or write buffer,
 * and calls the buffer overload. visualize prints each nested node under a header one indent level
 * deeper, then the scalars.
 */
namespace PkgCS
{
    public class DotaPvpBtlRecordNode : tsf4g_csharp_interface
    {
        /// <summary>
        /// Field initialisers create both nested nodes, so they exist before unpack or load fills
        /// them in place.
        /// </summary>
        public DotaPVPMatchNode stMyMatchNode = new DotaPVPMatchNode();
        public CSDotaPVPRankNode stEnemyRankNode = new CSDotaPVPRankNode();
        /// <summary>
        /// Serialised as one unsigned byte and shown in hex by visualize.
        /// </summary>
        public byte bIsWin;
        /// <summary>
        /// The two rank values are signed 32-bit and travel as a pair, old value first; reordering
        /// them in one method but not the others would swap them between writer and reader.
        /// </summary>
        public int iMyRankValue_Old;
        public int iMyRankValue_New;
        public uint dwEnemylevel;
        public uint dwBtlTime;
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// The methods below use the literals 1 and 0xc6 directly rather than these constants.
        /// </summary>
        public static readonly uint CURRVERSION = 0xc6;

        /// <summary>
        /// Returns TDR_NO_ERROR without touching the fields or the nested nodes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // There is no null test here, unlike in load, pack and unpack; a valid buffer still
            // gets TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload below.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            return this.getSizeInfo(new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size), ref sizeInfo);
        }

        /// <summary>
        /// Always returns this error; sizeInfo is left unassigned.
        /// </summary>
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
            // usedSize reflects the bytes consumed even if a nested load or a field read failed
            // partway.
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType type;
            // Called before the version check and before the nested loads; unpack does not make
            // this call.
            srcBuf.disableEndian();
            // A cutVer of 0 or above 198 (0xc6) selects 198; for example, 250 becomes 198 while
            // 120 stays 120, and that value goes to both nested loads.
            if ((cutVer == 0) || (0xc6 < cutVer))
            {
                cutVer = 0xc6;
            }
            if (1 > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The nested nodes are read first, in the order pack writes them; an error from either
            // stops the read and leaves the later fields unchanged.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = this.stMyMatchNode.load(ref srcBuf, cutVer)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = this.stEnemyRankNode.load(ref srcBuf, cutVer)))
            {
                return type;
            }
            // The scalars follow the nested nodes, each read with the reader that matches its
            // field type.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt8(ref this.bIsWin)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readInt32(ref this.iMyRankValue_Old)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readInt32(ref this.iMyRankValue_New)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref this.dwEnemylevel)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref this.dwBtlTime)))
            {
                return type;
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
            // buffer and usedSize are written back only on success; a failed pack leaves usedSize
            // as the caller set it.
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
            // This is the same order as load and unpack: both nested nodes, then bIsWin, both rank
            // values, enemy level and battle time; any change here must be mirrored there.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = this.stMyMatchNode.pack(ref destBuf, cutVer)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = this.stEnemyRankNode.pack(ref destBuf, cutVer)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt8(this.bIsWin)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeInt32(this.iMyRankValue_Old)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeInt32(this.iMyRankValue_New)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt32(this.dwEnemylevel)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = destBuf.writeUInt32(this.dwBtlTime)))
            {
                return type;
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
            // This method calls the nested unpack rather than load, and makes no disableEndian
            // call of its own, unlike load.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = this.stMyMatchNode.unpack(ref srcBuf, cutVer)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = this.stEnemyRankNode.unpack(ref srcBuf, cutVer)))
            {
                return type;
            }
            // A failed read returns at once, and every later field keeps its previous value.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt8(ref this.bIsWin)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readInt32(ref this.iMyRankValue_Old)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readInt32(ref this.iMyRankValue_New)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref this.dwEnemylevel)))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = srcBuf.readUInt32(ref this.dwBtlTime)))
            {
                return type;
            }
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType type = this.visualize(ref destBuf, indent, separator);
            // The text is taken from the visual buffer even when printing failed, so a partial
            // rendering comes back with the error.
            buffer = destBuf.getVisualBuf();
            return type;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType type;
            // A header for the nested node is printed before its fields.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMyMatchNode]", true)))
            {
                return type;
            }
            // A non-negative indent moves the nested fields one level in, so 2 becomes 3; a
            // negative indent is passed unchanged.
            if (0 <= indent)
            {
                type = this.stMyMatchNode.visualize(ref destBuf, indent + 1, separator);
            }
            else
            {
                type = this.stMyMatchNode.visualize(ref destBuf, indent, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEnemyRankNode]", true)))
            {
                return type;
            }
            if (0 <= indent)
            {
                type = this.stEnemyRankNode.visualize(ref destBuf, indent + 1, separator);
            }
            else
            {
                type = this.stEnemyRankNode.visualize(ref destBuf, indent, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != type)
            {
                return type;
            }
            // bIsWin prints as two hex digits, so 1 shows as 0x01; the remaining fields print in
            // decimal.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsWin]", "0x{0:x2}", new object[] { this.bIsWin })))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMyRankValue_Old]", "{0:d}", new object[] { this.iMyRankValue_Old })))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMyRankValue_New]", "{0:d}", new object[] { this.iMyRankValue_New })))
            {
                return type;
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEnemylevel]", "{0:d}", new object[] { this.dwEnemylevel })))
            {
                return type;
            }
            // This is the last field printed, and the scalar order here matches the serialised
            // order.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != (type = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBtlTime]", "{0:d}", new object[] { this.dwBtlTime })))
            {
                return type;
            }
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}
