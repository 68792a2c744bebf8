/*
 * Converts a record of one 16-bit and three 32-bit unsigned values to and from TDR byte buffers,
 * and prints it as labelled text. Each byte-array entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload. That overload normalizes cutVer
 * and then handles the fields in the fixed order wLevel, dwHelpNum, dwLessTime, dwTeamNum. pack,
 * unpack and load must keep that same order, because only raw values are written and nothing tags
 * them. Every method stops at the first non-success code and returns it.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// The record is fixed-size: no length or count is written for any field, and getSizeInfo
    /// reports it as not variable-size.
    /// </summary>
    public class ResEmbassyConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// First value in the byte stream, written and read as a 16-bit unsigned integer.
        /// </summary>
        public ushort wLevel;


        /// <summary>
        /// dwHelpNum, dwLessTime and dwTeamNum follow as 32-bit values in declaration order, so one
        /// record takes 2 + 4 + 4 + 4 = 14 bytes.
        /// </summary>
        public uint dwHelpNum;


        public uint dwLessTime;


        public uint dwTeamNum;
        public ResEmbassyConfig()
        {
        }
        /// <summary>
        /// Does no initialization and always returns success; the fields keep their zero defaults
        /// until they are assigned or unpacked.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null array, an empty array and a size larger than the array all return
            // TDR_ERR_SRCBUFF_NULL_PTR, so callers cannot tell these cases apart. For example,
            // size 20 with a 14-byte array fails here before any field is written.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_SRCBUFF_NULL_PTR;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		

		
		

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are assigned only on success; after a failure the caller's
            // usedSize is left as it was passed in.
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

            // cutVer 0 means the current version, and any larger value is clamped down, so 0
            // becomes 1 and 7 becomes 1. With BASEVERSION and CURRVERSION both 1, every input ends
            // as 1, and the unsupported-version return below is reached only if those constants
            // change.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
            }

            // cutVer is not consulted after the version check, so all four fields are always
            // written.
            iRet = destBuf.writeUInt16(wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32(dwHelpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32(dwLessTime);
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
            // usedSize is set even when unpack fails, so after an error it holds the reader's
            // position at the failing read.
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

            // Reads fill the fields in place. If a later read fails, the fields already read keep
            // their new values and the rest keep their old ones.
            iRet = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref dwHelpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref dwLessTime);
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
            // Calling disableEndian is the only step that sets load apart from unpack. It runs
            // before the version check, so the reader is changed even when the call then returns
            // an error.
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


            iRet = srcBuf.readUInt32(ref dwHelpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt32(ref dwLessTime);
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
            // The string is assigned even if a field fails to print, so it may hold only the
            // fields before the failure.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each field is printed with its bracketed name in decimal ("{0:d}"), at the given
            // indent and separator, in the same order as the byte layout.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHelpNum]", "{0:d}", dwHelpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLessTime]", "{0:d}", dwLessTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTeamNum]", "{0:d}", dwTeamNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
		

            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
        {
            // The array is checked before the size query, so an invalid array gives
            // TDR_ERR_SRCBUFF_NULL_PTR rather than the not-variable-size code.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_SRCBUFF_NULL_PTR;

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(hostBuf, ref sizeInfo);

            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {


            // Always returns TDR_ERR_OBJ_NOT_VARIABLE_SIZE and leaves sizeInfo untouched, because
            // the record has no length field to read.
            return TdrError.ErrorType.TDR_ERR_OBJ_NOT_VARIABLE_SIZE;
        }
        /// <summary>
        /// This is the lowest version that pack, unpack and load accept after clamping. It equals
        /// CURRVERSION, so only one layout exists.
        /// </summary>
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;
    }


}
