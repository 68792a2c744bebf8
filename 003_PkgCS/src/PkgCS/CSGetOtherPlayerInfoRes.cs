/*
 * Wraps one nested OtherPlayerDetailInfo and forwards every encode, decode and print step to it.
 * pack, unpack and load first normalize cutVer the same way, then pass the adjusted value to the
 * nested object's matching method, so this type writes no bytes of its own. visualize prints a
 * label line and then the nested fields, normally one indent level deeper. The byte-array
 * overloads only check arguments and wrap the array before delegating to the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSGetOtherPlayerInfoRes : tsf4g_csharp_interface
    {
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Created in the constructor so that pack, unpack, load and visualize can call into it
        /// directly. unpack and load call into this same instance rather than replacing it.
        /// </summary>
        public OtherPlayerDetailInfo stOtherPlayerDetailInfo;

        public CSGetOtherPlayerInfoRes()
        {
            stOtherPlayerDetailInfo = new OtherPlayerDetailInfo();
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// A null or empty array, or a size past the array's end, is rejected. On success buffer is
        /// replaced by the writer's start buffer and usedSize by the bytes used; on failure both
        /// stay as passed in.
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
            //版本号检查
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (CSGetOtherPlayerInfoRes.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VER_TOO_SMALL;
            }


            // The nested object's result is returned unchanged, so any error raised inside
            // OtherPlayerDetailInfo's pack reaches the caller as is.
            iRet = stOtherPlayerDetailInfo.pack(ref destBuf, cutVer);


            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is reported even when unpacking fails, so it shows how far the reader got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            //版本号检查
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (CSGetOtherPlayerInfoRes.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VER_TOO_SMALL;
            }

            iRet = stOtherPlayerDetailInfo.unpack(ref srcBuf, cutVer);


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
            // disableEndian is called on the reader before it is handed to the nested load; unpack
            // makes no such call.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            //版本号检查
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (CSGetOtherPlayerInfoRes.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VER_TOO_SMALL;
            }


            iRet = stOtherPlayerDetailInfo.load(ref srcBuf, cutVer);


            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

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


            // Prints the [stOtherPlayerDetailInfo] label first, and the nested fields are printed
            // after it.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOtherPlayerDetailInfo]", true);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A non-negative indent is raised by one for the nested fields, so 2 becomes 3. A
            // negative indent is passed through unchanged.
            if (indent < 0)
            {
                iRet = stOtherPlayerDetailInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stOtherPlayerDetailInfo.visualize(ref destBuf, (indent + 1), separator);
            }


            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_SIZEINFO_FOR_VARIABLE_INVALID without touching srcBuf or
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_SIZEINFO_FOR_VARIABLE_INVALID;
        }

    }
}
