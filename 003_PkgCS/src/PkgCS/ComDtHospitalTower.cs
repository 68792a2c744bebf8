/*
 * Serializes a record of a 16-bit id and two 32-bit unsigned values to and from TDR buffers, and
 * renders it as text. Each byte-array entry point checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and hands off to the buffer overload that does the field work. Because of this,
 * pack, unpack and load share one field order: wResId, dwFighting, dwTime, ten bytes in all.
 * Failures come back as TdrError codes, and each method stops at the first failing step.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class ComDtHospitalTower : tsf4g_csharp_interface
    {
        /// <summary>
        /// Declaration order here is the wire order; reordering these fields changes the byte
        /// layout for every reader.
        /// </summary>
        public ushort wResId;
        public uint dwFighting;
        public uint dwTime;

        /// <summary>
        /// This is the version range the type accepts; pack, unpack and load clamp the caller's
        /// cutVer into it before touching any field.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public ComDtHospitalTower()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array; a size equal to the
        /// array length is accepted. buffer and usedSize are assigned only when packing succeeds,
        /// so after an error usedSize keeps its old value.
        /// </summary>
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
            // A cutVer of 0 means the current version, and anything above CURRVERSION is lowered
            // to it; for example, 0 and 7 both become 1, which then passes the BASEVERSION check.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // Each write returns at the first error, so a failure on a later field can leave
            // earlier fields already in the buffer.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt16(this.wResId))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32(this.dwFighting))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = destBuf.writeUInt32(this.dwTime))) return ret;
            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not unpacking succeeded, so after a failure it shows how
            // far reading got.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            // Fields are assigned as they are read, so a failed read leaves earlier fields
            // overwritten and later ones unchanged.
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wResId))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref this.dwFighting))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref this.dwTime))) return ret;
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
            // disableEndian is called on the caller's buffer before the version check and before
            // any read; the fields that follow are read in the same order as unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt16(ref this.wResId))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref this.dwFighting))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = srcBuf.readUInt32(ref this.dwTime))) return ret;
            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            // The text is copied out even when visualize fails, so buffer may hold a partial
            // listing.
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wResId]", "{0:d}", this.wResId))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFighting]", "{0:d}", this.dwFighting))) return ret;
            if (TdrError.ErrorType.TDR_NO_ERROR != (ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTime]", "{0:d}", this.dwTime))) return ret;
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
            // This overload always returns this code and never assigns sizeInfo; the byte-array
            // overload above adds only the buffer check.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
