/*
 * Carries one unsigned byte, bType, and converts it to and from bytes and to text. pack writes it
 * with writeUInt8, and unpack and load read it with readUInt8, so the packed message is exactly
 * one byte; load differs only in first calling disableEndian on the buffer. The byte-array
 * overloads check the array and wrap it in a TdrWriteBuf or TdrReadBuf, then call the buffer
 * overloads, which normalize cutVer before touching the field. visualize prints the byte in hex,
 * and getSizeInfo reads nothing.
 */
using System;

namespace PkgCS
{
    public class CSTutorialReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// Lowest version a normalized cutVer may have; below it, pack, unpack and load return
        /// TDR_ERR_VERISON_CUT_ERROR.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Highest version; a cutVer of 0 or above this is replaced by it.
        /// </summary>
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Has no initializer, so it is 0 until set or read from a buffer.
        /// </summary>
        public byte bType;
        public CSTutorialReq()
        {
        }

        /// <summary>
        /// Returns TDR_NO_ERROR and changes no field.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_NOT_ENOUGH;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf= new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Reached only on success, so after a failed pack the caller's buffer and usedSize
                // keep their old values; on success usedSize is 1.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Normalizes the version: 0 means current, and a newer value is cut to CURRVERSION,
            // e.g. 9 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // With both constants at 1, the clamp leaves cutVer at 1, so this return needs the
            // constants to change before it can be reached.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_CUT_ERROR;
            }

            //pack field "bType"
             iRet = destBuf.writeUInt8(bType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_NOT_ENOUGH;
            }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is set whatever unpack returned, so a failed read still reports the
            // position srcBuf reached.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_CUT_ERROR;
            }

            //unpack field "bType"
             iRet = srcBuf.readUInt8(ref bType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
       if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_NOT_ENOUGH;
            }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Calls disableEndian on the read buffer before reading; this is the only step in
            // which load differs from unpack.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_CUT_ERROR;
            }

            //load field "bType"
             iRet = srcBuf.readUInt8(ref bType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text is copied out even when the inner call failed.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Prints the byte as two hex digits under "[bType]", e.g. 10 prints as 0x0a and 255 as
            // 0xff.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]","0x{0:x2}", bType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // There is no null test here, so a null buffer reaches GetLength and throws
            // NullReferenceException.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_NOT_ENOUGH;
            }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Reads nothing and leaves sizeInfo unchanged, so getSizeInfo always ends in
            // TDR_ERR_BUFFER_NOT_ENOUGH or TDR_ERR_USER_BASE.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASE ;
        }

    }
}
