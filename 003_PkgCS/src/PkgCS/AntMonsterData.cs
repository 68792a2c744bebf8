/*
 * Converts a three-field record (a 32-bit index, a 16-bit batch index and a 32-bit live time) to
 * and from byte buffers through the TDR buffer types, and renders it as text. Each byte-array
 * overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the buffer
 * overload. That overload clamps the requested version, then writes or reads the fields in one
 * fixed order. The first failing step returns its error at once, so fields handled before it stay
 * written or read.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class AntMonsterData : tsf4g_csharp_interface
    {
        public AntMonsterData()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;

        }

        /// <summary>
        /// Rejects a null or empty array, and a size larger than the array. Only on success are
        /// buffer replaced with the write buffer's start and usedSize set; on failure both keep the
        /// caller's values.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION (0 → 1, 5 → 1). The
            // clamped value is then never 0, and BASEVERSION is 1, so the check below cannot
            // reject it while both constants stay at 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE;
            }

            // The field order here (dwIndex, wBacthIndex, dwLiveTime) must match the read order in
            // unpack and load, or decoded values land in the wrong fields.
            iRet = destBuf.writeUInt32(dwIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wBacthIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(dwLiveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;

        }

        /// <summary>
        /// Unlike pack, usedSize is set even when decoding fails, giving how far the read buffer
        /// got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Overwrites this object's public fields directly. If a later read fails, the earlier
        /// fields already hold the new values and the rest keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE;
            }

            iRet = srcBuf.readUInt32(ref dwIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wBacthIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwLiveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;

        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Calls disableEndian on the read buffer before reading; this is the only step that
            // sets load apart from unpack.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE;
            }

            iRet = srcBuf.readUInt32(ref dwIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wBacthIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwLiveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Builds the text in a new TdrVisualBuf. buffer is assigned even when a print step fails,
        /// so it can hold only the lines printed before the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {

            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each field is printed with a bracketed label and the "{0:d}" decimal format, in the
            // same order as the binary layout.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwIndex]", "{0:d}", dwIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBacthIndex]", "{0:d}", wBacthIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLiveTime]", "{0:d}", dwLiveTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        /// <summary>
        /// Applies the same argument checks as pack, then returns the buffer overload's result.
        /// Neither overload writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENT;
        }
        /// <summary>
        /// Both bounds are 1, so after clamping every pack, unpack and load call runs at version 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// These public fields are the whole serialized state: pack reads them, and unpack and load
        /// overwrite them.
        /// </summary>
        public UInt32 dwIndex;
        public UInt16 wBacthIndex;
        public UInt32 dwLiveTime;
    }
}
