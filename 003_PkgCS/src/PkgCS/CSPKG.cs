/*
 * CSPKG frames a whole packet as a head followed by a body, where the head's dwCmd chooses which
 * body member is used. pack writes the head, then the body, then goes back and overwrites the
 * head's length with the real packet size. unpack reads the head, checks its version and length,
 * and then reads the body. load reads the same layout with endian conversion off, and visualize
 * prints the head and then the body. The head must always be handled before the body, because the
 * body needs dwCmd.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// The top packet: a head and a body whose member is chosen by stHead.dwCmd. stHead.dwLen holds
    /// the packed size of the whole packet and stHead.wVersion the version it was packed with.
    /// </summary>
    public class CSPKG : tsf4g_csharp_interface
    {
        public CSPKGHead stHead;
        public CSPKGBody stBody;

        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// pack and unpack clamp any cutVer above this value, or equal to 0, down to 236.
        /// </summary>
        public static readonly uint CURRVERSION = 236;

        public CSPKG()
        {
            this.stHead = new CSPKGHead();
            this.stBody = new CSPKGBody();
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = this.stHead.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            // The body is built for whatever dwCmd the head holds after its own construct, so the
            // head must be constructed first.
            return this.stBody.construct(this.stHead.dwCmd);
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, fails before anything is
            // written.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            // buffer and usedSize are changed only on success, so after a failure the caller's
            // usedSize keeps its old value.
            if (TdrError.ErrorType.TDR_NO_ERROR == ret) { buffer = destBuf.getBeginPtr(); usedSize = destBuf.getUsedSize(); }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer = 0)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // For example, cutVer 0 or 300 becomes 236, and cutVer 100 stays 100.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // The version indicator tells the reader which cut the body was packed with.
            this.stHead.wVersion = (ushort)cutVer;
            // pkgPos marks where this packet starts, so dwLen counts only this packet even if
            // destBuf already held earlier bytes. For example, if pkgPos is 10 and the buffer has
            // 58 used bytes after the body, dwLen is 48.
            int pkgPos = destBuf.getUsedSize();
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.stHead.pack(ref destBuf, cutVer))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.stBody.pack(this.stHead.dwCmd, ref destBuf, cutVer))) return ret;
            // dwLen is the first field of the head: patch it with the size of the whole packet.
            this.stHead.dwLen = (uint)(destBuf.getUsedSize() - pkgPos);
            return destBuf.writeUInt32(this.stHead.dwLen, pkgPos);
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so it shows how far reading got.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer = 0)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            int pkgPos = srcBuf.getUsedSize();
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.stHead.unpack(ref srcBuf, cutVer))) return ret;
            // The body is read with the version the sender packed it with.
            if (BASEVERSION > this.stHead.wVersion || CURRVERSION < this.stHead.wVersion) return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            // The bytes available from the packet start are the bytes left plus the bytes already
            // read since pkgPos. For example, with pkgPos 0, a 12-byte head and 30 bytes left, 42
            // bytes are available, so a dwLen of 50 fails.
            if (this.stHead.dwLen > (uint)(srcBuf.getLeftSize() + srcBuf.getUsedSize() - pkgPos)) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            return this.stBody.unpack(this.stHead.dwCmd, ref srcBuf, this.stHead.wVersion);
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
            // Unlike unpack, load reads in the buffer's native byte order, does not check wVersion
            // or dwLen, and loads the body with cutVer rather than the sender's version.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.stHead.load(ref srcBuf, cutVer))) return ret;
            return this.stBody.load(this.stHead.dwCmd, ref srcBuf, cutVer);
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
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHead]", true))) return ret;
            // A negative indent is passed on unchanged, and a non-negative one goes one level
            // deeper for the nested head.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = this.stHead.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBody]", true))) return ret;
            return this.stBody.visualize(this.stHead.dwCmd, ref destBuf, 0 > indent ? indent : indent + 1, separator);
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return getSizeInfo(srcBuf, ref sizeInfo);
        }

        /// <summary>Reads the packet size (stHead.dwLen, network order) without moving srcBuf.</summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Fewer than 4 unread bytes cannot hold dwLen.
            if (4 > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            byte[] data = srcBuf.getBeginPtr();
            int at = srcBuf.getUsedSize();
            // The four bytes are combined most significant first and the read position is not
            // moved. For example, the bytes 00 00 01 2C give 300.
            sizeInfo = (uint)(data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3]);
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}
