/*
 * Serializes a three-field record, an unsigned 32-bit ID, an 8-bit type and an unsigned 32-bit
 * count, through the TDR buffer types. The byte-array overloads of pack, unpack and load check the
 * caller's array, wrap it in a TdrWriteBuf or TdrReadBuf and call the buffer overloads. The buffer
 * overloads clamp the cut version, then write or read dwID, bType and dwCount in that fixed order,
 * returning at the first error code that is not TDR_NO_ERROR. load reads the same layout as unpack
 * but first calls disableEndian on the source buffer; visualize prints the same fields as text.
 */
using System.Text;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// 奖励物品
    /// </summary>
    public class RewardItem : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so after clamping every cutVer becomes 1: 0 and 7 become 1, and 1
        /// stays 1. The field list is not gated by version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// ItemID/ScoreType/RuneID ID
        /// </summary>
        public uint dwID;
        /// <summary>
        /// 物品类型: 1：Item 2：Score 3：Rune
        /// </summary>
        public byte bType;
        /// <summary>
        /// 新增数量
        /// </summary>
        public uint dwCount;

        /// <summary>
        /// There are no nested records or arrays to set up, so this only reports TDR_NO_ERROR and
        /// leaves the fields as they are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array is rejected, and so is a size larger than the array. A size
            // smaller than the array is accepted and passed to TdrWriteBuf as its limit.
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_GIVEN_BUFFER_INVALID;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are written only on success; after a failed pack the
                // caller's usedSize keeps its old value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Maps 0, meaning "current", and any version newer than this class down to CURRVERSION
            // before packing.
            if (cutVer == 0 || cutVer > RewardItem.CURRVERSION)
            {
                cutVer = RewardItem.CURRVERSION;
            }

            if (cutVer < RewardItem.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_TOO_SMALL;
            }

            // The write order dwID, bType, dwCount is the wire layout, a 32-bit, an 8-bit and a
            // 32-bit value, nine bytes in all. unpack and load read in the same order, so the
            // three must change together.
            iRet = destBuf.writeUInt32(this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(this.bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(this.dwCount);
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
            // Unlike pack, usedSize is set even when unpacking fails, so it reports how many bytes
            // were consumed before the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > RewardItem.CURRVERSION)
            {
                cutVer = RewardItem.CURRVERSION;
            }

            if (cutVer < RewardItem.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref this.dwID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bType);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwCount);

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
            // Turning endian handling off before any read makes load take the bytes in the layout
            // unpack uses but without its byte-order conversion.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > RewardItem.CURRVERSION)
            {
                cutVer = RewardItem.CURRVERSION;
            }

            if (cutVer < RewardItem.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref this.dwID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bType);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwCount);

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
            // dwID and dwCount print in decimal, bType as two hex digits; for example, bType 3
            // prints as 0x03.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", this.bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCount]", "{0:d}", this.dwCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_GIVEN_BUFFER_INVALID;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);            
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;

        }

        /// <summary>
        /// Returns TDR_ERR_CSHARP_INTERFACE_UNSUPPORT_API and never writes sizeInfo. The byte-array
        /// overload therefore returns this code whenever its buffer checks pass.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_CSHARP_INTERFACE_UNSUPPORT_API;
        }
    }
}
