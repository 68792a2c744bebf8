/*
 * Converts one hero's details to and from a fixed 8-byte TDR record, and prints them as text. The
 * record is a 2-byte wHeroID, four single bytes (bHeroLevel, bHeroQuality, bHeroStar, bTroopLevel)
 * and a 2-byte wLeadSoldierNum. CityHitInfoPlayerDetail calls load, pack, unpack and visualize on
 * each of its entries with its own buffer, so reading and writing simply continue from where the
 * parent left off. The byte[] overloads wrap an array in a TdrReadBuf or TdrWriteBuf and delegate
 * to the buffer overloads. Every method stops at the first non-zero TdrError.
 */
namespace PkgCS
{
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Holds only value fields with no arrays or nested objects, so a new instance needs no setup
    /// and the constructor is empty.
    /// </summary>
    public class HitHeroDetail : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bHeroLevel;
        public byte bHeroQuality;
        public byte bHeroStar;
        public byte bTroopLevel;
        /// <summary>
        /// ushort fields take 2 bytes in the record and byte fields 1; the declaration order here
        /// is not the record order, which starts with wHeroID.
        /// </summary>
        public ushort wHeroID;
        public ushort wLeadSoldierNum;

        /// <summary>
        /// There is nothing to allocate; CityHitInfoPlayerDetail creates ten of these up front and
        /// fills them in place.
        /// </summary>
        public HitHeroDetail()
        {
        }

        /// <summary>
        /// There is nothing to initialize, so this always returns success (0).
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType errorCode = 0;
            return errorCode;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // The record has no size field, so this always reports the size as unavailable.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Rejects an empty array, or a size larger than the array, before wrapping it.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            return this.getSizeInfo(srcBuf, ref sizeInfo);
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load calls disableEndian before reading; when called from
            // CityHitInfoPlayerDetail.load, the parent has already done the same on this buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType errorCode = 0;
            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION (1); with a single
            // version every field is read.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Read order is wHeroID, bHeroLevel, bHeroQuality, bHeroStar, bTroopLevel,
            // wLeadSoldierNum, at offsets 0, 2, 3, 4, 5 and 6 of the 8-byte record.
            errorCode = srcBuf.readUInt16(ref this.wHeroID);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = srcBuf.readUInt8(ref this.bHeroLevel);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = srcBuf.readUInt8(ref this.bHeroQuality);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = srcBuf.readUInt8(ref this.bHeroStar);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = srcBuf.readUInt8(ref this.bTroopLevel);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = srcBuf.readUInt16(ref this.wLeadSoldierNum);
            if (errorCode != 0)
            {
                return errorCode;
            }
            return errorCode;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType type;
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            type = this.load(ref srcBuf, cutVer);
            // usedSize is set even on failure, showing how far reading got; after a successful
            // load of one record from a fresh buffer it is 8.
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType errorCode = 0;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Fields are written in the same order that load and unpack read them; a new field has
            // to go at the same place in all three methods, or records written here will no longer
            // read back.
            errorCode = destBuf.writeUInt16(this.wHeroID);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = destBuf.writeUInt8(this.bHeroLevel);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = destBuf.writeUInt8(this.bHeroQuality);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = destBuf.writeUInt8(this.bHeroStar);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = destBuf.writeUInt8(this.bTroopLevel);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = destBuf.writeUInt16(this.wLeadSoldierNum);
            if (errorCode != 0)
            {
                return errorCode;
            }
            return errorCode;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType type = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only on success; after a successful pack of one
            // record into a fresh buffer, usedSize is 8.
            if (type == 0)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return type;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType errorCode = 0;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Same order as pack; if fewer than 8 bytes are left, this fails at whichever read
            // runs out, and fields read before that are already overwritten.
            errorCode = srcBuf.readUInt16(ref this.wHeroID);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = srcBuf.readUInt8(ref this.bHeroLevel);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = srcBuf.readUInt8(ref this.bHeroQuality);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = srcBuf.readUInt8(ref this.bHeroStar);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = srcBuf.readUInt8(ref this.bTroopLevel);
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = srcBuf.readUInt16(ref this.wLeadSoldierNum);
            if (errorCode != 0)
            {
                return errorCode;
            }
            return errorCode;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrError.ErrorType type;
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            type = this.unpack(ref srcBuf, cutVer);
            // usedSize reports how far reading got, even when unpack failed.
            usedSize = srcBuf.getUsedSize();
            return type;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType errorCode = 0;
            // The two ushort fields print in decimal and the byte fields in two-digit hex, so
            // wHeroID 1001 shows as 1001 and bHeroStar 5 as 0x05.
            errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroID]", "{0:d}", new object[] { this.wHeroID });
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroLevel]", "0x{0:x2}", new object[] { this.bHeroLevel });
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroQuality]", "0x{0:x2}", new object[] { this.bHeroQuality });
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHeroStar]", "0x{0:x2}", new object[] { this.bHeroStar });
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTroopLevel]", "0x{0:x2}", new object[] { this.bTroopLevel });
            if (errorCode != 0)
            {
                return errorCode;
            }
            errorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLeadSoldierNum]", "{0:d}", new object[] { this.wLeadSoldierNum });
            if (errorCode != 0)
            {
                return errorCode;
            }
            return errorCode;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            // The printed text is returned in buffer even if a field failed to print; the returned
            // error code tells the caller.
            TdrError.ErrorType type2 = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return type2;
        }
    }
}
