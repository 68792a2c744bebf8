/*
 * Serializes a hero record of three fields in a fixed order: dwID, bPagodaIndex and dwAddExp. pack
 * writes them through a TdrWriteBuf, while unpack and load read them back in the same order from a
 * TdrReadBuf. load also calls disableEndian on the buffer before reading. The byte-array overloads
 * validate the array and size, build the buffer and delegate to the buffer overloads. pack hands
 * back the buffer's start array and used size only on success, while unpack and load set usedSize
 * in every case. visualize prints each field with a label, and getSizeInfo always reports the call
 * as unsupported.
 */
using System.Text;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class HeroEasyData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both are 1, so every cutVer clamps to 1 in pack, unpack and load.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// 英雄ID
        /// </summary>
        public uint dwID;
        /// <summary>
        /// 英雄塔装备下标
        /// </summary>
        public byte bPagodaIndex;
        /// <summary>
        /// 增加经验
        /// </summary>
        public uint dwAddExp;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size beyond the array's length, fails with
            // TDR_ERR_GIVEN_BUFFER_INVALID before any buffer exists.
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_GIVEN_BUFFER_INVALID;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // The caller's array and usedSize change only when every field was written.
            if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION; for example 0 and 9
            // both become 1.
            if (cutVer == 0 || cutVer > HeroEasyData.CURRVERSION)
            {
                cutVer = HeroEasyData.CURRVERSION;
            }

            if (cutVer < HeroEasyData.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_TOO_SMALL;
            }

            // The field order here is the wire layout, and unpack and load read in exactly this
            // order, so reordering or adding a field must be done in all three methods at once.
            iRet = destBuf.writeUInt32(this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bPagodaIndex goes out as a single unsigned byte between the two 32-bit values.
            iRet = destBuf.writeUInt8(this.bPagodaIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Each write stops at the first error, so a failure here returns after dwID and
            // bPagodaIndex have already been written.
            iRet = destBuf.writeUInt32(this.dwAddExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;

        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_GIVEN_BUFFER_INVALID;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so it cannot be taken as proof of a complete
            // read.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > HeroEasyData.CURRVERSION)
            {
                cutVer = HeroEasyData.CURRVERSION;
            }

            if (cutVer < HeroEasyData.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_TOO_SMALL;
            }

            // Reads mirror the pack order and write straight into the fields.
            iRet = srcBuf.readUInt32(ref this.dwID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // If this read fails, dwID already holds the new value while bPagodaIndex and dwAddExp
            // keep their old ones.
            iRet = srcBuf.readUInt8(ref this.bPagodaIndex);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwAddExp);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_GIVEN_BUFFER_INVALID;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This disableEndian call is the only difference from unpack; the field order and the
            // error handling that follow are the same.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > HeroEasyData.CURRVERSION)
            {
                cutVer = HeroEasyData.CURRVERSION;
            }

            if (cutVer < HeroEasyData.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_TOO_SMALL;
            }

            // The same three reads as unpack, in the same order, each stopping at the first error.
            iRet = srcBuf.readUInt32(ref this.dwID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bPagodaIndex);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwAddExp);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // dwID is printed in decimal after its bracketed label.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The x2 format gives two lowercase hex digits, so an index of 10 prints as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPagodaIndex]", "0x{0:x2}", this.bPagodaIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // dwAddExp is printed in decimal like dwID; visualize stops at the first failing
            // print.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAddExp]", "{0:d}", this.dwAddExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Same size check as the other entry points, but this method has no null test on the
            // array.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_GIVEN_BUFFER_INVALID;
            }
            // The read buffer is built only to pass to the other overload, which never uses it.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);            
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;

        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_CSHARP_INTERFACE_UNSUPPORT_API, so getSizeInfo never yields a
            // size for this type.
            return TdrError.ErrorType.TDR_ERR_CSHARP_INTERFACE_UNSUPPORT_API;
        }
    }


}
