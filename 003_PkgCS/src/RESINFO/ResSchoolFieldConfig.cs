/*
 * Converts a two-field record, a 16-bit wLevel followed by a 32-bit dwTeamNum, to and from TDR
 * byte buffers, and prints it as text. The byte-array overloads check the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and delegate to the buffer overloads. Those clamp cutVer and then
 * write or read the two fields in that order. load matches unpack except that it first calls
 * disableEndian on the reader. The first failing call's error code is returned unchanged.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// The layout is fixed at 2 + 4 = 6 bytes with no length field, so getSizeInfo has nothing to
    /// report.
    /// </summary>
    public class ResSchoolFieldConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Written first as a 16-bit value; dwTeamNum follows as a 32-bit value.
        /// </summary>
        public ushort wLevel;


        public uint dwTeamNum;
        public ResSchoolFieldConfig()
        {
        }
        /// <summary>
        /// A no-op that always succeeds; both fields stay 0 until set.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Null, empty and oversized-size inputs share the TDR_ERR_SRCBUFF_NULL_PTR code. For
            // example, size 8 on a 6-byte array is rejected here.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_SRCBUFF_NULL_PTR;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // Only a successful pack copies back the buffer reference and the used size; on error
            // usedSize keeps its incoming value.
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

            // 0 or any version above CURRVERSION becomes CURRVERSION (for example, 3 becomes 1).
            // Because both constants are 1, the BASEVERSION check cannot fail with the values set
            // here.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
            }

            // Both fields are written whatever cutVer was, since nothing below reads it.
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
            // usedSize is assigned whether or not unpack succeeded, giving the reader's position
            // where it stopped.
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

            // This read order must mirror pack. A failure on dwTeamNum leaves wLevel already
            // overwritten.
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
            // This call is the only difference from unpack, and it happens before the version
            // check.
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
            // The text is returned even on failure, possibly holding only wLevel.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Fields are printed in layout order, each with its bracketed name and decimal format.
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
            // The array is checked before the size query, so bad input returns the null-buffer
            // code instead of the not-variable-size code.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_SRCBUFF_NULL_PTR;

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(hostBuf, ref sizeInfo);

            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {


            // Unconditional: sizeInfo is never written, and this code is returned for every
            // reader.
            return TdrError.ErrorType.TDR_ERR_OBJ_NOT_VARIABLE_SIZE;
        }
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so clamping always lands on version 1.
        /// </summary>
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;
    }


}
