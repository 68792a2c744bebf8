/*
 * Holds a type byte, a nested PosData position, a signed byte, a 16-bit wait time and a counted
 * list of up to 20 16-bit tower ids, and converts them to and from a byte buffer. pack and unpack
 * walk the fields in declaration order. Both hand stPos to PosData and check bTowerCnt against 20
 * before touching the ids, then handle only the first bTowerCnt of them. load reads the same
 * leading fields with endian handling off, then reads all 20 id slots whatever the count.
 * visualize prints each field and the used ids.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSSendTroopsReq : tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public Byte bTroopType;
        /// <summary>
        /// Allocated in the constructor; every core method calls into it, so it must stay non-null.
        /// </summary>
        public PosData stPos;
        /// <summary>
        /// construct sets this to -1, not 0.
        /// </summary>
        public SByte chTroopPos;
        public UInt16 wWaitTime;
        /// <summary>
        /// Number of valid entries at the front of TowerIds. pack, unpack and visualize refuse
        /// counts above 20.
        /// </summary>
        public Byte bTowerCnt;
        /// <summary>
        /// Only the first bTowerCnt slots are packed, unpacked or printed, but load fills all 20.
        /// </summary>
        public UInt16[] TowerIds;
        public CSSendTroopsReq ()
        {
            stPos = new PosData ();
            // The size 20 matches the count limit in pack, unpack and visualize and the slot count
            // load reads, so those loops stay inside the array.
            TowerIds = new UInt16[20];
        }

        public TdrError.ErrorType construct ()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            bTroopType = 0;
            // If stPos.construct fails, the method returns before chTroopPos, wWaitTime and
            // bTowerCnt are reset, so they keep their previous values.
            iRet = stPos.construct ();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            chTroopPos = -1;
            wWaitTime = 0;
            // TowerIds is not cleared. With bTowerCnt at 0, none of its slots is packed or
            // printed.
            bTowerCnt = 0;
            return iRet;
        }

        public TdrError.ErrorType pack (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
            TdrError.ErrorType iRet = pack (ref destBuf, cutVer);
            // buffer and usedSize change only when the core pack succeeds.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr ();
                usedSize = destBuf.getUsedSize ();
            }
            return iRet;
        }

        public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0, or anything above 1, becomes 1. PosData then receives that same value.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVER_ERROR;
            }
            // The wire order is: bTroopType (1 byte), stPos (PosData's layout), chTroopPos (1),
            // wWaitTime (2), bTowerCnt (1), then bTowerCnt ids of 2 bytes each. With a count of 3,
            // the bytes after stPos total 1 + 2 + 1 + 6 = 10.
            iRet = destBuf.writeUInt8 (bTroopType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stPos.pack (ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt8 (chTroopPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16 (wWaitTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8 (bTowerCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count byte is written before this check, so a count of 21 fails after bytes are
            // already in destBuf. The byte-array pack then leaves the caller's buffer and usedSize
            // unchanged.
            if (20 < bTowerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_MAX_ERROR;
            }
            // Only bTowerCnt ids are written, so the message length grows by 2 bytes per counted
            // tower.
            for (Int32 i0 = 0; i0 < bTowerCnt; ++i0)
            {
                iRet = destBuf.writeUInt16 (TowerIds[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType unpack (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
            // usedSize is set whether or not unpack succeeded.
            usedSize = srcBuf.getUsedSize ();
            return iRet;
        }

        public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVER_ERROR;
            }
            iRet = srcBuf.readUInt8 (ref this.bTroopType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stPos.unpack (ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt8 (ref this.chTroopPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16 (ref this.wWaitTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8 (ref this.bTowerCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count just read from the buffer is checked before the loop, so a value above 20
            // stops here instead of indexing past the 20 slots.
            if (20 < bTowerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_MAX_ERROR;
            }
            // Slots at index bTowerCnt and above keep whatever values they held before this call.
            for (Int32 i0 = 0; i0 < bTowerCnt; ++i0)
            {
                iRet = srcBuf.readUInt16 (ref this.TowerIds[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType load (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = load (ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize ();
            return iRet;
        }

        public TdrError.ErrorType load (ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Turning off endian handling affects how the multi-byte wWaitTime and ids are read,
            // not just the single bytes.
            srcBuf.disableEndian ();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVER_ERROR;
            }
            iRet = srcBuf.readUInt8 (ref this.bTroopType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stPos.load (ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt8 (ref this.chTroopPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16 (ref this.wWaitTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8 (ref this.bTowerCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Unlike unpack, load reads all 20 slots whatever bTowerCnt is. It always consumes 40
            // bytes of ids, even when the count is 3.
            for (Int32 i0 = 0; i0 < 20; ++i0)
            {
                iRet = srcBuf.readUInt16 (ref this.TowerIds[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType visualize (ref String buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf ();
            TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf ();
            return iRet;
        }

        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The byte fields are printed as 0x plus two hex digits; wWaitTime is printed in
            // decimal.
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bTroopType]", "0x{0:x2}", bTroopType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[stPos]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative indent is passed to stPos unchanged; otherwise stPos's fields print one
            // level deeper than the heading.
            if (0 > indent)
            {
                iRet = stPos.visualize (ref destBuf, indent, separator);
            }
            else
            {
                iRet = stPos.visualize (ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[chTroopPos]", "0x{0:x2}", chTroopPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[wWaitTime]", "{0:d}", wWaitTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bTowerCnt]", "0x{0:x2}", bTowerCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Checked before printing so the id loop never runs past the 20 slots.
            if (20 < bTowerCnt)
            {
                return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW_MAX_ERROR;
            }
            // printArray gets the label and bTowerCnt. Each used id is then appended as a space
            // and its decimal value, so ids 7 and 12 add " 7 12".
            iRet = TdrBufUtil.printArray (ref destBuf, indent, separator, "[TowerIds]", bTowerCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for (Int32 i0 = 0; i0 < bTowerCnt; ++i0)
            {
                iRet = destBuf.sprintf (" {0:d}", TowerIds[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Ends the array line with the separator, because the ids themselves are printed with
            // only a space before each.
            iRet = destBuf.sprintf ("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Wraps the array and delegates; the delegate ignores the buffer.
        /// </summary>
        public TdrError.ErrorType getSizeInfo (Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength (0) || size > buffer.GetLength (0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf refBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo (refBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Always returns this fixed code and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_NO_IMPLEMENT_VALUE;
        }
    }
}
