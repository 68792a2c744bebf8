/*
 * Converts a record with the same layout as ResSchoolFieldConfig, a 16-bit wLevel then a 32-bit
 * dwTeamNum, to and from TDR byte buffers, and prints it as labelled text. Public byte-array calls
 * check the array, wrap it, and delegate to the buffer overloads, which clamp cutVer and then
 * process the two fields in order. load reads like unpack after first calling disableEndian. Each
 * method returns the first error it meets.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// The size is fixed at 6 bytes (2 for wLevel, 4 for dwTeamNum), with no count or length
    /// prefix.
    /// </summary>
    public class ResWarHallConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// First in the byte stream as a 16-bit unsigned value, before the 32-bit dwTeamNum.
        /// </summary>
        public ushort wLevel;


        public uint dwTeamNum;
        public ResWarHallConfig()
        {
        }
        /// <summary>
        /// Always returns success without touching the fields, which remain 0 by default.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // One error code covers a null array, a zero-length array, and a size that exceeds the
            // array length, such as size 10 for a 6-byte array.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_SRCBUFF_NULL_PTR;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // On failure neither buffer nor usedSize is reassigned, so a stale usedSize stays with
            // the caller.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalization example: cutVer 0 becomes 1, cutVer 2 becomes 1, cutVer 1 stays 1.
            // With both bounds at 1 the following error return is not reached.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
            }

            // After validation cutVer plays no part, so both fields are written in every case.
            iRet = destBuf.writeUInt16(wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32(dwTeamNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
		

            return iRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_SRCBUFF_NULL_PTR;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Assigned after both success and failure, showing how far the reader got.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
            }

            // Must stay in the same order as pack. If dwTeamNum cannot be read, wLevel has already
            // been replaced.
            iRet = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref dwTeamNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
		

            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_SRCBUFF_NULL_PTR;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Runs before the version check and is the only step not shared with unpack.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
            }

            iRet = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref dwTeamNum);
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
            // The string is set even after a print error, so it can be partial.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Labels use the bracketed field name and values use the decimal format, in the same
            // order as the byte layout.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTeamNum]", "{0:d}", dwTeamNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
		

            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            // Input checks come first, so a bad array never reaches the size query.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_SRCBUFF_NULL_PTR;

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(hostBuf, ref sizeInfo);

            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {


            // Always this code; sizeInfo is left as the caller passed it.
            return TdrError.ErrorType.TDR_ERR_OBJ_NOT_VARIABLE_SIZE;
        }
        /// <summary>
        /// Both version bounds equal 1, so every accepted cutVer is treated as 1.
        /// </summary>
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;
    }


}
