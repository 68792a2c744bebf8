/*
 * Represents a match notification with a result code, a 64-byte zero-terminated priority id and up
 * to two player entries, and converts it to and from TDR buffers and a text dump. pack writes the
 * id as a 4-byte length prefix followed by the string bytes and a terminating zero. unpack checks
 * that prefix against the remaining buffer, the field size and the actual terminator. The players
 * are written and read through CSRTPvpPlayerInfo's own methods, limited by iCount. load uses a
 * fixed layout instead: 64 id bytes and always two players.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSRTPvpMatchNtf : tsf4g_csharp_interface
    {
        public short nResult;
        /// <summary>
        /// C-style string whose content ends at the first zero byte, so at most 63 characters fit
        /// alongside the terminator.
        /// </summary>
        public byte[] szPriorityid;
        public int iCount;
        public CSRTPvpPlayerInfo[] astPlayer;

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public CSRTPvpMatchNtf()
        {
            this.szPriorityid = new byte[64];
            // Both slots are created up front, so serializers can index up to iCount, at most 2.
            this.astPlayer = new CSRTPvpPlayerInfo[2];
            for (int i = 0; i < 2; i++) this.astPlayer[i] = new CSRTPvpPlayerInfo();
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            for (int i = 0; i < 2; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astPlayer[i].construct())) return ret;
            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret) { buffer = destBuf.getBeginPtr(); usedSize = destBuf.getUsedSize(); }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt16(this.nResult))) return ret;
            {
                // Remembers where the 4-byte length prefix goes and reserves it; the prefix is
                // filled in after the string is written, since the length is only known then. For
                // example, szPriorityid holding "abc" writes 3 bytes plus a zero, and the prefix
                // becomes 4.
                int lenPos = destBuf.getUsedSize();
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.reserve(4))) return ret;
                int strLen = TdrTypeUtil.cstrlen(this.szPriorityid);
                // A length of 64 would need a 65th byte for the terminator; unpack only accepts a
                // prefix up to 64, so pack rejects it here.
                if (strLen >= 64) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeCString(this.szPriorityid, strLen))) return ret;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt8(0))) return ret;
                // The prefix value is the bytes written since lenPos minus the 4 prefix bytes
                // themselves, and it is written back at lenPos.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32((uint)(destBuf.getUsedSize() - lenPos - 4), lenPos))) return ret;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeInt32(this.iCount))) return ret;
            // iCount is signed, so both a negative value and one above the two-slot capacity are
            // rejected; the count is already in the buffer when these checks run.
            if (0 > this.iCount) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (2 < this.iCount) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.iCount; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astPlayer[i].pack(ref destBuf, cutVer))) return ret;
            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt16(ref this.nResult))) return ret;
            {
                uint strSize = 0;
                // The length prefix is validated before any string byte is read. It must fit in
                // what is left of the buffer and in the 64-byte field, and it must be at least 1
                // for the terminator.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref strSize))) return ret;
                if ((int)strSize > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                if ((int)strSize > this.szPriorityid.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                if (1 > strSize) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szPriorityid, (int)strSize))) return ret;
                // The bytes read must end in zero and contain no earlier zero. For "abc" plus a
                // zero, strSize 4 equals cstrlen 3 plus 1; "ab", zero, "c", zero with strSize 5
                // fails because cstrlen gives 2.
                if (0 != this.szPriorityid[strSize - 1] || strSize != (uint)(TdrTypeUtil.cstrlen(this.szPriorityid) + 1)) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iCount))) return ret;
            // The wire count is bounded to 0..2 before it drives the loop over astPlayer.
            if (0 > this.iCount) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (2 < this.iCount) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.iCount; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astPlayer[i].unpack(ref srcBuf, cutVer))) return ret;
            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Fixed layout with endian handling disabled: there is no length prefix, exactly 64 id
            // bytes are read, and both player slots are read whatever iCount says.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt16(ref this.nResult))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readCString(ref this.szPriorityid, 64))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readInt32(ref this.iCount))) return ret;
            for (int i = 0; i < 2; i++)
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astPlayer[i].load(ref srcBuf, cutVer))) return ret;
            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", this.nResult))) return ret;
            // The id is printed by printString directly from the raw byte array.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPriorityid]", this.szPriorityid))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", this.iCount))) return ret;
            // As in pack, the count is emitted before it is checked, so a bad iCount still appears
            // in the output ahead of the error.
            if (0 > this.iCount) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (2 < this.iCount) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.iCount; i++)
            {
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPlayer]", i, true))) return ret;
                // Nested players get one extra indent level; a negative indent is passed on
                // unchanged.
                if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.astPlayer[i].visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            }
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
