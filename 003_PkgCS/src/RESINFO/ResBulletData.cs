/*
 * Holds one bullet configuration record and moves it between its fields, byte buffers and a text
 * dump. Each byte-array entry point checks the array and size, wraps the array in a TdrWriteBuf or
 * TdrReadBuf, and hands it to the buffer-based overload. That overload clamps the requested cut
 * version, then writes or reads the twelve fields one at a time in a fixed order, stopping at the
 * first non-success code. pack, unpack and load share that field order, so a packed record reads
 * back field for field only when the reader follows the same sequence. load differs from unpack
 * only in calling disableEndian on the read buffer before reading.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class ResBulletData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Oldest and newest layout versions this record accepts. Both are 1, so the version
        /// handling in pack, unpack and load treats every cut version as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Declared in the order the serializing methods write and read them, but the wire order
        /// comes from those methods, not from this list. Adding a field means adding a matching
        /// step to pack, unpack, load and visualize.
        /// </summary>
        public int         iShootNum;
        public int         iShootDegree;
        public int         iFirePosOffsetX;
        public int         iFirePosOffsetY;
        public int         iPrefabIndex;
        public int         iSpeed;
        public int         iAngularSpeed;
        /// <summary>
        /// A single byte rather than an int: it goes through writeUInt8 and readUInt8 and is dumped
        /// in hex, so a value of 1 prints as 0x01.
        /// </summary>
        public byte        bRotateWhenMove;
        public int         iRadius;
        public int         iAoeRange;
        public int         iLifeTime;
        public int         iThrowTime;

        public ResBulletData()
        {
        }

        /// <summary>
        /// Leaves every field as it is and reports TDR_NO_ERROR. A new instance already has all
        /// fields at zero from the language defaults.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for pack. size is how many bytes of buffer may be used. A null or
        /// zero-length array is rejected before any write, and so is a 16-byte array with size 32.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_LOB_INVALID_BUFFER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            // usedSize and buffer change only when the write succeeds, so a caller that gets an
            // error keeps its previous usedSize.
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer is reassigned from the write buffer's start pointer, which is why the
                // array is passed by ref.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cut version of 0 means the current one, and any value above CURRVERSION is lowered
            // to it. For example, cutVer 0 or 7 becomes 1, and cutVer 1 stays 1.
            if ((0 == cutVer)||(CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            {
                // Rejects a cut version older than the oldest layout, returning a version-compare
                // code before anything is written.
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_USED_FOR_VERSION_COMPARE;
                }

            }

            // Each write is checked, and the first failure is returned at once, so no later field
            // is written after a failed one.
            iRet = destBuf.writeInt32(iShootNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iShootDegree);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iFirePosOffsetX);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iFirePosOffsetY);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iPrefabIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iAngularSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The one-byte field sits eighth, between iAngularSpeed and iRadius. unpack and load
            // read it at the same position, so moving it here alone would shift every later field
            // on read.
            iRet = destBuf.writeUInt8(bRotateWhenMove);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRadius);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iAoeRange);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iLifeTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iThrowTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // If execution reaches this line, iRet is TDR_NO_ERROR, the result of the last
            // successful write.
            return iRet;
        }

        /// <summary>
        /// Same array and size checks as the pack wrapper. Unlike pack, usedSize is set even when
        /// unpack fails, to whatever the read buffer reports after the partial read.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_LOB_INVALID_BUFFER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads straight into the fields. If a read fails partway, the fields before the failing
        /// one hold new values and the rest keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same clamp as pack: 0, or any value above CURRVERSION, is read as version 1.
            if ((0 == cutVer)||(CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            {
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_USED_FOR_VERSION_COMPARE;
                }

            }

            iRet = srcBuf.readInt32(ref iShootNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iShootDegree);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iFirePosOffsetX);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iFirePosOffsetY);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iPrefabIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iAngularSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Must stay a one-byte read at this position to match the writeUInt8 in pack.
            // Otherwise iRadius and every later field would be read from the wrong offset.
            iRet = srcBuf.readUInt8(ref bRotateWhenMove);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRadius);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iAoeRange);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iLifeTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iThrowTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for load. It makes the same checks as the unpack wrapper and
        /// reports usedSize the same way, on failure too.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_LOB_INVALID_BUFFER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The one step that sets load apart from unpack. The version clamp and field order
            // after it are identical to unpack.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer)||(CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            {
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_USED_FOR_VERSION_COMPARE;
                }

            }

            iRet = srcBuf.readInt32(ref iShootNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iShootDegree);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iFirePosOffsetX);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iFirePosOffsetY);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iPrefabIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iAngularSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bRotateWhenMove);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRadius);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iAoeRange);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iLifeTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iThrowTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf on each call and copies its text into buffer whatever iRet
        /// is. If a field fails to print, buffer still receives the partial dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf dBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref dBuf, indent, separator);
            buffer = dBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints the fields in pack order, each with its bracketed name, the given indent and
        /// separator. Ints use {0:d}, so -5 prints as -5, and the first error ends the dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShootNum]", "{0:d}", iShootNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShootDegree]", "{0:d}", iShootDegree);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirePosOffsetX]", "{0:d}", iFirePosOffsetX);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirePosOffsetY]", "{0:d}", iFirePosOffsetY);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrefabIndex]", "{0:d}", iPrefabIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSpeed]", "{0:d}", iSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAngularSpeed]", "{0:d}", iAngularSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The only field printed in hex, so 255 shows as 0xff. A failure here leaves iRadius
            // and every later field out of the dump.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRotateWhenMove]", "0x{0:x2}", bRotateWhenMove);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRadius]", "{0:d}", iRadius);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAoeRange]", "{0:d}", iAoeRange);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLifeTime]", "{0:d}", iLifeTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iThrowTime]", "{0:d}", iThrowTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_LOB_INVALID_BUFFER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;

        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

    }

}
