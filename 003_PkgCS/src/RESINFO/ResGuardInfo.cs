/*
 * Holds one fixed-layout record of 18 integer fields and converts it to and from the TDR
 * byte-buffer and text forms. Each of pack, unpack, load and visualize has a byte[] or string
 * wrapper that checks its arguments, wraps them in a TDR buffer object and calls a buffer-level
 * overload. The buffer-level overloads do the real work, one field at a time in declaration order.
 * Every step stops at the first error code and returns it. pack and unpack must use the same field
 * order, or a packed record will be read back with its values in the wrong fields.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// An empty instance can be filled field by field before pack, or filled by unpack or load.
    /// Nothing in this class checks or limits the field values; any UInt16 or Int32 value is
    /// written as it is.
    /// </summary>
    public class ResGuardInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// This is the lowest version the codec accepts. After the cutVer clamp in pack, unpack and
        /// load, a version below this value returns TDR_ERR_WRONG_VERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Any cutVer of 0 or above this value is lowered to it. With both constants at 1, every
        /// cutVer ends up as 1: for example 0 becomes 1 and 7 becomes 1.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The field order below is the wire order. If each UInt16 takes two bytes and each Int32
        /// four, the 7 UInt16 and 11 Int32 fields make a 14 + 44 = 58 byte record.
        /// </summary>
        public UInt16 wID;
        public UInt16 wEntityType;
        public UInt16 wPrefabIndex;
        public Int32 iHp;
        public Int32 iAttackPoint;
        public Int32 iAttackPrecent;
        public Int32 iAttackInterval;
        public UInt16 wSpeed;
        public UInt16 wAlertDist;
        public UInt16 wFollowDist;
        public Int32 iPreAttackTime;
        public Int32 iPostAttackTime;
        public Int32 iEnterRecoverTime;
        public Int32 iRecoverInterval;
        public Int32 iRecoverDamage;
        public Int32 iColliderOffsetX;
        public Int32 iColliderOffsetY;
        public UInt16 wBoundingWidth;

        /// <summary>
        /// No fields are set here, so every field starts at zero until it is assigned or read from
        /// a buffer.
        /// </summary>
        public ResGuardInfo()
        {
        }

        /// <summary>
        /// This does not touch any field and always reports TDR_NO_ERROR, so a fresh or reused
        /// instance keeps whatever values it already holds.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }

        /// <summary>
        /// size is the number of bytes of buffer that the writer may use, counted from the start.
        /// On success, usedSize receives the number of bytes actually written. On failure, neither
        /// buffer nor usedSize is assigned.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or zero-length array is rejected, and so is a size larger than the array. For
            // example, a 40-byte array with size 58 gets TDR_ERR_INVALID_PARAMETER before anything
            // is written. A size of 0 on a non-empty array passes this check.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            // The writer is limited to size bytes of the caller's array. A field that does not fit
            // makes the matching write call return an error, and pack then stops at that field.
            TdrWriteBuf hostWrite = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hostWrite, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The array the writer ends with is handed back through the ref parameter, so the
                // caller should read its result from buffer after the call rather than keep its
                // own earlier reference.
                buffer = hostWrite.getBeginPtr();
                usedSize = hostWrite.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// This is the buffer-level encoder. It writes the fields in declaration order, each with
        /// the width of its C# type, starting wherever destBuf currently stands. It can therefore
        /// add this record after other data already in the same writer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "use the current version", and a cutVer newer than this codec is
            // lowered to the newest it knows. The layout written is the same for every version
            // this check allows.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            // This check runs after the clamp, so it only fails when the clamped value is still
            // below BASEVERSION.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
            }
            // Each write below returns at once on error. Bytes from earlier fields stay in
            // destBuf, so on failure the writer may hold part of a record.
            iRet = destBuf.writeUInt16(wID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wEntityType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wPrefabIndex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iHp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iAttackPoint);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iAttackPrecent);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iAttackInterval);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wSpeed);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wAlertDist);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wFollowDist);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iPreAttackTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iPostAttackTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iEnterRecoverTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iRecoverInterval);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iRecoverDamage);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iColliderOffsetX);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iColliderOffsetY);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // This is the last field. Without an error, iRet is still TDR_NO_ERROR here and is
            // returned as it is.
            iRet = destBuf.writeUInt16(wBoundingWidth);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// This uses the same argument checks as pack. Unlike pack, usedSize is set whether or not
        /// decoding succeeds, so after a failure it shows how far the reader got before it stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf hostRead = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hostRead, cutVer);
            // This runs even after an error, so a caller can see how many bytes were consumed up
            // to the failing field.
            usedSize = hostRead.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// This reads the fields into this instance in the same order and with the same widths that
        /// pack wrote them. If a read fails, the fields before it already hold the new values and
        /// the rest keep their old ones, so the object may be half-updated.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
            }
            // This read order must stay the same as the write order in pack. If two fields of
            // different widths were swapped, every later field would be read from the wrong bytes.
            iRet = srcBuf.readUInt16(ref wID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wEntityType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wPrefabIndex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iHp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iAttackPoint);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iAttackPrecent);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iAttackInterval);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wSpeed);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wAlertDist);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wFollowDist);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iPreAttackTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iPostAttackTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iEnterRecoverTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iRecoverInterval);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iRecoverDamage);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iColliderOffsetX);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iColliderOffsetY);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The record ends after this field. Any bytes left in srcBuf are not read, so more
            // records can follow in the same buffer.
            iRet = srcBuf.readUInt16(ref wBoundingWidth);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// This works like the unpack wrapper: the same argument checks, and usedSize is set
        /// whatever the result is.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf hostRead = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref hostRead, cutVer);
            usedSize = hostRead.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// This reads the same field sequence as unpack. The only difference is the disableEndian
        /// call made on the reader before anything is read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This is called on the caller's reader itself, before the version check, so the
            // reader keeps this setting after load returns, even when load fails.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_VERSION;
            }
            iRet = srcBuf.readUInt16(ref wID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wEntityType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wPrefabIndex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iHp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iAttackPoint);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iAttackPrecent);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iAttackInterval);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wSpeed);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wAlertDist);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wFollowDist);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iPreAttackTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iPostAttackTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iEnterRecoverTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iRecoverInterval);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iRecoverDamage);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iColliderOffsetX);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iColliderOffsetY);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wBoundingWidth);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// The text is built in a new TdrVisualBuf and copied into buffer even when iRet reports an
        /// error. After a failure, buffer holds the lines written up to the failing field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// This adds one line per field in declaration order, using the given indent and separator.
        /// Each line carries the field name in brackets and the value in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // "{0:d}" prints the integer in decimal. For example, a wID of 12 is shown as 12 after
            // the "[wID]" label.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", wID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEntityType]", "{0:d}", wEntityType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPrefabIndex]", "{0:d}", wPrefabIndex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHp]", "{0:d}", iHp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackPoint]", "{0:d}", iAttackPoint);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackPrecent]", "{0:d}", iAttackPrecent);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackInterval]", "{0:d}", iAttackInterval);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSpeed]", "{0:d}", wSpeed);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAlertDist]", "{0:d}", wAlertDist);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wFollowDist]", "{0:d}", wFollowDist);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPreAttackTime]", "{0:d}", iPreAttackTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPostAttackTime]", "{0:d}", iPostAttackTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnterRecoverTime]", "{0:d}", iEnterRecoverTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRecoverInterval]", "{0:d}", iRecoverInterval);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRecoverDamage]", "{0:d}", iRecoverDamage);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iColliderOffsetX]", "{0:d}", iColliderOffsetX);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iColliderOffsetY]", "{0:d}", iColliderOffsetY);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBoundingWidth]", "{0:d}", wBoundingWidth);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// This checks the size against the array and wraps it in a reader. The result then comes
        /// entirely from the buffer-level overload, and sizeInfo is never assigned on any path
        /// here.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // A size larger than the array, or an empty array, returns TDR_ERR_INVALID_PARAMETER
            // before the buffer-level overload is reached.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// This always returns TDR_ERR_UNGET_OPERATION and leaves sizeInfo and srcBuf as they were.
        /// So the byte[] overload can only report that error or TDR_ERR_INVALID_PARAMETER.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_UNGET_OPERATION;
        }
    }
}
