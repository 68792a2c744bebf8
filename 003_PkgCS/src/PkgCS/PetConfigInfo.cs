/*
 * Holds one pet configuration record and converts it between its fields and bytes in two layouts,
 * plus a readable text dump. pack writes the twelve numeric fields in a fixed order, then the name
 * as a 4-byte length prefix followed by the string and its zero terminator, and unpack reads that
 * same layout back and checks the prefix against the terminator. load reads a flat layout instead,
 * with endian handling switched off and the name taking a fixed 32 bytes with no prefix. Each
 * byte[] overload checks the array, wraps it in a read or write buffer and hands off to the buffer
 * overload of the same name. The field order in pack, unpack, load and visualize must stay
 * identical, because the position of each field in the byte stream is fixed by that order.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class PetConfigInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// The numeric fields take 2 bytes for ushort, 4 for uint and 1 for byte, so the twelve of
        /// them occupy 2+4+4+4+2+2+2+2+1+1+2+2 = 28 bytes at the front of every packed or loaded
        /// record.
        /// </summary>
        public ushort wPetType;
        public uint dwDamageBase;
        public uint dwDamageAddtion;
        public uint dwProvideExpBase;
        public ushort wMaxLevel;
        public ushort wBossUnlockID;
        public ushort wStarLevel;
        public ushort wShape;
        public byte bShowType;
        public byte bBreedType;
        public ushort wMoneyAddtionBase;
        public ushort wScoreAddtionBase;

        /// <summary>
        /// Zero-terminated name bytes. pack accepts at most 31 content bytes so the terminator
        /// still fits, and unpack refuses a length prefix larger than this array.
        /// </summary>
        public byte[] szDefaultName;

        public PetConfigInfo()
        {
            // The 32-byte size is the limit that pack's length check, unpack's prefix check and
            // load's fixed read all depend on.
            szDefaultName = new byte[32];
        }

        /// <summary>
        /// Does nothing and returns no error, so the fields keep whatever values they already hold.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so after the clamping in pack, unpack and load
        /// every caller ends up using version 1.
        /// </summary>
        public readonly static uint BASEVERSION = 1;

        public readonly static uint CURRVERSION = 1;

        /// <summary>
        /// Fails with the invalid-buffer error on a null or empty array, or when size exceeds the
        /// array length. buffer and usedSize are updated only on success, so after a failure
        /// usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or any value above the current version, is treated as the current
            // version.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each write stops at the first failure and returns its error. Bytes already written
            // stay in destBuf, and no length slot is reserved yet.
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt16(wPetType)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt32(dwDamageBase)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt32(dwDamageAddtion)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt32(dwProvideExpBase)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt16(wMaxLevel)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt16(wBossUnlockID)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt16(wStarLevel)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt16(wShape)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt8(bShowType)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt8(bBreedType)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt16(wMoneyAddtionBase)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt16(wScoreAddtionBase)))
            {
                return iRet;
            }

            // Records the offset of a 4-byte slot that is reserved before the name is written. The
            // slot is filled in later, once the name's packed size is known.
            int nPackLenByteOff = destBuf.getUsedSize();
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.reserve((int) 4)))
            {
                return iRet;
            }

            int nPackStartOff = destBuf.getUsedSize();

            // strLen counts the bytes before the first zero. A length of 32 or more is rejected
            // because the content plus its terminator would not fit in the 32 bytes that unpack
            // accepts.
            int strLen = TdrTypeUtil.cstrlen(szDefaultName);
            if (strLen >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeCString(szDefaultName, strLen)))
            {
                return iRet;
            }
            // The terminator is written explicitly and is counted in the length prefix, which is
            // what unpack's terminator checks expect.
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt8((byte) 0)))
            {
                return iRet;
            }

            // nPackSize is strLen + 1. For example, a 5-byte name gives 6, which is written into
            // the reserved slot at nPackLenByteOff, so the whole record is 28 + 4 + 6 = 38 bytes.
            int nPackSize = destBuf.getUsedSize() - nPackStartOff;
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt32((uint) nPackSize, nPackLenByteOff)))
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, so the caller can see how far
        /// reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the fields in exactly the order pack writes them. A failure partway leaves the
        /// earlier fields already overwritten.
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
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt16(ref wPetType)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt32(ref dwDamageBase)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt32(ref dwDamageAddtion)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt32(ref dwProvideExpBase)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt16(ref wMaxLevel)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt16(ref wBossUnlockID)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt16(ref wStarLevel)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt16(ref wShape)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt8(ref bShowType)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt8(ref bBreedType)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt16(ref wMoneyAddtionBase)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt16(ref wScoreAddtionBase)))
            {
                return iRet;
            }
            uint nPackSize = (uint) 0;
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt32(ref nPackSize)))
            {
                return iRet;
            }
            // The prefix is checked against the bytes remaining before any name bytes are copied,
            // so a truncated buffer gives the short-buffer error.
            if ((int) nPackSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // A valid prefix lies between 1 and 32. Zero is refused because a packed name always
            // carries at least its terminator.
            if ((int) nPackSize > szDefaultName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (((uint) 1) > nPackSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            // Copies exactly nPackSize bytes into szDefaultName, starting at index 0.
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readCString(ref szDefaultName, (int) nPackSize)))
            {
                return iRet;
            }
            // The last copied byte must be the terminator that pack appended.
            if (0 != szDefaultName[nPackSize - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Also rejects a zero earlier in the copied bytes. For example, with a prefix of 6 and
            // a zero at index 2, cstrlen + 1 is 3, which does not equal 6, so the conflict error
            // is returned.
            int strLen = TdrTypeUtil.cstrlen(szDefaultName) + 1;
            if (nPackSize != strLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            return iRet;
        }

        /// <summary>
        /// Same checks as unpack's wrapper, and usedSize is likewise set whether or not load
        /// succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is switched off on the buffer passed in, before any field is read.
            // Because srcBuf is passed by ref, that setting applies to the caller's buffer as
            // well.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Version clamping matches pack and unpack, though load reads the same field sequence
            // whatever the version is.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt16(ref wPetType)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt32(ref dwDamageBase)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt32(ref dwDamageAddtion)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt32(ref dwProvideExpBase)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt16(ref wMaxLevel)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt16(ref wBossUnlockID)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt16(ref wStarLevel)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt16(ref wShape)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt8(ref bShowType)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt8(ref bBreedType)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt16(ref wMoneyAddtionBase)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt16(ref wScoreAddtionBase)))
            {
                return iRet;
            }
            // The name is read as a fixed 32 bytes with no prefix and no terminator check, so a
            // loaded record is 28 + 32 = 60 bytes. A name filling all 32 bytes is accepted here,
            // although pack would reject it.
            int nPackSize = 32;
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readCString(ref szDefaultName, nPackSize)))
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// buffer is assigned even when visualizing fails, so the caller receives the text produced
        /// up to the failing field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints the fields in declaration order, stopping at the first failure. The numeric
        /// fields are printed in decimal and the name through printString.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPetType]", "{0:d}", wPetType)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDamageBase]", "{0:d}", dwDamageBase)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDamageAddtion]", "{0:d}", dwDamageAddtion)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwProvideExpBase]", "{0:d}", dwProvideExpBase)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaxLevel]", "{0:d}", wMaxLevel)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBossUnlockID]", "{0:d}", wBossUnlockID)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStarLevel]", "{0:d}", wStarLevel)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wShape]", "{0:d}", wShape)))
            {
                return iRet;
            }
            // The two byte fields are printed as two hex digits with a 0x prefix, so 10 prints as
            // 0x0a.
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bShowType]", "0x{0:x2}", bShowType)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBreedType]", "0x{0:x2}", bBreedType)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMoneyAddtionBase]", "{0:d}", wMoneyAddtionBase)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wScoreAddtionBase]", "{0:d}", wScoreAddtionBase)))
            {
                return iRet;
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDefaultName]", szDefaultName)))
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks the array length and wraps the array, but the result is always the not-set error
        /// from the overload below, and sizeInfo is left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Returns the have-not-set-sizeinfo error without reading srcBuf or writing sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
